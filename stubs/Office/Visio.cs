// Plain stand-ins for the Visio interop types that ConvertVisioFileToPdfFormat uses, so the file
// compiles. Visio is a host program that is not rebuilt; the function creates it through COM,
// which Mono lacks, so it is not run here.
namespace Microsoft.Office.Interop.Visio
{
    public enum VisFixedFormatTypes
    {
        visFixedFormatPDF
    }

    public enum VisDocExIntent
    {
        visDocExIntentScreen
    }

    public enum VisPrintOutRange
    {
        visPrintAll
    }

    public interface InvisibleApp
    {
        Documents Documents { get; }
        Document ActiveDocument { get; }
        void Quit();
    }

    public interface Documents
    {
        Document Open(string FileName);
    }

    public interface Pages
    {
        int Count { get; }
    }

    public interface Document
    {
        Pages Pages { get; }
        bool Saved { get; set; }
        void ExportAsFixedFormat(VisFixedFormatTypes FixedFormat, string OutputFileName, VisDocExIntent Intent,
            VisPrintOutRange PrintRange, int FromPage, int ToPage, bool ShowRangeOption, bool ShowPDFExportOptionsDlg,
            bool IncludeDocProps, bool KeepAllFonts, bool fMapFonts, object DestIntent);
        void Close();
    }
}

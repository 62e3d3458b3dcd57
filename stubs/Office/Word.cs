// Plain stand-in for Word and the types of its interop assembly (Microsoft.Office.Interop.Word)
// that the project uses; Word is a host program that is not rebuilt. A document is its file's
// text: SaveAs writes that text under the new name whatever the format, and its pages are the
// parts of the text between page breaks (form feeds). The types of the document events are only
// there for src/Microsoft/Office/Interop/Word; its provider implements DocumentEvents_Event
// through add_X/remove_X methods.
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatDocument,
        wdFormatXMLDocument,
        wdFormatRTF,
        wdFormatText,
        wdFormatHTML
    }

    public enum WdSaveOptions
    {
        wdDoNotSaveChanges
    }

    public enum WdOriginalFormat
    {
        wdWordDocument
    }

    public enum WdStatistic
    {
        wdStatisticPages
    }

    public enum WdGoToItem
    {
        wdGoToPage
    }

    public enum WdGoToDirection
    {
        wdGoToAbsolute
    }

    public class ApplicationClass
    {
        public Documents Documents { get; } = new Documents();

        public void Quit(ref object a1, ref object a2, ref object a3)
        {
        }
    }

    public class Documents
    {
        public Document Open(ref object FileName, ref object a2, ref object a3, ref object a4, ref object a5,
            ref object a6, ref object a7, ref object a8, ref object a9, ref object a10,
            ref object a11, ref object a12, ref object a13, ref object a14, ref object a15,
            ref object a16)
        {
            return new Document { Text = File.ReadAllText((string)FileName) };
        }

        public Document Add(ref object a1, ref object a2, ref object a3, ref object a4)
        {
            return new Document { Text = "" };
        }
    }

    public class Document
    {
        internal string Text;

        public void SaveAs(ref object FileName, ref object a2, ref object a3, ref object a4, ref object a5,
            ref object a6, ref object a7, ref object a8, ref object a9, ref object a10,
            ref object a11, ref object a12, ref object a13, ref object a14, ref object a15,
            ref object a16)
        {
            File.WriteAllText((string)FileName, Text);
        }

        public void Close(ref object a1, ref object a2, ref object a3)
        {
        }

        public int ComputeStatistics(WdStatistic Statistic, ref object a2)
        {
            return Text.Split('\f').Length;
        }

        /// <summary>
        /// The start of page Count.
        /// </summary>
        public Range GoTo(ref object What, ref object Which, ref object Count, ref object a4)
        {
            int start = 0;
            for (int page = 1; page < (int)Count; page++)
                start = Text.IndexOf('\f', start) + 1;
            return new Range(this, start, start);
        }

        public Range Content
        {
            get { return new Range(this, 0, Text.Length); }
        }

        public Range Range(ref object Start, ref object End)
        {
            return new Range(this, (int)Start, (int)End);
        }
    }

    public class Range
    {
        private readonly Document document;

        internal Range(Document document, int start, int end)
        {
            this.document = document;
            Start = start;
            End = end;
        }

        public int Start { get; }
        public int End { get; }

        /// <summary>
        /// Setting it puts the given range's text in place of this range's text.
        /// </summary>
        public Range FormattedText
        {
            get { return this; }
            set
            {
                string text = value.document.Text.Substring(value.Start, value.End - value.Start);
                document.Text = document.Text.Substring(0, Start) + text + document.Text.Substring(End);
            }
        }
    }

    public delegate void DocumentEvents_CloseEventHandler();

    public delegate void DocumentEvents_NewEventHandler();

    public delegate void DocumentEvents_OpenEventHandler();

    public interface DocumentEvents_Event
    {
        void add_Close(DocumentEvents_CloseEventHandler value);
        void remove_Close(DocumentEvents_CloseEventHandler value);
        void add_New(DocumentEvents_NewEventHandler value);
        void remove_New(DocumentEvents_NewEventHandler value);
        void add_Open(DocumentEvents_OpenEventHandler value);
        void remove_Open(DocumentEvents_OpenEventHandler value);
    }

    public sealed class DocumentEvents_SinkHelper
    {
        public int m_dwCookie;
        public DocumentEvents_CloseEventHandler m_CloseDelegate;
        public DocumentEvents_NewEventHandler m_NewDelegate;
        public DocumentEvents_OpenEventHandler m_OpenDelegate;
    }
}

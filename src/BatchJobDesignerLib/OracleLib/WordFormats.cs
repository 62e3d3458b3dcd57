/*
 * Maps file extensions to Word save formats through a static dictionary built once, when the class
 * is first used. ExtToFormat strips one optional leading dot and lowercases the extension before
 * the lookup.
 */
using System;
using System.Collections.Generic;

namespace Pelrivex.BatchJobDesignerLib.OracleLib
{
    public class WordFormats
    {
        /// <summary>
        /// Filled by generateMap in the static field initializer, so the map exists before
        /// ExtToFormat can run.
        /// </summary>
        static Dictionary<string, Microsoft.Office.Interop.Word.WdSaveFormat> formats = WordFormats.generateMap();
        static Dictionary<string, Microsoft.Office.Interop.Word.WdSaveFormat> generateMap()
        {
            return new Dictionary<string, Microsoft.Office.Interop.Word.WdSaveFormat>(){
                {"rtf" , Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatRTF},
                {"doc" , Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument},
                {"docx" , Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXMLDocument},
                {"txt" , Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatText},
                {"html" , Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatHTML}
            };
        }

        public static Microsoft.Office.Interop.Word.WdSaveFormat ExtToFormat(String ext) {
            if (ext.StartsWith("."))
                ext = ext.Substring(1);
            Microsoft.Office.Interop.Word.WdSaveFormat ret;
            // Example: ".DOCX" becomes "docx" and maps to wdFormatXMLDocument. An unlisted
            // extension such as "pdf" throws, and the message holds the extension with its dot
            // removed.
            if (formats.TryGetValue(ext.ToLower(), out ret))
                return ret;
            throw new Exception("unknown file format extension " + ext);
        }

    }
}

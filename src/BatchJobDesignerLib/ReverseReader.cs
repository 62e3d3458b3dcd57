using System.IO;

namespace Pelrivex.BatchJobDesignerLib
{
    /// <summary>
    /// Reads a file's lines from last to first, starting at the end of the stream.
    /// </summary>
    public class ReverseReader : StreamReader
    {
        public ReverseReader(string path)
            : base(path)
        {
            init();
        }
        public ReverseReader(Stream stream)
            : base(stream)
        {
            init();
        }

        void init()
        {
            // Only the underlying stream is moved, so the reader's own Read methods do not follow
            // this position.
            this.BaseStream.Seek(0, SeekOrigin.End);
        }

        /// <summary>
        /// Returns null at the start of the file; each byte becomes a char, so multi-byte text is
        /// garbled and a trailing newline yields an empty first line.
        /// </summary>
        public override string ReadLine()
        {
            Stream s = this.BaseStream;
            string ret = "";
            if (s.Position == 0)
            {
                return null;
            }
            while (s.Position != 0)
            {
                // Moves back, reads one byte and moves back again, so the position ends before the
                // byte just read.
                s.Position--;
                int c = (char)s.ReadByte();
                s.Position--;
                if (c == '\n')
                {
                    break;
                }
                // A '\r' before '\n' stays at the end of the returned line.
                ret += (char)c;
            }
            return ReverseString(ret);
        }
        /// <summary>
        /// Whether the reader has nothing more to read: a ReverseReader is at its end at the start
        /// of its file, since StreamReader.EndOfStream cannot be overridden.
        /// </summary>
        public static bool HasReachedEnd(StreamReader reader)
        {
            return reader is ReverseReader ? reader.BaseStream.Position == 0 : reader.EndOfStream;
        }

        static string ReverseString(string s)
        {
            char[] arr = s.ToCharArray();
            System.Array.Reverse(arr);
            return new string(arr);
        }
    }
}

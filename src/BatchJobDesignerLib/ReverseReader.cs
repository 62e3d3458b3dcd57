using System.Collections.Generic;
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
            // this position. A final line break ends the last line and starts no empty one.
            Stream s = this.BaseStream;
            s.Seek(0, SeekOrigin.End);
            if (s.Position != 0)
            {
                s.Position--;
                if (s.ReadByte() == '\n')
                {
                    s.Position--;
                }
            }
        }

        /// <summary>
        /// Returns null at the start of the file; the line is decoded with the reader's encoding,
        /// without its line break.
        /// </summary>
        public override string ReadLine()
        {
            Stream s = this.BaseStream;
            List<byte> ret = new List<byte>();
            if (s.Position == 0)
            {
                return null;
            }
            while (s.Position != 0)
            {
                // Moves back, reads one byte and moves back again, so the position ends before the
                // byte just read.
                s.Position--;
                int c = s.ReadByte();
                s.Position--;
                if (c == '\n')
                {
                    break;
                }
                ret.Add((byte)c);
            }
            ret.Reverse();
            string line = this.CurrentEncoding.GetString(ret.ToArray());
            return line.EndsWith("\r") ? line.Substring(0, line.Length - 1) : line;
        }
        /// <summary>
        /// Whether the reader has nothing more to read: a ReverseReader is at its end at the start
        /// of its file, since StreamReader.EndOfStream cannot be overridden.
        /// </summary>
        public static bool HasReachedEnd(StreamReader reader)
        {
            return reader is ReverseReader ? reader.BaseStream.Position == 0 : reader.EndOfStream;
        }
    }
}

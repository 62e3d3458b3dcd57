/*
 * An XmlDocument that remembers its file name, so it can be saved without naming the file again
 * and prints as that name.
 */
using System.Xml;

namespace Pelrivex.BatchJobDesigner.Lib
{
    public class NamedXmlDocument : XmlDocument
    {
        private string filename;
        
        public NamedXmlDocument(string filename) : base() {
            this.filename = filename;
        }
        
        public string Filename { get { return filename; } }

        public void Save() {
            Save(filename);            
        }

        public override string ToString() {
            return filename;
        }
    }
}

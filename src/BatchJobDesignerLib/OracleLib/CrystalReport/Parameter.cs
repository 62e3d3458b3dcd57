/*
 * Holds a single named string value, with plain get and set access and no checks.
 */
namespace Pelrivex.BatchJobDesignerLib.OracleLib.CrystalReport
{
    public class Parameter
    {
        private string name, value;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}

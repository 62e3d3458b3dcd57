/*
 * Holds a DateTime constant for job designs. GetValue and Execute both return the value unchanged.
 * The display text and the saved XML text node use the dd-MM-yyyy format, so neither string keeps
 * the time of day.
 */
using System ;
using System.Xml;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Pelrivex.BatchJobDesigner.ConstantTypes
{
    [Serializable]
	public class DateTimeConstant : Constant
	{        
		/// <summary>
		/// Set once, at type initialization, to 1 January of the current year. Default compares
		/// against it, so a value explicitly chosen to equal it also counts as default.
		/// </summary>
		private static DateTime DefaultValue=new DateTime( DateTime.Now.Year,1,1);
		private DateTime dateTime ;

		public DateTime Value {
			get { return dateTime; }
		}

		public DateTimeConstant()
		{
			dateTime=DefaultValue;
		}

		public DateTimeConstant(DateTime dateTime)
		{
			this.dateTime=dateTime;
		}

		public override object GetValue()
		{
			return dateTime;
		}
		public override string FullDesignMsg {
			get { 
				return dateTime.ToString( "dd-MM-yyyy");
			}
		}

        public override string StrppedDesignMsg
        {
            get
            {
                return dateTime.ToString("dd-MM-yyyy");
            }
        }

        public override System.Type ReturnType
        {
            get { return typeof(DateTime); }
        }

		public override bool Default {
			get {
				return dateTime==DefaultValue;
			}
		}

        public override object Execute()
        {
            return dateTime;
        }

        public override XmlNode Save(XmlDocument doc)
        {            
            return doc.CreateTextNode(dateTime.ToString("dd-MM-yyyy"));
        }
	}
}

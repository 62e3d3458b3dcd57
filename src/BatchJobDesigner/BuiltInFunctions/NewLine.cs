/*
 * Returns a carriage return and line feed pair; OnLoad is overridden with an empty body.
 */
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class NewLine : Function
    {
        protected override void OnLoad()
        {
            
        }

        public override object ExecuteCode()
        {
            return "\r\n";
        }
    }
}

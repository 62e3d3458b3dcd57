/*
 * Returns the message of the error that Enviroment.Errors.Peek gives and leaves that error in
 * place, or returns an empty string when there are none.
 */
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class LastErrorMessage : Function
    {
        protected override void OnLoad()
        {
        }

        public override object ExecuteCode()
        {
            if (Enviroment.Errors.Count > 0)
                return Enviroment.Errors.Peek().Message;
            return "";
        }
    }
}

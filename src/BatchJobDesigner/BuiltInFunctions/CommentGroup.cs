/*
 * Groups statements: running it executes each returnable in the second argument slot, in list
 * order, and returns null.
 */
namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class CommentGroup : Function
    {
        protected override void OnLoad()
        {
            
        }

        public override object ExecuteCode()
        {
            foreach (var setStat in Args[1].ReturnableList)
            {
                setStat.Execute();
            }
            return null;
        }
    }
}

/*
 * A call of a user-declared function. It copies the declaration's skeleton when it is made and
 * again whenever the skeleton changes. At run time it writes its argument values into the
 * declaration's parameter variables, then runs the declaration's body statements in order, and it
 * returns null.
 */
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesignerLib.Events;

namespace Pelrivex.BatchJobDesigner
{
    public class CustomFunction : Function
    {
        private DeclaredCustomFunction declaration;
        
        public CustomFunction(DeclaredCustomFunction declaration)
        {
            this.declaration = declaration;            
            BelongTo = declaration;
            LoadInfo(declaration.Skeleton);
            // The declaration holds a reference to this call through the handler for as long as
            // the subscription lasts.
            declaration.SkeletonChanged += new ChangedVariableEventHandler(declaration_SkeletonChanged);
        }

        void declaration_SkeletonChanged(object sender, ChangedVariableEventArgs e)
        {
            LoadInfo(declaration.Skeleton);
        }

        public override object ExecuteCode()
        {
            // The call's arguments are the parameters of the declaration, in the same order.
            int i = 0;
            // Argument i pairs with parameter i. The values go into variables held by the
            // declaration itself, so every call of the same function writes to the same variables.
            foreach (BuiltInFunctions.CreateFunctionVariable parameter in declaration.Declartion.Args[2].ReturnableList)
                parameter.Var.CurrentValue = Args[i++].First.Execute();
            foreach (IReturnable r in declaration.ReturnableList)
            {
                r.Execute();
            }
            return null;
        }
    }
}

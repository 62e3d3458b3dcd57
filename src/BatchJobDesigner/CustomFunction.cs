using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesignerLib.Events;

namespace Pelrivex.BatchJobDesigner
{
    /// <summary>
    /// Runs the statements of a user-declared function and reloads its signature whenever the
    /// declaration's skeleton changes.
    /// </summary>
    public class CustomFunction : Function
    {
        private DeclaredCustomFunction d;
        
        public CustomFunction(DeclaredCustomFunction d)
        {
            this.d = d;            
            BelongTo = d;
            LoadInfo(d.Skeleton);
            d.SkeletonChanged += new ChangedVariableEventHandler(d_SkeletonChanged);
        }

        void d_SkeletonChanged(object sender, ChangedVariableEventArgs e)
        {
            LoadInfo(d.Skeleton);
        }

        public override object ExecuteCode()
        {
            // The call's arguments are the parameters of the declaration, in the same order.
            int i = 0;
            foreach (BuiltInFunctions.CreateFunctionVariable parameter in d.Declartion.Args[2].ReturnableList)
                parameter.Var.CurrentValue = Args[i++].First.Execute();
            foreach (IReturnable r in d.ReturnableList)
            {
                r.Execute();
            }
            return null;
        }
    }
}

/*
 * Assigns the result of executing the second argument to the Variable given as first argument, and
 * keeps the second argument's accepted type matched to that Variable's return type.
 */
using System.Linq;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class SetVariable : Function
    {
        protected override void OnLoad()
        {
            base.OnLoad();
            Args[0].Added += new Pelrivex.BatchJobDesigner.Events.IReturnableAddedEventHandler(SetVariable_Added);
            if (Args[0].First != null)
                updateSecondArg();
        }

        void SetVariable_Added(object sender, Pelrivex.BatchJobDesigner.Events.IReturnableAddedEventArgs e)
        {
            updateSecondArg();
        }

        /// <summary>
        /// Unlocks the second argument once a Variable is present, so its input type follows the
        /// current first argument.
        /// </summary>
        private void updateSecondArg()
        {
            Args[1].Locked = false;
            Args[1].InputType = Args[0].First.ReturnType;
        }

        public override object ExecuteCode()
        {
            Variable first = (Variable)Args[0].First;
            first.CurrentValue = Args[1].First.Execute();
            return null;
        }
    }
}

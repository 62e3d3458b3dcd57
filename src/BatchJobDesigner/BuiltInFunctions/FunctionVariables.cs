/*
 * Serves as the design-time header of a user function: it does nothing when executed and cannot be
 * disabled. Once setSkeleton links it to a FunctionSkeleton, the first argument becomes the
 * skeleton's design message and the second its return type. Both are copied again whenever those
 * slots gain a value. Returnables inserted into slot 2 are designed as variables in the owning
 * collection.
 */
using System;
using System.Linq;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.Events;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class FunctionVariables : Function
    {
        FunctionSkeleton functionSkeleton;

        protected override void OnLoad()
        {
            Disableable = false;
        }

        public override object ExecuteCode()
        {
            // Dummy function
            return null;
        }

        /// <summary>
        /// Slots 0 and 1 must already hold a value, because both update methods execute their first
        /// entry immediately.
        /// </summary>
        internal void setSkeleton(FunctionSkeleton functionSkeleton)
        {
            this.functionSkeleton = functionSkeleton;
            updateMsg();
            updateReturnType();

            Args[0].Added += FunctionText_Changed;
            Args[1].Added += ReturnType_Set;
            Args[2].Added += Variable_Added;
            // Replace goes through AddAfter as well.
            Args[2].AddedAfter += (sender, e) => Variable_Added(sender, new IReturnableAddedEventArgs(e.InsertedVal, false));
            Args[2].AddedBefore += (sender, e) => Variable_Added(sender, new IReturnableAddedEventArgs(e.InsertedVal, true));
        }

        void Variable_Added(object sender, IReturnableAddedEventArgs e)
        {
            
            IVariableCollection b = BelongTo as IVariableCollection;
            // Designing a variable needs the owning collection, so a function without one throws
            // here.
            if (b == null)
            {
                throw new Exception("Missing Variable collection in FunctionVariables");
            }

            ((CreateFunctionVariable)e.InsertedVal).DesignVariable(b);
        }

        void FunctionText_Changed(object sender, IReturnableAddedEventArgs e)
        {
            updateMsg();
        }

        void ReturnType_Set(object sender, IReturnableAddedEventArgs e)
        {
            updateReturnType();
        }

        private void updateMsg()
        {
            functionSkeleton.DesignMessage = (string)Args[0].First.Execute();
        }

        private void updateReturnType()
        {
            functionSkeleton.ReturnType = (Type)Args[1].First.Execute();
        }
    }
}

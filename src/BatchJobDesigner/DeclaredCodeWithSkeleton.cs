/*
 * Implements DeclaredCode by reading name, return type and action flag from a FunctionSkeleton,
 * and forwards the skeleton's name and return type change events with this object as sender. A
 * subclass must set Skeleton before these properties are read, as they use the field without a
 * null check.
 */
using System;
using Pelrivex.BatchJobDesignerLib.Events;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJobDesigner
{
    public abstract class DeclaredCodeWithSkeleton : DeclaredCode
    {

        FunctionSkeleton skeleton;
        public event ChangedVariableEventHandler SkeletonChanged;
        public override event EventHandler<ChangedVariableEventArgs> CodeNameChanged;
        public override event EventHandler<ChangedVariableEventArgs> ReturnTypeChanged;

        public DeclaredCodeWithSkeleton()
        {
        }

        public FunctionSkeleton Skeleton
        {
            get { return skeleton; }
            // Handlers move from the old skeleton to the new one, so a replaced skeleton no longer
            // raises events here; the value must not be null, because subscribing goes through it.
            protected set
            {
                if (skeleton != null)
                {
                    skeleton.FunctionNameChanged -= Skeleton_FunctionNameChanged;
                    skeleton.ReturnTypeChanged -= Skeleton_ReturnTypeChanged;
                }
                FunctionSkeleton old = skeleton;
                skeleton = value;

                Skeleton.FunctionNameChanged += Skeleton_FunctionNameChanged;
                Skeleton.ReturnTypeChanged += Skeleton_ReturnTypeChanged;

                // Raised after the swap, with the old and new skeletons as Old and New.
                if (SkeletonChanged != null)
                    SkeletonChanged(this, new ChangedVariableEventArgs(old, skeleton));
            }
        }

        private void Skeleton_ReturnTypeChanged(object sender, ChangedVariableEventArgs e)
        {
            // Old and New are copied into fresh arguments, with this object rather than the
            // skeleton as sender.
            if (ReturnTypeChanged != null)
                ReturnTypeChanged(this, new ChangedVariableEventArgs(e.Old, e.New));
        }

        private void Skeleton_FunctionNameChanged(object sender, ChangedVariableEventArgs e)
        {
            if (CodeNameChanged != null)
                CodeNameChanged(this, new ChangedVariableEventArgs(e.Old, e.New));
        }

        public override string CodeName
        {
            get { return skeleton.FunctionName; }
        }

        public override Type ReturnType
        {
            get { return skeleton.ReturnType; }
        }

        public override bool IsAction
        {
            get { return skeleton.Action; }
        }

        public override string ToString()
        {
            return Skeleton.ToString();
        }
    }
}

using System;
using Pelrivex.BatchJobDesigner.ConstantTypes;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.Lib;

namespace Pelrivex.BatchJobDesigner
{
    public class BuiltInFunction : DeclaredCodeWithSkeleton
    {
        private Type t;
        
        public BuiltInFunction(Type t, FunctionSkeleton skeleton)
        {
            this.Skeleton = skeleton;
            this.t = t;
        }

        public override Interfaces.Executable GetProgram
        {
            get { return Function.Create(t, Skeleton); }
        }
    }
}

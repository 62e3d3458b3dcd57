/*
 * Declares a built-in function by its CLR type and skeleton. Each read of GetProgram passes both
 * to Function.Create rather than keeping a result.
 */
using System;
using Pelrivex.BatchJobDesigner.ConstantTypes;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.Lib;

namespace Pelrivex.BatchJobDesigner
{
    public class BuiltInFunction : DeclaredCodeWithSkeleton
    {
        private Type functionType;
        
        public BuiltInFunction(Type functionType, FunctionSkeleton skeleton)
        {
            this.Skeleton = skeleton;
            this.functionType = functionType;
        }

        public override Interfaces.Executable GetProgram
        {
            get { return Function.Create(functionType, Skeleton); }
        }
    }
}

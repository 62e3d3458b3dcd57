/*
 * Declares the object-caster function. The constructor passes a null function type to
 * BuiltInFunction, and GetProgram is overridden to build an ObjectCaster from the skeleton, so
 * that null type is never handed to Function.Create.
 */
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.ConstantTypes;
using Pelrivex.BatchJobDesignerLib;
using Pelrivex.BatchJobDesigner.Lib;

namespace Pelrivex.BatchJobDesigner.Lib
{
    public class ObjectCasterDeclaration : BuiltInFunction
    {
        public ObjectCasterDeclaration(FunctionSkeleton skeleton) : base(null, skeleton)
        {
            this.Skeleton = skeleton;
        }

        public override Interfaces.Executable GetProgram
        {
            get { return Function.Create(typeof(ObjectCaster), Skeleton); }
        }
    }
}

/*
 * Abstract description of declared code: its name, return type, an Executable program and whether
 * it is an action, with virtual change events that subclasses can override and raise.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.Events;
using Pelrivex.BatchJobDesignerLib.Events;

namespace Pelrivex.BatchJobDesigner
{
    public abstract class DeclaredCode
    {
        #region Events

        public virtual event EventHandler<ChangedVariableEventArgs> CodeNameChanged;
        public virtual event EventHandler<ChangedVariableEventArgs> ReturnTypeChanged;

        #endregion

        #region Properties

        public abstract string CodeName { get; }
        public abstract Type ReturnType { get; }
        public abstract Executable GetProgram { get; }
        public abstract bool IsAction { get; }

        #endregion
    }
}

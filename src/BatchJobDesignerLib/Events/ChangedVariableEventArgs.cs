/*
 * Carries the old and new values of a changed variable to event handlers. Old is fixed at
 * construction, while New can be replaced afterwards through its setter.
 */
using System;

namespace Pelrivex.BatchJobDesignerLib.Events
{
    public class ChangedVariableEventArgs : EventArgs
    {
        object old;
        object newValue;

        public object Old
        {
            get
            {
                return old;
            }
        }

        public object New
        {
            get
            {
                return newValue;
            }
            set
            {
                newValue = value;
            }
        }

        public ChangedVariableEventArgs(object Old, object New)
        {
            old = Old;
            newValue = New;
        }
    }
}

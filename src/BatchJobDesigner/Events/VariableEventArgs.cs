/*
 * Two event data types, one carrying a DeclaredVariable and one a Variable, each fixed at
 * construction and exposed through a read-only Var property.
 */
using System;

namespace Pelrivex.BatchJobDesigner.Events
{
    public class DeclaredVariableEventArgs : EventArgs
    {
        DeclaredVariable var;

        public DeclaredVariable Var
        {
            get { return var; }
        }

        public DeclaredVariableEventArgs(DeclaredVariable var)
        {
            this.var = var;
        }
    }

    public class VariableEventArgs : EventArgs
    {
        Variable var;

        public Variable Var
        {
            get { return var; }
        }

        public VariableEventArgs(Variable var)
        {
            this.var = var;
        }
    }
}

/*
 * Defines a store of declared variables that creates one from a name and an initial IReturnable,
 * removes one, lists all, and checks whether a name is taken. It raises an event for each
 * creation, change and removal.
 */
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.Events;

namespace Pelrivex.BatchJobDesigner.Interfaces
{
    public interface IVariableCollection
    {
        DeclaredVariable CreateVariable(string name, IReturnable init);
        void RemoveVariable(DeclaredVariable @var);
        IEnumerable<DeclaredVariable> Variables { get; }
        bool VariableNameExists(string name);
        event DeclaredVariableCreatedEventHandler VariableCreated;
        event DeclaredVariableChangedEventHandler VariableChanged;
        event DeclaredVariableRemovedEventHandler VariableRemoved;
    }
}

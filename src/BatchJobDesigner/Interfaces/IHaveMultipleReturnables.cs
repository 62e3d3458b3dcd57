/*
 * Describes a container that keeps an ordered list of IReturnable items. Callers insert at either
 * end or before or after a reference item, and can replace or remove items. An event is raised for
 * each kind of insertion and for removal, and CanAdd, GetBefore and HasActionBefore let callers
 * query the list before moving items.
 */
using System;
using Pelrivex.BatchJobDesigner.Events;
using Pelrivex.BatchJobDesigner.Lib;

namespace Pelrivex.BatchJobDesigner.Interfaces
{
    public interface IHaveMultipleReturnables
    {
        /// <summary>
        /// Both lists are typed as ReadonlyList, and changes go through the Add, Replace and Remove
        /// members.
        /// </summary>
        ReadonlyList<IReturnable> ReturnableList { get; }
        ReadonlyList<IReturnable> AllReturnableList { get; }
        string MultiText { get; }
        Type InputType { get; }
        string InputName { get; }
        void AddFirst(IReturnable insertedVal);
        void AddLast(IReturnable insertedVal);
        void AddAfter(IReturnable refernce, IReturnable insertedVal);
        void AddBefore(IReturnable refernce, IReturnable insertedVal);
        void Replace(IReturnable Old, IReturnable New);
        void Remove(IReturnable removed);
        event IReturnableAddedEventHandler Added;
        event IReturnableAddedBeforeEventHandler AddedBefore;
        event IReturnableAddedAfterEventHandler AddedAfter;
        event IReturnableRemovedEventHandler Removed;
        bool CanAdd(IReturnable movedAction);
        IReturnable GetBefore(IReturnable oldA);
        bool HasActionBefore(IReturnable oldA);
    }
}

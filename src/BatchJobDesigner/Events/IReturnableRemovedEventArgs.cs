/*
 * Event data carrying the returnable that was removed; the constructor sets it, and the public
 * setter lets a handler replace it.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.Events
{
    public class IReturnableRemovedEventArgs : EventArgs
    {
        private IReturnable removed;

        public IReturnable Removed
        {
            get { return removed; }
            set { removed = value; }
        }

        public IReturnableRemovedEventArgs(IReturnable removed)
        {
            this.removed = removed;
        }               
    }
}

/*
 * Event arguments carrying the IReturnable that was replaced and the one inserted in its place;
 * both are set by the constructor and can be changed later through their setters.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.Events
{
    public class IReturnableReplaceEventArgs : EventArgs
    {
        IReturnable old, insertedVal;
        public IReturnable Old
        {
            get { return old; }
            set { old = value; }
        }
        public IReturnable InsertedVal
        {
            get { return insertedVal; }
            set { insertedVal = value; }
        }

        public IReturnableReplaceEventArgs(IReturnable old, IReturnable insertedVal)
        {
            this.old = old;
            this.insertedVal = insertedVal;
        }
    }
}

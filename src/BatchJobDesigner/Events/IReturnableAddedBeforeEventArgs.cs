/*
 * Event data pairing two returnables, Refernce and InsertedVal. Both are set by the constructor
 * and can still be replaced through their setters afterwards.
 */
using System;

namespace Pelrivex.BatchJobDesigner.Events
{
    public class IReturnableAddedBeforeEventArgs : EventArgs
    {
        private Interfaces.IReturnable refernce;
        public Pelrivex.BatchJobDesigner.Interfaces.IReturnable Refernce
        {
            get { return refernce; }
            set { refernce = value; }
        }

        private Interfaces.IReturnable insertedVal;

        public Pelrivex.BatchJobDesigner.Interfaces.IReturnable InsertedVal
        {
            get { return insertedVal; }
            set { insertedVal = value; }
        }

        /// <summary>
        /// Both values are stored as given, with no null checks.
        /// </summary>
        public IReturnableAddedBeforeEventArgs(Interfaces.IReturnable refernce, Interfaces.IReturnable insertedVal)
        {
            this.refernce = refernce;
            this.insertedVal = insertedVal;
        }

    }
}

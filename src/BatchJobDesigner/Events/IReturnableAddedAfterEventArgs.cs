/*
 * Carries the data of an added-after event. Refernce is the existing value the new one was placed
 * after, and InsertedVal is the inserted value. Both can be reassigned through their setters.
 */
using System;
using Pelrivex.BatchJobDesigner.BuiltInFunctions;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.Events
{
    public class IReturnableAddedAfterEventArgs : EventArgs
    {
        IReturnable refernce;

        public IReturnable Refernce
        {
            set { refernce = value; }
            get { return refernce; }
        }
        IReturnable insertedVal;

        public IReturnable InsertedVal
        {
            set { insertedVal = value; }
            get { return insertedVal; }
        }
        public IReturnableAddedAfterEventArgs(IReturnable refernce,IReturnable insertedVal)
        {
            this.refernce = refernce;
            this.insertedVal = insertedVal;
        }
    }
}

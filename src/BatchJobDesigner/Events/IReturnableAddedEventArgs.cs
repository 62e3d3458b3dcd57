/*
 * Carries the action added to the program and where it went: AddFirstOrLast true means the head of
 * the list and false the tail, the same flag BatchDesigner.Add passes.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.Events
{
    public class IReturnableAddedEventArgs : EventArgs
    {
        private IReturnable insertedVal;

        public IReturnable InsertedVal
        {
            get { return insertedVal; }
            set { insertedVal = value; }
        }

        private bool addFirstOrLast;

        public bool AddFirstOrLast
        {
            get { return addFirstOrLast; }
            set { addFirstOrLast = value; }
        }


        public IReturnableAddedEventArgs(IReturnable insertedVal, bool AddedFirstOrLast)
        {
            this.insertedVal = insertedVal;
            this.addFirstOrLast = AddedFirstOrLast;
        }
    }
}

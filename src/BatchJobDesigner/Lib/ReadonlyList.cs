/*
 * Wraps an enumerable and, when enumerated, yields only the items the predicate accepts, filtering
 * the source again each time so later changes to it show through.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Pelrivex.BatchJobDesigner.Lib
{
    public class ReadonlyList<T> : IEnumerable<T>
    {
        private IEnumerable<T> EnumerList;
        private Predicate<T> pred;
        public ReadonlyList(IEnumerable<T> ReadonlyList, Predicate<T> pred)
        {
            this.EnumerList = ReadonlyList;
            this.pred = pred;
        }

        /// <summary>
        /// First and Count read the unfiltered source, so Count can exceed the number of items
        /// enumerated, and First throws on an empty source.
        /// </summary>
        public T First
        {
            get 
            { 
                return EnumerList.First();
            }
        }

        public int Count
        {
            get { return EnumerList.Count(); }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return EnumerList.
                Where(t => pred(t))
                .GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return EnumerList.
                Where(t => pred(t))
                .GetEnumerator();
        }
    }
}

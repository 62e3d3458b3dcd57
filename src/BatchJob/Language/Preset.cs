/*
 * Holds a named value that a skeleton argument offers as a ready choice. Only code in the same
 * assembly can create a Preset or change Name, Value or Number, and ToString returns the name.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJob.Language
{
    
    public class Preset
    {
        private string name;
        public string Name
        { 
            get { return name;}
            internal set { name=value;}
        } 
        
        private object value;
        public object Value
        { 
            get { return value;}
            internal set { this.value=value;}
        } 
        
        public override String ToString()
        {
            return name;
        }
        
        internal Preset(string name, object value)
        {
            this.name=name;
            this.value=value;
        }
        
        /// <summary>
        /// The constructor does not set this, so it stays 0 until it is assigned internally.
        /// </summary>
        public int Number { internal set; get; }
    }
}

/*
 * A reference to a declared script variable, usable wherever expressions and statements are
 * expected. Its value, type and name are all read through the shared DeclaredVariable, so all
 * Variable objects for one declaration see the same current value. It passes on the declaration's
 * Deleted event and unsubscribes itself on delete or on Dispose. It also parses XML element names
 * into variables, creating a declaration when the name is new.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using System.Xml;
using System.Text.RegularExpressions;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJobDesigner

{    
    [Serializable]
    public class Variable : IReturnable, Executable, Debugable, ICloneable, IDisposable, IVariable
    {
        #region events

        public event EventHandler Deleted;
        public event AfterDebugEventHandler AfterDebug;
        public event BeforeDebugEventHandler BeforeDebug;
        public event EventHandler EnabledChanged;

        #endregion

        #region fields

        public bool isAttached = false;                
        private DeclaredVariable declaration;
        /// <summary>
        /// Not serialized, so a deserialized Variable has no owner until BelongTo is set again.
        /// </summary>
        [NonSerialized]
        private IHaveMultipleReturnables belongTo;

        #endregion

        #region public properties

        /// <summary>
        /// The environment which belongs
        /// </summary>
        public BatchDesigner Enviroment { get {
            // The single BatchDesigner instance, not an environment stored in the variable.
            return BatchDesigner.Instance;
        } }

        public DeclaredVariable Declaration { get { return declaration; } }
        /// <summary>
        /// Returns the declared variable name
        /// </summary>
        public String Name { get { return Declaration.Name; } }
        /// <summary>
        /// Writes to the declaration, so every reference to it sees the change.
        /// </summary>
        public IReturnable Value { get { return declaration.Value; } set { declaration.Value = value; } }

        #endregion

        #region public opeators

        public override string ToString()
        {
            return Name;
        }
        public string LongName {
            get {
                // A variable declared inside something other than the designer is shown with its
                // owner's MultiText in front, e.g. "owner - count"; a top-level one shows its bare
                // name.
                if (!(Declaration.BelongTo == BatchDesigner.Instance) && Declaration.BelongTo != null)
                {
                    return Declaration.BelongTo.MultiText + " - " + Declaration.Name;
                }
                else
                {
                    return Declaration.Name;
                }
            }
        }

         #endregion

        #region public constructors

        public Variable(DeclaredVariable declaration)
        {
            this.declaration = declaration;
            // The handler keeps this Variable reachable from the declaration until
            // Declaration_Deleted or Dispose removes it.
            Declaration.Deleted += new EventHandler(Declaration_Deleted);
        }

        void Declaration_Deleted(object sender, EventArgs e)
        {
            // Raised with this Variable as sender; the handler then detaches itself, so a later
            // delete event is not passed on.
            if (Deleted != null) Deleted(this, new EventArgs());
            Declaration.Deleted -= Declaration_Deleted;
        }

        #endregion
        
        #region Xml stuff

        /// <summary>
        /// Gets the unique variable name, use for xml file usage
        /// </summary>
        public string XmlName { get { return "_" + declaration.Name; } }

        #endregion            

        #region private static string functions

        public string FullDesignMsg {
            get { return declaration.Name; }
        }

        public string StrppedDesignMsg {
            get { return declaration.Name; }
        }

        #endregion        

        #region Executable Members

        /// <summary>
        /// A variable takes no arguments, so the array is empty.
        /// </summary>
        public FunctionArgument[] GetArguments() { return new FunctionArgument[0]; }

        #endregion

        #region IReturnable Memebers
        public Type ReturnType { get { return declaration.ReturnType; } }
        public IHaveMultipleReturnables BelongTo { get { return belongTo; } set { belongTo = value; } }
        #endregion

        #region IReturnable<T> Members
        public void Initialize() {
            declaration.Initialize();
        }
        public object Execute() {
            return declaration.Execute();
        }
        public T Execute<T>() {
            // A plain unboxing cast with no conversion, so reading an int value as double throws
            // InvalidCastException.
            return (T)Execute();
        }
        #endregion

        /// <summary>
        /// Writes the variable's element with its value's XML inside, while Save writes only the
        /// bare element, as a reference.
        /// </summary>
        public XmlNode SaveFull(XmlDocument doc) {
            XmlNode result = doc.CreateElement(XmlName);
            XmlNode val = declaration.Value.Save(doc);
            // A value that saves as null leaves the element empty.
            if (val != null) result.AppendChild(val);
            return result;
        }

        public XmlNode Save(XmlDocument doc) {
            return doc.CreateElement(XmlName);
        }

        

        internal static bool TryParse(BatchDesigner batchDesigner, XmlNode n, out IReturnable ParsedNode)
        {
            // The first pattern decides whether the element name is a variable reference, and the
            // second pulls the variable name out of it.
            if ( Regex.IsMatch(n.Name, AcceptXmlNamePattern()))
            {
                Match m = Regex.Match(n.Name,AcceptedVariablePattern());
                if (batchDesigner.VariableNameExists(m.Value))
                {
                    ParsedNode = new Variable(batchDesigner.FindVariable(m.Value));
                }
                else
                {
                    // An unknown name gets a new declaration typed void with a null value, so
                    // parsing succeeds for any name that fits the pattern.
                    DeclaredVariable newVar = batchDesigner.CreateVariable(m.Value, typeof(void), null);                                            
                    ParsedNode = new Variable(newVar);
                }                                                                                       
                return true;
            }
            ParsedNode = null;
            return false;            
        }

        public static string AcceptedVariablePattern()
        {
            return DeclaredVariable.AcceptedVariablePattern();
        }

        public static string AcceptXmlNamePattern()
        {
            return DeclaredVariable.AcceptXmlNamePattern();
        }   
     
        public void DebugVar(object var)
        {
            // Sets the shared current value, so the debug value is seen by every reference to this
            // declaration.
            declaration.CurrentValue = var;            
        }

        public object Debug()
        {
            return null;
        }


        public void OnBeforeDebug()
        {
            if (BeforeDebug != null) BeforeDebug(this, new EventArgs());
        }

        public void OnAfterDebug()
        {
            if (AfterDebug != null) AfterDebug(this, new EventArgs());
        }
        
        
        /// <summary>
        /// The clone starts enabled and has no handlers, so copying Enabled raises no event.
        /// </summary>
        public object Clone()
        {            
            // The clone shares the declaration and the enabled flag, not the owner.
            return new Variable(declaration) { Enabled = enabled };
        }

        #region IVariable Members

       /// <summary>
       /// Reads and writes the declaration's current run-time value, which is separate from Value,
       /// the declared IReturnable.
       /// </summary>
       public object CurrentValue { get { return declaration.CurrentValue; } set { declaration.CurrentValue = value; } }

        #endregion

        #region IDisposable Members

       public void Dispose()
       {
           // After this the Variable no longer passes on Deleted and can be collected while the
           // declaration lives on.
           Declaration.Deleted -= Declaration_Deleted;
       }

        #endregion

        /// <summary>
        /// A new variable starts enabled.
        /// </summary>
        private bool enabled = true;

        #region IisEnablable Members

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                // Holds the old value, so EnabledChanged fires only on a real change; setting true
                // on an enabled variable raises nothing.
                bool changed = enabled;
                enabled = value;
                if (changed != enabled )
                {
                    if( EnabledChanged != null)
                        EnabledChanged(this, new EventArgs());
                }
            }
        }

        #endregion
    }
}

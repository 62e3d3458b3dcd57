/*
 * Indexes the declared code of one namespace by name and by return type, and keeps both indexes
 * current when a function is renamed or changes its return type. AddFunction enters a function
 * under its name and its return type, and an action also under void, so that it can stand where a
 * statement is expected. It then listens to the function's rename and return-type events, and
 * RemoveFunction undoes all of this. Lookups return null or an empty set for unknown keys instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.BuiltInFunctions;

namespace Pelrivex.BatchJobDesigner
{
    public class Namespace
    {
        #region events
        public event EventHandler<Pelrivex.BatchJobDesignerLib.Events.ChangedVariableEventArgs> NameChanged;
        public event EventHandler<FunctionEventArgs> FunctionAdded;
        public event EventHandler<FunctionEventArgs> FunctionRemoved;
        #endregion

        private string name;
        public string Name
        {
            get { return name; }
            // NameChanged fires on every assignment, even when the new name equals the old one.
            set
            {
                string old = name;
                name = value;
                if (NameChanged != null)
                    NameChanged(this, new Pelrivex.BatchJobDesignerLib.Events.ChangedVariableEventArgs(old, name));
            }
        }

        /// <summary>
        /// Uses the default comparer of the dictionary, so names are ordinal and case-sensitive.
        /// </summary>
        private Dictionary<string, DeclaredCode> functions = new Dictionary<string, DeclaredCode>();
        /// <summary>
        /// Holds one set per return type; the void set also holds every action, whatever its return
        /// type.
        /// </summary>
        private Dictionary<Type, HashSet<DeclaredCode>> returntypes = new Dictionary<Type, HashSet<DeclaredCode>>();
        internal Namespace(string name)
        {
            this.name = name;
        }

        public DeclaredCode FindFunction(string name)
        {
            DeclaredCode func;
            if (functions.TryGetValue(name, out func))
                return func;
            return null;
        }

        public IEnumerable<DeclaredCode> Functions
        {
            get { return functions.Values; }
        }

        /// <summary>
        /// Returns a copy, so callers can change it freely. A type stays listed after its last
        /// function is removed, because its set is emptied but not deleted.
        /// </summary>
        public HashSet<Type> ReturnTypes
        {
            get { return new HashSet<Type>(returntypes.Keys); }
        }

        /// <summary>
        /// A known type returns the live set, so later additions show up in it; an unknown type
        /// gets a new empty set that is not stored.
        /// </summary>
        public IEnumerable<DeclaredCode> FunctionsWhichReturns(Type t)
        {
            HashSet<DeclaredCode> returnable;
            if (returntypes.TryGetValue(t, out returnable))
                return returnable;
            else return new HashSet<DeclaredCode>();
        }
        public void AddFunction(DeclaredCode func)
        {
            // Dictionary.Add throws ArgumentException on a duplicate name, before any index,
            // handler or event is touched.
            functions.Add(func.CodeName, func);
            GetReturnTypeSet(func.ReturnType).Add(func);
            // An action that returns int, for example, is listed under both int and void. A void
            // action is listed once, because the first call already put it under void.
            if (func.IsAction && func.ReturnType != typeof(void))
                GetReturnTypeSet(typeof(void)).Add(func);

            func.CodeNameChanged += new EventHandler<Pelrivex.BatchJobDesignerLib.Events.ChangedVariableEventArgs>(func_CodeNameChanged);
            func.ReturnTypeChanged += new EventHandler<Pelrivex.BatchJobDesignerLib.Events.ChangedVariableEventArgs>(func_ReturnTypeChanged);
            if (FunctionAdded != null)
                FunctionAdded(this, new FunctionEventArgs(func));
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown name. The extra void entry made for actions
        /// goes too, and the map no longer follows the function's renames.
        /// </summary>
        public void RemoveFunction(string name)
        {
            DeclaredCode func = functions[name];
            functions.Remove(name);
            returntypes[func.ReturnType].Remove(func);
            if (func.IsAction)
                GetReturnTypeSet(typeof(void)).Remove(func);
            func.CodeNameChanged -= func_CodeNameChanged;
            func.ReturnTypeChanged -= func_ReturnTypeChanged;

            if (FunctionRemoved != null)
                FunctionRemoved(this, new FunctionEventArgs(func));
        }
        /// <summary>
        /// Moves the entry to the new key. If another function already has the new name, Add throws
        /// after the old key is gone.
        /// </summary>
        private void func_CodeNameChanged(object sender, Pelrivex.BatchJobDesignerLib.Events.ChangedVariableEventArgs e)
        {
            DeclaredCode func = (DeclaredCode)sender;
            functions.Remove((string)e.Old);
            functions.Add((string)e.New, func);
        }
        private void func_ReturnTypeChanged(object sender, Pelrivex.BatchJobDesignerLib.Events.ChangedVariableEventArgs e)
        {
            // When the old type was void, an action is taken out of the void set here and put back
            // below.
            returntypes[(Type)e.Old].Remove((DeclaredCode)sender);
            HashSet<DeclaredCode> returnable = GetReturnTypeSet((Type)e.New);
            returnable.Add((DeclaredCode)sender);
            // An action stays where a statement is expected, whatever it returns.
            if (((DeclaredCode)sender).IsAction)
                GetReturnTypeSet(typeof(void)).Add((DeclaredCode)sender);
        }
        /// <summary>
        /// Creates and stores an empty set the first time a type is used, so callers can add to the
        /// result directly.
        /// </summary>
        private HashSet<DeclaredCode> GetReturnTypeSet(Type New)
        {
            HashSet<DeclaredCode> returnable;
            if (returntypes.ContainsKey(New))
            {
                returnable = returntypes[New];
            }
            else
            {
                returnable = new HashSet<DeclaredCode>();
                returntypes[New] = returnable;
            }
            return returnable;
        }
    }

    /// <summary>
    /// Carries the declared code that was added to or removed from a namespace.
    /// </summary>
    public class FunctionEventArgs : EventArgs
    {
        private DeclaredCode func;
        public DeclaredCode Func { get { return func; } }
        public FunctionEventArgs(DeclaredCode func)
        {
            this.func = func;
        }
    }
}

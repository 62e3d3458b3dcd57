/*
 * Holds one shared batch program: an ordered linked list of top-level actions plus a dictionary of
 * named, typed variables, read from and written to an XML document whose "program" root has a
 * "variables" child (grouped by return-type elements) and a "main" child. Action-list edits mark
 * the program changed and raise events, and variable creation, change and removal raise their own
 * events, so listeners can mirror every edit. Execute resets every variable's initialized flag,
 * then runs each action in list order. StartDebug runs that same path on a separate thread with
 * debug mode on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.Lib;
using System.Collections;
using System.Xml;
using System.IO;

using Pelrivex.BatchJobDesigner.Events;
using Pelrivex.BatchJobDesigner.ConstantTypes;
using Pelrivex.BatchJobDesigner.Exceptions;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner
{
    /// <summary>
    /// A singleton class for the main batch program.
    /// </summary>
    public sealed class BatchDesigner : DeclaredCode, IProgram, IVariableCollection, IHaveMultipleReturnables, Executable
    {
        /**
         *  how to call main batch program anywhere:
         *      by calling                              BatchDesigner.Instance
         * 
         *  */
        private BatchDesigner()
        {
            lang = new Language();
            IsChanged = false;
            actions = new SelectableLinkedList<IReturnable>();
        }


        // singleton instance
        private static BatchDesigner instance = null;

        public static BatchDesigner Instance
        {
            get
            {
                // Created on first access; every later call returns the same object, so all
                // callers share one program state.
                if (instance == null)
                {

                    instance = new BatchDesigner();

                }
                return BatchDesigner.instance;
            }

        }



        public List<BatchLogger> AutoLogs
        {
            get { return autoLogs; }
        }

        /// <summary>
        /// Cleared at the start of each debug run by StartDebug.
        /// </summary>
        private Stack<Exception> errors = new Stack<Exception>();
        public Stack<Exception> Errors
        {
            get { return errors; }
            set { errors = value; }
        }

        /// <summary>
        /// Cleared at the start of both Execute and StartDebug and filled through AddAutoLog, so it
        /// holds only the logs of the latest run.
        /// </summary>
        private List<BatchLogger> autoLogs = new List<BatchLogger>();

        internal void AddAutoLog(BatchLogger log)
        {
            autoLogs.Add(log);
        }

        private Language lang;
        public Language Lang
        {
            get
            {
                return lang;
            }
        }

        private SelectableLinkedList<IReturnable> actions;

        /// <summary>
        /// Each read wraps actions in a new ReadonlyList with a predicate that keeps only enabled
        /// entries; AllReturnableList uses an always-true predicate instead.
        /// </summary>
        public ReadonlyList<IReturnable> ReturnableList
        {
            get
            {
                return new ReadonlyList<IReturnable>(actions, (r => r.Enabled));
            }
        }

        public ReadonlyList<IReturnable> AllReturnableList
        {
            get { return new ReadonlyList<IReturnable>(actions, (_ => true)); }
        }

        #region variables

        private Dictionary<string, DeclaredVariable> variables = new Dictionary<string, DeclaredVariable>();

        // protection for current variables
        private HashSet<DeclaredVariable> writeProtectedVariablesOnLoad = new HashSet<DeclaredVariable>();
        /// <summary>
        /// Non-null once a program has been loaded or saved: Saved reports this, Save() without a
        /// path writes only when it is set, and Close sets it back to null.
        /// </summary>
        internal XmlDocument doc;

        #endregion

        /// <summary>
        /// Actions and variables are first copied into lists because Remove and RemoveVariable
        /// change the collections being walked; each removal still raises its own event.
        /// </summary>
        public void Close()
        {
            List<IReturnable> l = new List<IReturnable>(this.AllReturnableList);
            foreach (IReturnable r in l)
            {
                this.Remove(r);
            }
            List<DeclaredVariable> variables = new List<DeclaredVariable>(this.Variables);
            foreach (var variable in variables)
            {
                RemoveVariable(variable);
            }
            doc = null;
            IsChanged = false;
            ProgramDir = null;
        }

        public string ProgramDir { get; private set; }

        /// <summary>
        /// Close runs first so a previous program is not merged in, since OverLoad alone adds on
        /// top of what is held. IsChanged is reset afterwards because each AddLast during loading
        /// sets it to true.
        /// </summary>
        public void Load(string filepath)
        {
            Close();
            ProgramDir = Path.GetDirectoryName(filepath);
            ProgramName = Path.GetFileNameWithoutExtension(filepath);
            OverLoad(filepath);
            IsChanged = false;
            savedAs = filepath;
        }


        /// <summary>
        /// Merges the file into the current program without clearing it: existing variables are
        /// overwritten unless write-protected, and actions are appended. Only top-level nodes named
        /// "program" in any letter case are read, and variables are loaded before main, so they
        /// exist when main's nodes are parsed.
        /// </summary>
        internal void OverLoad(string filepath)
        {
            this.doc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the file are not fetched.
            this.doc.XmlResolver = null;
            this.doc.Load(filepath);

            foreach (XmlNode node in this.doc.ChildNodes)
            {
                switch (node.Name.ToLower())
                {
                    case "program":
                        // A program element lacking a variables or main child passes null here,
                        // and the loader then fails when it reads ChildNodes.
                        LoadVariables(node["variables"]);
                        LoadCode(node["main"]);
                        break;
                }
            }
        }

        private void LoadCode(XmlNode n)
        {
            foreach (XmlNode c in n.ChildNodes)
            {
                // XML comments are skipped; any other child that no parser accepts throws,
                // stopping the load with the actions added so far left in place.
                if (c.NodeType != XmlNodeType.Comment)
                {
                    AddLast(ParseNode(c));
                }
            }
        }

        private void LoadVariables(XmlNode n)
        {
            // Each child's element name is mapped to a return type by Lang, and every grandchild
            // is loaded as a variable of that type.
            foreach (XmlNode VariableType in n.ChildNodes)
            {
                Type RetType = lang.GetReturnType(VariableType.Name);

                foreach (XmlNode var in VariableType.ChildNodes)
                {
                    LoadVariable(var, RetType);
                }
            }
        }

        /// <summary>
        /// An element with children uses its first child as the initial value expression; an empty
        /// element gets an ObjectConstant of the declared type.
        /// </summary>
        private void LoadVariable(XmlNode n, Type ReturnType)
        {
            IReturnable b;
            if (n.HasChildNodes)
            {
                b = ParseNode(n.FirstChild);
            }
            else
            {
                b = new ObjectConstant(ReturnType);
            }
            // Only the first part of the element name matching DeclaredVariable's accepted pattern
            // becomes the variable name.
            CreateVariable(Regex.Match(n.Name, "(" + DeclaredVariable.AcceptedVariablePattern() + ")").Value, ReturnType, b);
        }

        /// <summary>
        /// Parsers are tried in a fixed order (function, constant, variable reference), and the
        /// first that accepts the node wins, so a node more than one would accept is read by the
        /// earliest; if none accepts, UnableToParseNodeException is thrown.
        /// </summary>
        internal IReturnable ParseNode(XmlNode n)
        {
            IReturnable value;

            if (Function.TryParse(this, n, out value)) return value;
            if (Constant.TryParse(n, out value)) return value;
            if (Variable.TryParse(this, n, out value)) return value;

            throw new UnableToParseNodeException(n);
        }

        /// <summary>
        /// Setting true snapshots the variables that exist now, and later CreateVariable calls for
        /// those names leave type and value untouched, so an OverLoad merge cannot overwrite them.
        /// Variables created after the snapshot are not protected; setting false lifts all
        /// protection.
        /// </summary>
        public bool WriteProtectCurrentVariables
        {
            set
            {
                if (value)
                {
                    foreach (var variable in variables.Values)
                    {
                        writeProtectedVariablesOnLoad.Add(variable);
                    }
                }
                else
                {
                    writeProtectedVariablesOnLoad.Clear();
                }
            }
        }

        /// <summary>
        /// The declared type is taken from the initial value's ReturnType.
        /// </summary>
        public DeclaredVariable CreateVariable(string name, IReturnable init)
        {
            return CreateVariable(name, init.ReturnType, init);
        }
        /// <summary>
        /// A new name adds a variable and raises VariableCreated. An existing name reuses the same
        /// object, updating type and value unless protected, and raises no event; e.g. loading "x"
        /// twice returns the first object holding the second value. Either way the variable is
        /// attached to this program.
        /// </summary>
        internal DeclaredVariable CreateVariable(string name, Type returnType, IReturnable init)
        {
            DeclaredVariable declaredVar;
            // does not exist previously
            if (!this.VariableNameExists(name))
            {
                declaredVar = new DeclaredVariable(name, returnType, init);
                this.variables[declaredVar.Name] = declaredVar;
                this.VariableCreated?.Invoke(this, new DeclaredVariableEventArgs(declaredVar));
            }
            else
            {
                declaredVar = variables[name];

                // if not protected
                if (!writeProtectedVariablesOnLoad.Contains(declaredVar))
                {
                    declaredVar.ReturnType = returnType;
                    declaredVar.Value = init;
                }
            }

            declaredVar.BelongTo = this;
            return declaredVar;
        }

        /// <summary>
        /// Removes by the variable's current name; Delete and VariableRemoved still run even if
        /// that name was not in the dictionary.
        /// </summary>
        public void RemoveVariable(DeclaredVariable var)
        {
            this.variables.Remove(var.Name);
            var.Delete();
            this.VariableRemoved?.Invoke(this, new DeclaredVariableEventArgs(var));
        }

        /// <summary>
        /// Returns the dictionary's live value collection, not a copy.
        /// </summary>
        public IEnumerable<DeclaredVariable> Variables
        {
            get
            {
                return variables.Values;
            }
        }

        internal void ChangedVariable(DeclaredVariable var)
        {
            this.VariableChanged?.Invoke(this, new DeclaredVariableEventArgs(var));
        }
        internal void ChangedVariable(DeclaredVariable variable, string oldName)
        {
            // Add and then Remove, rather than indexer assignment, so that Add throws if the new
            // name is already taken, while the variable is still kept under its old name.
            if (variable.Name != oldName)
            {
                variables.Add(variable.Name, variable);
                variables.Remove(oldName);
            }
            // VariableChanged is raised whether or not the name changed.
            this.ChangedVariable(variable);
        }

        public Type InputType
        {
            get
            {
                return typeof(void);
            }
        }

        public string InputName
        {
            get
            {
                return "action";
            }
        }


        public string MultiText
        {
            get
            {
                return "Program";
            }
        }

        /// <summary>
        /// true inserts at the head, false at the tail; the same flag goes into the Added event so
        /// listeners can mirror the position.
        /// </summary>
        private void Add(IReturnable insertedVal, bool FirstOrLast)
        {
            if (FirstOrLast)
            {
                actions.AddFirst(insertedVal);

            }
            else // add last
            {
                actions.AddLast(insertedVal);
            }
            insertedVal.BelongTo = this;
            changed();

            Added?.Invoke(this, new IReturnableAddedEventArgs(insertedVal, FirstOrLast));
        }

        public void AddFirst(IReturnable val)
        {
            Add(val, true);
        }

        public void AddLast(IReturnable val)
        {
            Add(val, false);
        }

        /// <summary>
        /// The new action is inserted after the old one before the old one is removed, because
        /// removing first would leave no node to insert after.
        /// </summary>
        public void Replace(IReturnable Old, IReturnable New)
        {
            this.AddAfter(Old, New);
            this.Remove(Old);
        }

        /// <summary>
        /// Raises Removed only after the list and IsChanged are updated.
        /// </summary>
        public void Remove(IReturnable removed)
        {
            this.actions.Remove(removed);
            changed();

            Removed?.Invoke(this, new IReturnableRemovedEventArgs(removed));
        }

        public void AddAfter(IReturnable reference, IReturnable insertedVal)
        {
            actions.AddAfter(reference, insertedVal);
            insertedVal.BelongTo = this;
            changed();

            AddedAfter?.Invoke(this, new IReturnableAddedAfterEventArgs(reference, insertedVal));
        }

        public void AddBefore(IReturnable refernce, IReturnable insertedVal)
        {
            actions.AddBefore(refernce, insertedVal);
            insertedVal.BelongTo = this;
            changed();

            AddedBefore?.Invoke(this, new IReturnableAddedBeforeEventArgs(refernce, insertedVal));
        }


        /// <summary>
        /// Looks up the node holding oldA and returns its predecessor's value; on the first action
        /// Previous is null and this throws, and HasActionBefore tests both conditions this needs.
        /// </summary>
        public IReturnable GetBefore(IReturnable oldA)
        {
            return this.actions[oldA].Previous.Value;
        }

        public bool HasActionBefore(IReturnable oldA)
        {
            return actions.Contains(oldA) && (actions[oldA].Previous != null);
        }

        public event IReturnableAddedEventHandler Added;
        public event IReturnableAddedBeforeEventHandler AddedBefore;
        public event IReturnableAddedAfterEventHandler AddedAfter;
        public event IReturnableRemovedEventHandler Removed;

        public bool VariableNameExists(string name)
        {
            return this.variables.ContainsKey(name);
        }

        public event DeclaredVariableCreatedEventHandler VariableCreated;
        public event DeclaredVariableChangedEventHandler VariableChanged;
        public event DeclaredVariableRemovedEventHandler VariableRemoved;

        /// <summary>
        /// Writes into the current doc, which both Save overloads replace with a fresh XmlDocument
        /// just before calling this. One element is made per known return type, but it is attached
        /// under variables only when its first variable is met, so types without variables are left
        /// out and types appear in the order of their first variable. A variable whose ReturnType
        /// is not in lang.ReturnTypeList makes the dictionary lookup throw.
        /// </summary>
        public void CreateDoc()
        {
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlNode program = doc.CreateElement("program");

            XmlNode voc = doc.CreateElement("variables");
            Dictionary<Type, XmlNode> types = new Dictionary<Type, XmlNode>();

            foreach (Type t in lang.ReturnTypeList)
            {
                XmlNode no = doc.CreateElement(Language.XmlName(t));
                types.Add(t, no);
            }

            Dictionary<Type, bool> types_added = new Dictionary<Type, bool>();

            foreach (DeclaredVariable v in this.Variables)
            {
                XmlNode n = types[v.ReturnType];
                n.AppendChild(v.SaveFull(doc));

                if (!types_added.ContainsKey(v.ReturnType))
                {
                    voc.AppendChild(n);
                    types_added.Add(v.ReturnType, true);
                }
            }

            XmlNode main = doc.CreateElement("main");

            foreach (IReturnable m in this.AllReturnableList)
            {
                main.AppendChild(m.Save(doc));
            }

            program.AppendChild(voc);
            program.AppendChild(main);
            doc.AppendChild(program);

            // The program counts as unchanged once its document is rebuilt.
            IsChanged = false;
        }


        public bool IsChanged { get; private set; }
        public bool Saved
        {
            get
            {
                return !(this.doc == null);
            }
        }

        public void InitializeVariables()
        {
            foreach (var variable in variables.Values)
            {
                variable.initialized = false;
            }
        }

        private string savedAs;
        public void Execute()
        {
            autoLogs.Clear();

            // DebugModeOn is held false only while variables are reset, then put back, so the
            // reset runs outside debug mode and the actions run in the mode the caller set.
            bool tempDebug = DebugModeOn;
            DebugModeOn = false;
            InitializeVariables();
            DebugModeOn = tempDebug;

            // The raw list is walked; a disabled function returns at once from its Execute.
            for (var a = actions.First; a != null; a = a.Next)
            {
                a.Value.Execute();
            }

        }

        /// <summary>
        /// Writes only when a document exists, that is after Load or Save(path); it then rebuilds
        /// the document from current state and writes it to the last path used.
        /// </summary>
        public void Save()
        {
            if (this.doc != null)
            {
                doc = new XmlDocument();
                CreateDoc();
                this.doc.Save(savedAs);
            }
        }

        /// <summary>
        /// Also records p as the path for later Save() calls.
        /// </summary>
        public void Save(string p)
        {
            doc = new XmlDocument();
            CreateDoc();
            savedAs = p;
            this.doc.Save(p);
        }


        /// <summary>
        /// Plain indexer lookup: an unknown name throws KeyNotFoundException, so VariableNameExists
        /// is the test to use first.
        /// </summary>
        public DeclaredVariable FindVariable(string p)
        {
            return variables[p];
        }

        /// <summary>
        /// Called after each action-list edit in this class; the variable creation, change and
        /// removal methods shown here do not call it.
        /// </summary>
        internal void changed()
        {
            IsChanged = true;
            Changed?.Invoke(this, new EventArgs());
        }

        public event DesignerChangedEventHandler Changed;


        public event EventHandler StoppedDebugging;
        Thread debugThread;
        /// <summary>
        /// Exit code, logs and errors are reset before the thread starts; pause is set through the
        /// field, so PauseChanged is not raised, and the mode goes back to BreakOnFunction.
        /// </summary>
        public void StartDebug()
        {
            System.Environment.ExitCode = 0;
            autoLogs.Clear();
            errors.Clear();
            debugThread = new Thread(this.debug);
            this.pause = true;
            this.DebugMode = DebugMode.BreakOnFunction;
            debugThread.Start();
        }

        /// <summary>
        /// Aborts the debug thread and waits for it to end before raising StoppedDebugging; it
        /// needs a thread started by StartDebug, because debugThread is null otherwise.
        /// </summary>
        public void stopDebug()
        {
            debugThread.Abort();
            debugThread.Join();
            debugThread = null;
            StoppedDebugging?.Invoke(this, new EventArgs());
        }

        public DebugMode DebugMode = DebugMode.BreakOnFunction;

        /// <summary>
        /// Runs on the debug thread: exceptions from Execute are written to the console instead of
        /// propagating, and DebugModeOn is cleared in every case.
        /// </summary>
        void debug()
        {
            try
            {
                this.DebugModeOn = true;
                Execute();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error occured:");
                Console.WriteLine(e.Message);
            }
            finally
            {
                this.DebugModeOn = false;
            }
        }


        bool pause;
        public event EventHandler PauseChanged;
        public bool Pause
        {
            get
            {
                return this.pause;
            }

            // PauseChanged fires only when the value actually changes.
            set
            {
                bool old = this.pause;
                this.pause = value;
                if (this.pause != old && this.PauseChanged != null)
                    this.PauseChanged(this, new EventArgs());
            }

        }

        public void RunNextDebug()
        {
            this.BreakReleased = true;
        }

        public bool DebugModeOn
        {
            get;
            set;
        }

        bool breakNext = false;

        internal bool BreakReleased { get; set; }

        /// <summary>
        /// Reading returns a set flag once and clears it, so one assignment of true gives one true
        /// read: set true, then reads give true, false.
        /// </summary>
        internal bool BreakNext
        {
            get
            {
                if (breakNext)
                {
                    breakNext = false;
                    return true;
                }
                return false;
            }

            set
            {
                breakNext = value;
            }
        }

        /// <summary>
        /// typeof(void) accepts only types assignable to void, so only actions returning void may
        /// be added to the program body.
        /// </summary>
        public bool CanAdd(IReturnable movedAction)
        {
            return this.InputType.IsAssignableFrom(movedAction.ReturnType);
        }

        public string ProgramName { get; private set; }




        #region Code

        public override string CodeName
        {
            get
            {
                return this.MultiText;
            }
        }

        public override Type ReturnType
        {
            get
            {
                return typeof(void);
            }
        }

        public override bool IsAction
        {
            get
            {
                return true;
            }
        }

        public override Executable GetProgram
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Explicit Executable implementation: runs the program and returns null, since the
        /// program's ReturnType is void.
        /// </summary>
        object Executable.Execute()
        {
            this.Execute();
            return null;
        }

        #endregion


    }


}

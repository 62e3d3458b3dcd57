/*
 * Base class of every executable node in a batch job. A function holds one FunctionArgument per
 * argument declared in its FunctionSkeleton, and subclasses supply ExecuteCode. Create builds an
 * instance, and LoadInfo wires up its arguments, their events and the design text before OnLoad
 * lets a subclass pick arguments out by index. At run time Execute skips a disabled function,
 * calls InitializeFunction, wraps ExecuteCode in the optional auto-log hooks and goes through
 * Debug when debugging is on. Save and TryParse write and read the XML form, and all functions
 * share state through the BatchDesigner singleton.
 */
using System;
using System.Linq;
using System.Xml;
using System.Collections.Generic;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.Events;
using System.Threading;
using Pelrivex.BatchJobDesigner.Lib;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner
{
    public abstract class Function : IReturnable, Executable, Debugable, ICloneable, IDisposable
    {
        public Function()
        {
            // A virtual call from the constructor runs the subclass override before the subclass
            // constructor body, which is how ProgramSegment starts with auto-logging on.
            autoLogged = DefaultAutLog();
        }

        /// <summary>
        /// Tells callers whether auto-logging applies to this function at all; it is separate from
        /// the AutoLogged switch.
        /// </summary>
        public virtual bool CanAutoLog { get { return false; } }

        /// <summary>
        /// The default also decides in Save whether an autolog attribute has to be written.
        /// </summary>
        protected virtual bool DefaultAutLog() { return false; }


        public abstract object ExecuteCode();

        

        #region events

        public event EventHandler ArgumentsChanged;
        public event EventHandler EnabledChanged;
        #endregion

        #region PublicProterties



        private FunctionArgument[] args;
        private ReturnableStringManipulator functionString;
        private FunctionSkeleton info;
        private IHaveMultipleReturnables belongTo;

        /// <summary>
        /// This is null until LoadInfo runs, and after that it is an empty array for a function
        /// without arguments, never null.
        /// </summary>
        public FunctionArgument[] Args { get { return args; } }

        public FunctionSkeleton Info
        {
            get { return info; }
            private set { info = value; }
        }

        public ReturnableStringManipulator FunctionString
        {
            set { functionString = value; }
            get { return functionString; }
        }

        public FunctionArgument this[int i]
        {
            get { return args[i]; }
        }

        public string FullDesignMsg
        {
            get { return functionString.FullText; }
        }

        public string StrppedDesignMsg
        {
            get { return functionString.StrippedText; }
        }
        public FunctionArgument[] GetArguments()
        {
            return args;
        }

        public Type ReturnType
        {
            get { return Info.ReturnType; }
        }


        /// <summary>
        /// False as soon as any argument reports missing data; a function without arguments always
        /// counts as enabled here.
        /// </summary>
        public bool IsEnable
        {
            get
            {
                foreach (FunctionArgument arg in Args)
                    if (arg.IsMissingData)
                        return false;
                return true;
            }
        }

        public bool Disableable
        {
            get { return disableable; }
            protected set { disableable = value; }
        }

        bool enabled = true;
        bool disableable = true;

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                // For a function that is not disableable the assignment is ignored, and
                // EnabledChanged fires only when the value really changes.
                if (!Disableable) return;
                bool old = enabled;
                enabled = value;
                if (old != enabled)
                    if (EnabledChanged != null)
                        EnabledChanged(this, new EventArgs());
            }
        }
        public IHaveMultipleReturnables BelongTo
        {
            get { return belongTo; }
            set { belongTo = value; }
        }

        /// <summary>
        /// This is a plain unboxing cast, so a null result throws for a value type T and a result
        /// of another type throws InvalidCastException.
        /// </summary>
        public T Execute<T>()
        {
            return (T)Execute();
        }

        private bool autoLogged;
        public bool AutoLogged
        {
            get { return autoLogged; }
            set { autoLogged = value; }
        }
        #endregion
        #region public Functions And Events


        #region Logs
        protected void logAutoHeadline(string entry)
        {
            logHeadline(entry);
        }
        protected void logAutoEntry(string entry)
        {
            logEntry(entry);
        }
        /// <summary>
        /// Writes to every auto log of the environment. A log that throws is skipped, so one
        /// failing log stops neither the other logs nor the job.
        /// </summary>
        protected void logHeadline(string entry)
        {
            foreach (var log in Enviroment.AutoLogs)
            {
                try
                {
                    log.logMessage(entry);
                }
                catch { }

            }
        }
        /// <summary>
        /// Same loop as logHeadline, but the entry is written without a timestamp.
        /// </summary>
        protected void logEntry(string entry)
        {
            foreach (var log in Enviroment.AutoLogs)
            {
                try
                {
                    log.logMessageWithoutTimeStamp(entry);
                }
                catch { }

            }
        }
        protected virtual void LogBeforeAction() { }
        protected virtual void LogAfterAction() { }
        #endregion

        /// <summary>
        /// Always the singleton, so every function reads and changes the same environment, debug
        /// flags and error stack.
        /// </summary>
        public BatchDesigner Enviroment
        {
            get
            {
                return BatchDesigner.Instance;
            }
        }

        #region Load Logic


        /// <summary>
        /// Activator needs a public parameterless constructor here, and the new instance has no
        /// arguments until LoadInfo runs.
        /// </summary>
        internal static Function Create(Type functionType)
        {
            Function func = (Function)Activator.CreateInstance(functionType);
            return func;
        }

        internal static Function Create(Type functionType, FunctionSkeleton info)
        {
            Function func = Create(functionType);
            func.LoadInfo(info);
            return func;
        }

        /// <summary>
        /// A custom function is created by its declaration, found by name in the default
        /// namespace.
        /// </summary>
        internal static Function Create(string funcName, FunctionSkeleton info)
        {
            Function func;
            if (info.IsCustomFunc)
                func = (Function)BatchDesigner.Instance.Lang.DefaultNamespace.FindFunction(funcName).GetProgram;
            else
                func = Create((Type)(info.Tag));
            func.LoadInfo(info);
            return func;
        }


        internal static Function Create(Type functionType, XmlNode info)
        {
            Function func = Create(functionType);
            return func;
        }
        /// <summary>
        /// The order of steps matters: args must exist before InsertArgs fills the (%var%)
        /// placeholders of the design text, and before OnLoad, where subclasses read Args by index.
        /// </summary>
        protected void LoadInfo(FunctionSkeleton info)
        {
            Info = info;
            functionString = new ReturnableStringManipulator(info.DesignMessage, "(%var%)");
            if (info.Arguments.Length > 0)
            {
                args = new FunctionArgument[info.Arguments.Length];
                int i = 0;
                foreach (FunctionSkeletonArgument argument in (info.Arguments))
                {
                    args[i] = new FunctionArgument(i, argument);
                    i++;
                }
                // Event handlers are wired up only when the skeleton declares arguments.
                LoadArgInfo();
            }
            // Ensures a non-null array, so Save, IsEnable, Dispose and Clone can loop over args
            // without checks.
            if (args == null) args = new FunctionArgument[0];
            functionString.InsertArgs(args);
            OnLoad();
        }

        private void LoadArgInfo()
        {
            // Relies on args holding one entry per skeleton argument in the same order, as
            // LoadInfo has just built it.
            int i = 0;
            foreach (var ai in Info.Arguments)
            {
                FunctionArgument fa = args[i];
                fa.Added += new IReturnableAddedEventHandler(Function_Added);
                fa.AddedAfter += new IReturnableAddedAfterEventHandler(fa_AddedAfter);
                fa.AddedBefore += new IReturnableAddedBeforeEventHandler(fa_AddedBefore);
                fa.Removed += new IReturnableRemovedEventHandler(fa_Removed);
                fa.MissingData += new EventHandler(fa_MissingData);
                fa.Changed += new EventHandler(fa_Changed);
                i++;
            }
        }

        /// <summary>
        /// This handler only forwards the change; unlike the add and remove handlers, it does not
        /// mark the environment as changed.
        /// </summary>
        private void fa_Changed(object sender, EventArgs e)
        {
            if (ArgumentsChanged != null)
                ArgumentsChanged(this, new EventArgs());
        }

        void fa_MissingData(object sender, EventArgs e)
        {
            // A missing argument disables a single-line function through the Enabled setter, which
            // has no effect on a non-disableable one; multi-line functions stay enabled.
            if (!Info.IsMultiLineFunc)
                Enabled = false;
        }

        void fa_Removed(object sender, IReturnableRemovedEventArgs e)
        {
            Enviroment.changed();
            if (ArgumentsChanged != null)
                ArgumentsChanged(this, new EventArgs());
        }

        void fa_AddedBefore(object sender, IReturnableAddedBeforeEventArgs e)
        {
            Enviroment.changed();
            if (ArgumentsChanged != null)
                ArgumentsChanged(this, new EventArgs());
        }

        void fa_AddedAfter(object sender, IReturnableAddedAfterEventArgs e)
        {
            Enviroment.changed();
            if (ArgumentsChanged != null)
                ArgumentsChanged(this, new EventArgs());
        }

        void Function_Added(object sender, IReturnableAddedEventArgs e)
        {
            Enviroment.changed();
            if (ArgumentsChanged != null)
                ArgumentsChanged(this, new EventArgs());
        }

        protected virtual void OnLoad() { }

        #endregion

        /// <summary>
        /// The element is named after the function. autolog is written only when it differs from
        /// the default, and disabled only as a bare attribute, so TryParse can restore both.
        /// </summary>
        public XmlNode Save(XmlDocument doc)
        {

            XmlNode node = doc.CreateElement(Info.FunctionName);
            if (DefaultAutLog() != autoLogged)
            {
                XmlAttribute att = doc.CreateAttribute("autolog");
                att.Value = autoLogged.ToString();
                node.Attributes.Append(att);
            }
            if (!Enabled)
            {
                XmlAttribute att = doc.CreateAttribute("disabled");
                node.Attributes.Append(att);
            }
            foreach (FunctionArgument arg in Args)
            {
                XmlNode n = arg.Save(doc);
                if (n == null) continue;
                // The empty comment keeps a text argument from merging with neighbouring text when
                // the XML is read back, and TryParse skips comments when it matches children to
                // arguments.
                if (n.NodeType == XmlNodeType.Text)
                    node.AppendChild(doc.CreateComment(""));
                node.AppendChild(n);
            }
            return node;
        }

        #region StaticTryParseFunctions
        /// <summary>
        /// Looks the element name up in the default namespace and fills one argument from each
        /// non-comment child, in order; children beyond the argument count are ignored. For an
        /// unknown name it returns false and a null result.
        /// </summary>
        internal static bool TryParse(BatchDesigner enviroment, XmlNode n, out IReturnable ParsedNode)
        {
            DeclaredCode func = enviroment.Lang.DefaultNamespace.FindFunction(n.Name);
            if (func != null)
            {
                Function nFunc = (Function)func.GetProgram;
                foreach (XmlAttribute att in n.Attributes)
                {
                    switch (att.Name)
                    {
                        case "autolog":
                            // Convert.ToBoolean accepts true or false in any letter case, and any
                            // other text throws FormatException.
                            nFunc.autoLogged = Convert.ToBoolean(att.Value);
                            break;
                        case "disabled":
                            // Goes through the Enabled setter, so a function that is not
                            // disableable stays enabled.
                            nFunc.Enabled = false;
                            break;
                    }
                }
                int i = 0;
                foreach (XmlNode subnode in n.ChildNodes)
                {
                    if (nFunc.args.Length == i)
                        break;
                    if (subnode.NodeType == XmlNodeType.Comment)
                        continue;
                    nFunc.args[i].ParseNodes(enviroment, subnode);
                    i++;
                }
                ParsedNode = nFunc;
                return true;
            }
            else
            {
                ParsedNode = null;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Raises BeforeDebug and then, unless the mode is NeverBreak, clears BreakReleased and
        /// waits until a break is released or the pause ends.
        /// </summary>
        public object Debug()
        {
            if (beforeDebug != null)
                beforeDebug(this, new EventArgs());

            if (Enviroment.DebugMode != DebugMode.NeverBreak)
            {
                Enviroment.BreakReleased = false;
                // The loop polls the shared flags every 200 ms, and it ends only when another
                // thread changes them.
                while (!Enviroment.BreakReleased && Enviroment.Pause)
                    Thread.Sleep(200);
            }

            object result;

            // A single-line function runs with breaking turned off, so nested calls do not stop
            // again; the mode is restored afterwards, also when ExecuteCode throws.
            if (!Info.IsMultiLineFunc)
            {
                var temp = Enviroment.DebugMode;
                Enviroment.DebugMode = DebugMode.NeverBreak;
                try
                {
                    result = ExecuteCode();
                }
                finally
                {
                    Enviroment.DebugMode = temp;
                }
            }
            else
                result = ExecuteCode();

            // AfterDebug is not raised when ExecuteCode throws.
            if (afterDebug != null)
                afterDebug(this, new EventArgs());

            return result;
        }

        /// <summary>
        /// A disabled function returns null without initializing, logging or running. Nothing wraps
        /// ExecuteCode in a finally, so LogAfterAction is skipped when it throws.
        /// </summary>
        public object Execute()
        {
            if (!enabled) return null;
            InitializeFunction();

            if (AutoLogged)
                LogBeforeAction();
            object result;
            if (!Enviroment.DebugModeOn)
                result = ExecuteCode();
            else
                result = Debug();

            if (AutoLogged)
                LogAfterAction();
            return result;
        }

        /// <summary>
        /// Runs on every Execute, unlike OnLoad, which runs once at load time.
        /// </summary>
        protected virtual void InitializeFunction() { }

        #region IDebugable
        private BeforeDebugEventHandler beforeDebug;
        private AfterDebugEventHandler afterDebug;
        public void OnBeforeDebug()
        {
            if (beforeDebug != null)
                beforeDebug(this, new EventArgs());
        }
        public void OnAfterDebug()
        {
            if (afterDebug != null)
                afterDebug(this, new EventArgs());
        }

        public event AfterDebugEventHandler AfterDebug
        {
            add { afterDebug += value; }
            remove { afterDebug -= value; }
        }

        public event BeforeDebugEventHandler BeforeDebug
        {
            add { beforeDebug += value; }
            remove { beforeDebug -= value; }
        }

        #endregion

        /// <summary>
        /// Underscores in the category name become spaces, and the General category adds no prefix.
        /// </summary>
        public string CategoryWithDesignMsg
        {
            get
            {
                if (Info.Catagory == DesignCatagory.General)
                    return FullDesignMsg;
                else
                    return Info.Catagory.ToString().Replace("_", " ") + " - " + FullDesignMsg;
            }
        }

        #region IClonable Members

        /// <summary>
        /// Starts from a fresh instance of the same function and deep clones each argument's
        /// returnables into it, disabled ones too, stopping at the shorter argument list. The
        /// clone is enabled or disabled as this function is.
        /// </summary>
        public virtual object Clone()
        {
            Function newFunc = (Function)BatchDesigner.Instance.Lang.DefaultNamespace.FindFunction(Info.FunctionName).GetProgram;
            newFunc.AutoLogged = AutoLogged;
            newFunc.Enabled = Enabled;
            for (int i = 0; i < newFunc.args.Length; i++)
            {
                if (args.Length == i)
                    break;
                foreach (IReturnable r in args[i].AllReturnableList)
                {
                    newFunc.args[i].AddLast((IReturnable)r.Clone());
                }
            }
            return newFunc;
        }

        #endregion

        public void OnDeserialization(object sender)
        {
            Console.WriteLine("Deserializing Function");
            throw new NotImplementedException();
        }

        public virtual string Icon { get { return "none"; } }

        /// <summary>
        /// destroys this node's child nodes
        /// </summary>
        public void Dispose()
        {
            // Loops over a copy of each returnable list, because Remove changes the list during
            // the loop; each child leaves its argument before its own Dispose runs.
            foreach (FunctionArgument fa in args)
                foreach (IReturnable r in new HashSet<IReturnable>(fa.AllReturnableList))
                {
                    fa.Remove(r);
                    r.Dispose();
                }
        }




        #endregion


    }
}

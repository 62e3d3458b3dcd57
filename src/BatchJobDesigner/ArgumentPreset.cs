/*
 * Wraps a preset from the batch job language as a returnable value in the designer. The
 * constructor uses the preset's name for both design messages and turns its value into a Constant
 * through Constant.Create. Execute and Execute<T> delegate to that constant, and ReturnType
 * reports the constant's type. Saving writes only the preset number. Debug raises BeforeDebug,
 * executes, then raises AfterDebug.
 */
using System;
using System.Linq;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.ConstantTypes;
using System.Xml;

namespace Pelrivex.BatchJobDesigner
{
    [Serializable]
    public class ArgumentPreset : IReturnable, Executable, Debugable, ICloneable, IDisposable
    {
        string name;
        Constant value;
        Preset p;
        /// <summary>
        /// Marked NonSerialized, so an instance restored by serialization has a null BelongTo until
        /// its owner sets it again.
        /// </summary>
        [NonSerialized]
        IHaveMultipleReturnables belongTo;

        public IHaveMultipleReturnables BelongTo
        {
            get { return belongTo; }
            set { belongTo = value; }
        }

        public Preset Info
        {
            get { return p; }
        }

        bool enabled = true;
        public ArgumentPreset(Pelrivex.BatchJob.Language.Preset p)
        {
            this.name = p.Name;
            this.value = Constant.Create(p.Value);
            this.p = p;
        }

        public string FullDesignMsg
        {
            get { return name; }
        }

        public string StrppedDesignMsg
        {
            get { return name; }
        }

        public Type ReturnType
        {
            get { return value.ReturnType; }
        }

        public FunctionArgument[] GetArguments()
        {
            // A preset takes no arguments, so asking for them throws NotSupportedException.
            throw new NotSupportedException();
        }

        public object Execute()
        {
            return value.Execute();
        }

        public T Execute<T>()
        {
             return value.Execute<T>();
        }

        public XmlNode Save(XmlDocument doc)
        {
            // The element carries only a psnum attribute with the preset number, such as <preset
            // psnum="3"/>; the name and value are not written.
            XmlNode Ans = doc.CreateElement("preset");
            XmlAttribute psnum = doc.CreateAttribute("psnum");
            psnum.Value = p.Number.ToString();
            Ans.Attributes.Append(psnum);
            return Ans;
        }

        public event AfterDebugEventHandler AfterDebug;

        public event BeforeDebugEventHandler BeforeDebug;

        public object Debug()
        {
            if (BeforeDebug != null)
                BeforeDebug.Invoke(this, new EventArgs());
            // Execute runs between the two events, so AfterDebug is not raised if it throws.
            object Ans = Execute();
            if (AfterDebug != null)
                AfterDebug.Invoke(this, new EventArgs());
            return Ans;
        }

        public void OnBeforeDebug()
        {
            if (BeforeDebug != null)
                BeforeDebug.Invoke(this, new EventArgs());
        }

        public void OnAfterDebug()
        {
            if (AfterDebug != null)
                AfterDebug.Invoke(this, new EventArgs());
        }

        public object Clone()
        {
            // Builds a new instance from the same Preset and copies BelongTo. On the copy, Enabled
            // starts as true and no event handlers carry over.
            return new ArgumentPreset(p) { BelongTo = this.BelongTo };
        }

        public void Dispose()
        {
        }

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                // EnabledChanged fires only on an actual change, so setting true on an already
                // enabled preset raises nothing.
                bool old = enabled;
                enabled = value;
                if (old != enabled)
                {
                    if (EnabledChanged != null)
                        EnabledChanged(this, new EventArgs());
                }
            }
        }
    }

}

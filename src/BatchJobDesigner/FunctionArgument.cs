/*
 * Holds the values given to one argument of a function in a job design, as an ordered linked list
 * of returnables, and reads the argument's shape from a skeleton. The skeleton's MultiLine flag
 * decides the mode: a multi-line argument keeps a list of values, while a single-value argument
 * keeps at most one, and adding to it replaces the current value. Every add path points the value
 * back to this argument through BelongTo and subscribes to variable-deletion and function-change
 * events; Remove undoes both. The designer reacts through the Changed, MissingData and list
 * events. LoadSkeleton must run before Name, Presets, HasManyValues, DesignName or
 * AllowedBaseTypes are used, because they all read the skeleton.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization ;
using System.Xml;
using Pelrivex.BatchJobDesigner.Events;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.Lib;
using Pelrivex.BatchJob.Language;
using System.Linq;

namespace Pelrivex.BatchJobDesigner
{    
    [Serializable]
    public class FunctionArgument : IHaveMultipleReturnables,System.Runtime.Serialization.IDeserializationCallback
    {
        /// <summary>
        /// The ordered values. GetBefore looks up a node by the element itself.
        /// </summary>
        private readonly SelectableLinkedList<IReturnable> Value=new SelectableLinkedList<IReturnable>();
        private bool locked = false;

        private EventHandler changedEvent;
        public event EventHandler Changed { 
            add { changedEvent += value; }
            remove { changedEvent -= value; }
        }

        private EventHandler missingDataEvent;
        public event EventHandler MissingData { 
            add { missingDataEvent += value; }
            remove { missingDataEvent -= value; }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The first stored value, enabled or not, or null when the list is empty. The add paths
        /// keep a single-value argument to at most one value, so for that mode this is its value.
        /// </summary>
        public IReturnable First { 
            get{
                if (Value.Count > 0) return Value.First.Value;
                else return null;
            }
        }

        /// <summary>
        /// For multi-line arguments, disabled values are filtered out, so execution, as in the If
        /// function, skips them. A single value is returned even when disabled; IsMissingData
        /// reports that case instead.
        /// </summary>
        public ReadonlyList<IReturnable> ReturnableList
        {
            get
            {
                if(HasManyValues) return new ReadonlyList<IReturnable>(Value,r=>r.Enabled);
                else return AllReturnableList;
            }
        }

        /// <summary>
        /// Every stored value, whatever its Enabled state. Saving and deserialization use this
        /// view, so disabled values are kept.
        /// </summary>
        public ReadonlyList<IReturnable> AllReturnableList
        {
            get { return new ReadonlyList<IReturnable>(Value, _ => true); }
        }
        public bool Empty
        {
            get { return Value.Count == 0;}
        }

        public Preset[] Presets
        {
            get { return argument.Presets; } 
        }

        /// <summary>
        /// Binds the skeleton first, because the adds below read HasManyValues and Presets. A
        /// starting value wins. Otherwise the first preset, if any, is used. With neither, the
        /// argument starts empty.
        /// </summary>
        public FunctionArgument(int id,FunctionSkeletonArgument argument):this(id)
        {
            LoadSkeleton(argument);
            // Assigns the field directly, so the InputType setter's pruning does not run here.
            inputType = argument.InputType;
            locked = argument.Locked;

            if (argument.StartingValue != null) AddLast(Constant.Create(argument.StartingValue));
            else if (Presets!=null && Presets.Length>0)
                AddLast(new ArgumentPreset( Presets[0]));
        }

        /// <summary>
        /// The skeleton field is not serialized, so after binary deserialization it stays null
        /// until this is called.
        /// </summary>
        internal void LoadSkeleton(FunctionSkeletonArgument argument)
        {
            this.argument = argument;
        }

        /// <summary>
        /// Leaves the skeleton unset. LoadSkeleton must be called before any member that reads it.
        /// </summary>
        public FunctionArgument(int id) 
		{
			Id = id;
		}

        /// <summary>
        /// Taken from the skeleton's MultiLine flag. It chooses between list behaviour and
        /// single-value behaviour in every add, replace and display path.
        /// </summary>
        public bool HasManyValues
        {
            get { return argument.MultiLine; }
        }

        [System.NonSerialized]
        private FunctionSkeletonArgument argument;

        private int id;

        public string Name
        {
            get { return argument.ArgumentName; }
        }

        /// <summary>
        /// Multi-line arguments show the skeleton's design name. Empty ones show the input type's
        /// name. A function value is wrapped in parentheses, and any other value shows its own
        /// design text.
        /// </summary>
        public string DesignName
        {
            get {
                if (HasManyValues) return argument.DesignName;
                else if (Value.Count == 0) return InputName;
                else if (Value.First.Value is Function)
                    return "(" + Value.First.Value.FullDesignMsg + ")";
                else return Value.First.Value.FullDesignMsg;
            }
        }


        private Type inputType;
        public Type InputType { 
            get { return inputType; } 
            // Values are compared to the new type by exact equality. Mismatched ones are gathered
            // first and then removed in a second pass, and each removal raises Removed.
            internal set
            {
                inputType = value;

                var removedList = new LinkedList<IReturnable>();

                foreach (var r in ReturnableList)
                    if (r.ReturnType != InputType) removedList.AddLast(r);
                
                foreach (var removed in removedList)
                    Remove(removed);
            }
        }

        public string MultiText
        {
            get { return DesignName; }
        }

        /// <summary>
        /// A first element has no previous node, so check HasActionBefore before calling this.
        /// </summary>
        public IReturnable GetBefore(IReturnable oldA)
        {
            return Value[oldA].Previous.Value;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so Value[oldA] is only looked up for a stored value.
        /// </summary>
        public bool HasActionBefore(IReturnable oldA)
        {
            return Value.Contains(oldA) && Value[oldA].Previous != null;
        }

        /// <summary>
        /// When FirstOrLast is true the value goes to the front; when false it goes to the end.
        /// After the insert, the events are subscribed, then BelongTo is set, then Added is raised,
        /// so handlers receive a value that is already owned and wired.
        /// </summary>
        private void Add(IReturnable insertedVal,bool FirstOrLast)
        {
            // In single-value mode, adding to a non-empty argument goes through Replace, whose
            // AddFirst sets the owner and raises Added.
            if (HasManyValues || Value.Count == 0)
            {
                if (FirstOrLast)
                    Value.AddFirst(insertedVal);
                else
                    Value.AddLast(insertedVal);

                // A deleted variable removes itself from this argument through
                // Declaration_Deleted.
                if (insertedVal is Variable) ((Variable)insertedVal).Deleted += new EventHandler(Declaration_Deleted);

                // A function that becomes disabled raises MissingData, and changes to its
                // arguments come back up as this argument's Changed event.
                if (insertedVal is Function)
                {
                    ((Function)insertedVal).EnabledChanged += FunctionArgument_EnabledChanged;
                    ((Function)insertedVal).ArgumentsChanged += FunctionArgument_ArgumentsChanged;
                }
            }
            else
            {
                // Example: a single-value argument holding a constant and given a variable drops
                // the constant and ends up holding only the variable.
                Replace(Value.First.Value, insertedVal);
                return;
            }

            insertedVal.BelongTo = this;

            // The event carries FirstOrLast, so listeners know which end received the value.
            if (addedEvent!=null) addedEvent(this, new IReturnableAddedEventArgs( insertedVal,FirstOrLast));
        }

        /// <summary>
        /// Passes a nested function's argument change on as this argument's Changed event, with
        /// this argument as the sender.
        /// </summary>
        private void FunctionArgument_ArgumentsChanged(object sender, EventArgs e)
        {
            if (changedEvent != null) changedEvent(this,new EventArgs());
        }

        /// <summary>
        /// Only a function becoming disabled raises MissingData. Enabling one raises nothing.
        /// </summary>
        private void FunctionArgument_EnabledChanged(object sender, EventArgs e)
        {
            if(!((Function)sender).Enabled && missingDataEvent != null)
                missingDataEvent(this, new EventArgs());
        }

        /// <summary>
        /// Removes the deleted variable. Only a single-value argument raises MissingData, since it
        /// is then empty; a multi-line argument may still hold other values.
        /// </summary>
        void Declaration_Deleted(object sender, EventArgs e)
        {
            Remove((IReturnable)sender);
            if (!HasManyValues && missingDataEvent != null) missingDataEvent(this, new EventArgs());
        }

        public void AddFirst(IReturnable val){
            Add(val, true);
        }                    
        
        public void AddLast(IReturnable val)
        {
            Add(val,false);
        }

        /// <summary>
        /// Only multi-line arguments accept positional inserts; single-value ones return without
        /// doing anything. It raises AddedAfter rather than Added, so listeners can place the new
        /// value next to reference.
        /// </summary>
        public void AddAfter(IReturnable reference, IReturnable insertedVal)
        {
            if (!HasManyValues) return;
            
            Value.AddAfter(reference, insertedVal);
            if (insertedVal is Variable) ((Variable)insertedVal).Deleted += new EventHandler(Declaration_Deleted);
            if (insertedVal is Function)
            {
                ((Function)insertedVal).EnabledChanged += FunctionArgument_EnabledChanged;
                ((Function)insertedVal).ArgumentsChanged += FunctionArgument_ArgumentsChanged;
            }
            insertedVal.BelongTo = this;
            if (addedAfterEvent!=null) addedAfterEvent(this, new IReturnableAddedAfterEventArgs( reference,insertedVal));
        }

        /// <summary>
        /// Mirrors AddAfter, but inserts before reference and raises AddedBefore.
        /// </summary>
        public void AddBefore(IReturnable reference, IReturnable insertedVal)
        {
            if (!HasManyValues) return;

            Value.AddBefore(reference, insertedVal);
            if (insertedVal is Variable) ((Variable)insertedVal).Deleted += new EventHandler(Declaration_Deleted);
            if (insertedVal is Function)
            {
                ((Function)insertedVal).EnabledChanged += FunctionArgument_EnabledChanged;
                ((Function)insertedVal).ArgumentsChanged += FunctionArgument_ArgumentsChanged;
            }

            insertedVal.BelongTo = this;
            if (addedBeforeEvent != null) addedBeforeEvent(this, new IReturnableAddedBeforeEventArgs(reference, insertedVal));
        }

        /// <summary>
        /// In multi-line mode, New is inserted after Old before Old is removed, so New takes Old's
        /// position. In single-value mode, Old is removed first so the argument is empty. AddFirst
        /// then takes Add's direct path instead of calling Replace again, which would otherwise
        /// recurse without end.
        /// </summary>
        public void Replace(IReturnable Old, IReturnable New)
        {
            if (HasManyValues)
            {
                AddAfter(Old, New);
                Remove(Old);
            }
            else
            {
                Remove(Old);
                AddFirst(New);
            }
        }

        /// <summary>
        /// Clears BelongTo and removes the value, then raises Removed, then unsubscribes.
        /// Unsubscribing with a new EventHandler works because delegate removal matches by target
        /// and method, not by delegate instance.
        /// </summary>
        public void Remove(IReturnable removed)
        {
            removed.BelongTo = null;
            Value.Remove(removed);
            if (removedEvent != null) removedEvent(this, new IReturnableRemovedEventArgs (removed));
            if (removed is Variable) ((Variable)removed).Deleted -= new EventHandler(Declaration_Deleted);

            if (removed is Function)
            {
                ((Function)removed).EnabledChanged -= FunctionArgument_EnabledChanged;
                ((Function)removed).ArgumentsChanged -= FunctionArgument_ArgumentsChanged;
            }
        }

        /// <summary>
        /// Each list event below is raised with this argument as the sender.
        /// </summary>
        private IReturnableAddedEventHandler addedEvent; 
        public event IReturnableAddedEventHandler Added { 
            add { addedEvent += value; }
            remove { addedEvent -= value; }
        }

        private IReturnableAddedBeforeEventHandler addedBeforeEvent;
        public event IReturnableAddedBeforeEventHandler AddedBefore { 
            add { addedBeforeEvent += value; }
            remove { addedBeforeEvent -= value; }
        }


        private IReturnableAddedAfterEventHandler addedAfterEvent;
        public event IReturnableAddedAfterEventHandler AddedAfter { 
            add { addedAfterEvent += value; }
            remove { addedAfterEvent -= value; }
        }

        private IReturnableRemovedEventHandler removedEvent;
        public event IReturnableRemovedEventHandler Removed { 
            add { removedEvent += value; }
            remove { removedEvent -= value; }
        }


        private IReturnableReplaceEventHandler replaceEvent;
        public event IReturnableReplaceEventHandler Replaced {
            add { replaceEvent += value; }
            remove { replaceEvent -= value; }
        }

        public bool Locked
        {
            get { return locked; }
            set { locked = value; }
        }


        /// <summary>
        /// The display name of the input type, taken from the language table. DesignName shows it
        /// when the argument is empty.
        /// </summary>
        public string InputName
        {
            get { return Language.GetTypeName(InputType); }
        }


        /// <summary>
        /// A multi-line argument saves one element, named after the argument, with one child per
        /// value, disabled values included. Each text node is preceded by an empty comment, so
        /// adjacent text values stay separate nodes and ParseNodes, which skips comments, reads
        /// them back one by one. A single-value argument returns its value's own node.
        /// </summary>
        internal XmlNode Save(XmlDocument doc)
        {
            if (HasManyValues)
            {
                var node=doc.CreateElement(Name);

                foreach (var r in AllReturnableList)
                {
                    var xn = r.Save(doc);
                    if (xn.NodeType == XmlNodeType.Text)
                        node.AppendChild(doc.CreateComment(""));
                    node.AppendChild(xn);                    
                }

                return node;
            }
            // An argument whose value was removed saves nothing.
            else return First?.Save(doc);          
        }

        /// <summary>
        /// The reverse of Save. For a multi-line argument, n is the argument's element and each
        /// non-comment child becomes a value. Otherwise n is the single value's node.
        /// </summary>
        internal void ParseNodes(BatchDesigner enviroment,XmlNode n)
        {
            if (HasManyValues)
            {
                foreach (XmlNode curr_node in n.ChildNodes)
                    if(curr_node.NodeType!=XmlNodeType.Comment)
                        AddLast(ParseNode(enviroment, curr_node) );
            }
            else
                AddLast(ParseNode(enviroment, n));
        }

        /// <summary>
        /// When the skeleton has presets, a node named "preset" selects a preset by its psnum
        /// attribute, so psnum="2" gives GetPreset(2). Any other node is parsed by the
        /// BatchDesigner.
        /// </summary>
        internal IReturnable ParseNode(BatchDesigner enviroment,XmlNode n)
        {
            if (argument.HasPreset && n.Name.Equals("preset"))
            {
                return new ArgumentPreset(argument.GetPreset(Convert.ToInt32(n.Attributes["psnum"].Value)));
            }
            else
                return enviroment.ParseNode(n);
        }

        public Dictionary<Type, object> AllowedBaseTypes
        {
            get { return argument.AllowedBaseTypes; }
        }

        /// <summary>
        /// Uses assignability, so a value returning a derived type is accepted. With InputType set
        /// to object, any return type passes.
        /// </summary>
        public bool CanAdd(IReturnable movedAction)
        {
            return InputType.IsAssignableFrom(movedAction.ReturnType);
        }

        /// <summary>
        /// BelongTo is set again after binary deserialization, for every value; the skeleton,
        /// which is not serialized, is not needed for it.
        /// </summary>
        public void OnDeserialization(object sender)
        {
            foreach (var r in AllReturnableList )
            {
                r.BelongTo = this;
            }
        }

        /// <summary>
        /// Only single-value arguments can be missing data: this is true when the argument is empty
        /// or its one value is disabled. Multi-line arguments always return false.
        /// </summary>
        public bool IsMissingData
        {
            get { return !HasManyValues && (First == null || !First.Enabled); } 
        }
    }
}

/*
 * Designer model of a user-defined function: it holds the function's body steps, its named
 * variables and a FunctionVariables declaration. The declaration's third argument, its parameter
 * list, is mirrored into a private skeleton. The skeleton subscribes to the parameter list's add,
 * insert, replace and remove events and keeps one FunctionArg per CreateFunctionVariable in the
 * same order, with a map from each parameter to its FunctionArg. Renaming raises NameChanged so
 * the skeleton rebuilds its FunctionName. Body edits go through the Add, Replace and Remove
 * methods, which set BelongTo and raise matching events, and GetProgram wraps the model in a new
 * CustomFunction.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using Pelrivex.BatchJobDesigner.Lib;
using Pelrivex.BatchJobDesigner.Events;
using Pelrivex.BatchJob.Language;
using Pelrivex.BatchJobDesigner.BuiltInFunctions;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner
{
    /// <summary>
    /// Designer-side model of a user-defined function. Its argument list comes from the
    /// FunctionVariables declaration and is mirrored into a CustomFunctionSkeleton.
    /// </summary>
    public class DeclaredCustomFunction : DeclaredCodeWithSkeleton, IProgram,IVariableCollection,IHaveMultipleReturnables
    {
        /// <summary>
        /// Backing field; the constructor writes it directly, before any skeleton exists, so the
        /// setter's skeleton update does not run there.
        /// </summary>
        private string name;
        public string Name
        {
            get
            {
                return name;
            }
            // The setter keeps the skeleton's DesignName in step and raises NameChanged, which
            // lets the CustomFunctionSkeleton rebuild its FunctionName.
            set
            {
                name = value;
                this.Skeleton.DesignName = this.name;
                if (this.NameChanged != null)
                {
                    this.NameChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// The FunctionVariables declaration whose third argument supplies the parameter list; only
        /// SetDeclaration assigns it.
        /// </summary>
        private FunctionVariables declartion;
        public FunctionVariables Declartion
        {
            get { return this.declartion; }
        
        }

        /// <summary>
        /// Skeleton whose arguments follow the declaration's parameter list: each parameter-list
        /// event is replayed on args, so args keeps the order of the CreateFunctionVariable
        /// entries.
        /// </summary>
        private class CustomFunctionSkeleton : FunctionSkeleton
        {
            public override FunctionSkeletonArgument[] Arguments
            {
                get
                {
                    // Each read returns a new array copied from args; a value stored through the
                    // setter goes to the base and is not what this getter returns.
                    return this.args.ToArray();
                }
                protected set
                {
                    base.Arguments = value;
                }
            }
            DeclaredCustomFunction parent;
            FunctionVariables basedon;
            SelectableLinkedList<FunctionArg> args = new SelectableLinkedList<FunctionArg>();
            /// <summary>
            /// Finds the FunctionArg for a parameter, so the insert, remove and replace handlers
            /// can locate the node to act on.
            /// </summary>
            Dictionary<CreateFunctionVariable, FunctionArg> argLookup = new Dictionary<CreateFunctionVariable, FunctionArg>();
            public CustomFunctionSkeleton(DeclaredCustomFunction parent, FunctionVariables basedon)
                : base(true)
            {
                this.parent = parent;
                this.basedon = basedon;
                this.basedon.setSkeleton(this);
                // Existing parameters are loaded before the handlers are attached, so later edits
                // are applied on top of the initial list.
                loadbasedon(basedon);
                // For a parent named Report the FunctionName becomes custom_func_Report;
                // parent_NameChanged rebuilds it the same way.
                this.FunctionName = "custom_func_" + parent.Name;
                this.DesignName = parent.Name;
                basedon.Args[2].Added += Parameters_Added;
                basedon.Args[2].Replaced += Parameters_Replaced;
                basedon.Args[2].Removed += Parameters_Removed;
                basedon.Args[2].AddedAfter += Parameters_AddedAfter;
                basedon.Args[2].AddedBefore += Parameters_AddedBefore;
                parent.NameChanged += parent_NameChanged;
            }

            void loadbasedon(FunctionVariables basedon)
            {
                foreach (IReturnable ret in basedon.Args[2].ReturnableList)
                {
                    // Each parameter entry must be a CreateFunctionVariable; anything else throws
                    // InvalidCastException.
                    CreateFunctionVariable crv = (CreateFunctionVariable)ret;
                    FunctionArg funcArg = CreateArg(crv);
                    args.AddLast(funcArg);

                }
            }

            void parent_NameChanged(object sender, EventArgs e)
            {
                this.FunctionName = "custom_func_" + parent.Name;
            }

            void Parameters_AddedBefore(object sender, IReturnableAddedBeforeEventArgs e)
            {
                FunctionArg fa = CreateArg((CreateFunctionVariable)e.InsertedVal);
                // The reference parameter must already be in argLookup, or the indexer throws
                // KeyNotFoundException.
                FunctionArg fb = argLookup[(CreateFunctionVariable)e.Refernce];
                args.AddBefore(fb, fa);
            }

            void Parameters_AddedAfter(object sender, IReturnableAddedAfterEventArgs e)
            {
                FunctionArg fa = CreateArg((CreateFunctionVariable)e.InsertedVal);
                FunctionArg fb = argLookup[(CreateFunctionVariable)e.Refernce];
                args.AddAfter(fb, fa);
            }

            void Parameters_Removed(object sender, IReturnableRemovedEventArgs e)
            {
                // The arg leaves the ordered list and then its lookup entry, so a later event
                // naming this parameter no longer finds it.
                FunctionArg fa = argLookup[(CreateFunctionVariable)e.Removed];
                this.args.Remove(fa);
                RemoveArg(fa);
            }

            void Parameters_Replaced(object sender, IReturnableReplaceEventArgs e)
            {
                CreateFunctionVariable newRetur = (CreateFunctionVariable)e.InsertedVal;
                CreateFunctionVariable old = (CreateFunctionVariable)e.Old;
                FunctionArg fa = this.argLookup[old];

                FunctionArg newArg = CreateArg((CreateFunctionVariable)e.InsertedVal);

                // The new arg takes the old arg's position in args, and only then is the old
                // parameter's lookup entry dropped.
                this.args.Replace(fa, newArg);

                RemoveArg(fa);
            }

            void Parameters_Added(object sender, IReturnableAddedEventArgs e)
            {
                FunctionArg newArg = CreateArg((CreateFunctionVariable)e.InsertedVal);
                // True means the parameter went to the front, as DeclaredCustomFunction.AddFirst
                // signals; false means the end.
                if (e.AddFirstOrLast)
                {
                    this.args.AddFirst(newArg);
                }
                else
                {
                    this.args.AddLast(newArg);
                }

            }

            FunctionArg CreateArg(CreateFunctionVariable basedon)
            {
                FunctionArg newArg = new FunctionArg(this, basedon);
                // Dictionary.Add throws ArgumentException if the same CreateFunctionVariable is
                // registered twice, so a parameter backs one FunctionArg at a time.
                this.argLookup.Add(basedon, newArg);
                return newArg;
            }

            void RemoveArg(FunctionArg arg)
            {
                this.argLookup.Remove(arg.Basedon);
            }
            /// <summary>
            /// Argument descriptor read from one CreateFunctionVariable: the first argument is
            /// evaluated to the display name and the second to the input type. Both are read once,
            /// at construction, so an edit shows only after the parameter is replaced and a new
            /// FunctionArg built.
            /// </summary>
            class FunctionArg : FunctionSkeletonArgument
            {
                CustomFunctionSkeleton parent;
                CreateFunctionVariable basedon;
                public CreateFunctionVariable Basedon
                {
                    get { return this.basedon; }
                }
                public FunctionArg(CustomFunctionSkeleton parent, CreateFunctionVariable basedon)
                    : base(parent)
                {

                    this.parent = parent;
                    this.basedon = basedon;
                    this.DesignName = (string)basedon.Args[0].First.Execute();
                    this.InputType = (Type)basedon.Args[1].First.Execute();
                }



            }

        }
        /// <summary>
        /// Variables keyed by name; CreateVariable overwrites an entry that has the same name.
        /// </summary>
        private Dictionary<string, DeclaredVariable> variables = new Dictionary<string, DeclaredVariable>();
        /// <summary>
        /// Body steps in order, disabled ones included; ReturnableList filters them.
        /// </summary>
        private readonly SelectableLinkedList<IReturnable> Value = new SelectableLinkedList<IReturnable>();
        public DeclaredCustomFunction()
        {
            // Assigned before SetDeclaration because the CustomFunctionSkeleton reads parent.Name in
            // its constructor.
            this.name = "Custom Function";
            // The built-in program is cast to Function and passed to SetDeclaration, which builds
            // no skeleton unless it is a FunctionVariables.
            Function func = (Function)BatchDesigner.Instance.Lang.FindBuiltInFunction(typeof(FunctionVariables)).GetProgram;
            func.BelongTo = this;

            this.SetDeclaration(func);
 
       

        }
        public static string AcceptedNamePattern()
        {
            // A letter followed by one or more letters, digits, hyphens or underscores, so a name
            // needs at least two characters: "a1" and "job_2" match, a lone "a" does not. The
            // pattern has no ^ or $ anchors.
            return "[a-zA-Z][a-zA-Z0-9\\-_]+";
        }


        /// <summary>
        /// Not public, so within this class only the skeleton subscribes, and only the Name setter
        /// raises it.
        /// </summary>
        event EventHandler NameChanged;

        public ReadonlyList<IReturnable> ReturnableList
        {
            get
            {
                // A new filtered view on each read that shows only enabled steps;
                // AllReturnableList shows every step.
                return new ReadonlyList<IReturnable>(this.Value, (r) =>
                {
                    return r.Enabled;
                });
            }
        }
        public ReadonlyList<IReturnable> AllReturnableList
        {
            get
            {
                return new ReadonlyList<IReturnable>(this.Value, (_) =>
                {
                    return true;
                });
            }
        }

        public string MultiText
        {
            get { return this.name; }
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


        /// <summary>
        /// Anything other than a FunctionVariables returns false and leaves Skeleton and the
        /// declaration unchanged. Otherwise a new skeleton is built from fv, which subscribes to
        /// fv's parameter events, and it replaces both.
        /// </summary>
        public bool SetDeclaration(IReturnable declared)
        {
            FunctionVariables fv = declared as FunctionVariables;
            if (fv == null)
            {
                return false;
            }
            CustomFunctionSkeleton skeleton = new CustomFunctionSkeleton(this, fv);

            this.Skeleton = skeleton;

            this.declartion = fv;
            return true;
        }
    
        public void AddFirst(IReturnable insertedVal)
        {
            // BelongTo is set before insertion, so the step already belongs to this function when
            // listeners get Added; true marks an insert at the front.
            insertedVal.BelongTo = this;
            this.Value.AddFirst(insertedVal);
            if (this.Added != null)
            {
                this.Added(this, new IReturnableAddedEventArgs(insertedVal, true));
            }
        }


        public void AddLast(IReturnable insertedVal)
        {
            insertedVal.BelongTo = this;
            this.Value.AddLast(insertedVal);
            if (this.Added != null)
            {
                // False in the event args tells listeners the step went to the end.
                this.Added(this, new IReturnableAddedEventArgs(insertedVal, false));
            }



        }


        public void AddAfter(IReturnable refernce, IReturnable insertedVal)
        {
            insertedVal.BelongTo = this;
            this.Value.AddAfter(refernce, insertedVal);
            if (this.AddedAfter != null)
            {
                // The event carries the reference step so listeners can place the new one next to
                // it.
                this.AddedAfter(this, new IReturnableAddedAfterEventArgs(refernce, insertedVal));
            }

        }


        public void AddBefore(IReturnable refernce, IReturnable insertedVal)
        {
            insertedVal.BelongTo = this;
            this.Value.AddBefore(refernce, insertedVal);
            if (this.AddedBefore != null)
            {
                this.AddedBefore(this, new IReturnableAddedBeforeEventArgs(refernce, insertedVal));
            }

        }


        /// <summary>
        /// A FunctionVariables New becomes the declaration, with a new skeleton, and Value is not
        /// touched; any other step takes Old's place in Value. In both cases listeners get
        /// AddedAfter(Old, New) and then Removed(Old), the same pair as inserting New after Old and
        /// deleting Old.
        /// </summary>
        public void Replace(IReturnable Old, IReturnable New)
        {
            New.BelongTo = this;
            if (!SetDeclaration(New))
            {
                this.Value.Replace(Old, New);

            }

            if (this.AddedAfter != null)
            {
                this.AddedAfter(this, new IReturnableAddedAfterEventArgs(Old, New));
            }
            if (this.Removed != null)
            {
                this.Removed(this, new IReturnableRemovedEventArgs(Old));
            }




        }
 


        public void Remove(IReturnable removed)
        {
             
            this.Value.Remove(removed);
            if (this.Removed != null)
            {
                // Raised after the step has left Value.
                this.Removed(this, new IReturnableRemovedEventArgs(removed));
            }
        }

        public event IReturnableAddedEventHandler Added;

        public event IReturnableAddedBeforeEventHandler AddedBefore;

        public event IReturnableAddedAfterEventHandler AddedAfter;

        public event IReturnableRemovedEventHandler Removed;

        public bool CanAdd(IReturnable movedAction)
        {


            // InputType is void, and typeof(void).IsAssignableFrom is true only for void itself,
            // so only steps whose ReturnType is void can be added.
            return this.InputType.IsAssignableFrom(movedAction.ReturnType);


        }

        public IReturnable GetBefore(IReturnable oldA)
        {
            // Goes one node back from oldA's node in Value; a first step's Previous is null, which
            // HasActionBefore detects before this lookup is used.
            return this.Value[oldA].Previous.Value;
        }
        public void RemoveVariable(DeclaredVariable var)
        {
            // A null variable is ignored; otherwise its name is removed and VariableRemoved is
            // raised even if that name was not registered.
            if (var != null)
            {
                this.variables.Remove(var.Name);
                if (this.VariableRemoved != null)
                {
                    this.VariableRemoved(this, new DeclaredVariableEventArgs(var));
                }
            }
        }

        public bool VariableNameExists(string name)
        {
            // A null name returns false here instead of reaching ContainsKey, which throws on a
            // null key.
            return name != null && this.variables.ContainsKey(name);
        }
        public bool HasActionBefore(IReturnable oldA)
        {
            return this.Value.Contains(oldA) && this.Value[oldA].Previous != null;
        }

        public DeclaredVariable CreateVariable(string name, IReturnable init)
        {
            // The new variable's type is taken from init's ReturnType.
            return this.CreateVariable(name, init.ReturnType, init);
        }
        internal DeclaredVariable CreateVariable(string name, Type returnType, IReturnable init)
        {

            DeclaredVariable declar = new DeclaredVariable(name, returnType, init);
            declar.BelongTo = this;
            // Replaces an existing variable of the same name without raising VariableRemoved;
            // BelongTo is already set when VariableCreated fires.
            this.variables[declar.Name] = declar;
            if (this.VariableCreated != null)
            {
                this.VariableCreated(this, new DeclaredVariableEventArgs(declar));
            }
            return declar;


        }

        public IEnumerable<DeclaredVariable> Variables
        {
            // A live view of the dictionary values, in no guaranteed order.
            get { return this.variables.Values; }
        }

        public event DeclaredVariableCreatedEventHandler VariableCreated;
        public event DeclaredVariableChangedEventHandler VariableChanged;
        public event DeclaredVariableRemovedEventHandler VariableRemoved;

        public override Interfaces.Executable GetProgram
        {
            get
            {
                // Each read builds a new CustomFunction over this model.
                return new CustomFunction(this);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJobDesignerLib.Events;
using Pelrivex.BatchJob.Language;

namespace Pelrivex.BatchJob.Language
{
    /// <summary>
    /// Defines a function, to the DesignCanvas.
    /// Inherit this function for easy implemntation.
    ///
    /// EXAMPLE:
    ///     FunctionName = "equels";
    ///     DesignName = "Er lig med";
    ///     DesignMessage = "Er %var% lig med %var%";
    ///     DesignComment = "Sammenligner om et udtryk matcher et andet";
    ///     Category = DesignCatagory.Logik;
    ///     ReturnType = typeof(bool);
    ///     
    ///     LinkedList<FunctionSkeletonArgument> arguments = new LinkedList<FunctionSkeletonArgument>();
    ///     FunctionSkeletonArgument arg = new FunctionSkeletonArgument(this);
    ///     arg.ArgumentName = "A";
    ///     arg.InputType = typeof(int);
    ///     arguments.AddLast(arg);
    ///     
    ///     arg = new FunctionSkeletonArgument(this);
    ///     arg.ArgumentName = "B";
    ///     arg.InputType = typeof(int);
    ///     arguments.AddLast(arg);
    ///     
    ///     Arguments = arguments.ToArray();
    /// </summary>
    [Serializable]
    public class FunctionSkeleton
    {
        private string functionName;
        private bool hidden;

        private Type returnType;
        private String designName;
        private String designMessage;
        private String designComment;
        private FunctionSkeletonArgument[] arguments;
        private DesignCatagory catagory;
        private bool action;
        private object tag;

        private bool isCustomFunc;

        /// <summary>
        /// Eventhandler for when the function return type is changed
        /// </summary>
        public event ChangedVariableEventHandler ReturnTypeChanged;
        
        /// <summary>
        /// Eventhandler for when the function name is changed
        /// </summary>
        public event ChangedVariableEventHandler FunctionNameChanged;

        /// <summary>
        /// Returns if this function is a custom function, damn tho they will look similar to this function skeleton
        /// </summary>
        /// <param name="isCustomFunc"></param>
        public FunctionSkeleton(bool isCustomFunc)
        {
            this.isCustomFunc = isCustomFunc;
        }
        /// <summary>
        /// Creates a skeleton that does not define a custom function
        /// </summary>
        public FunctionSkeleton() { }

        #region Name
        /// <summary>
        /// The name used for the function in the language
        /// </summary>
        public String FunctionName
        {
            get { return functionName; }
            protected set 
            { 
                //For registring the change in log on for example xml save
                string lastName = functionName;
                // Names are stored upper-case with spaces removed, so "sleep_program" becomes
                // "SLEEP_PROGRAM". The event reports the old and new names.
                functionName = value.ToUpper().Replace(" ", "");
                if (FunctionNameChanged != null)
                    FunctionNameChanged(this, new ChangedVariableEventArgs(lastName, functionName));
            }
        }
        /// <summary>
        /// Gets if the function is hidden in the functionlist (Custom functions)
        /// </summary>
        public bool Hidden
        {
            get { return this.hidden; }
            set { this.hidden = value; }
        }
        #endregion //Name
        #region Return type
        /// <summary>
        /// The datatype that is returned
        /// </summary>
        public Type ReturnType
        {
            get { return returnType; }
            set { 
                //For registring the change in log on for example xml save                
                Type lastType = returnType;
                returnType = value;
                // Subscribers receive the previous and the new type, for example to record the
                // change.
                if (ReturnTypeChanged != null)
                    ReturnTypeChanged(this, new ChangedVariableEventArgs(lastType, returnType));
            }
        }
        #endregion //Returntype
        #region Design
        /// <summary>
        /// The design name used in the DesignCanvas
        /// </summary>
        public String DesignName
        {
            get { return designName; }
            set { designName = value; }
        }
        /// <summary>
        /// The design message to be displayed on the node
        /// Use %var% for argument placeholding
        /// </summary>
        public String DesignMessage
        {
            get { return designMessage; }
            set { designMessage = value; }
        }
        /// <summary>
        /// A design comment used in the DesignCanvas
        /// </summary>
        public String DesignComment
        {
            get { return designComment; }
            internal set { designComment = value; }
        }
        #endregion //Design
        #region Arguments
        /// <summary>
        /// The arguments which the Function accepts
        /// </summary>
        public virtual FunctionSkeletonArgument[] Arguments
        {
            get { return arguments; }
            // Setting a list in which any argument is multiline marks the whole function as
            // multiline. The flag is never reset to false, and a null array throws.
            protected set 
            {
                arguments = value;
                foreach (FunctionSkeletonArgument arg in arguments)
                    if (arg.MultiLine)
                    {
                        this.IsMultiLineFunc = true;
                        break;
                    }
            }
        }
        #endregion //Arguments
        #region General
        /// <summary>
        /// The category, the skeleton should be placed in
        /// </summary>
        public DesignCatagory Catagory
        {
            get { return catagory; }
            internal set { catagory = value; }
        }
        /// <summary>
        /// A formatet string, for presentint in the FunctionList
        /// </summary>
        public string FormatedCatagory
        {
            // Category enum names use underscores for spaces, so they are turned into spaces for
            // display.
            get { return catagory.ToString().Replace("_", " "); }
        }
        /// <summary>
        /// Determines if the Function, is an action
        /// </summary>
        public bool Action
        {
            get { return action; }
            internal set { action = value; }
        }
        /// <summary>
        /// Gets a formatted string to this object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string retVal = "";

            retVal += this.FormatedCatagory + " - ";
            retVal += designName;

            return retVal;
        }
        /// <summary>
        /// An object that can be used for save additional data inside this skeleton
        /// </summary>
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Gets if the Function is a multiline function
        /// </summary>
        public bool IsMultiLineFunc {
            get; 
            private set; 
        }

        /// <summary>
        /// Gets value that determines if this FunctionSkeleton is a custom function or if it is a standart
        ///  FunctionSkeleton
        /// </summary>
        public bool IsCustomFunc { get { return this.isCustomFunc; } }

        #endregion //General
    }
}

using System;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language
{
    /// <summary>
    /// Describes one argument of a function skeleton: its names, type, layout, presets, default
    /// value and restrictions.
    /// </summary>
    public class FunctionSkeletonArgument 
    {
        /// <summary>
        /// The function this argument belongs to, set at construction.
        /// </summary>
        FunctionSkeleton func;
        /// <summary>
        /// Creates an argument belonging to the given function
        /// </summary>
        /// <param name="func">the function</param>
        public FunctionSkeletonArgument(FunctionSkeleton func)
        {
            this.func = func;
        }

        /// <summary>
        /// Gets the function containing this argument
        /// </summary>
        public FunctionSkeleton Func
        {
            get { return func; }
            internal set { func = value; }
        }

        private string argumentName;

        /// <summary>
        /// Gets the internal name of this argument, always stored in lower case
        /// </summary>
        public string ArgumentName
        {
            get { return argumentName; }
            // Lower-cased on every assignment so names compare without regard to case; assigning
            // null throws.
            internal set { this.argumentName = value.ToLower(); }
        }

        private string designName;

        /// <summary>
        /// Gets the friendly version of the name used when describing this argument
        /// </summary>
        public string DesignName
        {
            get { return designName; }
            // Protected internal so subclasses and this assembly may set it.
            protected internal set { this.designName = value; }
        }

        private Type inputType;

        /// <summary>
        /// Gets the type required to be specified here
        /// </summary>
        public Type InputType
        {
            get { return inputType; }
            protected internal set { inputType = value; }
        }

        private bool multiLine;

        /// <summary>
        /// Gets if this argument should be specified across multi lines
        /// </summary>
        public bool MultiLine
        {
            get { return multiLine; }
            protected internal set { multiLine = value; }
        }

        private Preset[] presets;

        /// <summary>
        /// gets all the presets for this argument
        /// </summary>
        public Preset[] Presets
        {
            get { return presets; }
            // Assigning numbers each preset by its position, so a preset's Number always equals
            // its index in this array.
            internal set {
                // A null array throws here when the loop reads its length, so presets cannot be
                // cleared this way.
                presets = value;
                for (int i = 0; i < presets.Length; i++)
                {
                    presets[i].Number = i;
                }
            }
        }

        /// <summary>
        /// gets a specific preset
        /// </summary>
        /// <param name="p">preset number</param>
        /// <returns>preset</returns>
        public Preset GetPreset(int p)
        {
            // The number is an array index; it throws when no presets are set or the number is out
            // of range.
            return presets[p];
        }

        /// <summary>
        /// tells if a presets exists
        /// </summary>
        public bool HasPreset
        {
            get
            {
                // True whenever an array is set, even an empty one.
                return !(presets == null);
            }
        }

        private bool presetOnly;

        /// <summary>
        /// Gets if only the given presets is allowed for this function
        /// </summary>
        public bool PresetOnly
        {
            // When true the user may only choose from the presets and cannot enter another value.
            get { return presetOnly; }
            internal set { presetOnly = value; }
        }

        private object startingValue;

        /// <summary>
        /// Gets the default starting value
        /// </summary>
        public object StartingValue
        {
            // Used as the argument's initial value; null when none is set.
            get { return startingValue; }
            internal set { startingValue = value; }
        }

        private bool locked;

        /// <summary>
        /// Gets if this argument is locked
        /// </summary>
        public bool Locked
        {
            get { return locked; }
            internal set { locked = value; }
        }

        /// <summary>
        /// The allowed variable base types
        /// </summary>
        public Dictionary<Type, object> AllowedBaseTypes { get;  internal set;  }

        /// <summary>
        /// Gets if functions are disabled for this argument, making only variables allowed
        /// </summary>
        public bool DisableFunctions { get; internal set; }
    }
}

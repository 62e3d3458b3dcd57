using System;
using System.Collections.Generic;
using Pelrivex.BatchJobDesigner.Events;
using Pelrivex.BatchJobDesigner;
using BytesRoad.Net.Ftp;
using Pelrivex.BatchJobDesignerLib;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.Lib;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using System.IO;
using Pelrivex.BatchJobDesigner.ConstantTypes;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Logs the split attempt, but success is never set here, so the after log always reports
    /// failure.
    /// </summary>
    public class SplitTextFile : FuncSameTwoArg<string>
    {
        string file;
        bool success = false;
        protected override void InitializeFunction()
        {
            file = FirstArg;
        }

        #region Logging
        protected override bool DefaultAutLog()
        {
            return true;
        }

        public override bool CanAutoLog
        {
            get { return true; }
        }

        protected override void LogBeforeAction()
        {
            logHeadline("Attempting to split file:");
            logEntry("File: " + file);
        }

        protected override void LogAfterAction()
        {
            if (success)
                logHeadline("Successfully splitted file");
            else
                logHeadline("Was unsuccessful in spliting file");
        }
        #endregion

        public override object ExecuteCode()
        {
            throw new NotSupportedException("SPLIT_TEXT_FILE comes with issue 9 (Word functions)");
        }
    }

    public class CreateStringList : Function
    {
        public override object ExecuteCode()
        {
            return new List<string>();
        }
    }

    public class LesserReal : FuncSameTwoArg<double>
    {
        public override object ExecuteCode()
        {
            return FirstArg < SecondArg;
        }
    }

    public class Not : FuncSameOneArg<bool>
    {
        public override object ExecuteCode()
        {
            return !FirstArg;
        }
    }

    public class CreateFunctionVariable : Function
    {
        DeclaredVariable var;

        /// <summary>
        /// Set by the designer and shared with clones.
        /// </summary>
        internal DeclaredVariable Var
        {
            get { return var; }
            set { var = value; }
        }

        protected override void OnLoad()
        {
            // This step cannot be disabled in the designer.
            this.Disableable = false;
        }

        public override object ExecuteCode()
        {
            // The step only acts at design time and cannot run.
            throw new NotSupportedException();
        }

        internal void DesignVariable(IVariableCollection ivc)
        {
            // Both arguments are run at design time: the first for the name, the second for the
            // type whose default constant starts the variable.
            this.var = ivc.CreateVariable(((string)((Executable)Args[0].First).Execute()), Constant.CreateDefaultConstant((Type)((Executable)Args[1].First).Execute()));
        }

        internal void DesignVariable(DeclaredVariable var)
        {
            var.Name = ((string)((Executable)Args[0].First).Execute());
            // This sets the variable type to Type itself, not the type the second argument holds.
            var.ReturnType = typeof(Type);
            var.Value = Args[1].First;
        }

        internal void DesignVariable()
        {
            DesignVariable(var);
        }

        public override object Clone()
        {
            CreateFunctionVariable n = (CreateFunctionVariable)base.Clone();
            // The clone points to the same variable, so renaming through one affects the other.
            n.var = var;
            return n;
        }
    }

}

/*
 * Defines small contracts for designer items: Executable runs and returns an object, Debugable
 * adds a debug run with before and after events and methods to raise them, and IisEnablable
 * reports whether an item is on.
 */
using System;

namespace Pelrivex.BatchJobDesigner.Interfaces
{
    public delegate void AfterDebugEventHandler(object sender, EventArgs e);

    public delegate void BeforeDebugEventHandler(object sender, EventArgs e);

    public interface Debugable
    {
        object Debug();
        event AfterDebugEventHandler AfterDebug;
        event BeforeDebugEventHandler BeforeDebug;
        void OnBeforeDebug();
        void OnAfterDebug();
    }

    public interface Executable
    {
        object Execute();
    }

    public interface IisEnablable
    {
        bool Enabled { get; }
    }
}

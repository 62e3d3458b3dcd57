/*
 * Defines a designer item that runs to a value of ReturnType. It can be debugged, cloned and
 * disposed, knows the container it belongs to, can be switched on or off with a change event, and
 * saves itself as an XML node.
 */
using System;
using System.Xml;

namespace Pelrivex.BatchJobDesigner.Interfaces
{
    public interface IReturnable : Executable, Debugable, ICloneable, IDisposable
    {
        string FullDesignMsg { get; }
        string StrppedDesignMsg { get; }
        Type ReturnType { get; }
        IHaveMultipleReturnables BelongTo { get; set; }
        FunctionArgument[] GetArguments();
        bool Enabled { get; set; }
        event EventHandler EnabledChanged;
        T Execute<T>();
        XmlNode Save(XmlDocument doc);
    }
}

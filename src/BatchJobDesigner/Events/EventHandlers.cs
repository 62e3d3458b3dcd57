/*
 * Declares the delegate types the designer uses for its events: declared-variable creation, change
 * and removal, designer changes, variable changes, and adding, removing, replacing or changing
 * returnables. Each takes the sender first and an event-args object second.
 */
using System;

namespace Pelrivex.BatchJobDesigner.Events
{
    public delegate void DeclaredVariableChangedEventHandler(object sender, DeclaredVariableEventArgs e);

    public delegate void DeclaredVariableCreatedEventHandler(object sender, DeclaredVariableEventArgs e);

    public delegate void DeclaredVariableRemovedEventHandler(object sender, DeclaredVariableEventArgs e);

    /// <summary>
    /// Designer and returnable changes pass only plain EventArgs, so a handler learns that
    /// something changed but gets no details from the arguments.
    /// </summary>
    public delegate void DesignerChangedEventHandler(object sender, EventArgs e);

    public delegate void IReturnableAddedAfterEventHandler(object sender, IReturnableAddedAfterEventArgs e);

    public delegate void IReturnableAddedBeforeEventHandler(object sender, IReturnableAddedBeforeEventArgs e);

    public delegate void IReturnableAddedEventHandler(object sender, IReturnableAddedEventArgs e);

    public delegate void IReturnableChangedEventHandler(object sender, EventArgs e);

    public delegate void IReturnableRemovedEventHandler(object sender, IReturnableRemovedEventArgs e);

    public delegate void IReturnableReplaceEventHandler(object sender, IReturnableReplaceEventArgs e);

    public delegate void VariableChangedEventHandler(object sender, VariableEventArgs e);
}

/*
 * Connects the .NET Click event of a command bar button to the COM connection point of the object
 * passed to the constructor. The constructor only stores that object as a connection point
 * container. The first add_Click calls Init, which finds the connection point and creates the sink
 * list. Each add_Click advises one new _CommandBarButtonEvents_SinkHelper that holds a single
 * delegate. remove_Click unadvises the first sink whose delegate equals the one given, and Dispose
 * unadvises all that remain. All three lock on the instance, so m_ConnectionPoint and
 * m_aEventSinkHelpers change one call at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Microsoft.Office.Core
{
    internal sealed class _CommandBarButtonEvents_EventProvider : _CommandBarButtonEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor. Init reads it again each time the connection point has been
        /// cleared, so a later add_Click can reconnect.
        /// </summary>
        UCOMIConnectionPointContainer
            m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink per add_Click, in the order added. It is null before the first add and
        /// again after the last sink is removed or Dispose runs.
        /// </summary>
        ArrayList
            m_aEventSinkHelpers;
        UCOMIConnectionPoint
            m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the outgoing interface with the ID below and starts an
        /// empty sink list. Callers reach it only while m_ConnectionPoint is null, so no advised
        /// sink is lost when the list is replaced.
        /// </summary>
        void Init()
        {
            UCOMIConnectionPoint
                pCP;
            Guid
                Guid = new Guid("{000C0351-0000-0000-C000-000000000046}");

            this.m_ConnectionPointContainer.FindConnectionPoint(ref Guid, out pCP);

            this.m_ConnectionPoint = (UCOMIConnectionPoint)pCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_Click(_CommandBarButtonEvents_ClickEventHandler value)
        {
            lock (this)
            {
                if (null == this.m_ConnectionPoint)
                    this.Init();

                _CommandBarButtonEvents_SinkHelper
                    oSink = new _CommandBarButtonEvents_SinkHelper();
                int
                    dwCookie = 0;

                // Advise runs before the sink is stored, so if it throws, the list is left
                // unchanged.
                this.m_ConnectionPoint.Advise(oSink, out dwCookie);

                oSink.m_dwCookie = dwCookie;
                oSink.m_ClickDelegate = value;

                this.m_aEventSinkHelpers.Add(oSink);
            }
        }

        public void remove_Click(_CommandBarButtonEvents_ClickEventHandler value)
        {
            lock (this)
            {
                // This list is null before any add, after the last sink was removed, or after
                // Dispose. In each case there is nothing to unadvise.
                if (null == this.m_aEventSinkHelpers)
                    return;

                int
                    AdjustedLength = this.m_aEventSinkHelpers.Count,
                    i = 0;

                if (0 < AdjustedLength)
                {
                    do
                    {
                        _CommandBarButtonEvents_SinkHelper
                            oSink = (_CommandBarButtonEvents_SinkHelper)this.m_aEventSinkHelpers[i];

                        // Delegate equality compares target and method. If the same handler was
                        // added twice, each call removes only the first matching sink.
                        if (
                            (null != oSink.m_ClickDelegate)
                            && (oSink.m_ClickDelegate.Equals(value))
                            )
                        {
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                // AdjustedLength was read before RemoveAt, so this test means the
                                // removed sink was the only one. With 3 sinks the list drops to 2
                                // and stays. With 1 sink both fields are cleared, and the next
                                // add_Click runs Init again.
                                if (1 >= AdjustedLength)
                                {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                            }

                            break;
                        }

                        i++;
                    } while (i < AdjustedLength);
                }
            }
        }

        public _CommandBarButtonEvents_EventProvider(object RCWObject)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)RCWObject;
        }

        /// <summary>
        /// Unadvises every sink that is still advised and releases the connection point.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // A null connection point means nothing is advised, so a second Dispose skips
                // straight to SuppressFinalize.
                if (null != this.m_ConnectionPoint)
                {
                    foreach (_CommandBarButtonEvents_SinkHelper oSink in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                    // Releases the runtime wrapper's reference to the connection point.
                    // remove_Click in this class only nulls the field.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}

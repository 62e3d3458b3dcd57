/*
 * Connects the parameterless .NET OnUpdate event of a command bar collection to the COM connection
 * point of the wrapped object. Nothing touches COM until the first add_OnUpdate, which runs Init
 * to find the connection point and create the sink list. Each add advises its own
 * _CommandBarsEvents_SinkHelper and records its cookie. remove_OnUpdate unadvises the first sink
 * whose delegate equals the argument, and Dispose unadvises every sink still listed and releases
 * the connection point. Locking on the instance keeps these updates to the shared fields from
 * overlapping.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Microsoft.Office.Core
{
    internal sealed class _CommandBarsEvents_EventProvider : _CommandBarsEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept from construction, so Init can look up the connection point again after it has been
        /// cleared.
        /// </summary>
        UCOMIConnectionPointContainer
            m_ConnectionPointContainer;
        ArrayList
            m_aEventSinkHelpers;
        UCOMIConnectionPoint
            m_ConnectionPoint;

        /// <summary>
        /// Called only from add_OnUpdate while m_ConnectionPoint is null. It finds the connection
        /// point for the interface ID below and starts a new, empty sink list.
        /// </summary>
        void Init()
        {
            UCOMIConnectionPoint
                pCP;
            Guid
                Guid = new Guid("{000C0352-0000-0000-C000-000000000046}");

            this.m_ConnectionPointContainer.FindConnectionPoint(ref Guid, out pCP);

            this.m_ConnectionPoint = (UCOMIConnectionPoint)pCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnUpdate(_CommandBarsEvents_OnUpdateEventHandler value)
        {
            lock (this)
            {
                if (null == this.m_ConnectionPoint)
                    this.Init();

                _CommandBarsEvents_SinkHelper
                    oSink = new _CommandBarsEvents_SinkHelper();
                int
                    dwCookie = 0;

                // The sink is stored only after Advise succeeds, so a failed Advise leaves no
                // entry that would later be unadvised.
                this.m_ConnectionPoint.Advise(oSink, out dwCookie);

                oSink.m_dwCookie = dwCookie;
                oSink.m_OnUpdateDelegate = value;

                this.m_aEventSinkHelpers.Add(oSink);
            }
        }

        public void remove_OnUpdate(_CommandBarsEvents_OnUpdateEventHandler value)
        {
            lock (this)
            {
                // A null list means nothing is advised: either no handler was added, the last one
                // was removed, or the provider was disposed.
                if (null == this.m_aEventSinkHelpers)
                    return;

                int
                    AdjustedLength = this.m_aEventSinkHelpers.Count,
                    i = 0;

                if (0 < AdjustedLength)
                {
                    do
                    {
                        _CommandBarsEvents_SinkHelper
                            oSink = (_CommandBarsEvents_SinkHelper)this.m_aEventSinkHelpers[i];

                        // Only the first sink whose delegate equals the argument is unadvised. A
                        // handler added twice needs two removes.
                        if (
                            (null != oSink.m_OnUpdateDelegate)
                            && (oSink.m_OnUpdateDelegate.Equals(value))
                            )
                        {
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                // The count was taken before RemoveAt, so a value of 1 means the
                                // list is now empty. Both fields are then cleared, and the next
                                // add_OnUpdate starts over through Init.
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

        public _CommandBarsEvents_EventProvider(object RCWObject)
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
                // Skipped when nothing is advised, which also makes repeated Dispose calls
                // harmless apart from SuppressFinalize.
                if (null != this.m_ConnectionPoint)
                {
                    foreach (_CommandBarsEvents_SinkHelper oSink in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}

/*
 * Connects the .NET Click event of a command bar control to the COM connection point of the
 * wrapped object. The constructor keeps the object as a connection point container. The first
 * add_Click runs Init to look up the connection point and start the sink list. Each add_Click
 * advises one _dispCommandBarControlEvents_SinkHelper holding a single delegate. remove_Click
 * unadvises the first sink with an equal delegate and, when it was the last, releases the
 * connection point. Dispose unadvises every remaining sink. The instance lock keeps these calls
 * from interleaving on the shared fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Microsoft.Vbe.Interop
{
    internal sealed class _dispCommandBarControlEvents_EventProvider : _dispCommandBarControlEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept so Init can look up the connection point again after the last sink was removed.
        /// </summary>
        UCOMIConnectionPointContainer
            m_ConnectionPointContainer;
        /// <summary>
        /// One sink per added handler, each with its own cookie. It is null whenever no sink is
        /// advised.
        /// </summary>
        ArrayList
            m_aEventSinkHelpers;
        UCOMIConnectionPoint
            m_ConnectionPoint;

        /// <summary>
        /// Runs only while m_ConnectionPoint is null, finding the connection point for the
        /// interface ID below and starting an empty list.
        /// </summary>
        void Init()
        {
            UCOMIConnectionPoint
                pCP;
            Guid
                Guid = new Guid("{0002E131-0000-0000-C000-000000000046}");

            this.m_ConnectionPointContainer.FindConnectionPoint(ref Guid, out pCP);

            this.m_ConnectionPoint = (UCOMIConnectionPoint)pCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_Click(_dispCommandBarControlEvents_ClickEventHandler value)
        {
            lock (this)
            {
                if (null == this.m_ConnectionPoint)
                    this.Init();

                _dispCommandBarControlEvents_SinkHelper
                    oSink = new _dispCommandBarControlEvents_SinkHelper();
                int
                    dwCookie = 0;

                // Advise comes before the sink is listed, so a failed Advise leaves the list
                // unchanged.
                this.m_ConnectionPoint.Advise(oSink, out dwCookie);

                oSink.m_dwCookie = dwCookie;
                oSink.m_ClickDelegate = value;

                this.m_aEventSinkHelpers.Add(oSink);
            }
        }

        public void remove_Click(_dispCommandBarControlEvents_ClickEventHandler value)
        {
            lock (this)
            {
                // A null list means no sink is advised, so there is nothing to remove.
                if (null == this.m_aEventSinkHelpers)
                    return;

                int
                    AdjustedLength = this.m_aEventSinkHelpers.Count,
                    i = 0;

                if (0 < AdjustedLength)
                {
                    do
                    {
                        _dispCommandBarControlEvents_SinkHelper
                            oSink = (_dispCommandBarControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

                        // Equals compares target and method. A handler added twice needs two calls
                        // to remove both sinks.
                        if (
                            (null != oSink.m_ClickDelegate)
                            && (oSink.m_ClickDelegate.Equals(value))
                            )
                        {
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                // AdjustedLength is the count before RemoveAt. At 1 the list is
                                // now empty, so the connection point is released and both fields
                                // are cleared. The next add_Click then calls Init again.
                                if (1 >= AdjustedLength)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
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

        public _dispCommandBarControlEvents_EventProvider(object RCWObject)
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
                // Once the connection point is null, nothing is advised, and repeated Dispose
                // calls skip this block.
                if (null != this.m_ConnectionPoint)
                {
                    foreach (_dispCommandBarControlEvents_SinkHelper oSink in this.m_aEventSinkHelpers)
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

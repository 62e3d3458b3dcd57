/*
 * Supplies the Close, Open and New .NET events of a Word document from one shared COM connection
 * point. The first add of any of the three runs Init, which finds the connection point and creates
 * a single sink list that all three events share. Every add advises its own
 * DocumentEvents_SinkHelper with only that event's delegate set. Every remove scans the shared
 * list for the first sink whose delegate for that event equals the argument. When the removed sink
 * was the last in the list, the connection point is released and both fields are cleared. Dispose
 * unadvises whatever remains, and every method locks on the instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Microsoft.Office.Interop.Word
{
    internal sealed class DocumentEvents_EventProvider : DocumentEvents_Event, IDisposable
    {
        /// <summary>
        /// Stored by the constructor. Init uses it to find the connection point again after the
        /// last sink was removed.
        /// </summary>
        UCOMIConnectionPointContainer
            m_ConnectionPointContainer;
        /// <summary>
        /// Shared by Close, Open and New sinks. Its count, not a per-event count, decides when the
        /// connection point is released.
        /// </summary>
        ArrayList
            m_aEventSinkHelpers;
        UCOMIConnectionPoint
            m_ConnectionPoint;

        /// <summary>
        /// Runs only while m_ConnectionPoint is null, so replacing the list never drops an advised
        /// sink. The ID below selects the outgoing interface.
        /// </summary>
        void Init()
        {
            UCOMIConnectionPoint
                pCP;
            Guid
                Guid = new Guid("{000209F6-0000-0000-C000-000000000046}");

            this.m_ConnectionPointContainer.FindConnectionPoint(ref Guid, out pCP);

            this.m_ConnectionPoint = (UCOMIConnectionPoint)pCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each handler gets a separate sink and a separate Advise, so adding three handlers
        /// creates three COM connections.
        /// </summary>
        public void add_Close(DocumentEvents_CloseEventHandler value)
        {
            lock (this)
            {
                if (null == this.m_ConnectionPoint)
                    this.Init();

                DocumentEvents_SinkHelper
                    oSink = new DocumentEvents_SinkHelper();
                int
                    dwCookie = 0;

                // If Advise throws, the sink is never listed, so remove and Dispose will not try
                // to unadvise it.
                this.m_ConnectionPoint.Advise(oSink, out dwCookie);

                oSink.m_dwCookie = dwCookie;
                // Only the Close delegate is set on this sink. Its Open and New delegates stay as
                // the sink's constructor left them.
                oSink.m_CloseDelegate = value;

                this.m_aEventSinkHelpers.Add(oSink);
            }
        }

        public void remove_Close(DocumentEvents_CloseEventHandler value)
        {
            lock (this)
            {
                // Null means nothing is advised, whether no handler was added, the last was
                // removed, or the provider was disposed.
                if (null == this.m_aEventSinkHelpers)
                    return;

                int
                    AdjustedLength = this.m_aEventSinkHelpers.Count,
                    i = 0;

                if (0 < AdjustedLength)
                {
                    do
                    {
                        DocumentEvents_SinkHelper
                            oSink = (DocumentEvents_SinkHelper)this.m_aEventSinkHelpers[i];

                        // Sinks created by add_Open or add_New have no Close delegate, so the null
                        // check passes over them. Equals matches by target and method.
                        if (
                            (null != oSink.m_CloseDelegate)
                            && (oSink.m_CloseDelegate.Equals(value))
                            )
                        {
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                // AdjustedLength counts sinks of all three events before RemoveAt.
                                // With one Close sink and one Open sink, removing Close leaves one
                                // and the connection stays. Removing the sole remaining sink tears
                                // it down.
                                if (1 >= AdjustedLength)
                                {
                                    // The connection point's wrapper is released before the field
                                    // is cleared. A later add runs Init and gets it again from the
                                    // container.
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

        /// <summary>
        /// Follows the same steps as add_Close but stores the handler in the sink's Open delegate.
        /// </summary>
        public void add_Open(DocumentEvents_OpenEventHandler value)
        {
            lock (this)
            {
                if (null == this.m_ConnectionPoint)
                    this.Init();

                DocumentEvents_SinkHelper
                    oSink = new DocumentEvents_SinkHelper();
                int
                    dwCookie = 0;

                this.m_ConnectionPoint.Advise(oSink, out dwCookie);

                oSink.m_dwCookie = dwCookie;
                oSink.m_OpenDelegate = value;

                this.m_aEventSinkHelpers.Add(oSink);
            }
        }

        /// <summary>
        /// Matches only sinks whose Open delegate is set. The last-sink test still counts sinks of
        /// every event in the shared list.
        /// </summary>
        public void remove_Open(DocumentEvents_OpenEventHandler value)
        {
            lock (this)
            {
                if (null == this.m_aEventSinkHelpers)
                    return;

                int
                    AdjustedLength = this.m_aEventSinkHelpers.Count,
                    i = 0;

                if (0 < AdjustedLength)
                {
                    do
                    {
                        DocumentEvents_SinkHelper
                            oSink = (DocumentEvents_SinkHelper)this.m_aEventSinkHelpers[i];

                        if (
                            (null != oSink.m_OpenDelegate)
                            && (oSink.m_OpenDelegate.Equals(value))
                            )
                        {
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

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

        /// <summary>
        /// Follows the same steps as add_Close but fills the sink's New delegate.
        /// </summary>
        public void add_New(DocumentEvents_NewEventHandler value)
        {
            lock (this)
            {
                if (null == this.m_ConnectionPoint)
                    this.Init();

                DocumentEvents_SinkHelper
                    oSink = new DocumentEvents_SinkHelper();
                int
                    dwCookie = 0;

                this.m_ConnectionPoint.Advise(oSink, out dwCookie);

                oSink.m_dwCookie = dwCookie;
                oSink.m_NewDelegate = value;

                this.m_aEventSinkHelpers.Add(oSink);
            }
        }

        /// <summary>
        /// Searches only the New delegates. If the matched sink was the last of any kind, the
        /// connection point is released.
        /// </summary>
        public void remove_New(DocumentEvents_NewEventHandler value)
        {
            lock (this)
            {
                if (null == this.m_aEventSinkHelpers)
                    return;

                int
                    AdjustedLength = this.m_aEventSinkHelpers.Count,
                    i = 0;

                if (0 < AdjustedLength)
                {
                    do
                    {
                        DocumentEvents_SinkHelper
                            oSink = (DocumentEvents_SinkHelper)this.m_aEventSinkHelpers[i];

                        if (
                            (null != oSink.m_NewDelegate)
                            && (oSink.m_NewDelegate.Equals(value))
                            )
                        {
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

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

        public DocumentEvents_EventProvider(object RCWObject)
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
                // Sinks of all three events live in the one list, so this single loop unadvises
                // them all. Once the connection point is null, a later call does nothing here.
                if (null != this.m_ConnectionPoint)
                {
                    foreach (DocumentEvents_SinkHelper oSink in this.m_aEventSinkHelpers)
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

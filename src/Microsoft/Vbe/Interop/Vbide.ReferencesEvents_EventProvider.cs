/*
 * Supplies the ItemAdded and ItemRemoved .NET events for a references collection from one COM
 * connection point. The first add of either event calls Init to find that connection point and
 * build the sink list both events share. Each add advises a separate
 * _dispReferencesEvents_SinkHelper that carries just one delegate, and each remove unadvises the
 * first sink whose delegate for that event equals the argument. Removing the only listed sink
 * releases the connection point and clears both fields. Dispose unadvises the rest, and all
 * methods lock on the instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Microsoft.Vbe.Interop
{
    internal sealed class _dispReferencesEvents_EventProvider : _dispReferencesEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept from construction so Init can reconnect after the shared state was cleared.
        /// </summary>
        UCOMIConnectionPointContainer
            m_ConnectionPointContainer;
        /// <summary>
        /// Holds sinks of both events together. Its count decides when the connection point is let
        /// go.
        /// </summary>
        ArrayList
            m_aEventSinkHelpers;
        UCOMIConnectionPoint
            m_ConnectionPoint;

        /// <summary>
        /// Reached only while m_ConnectionPoint is null. It asks the container for the connection
        /// point of the interface ID below and starts a new list.
        /// </summary>
        void Init()
        {
            UCOMIConnectionPoint
                pCP;
            Guid
                Guid = new Guid("{0002E118-0000-0000-C000-000000000046}");

            this.m_ConnectionPointContainer.FindConnectionPoint(ref Guid, out pCP);

            this.m_ConnectionPoint = (UCOMIConnectionPoint)pCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Creates and advises a dedicated sink for this handler. Two adds of the same handler
        /// create two sinks with two cookies.
        /// </summary>
        public void add_ItemRemoved(_dispReferencesEvents_ItemRemovedEventHandler value)
        {
            lock (this)
            {
                if (null == this.m_ConnectionPoint)
                    this.Init();

                _dispReferencesEvents_SinkHelper
                    oSink = new _dispReferencesEvents_SinkHelper();
                int
                    dwCookie = 0;

                // The sink is listed only after Advise returns a cookie, so a failed Advise leaves
                // the list unchanged.
                this.m_ConnectionPoint.Advise(oSink, out dwCookie);

                oSink.m_dwCookie = dwCookie;
                oSink.m_ItemRemovedDelegate = value;

                this.m_aEventSinkHelpers.Add(oSink);
            }
        }

        public void remove_ItemRemoved(_dispReferencesEvents_ItemRemovedEventHandler value)
        {
            lock (this)
            {
                // Nothing is advised when the list is null: no handler was added, the last one was
                // removed, or Dispose ran.
                if (null == this.m_aEventSinkHelpers)
                    return;

                int
                    AdjustedLength = this.m_aEventSinkHelpers.Count,
                    i = 0;

                if (0 < AdjustedLength)
                {
                    do
                    {
                        _dispReferencesEvents_SinkHelper
                            oSink = (_dispReferencesEvents_SinkHelper)this.m_aEventSinkHelpers[i];

                        // Sinks made by add_ItemAdded leave this delegate unset, so they are
                        // skipped. The first equal delegate ends the search.
                        if (
                            (null != oSink.m_ItemRemovedDelegate)
                            && (oSink.m_ItemRemovedDelegate.Equals(value))
                            )
                        {
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                // The count was read before RemoveAt and includes sinks of both
                                // events. With one ItemAdded sink and one ItemRemoved sink,
                                // removing either keeps the connection, and removing the remaining
                                // one releases it.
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
        /// Follows the same steps as add_ItemRemoved, with the handler stored in the sink's
        /// ItemAdded delegate.
        /// </summary>
        public void add_ItemAdded(_dispReferencesEvents_ItemAddedEventHandler value)
        {
            lock (this)
            {
                if (null == this.m_ConnectionPoint)
                    this.Init();

                _dispReferencesEvents_SinkHelper
                    oSink = new _dispReferencesEvents_SinkHelper();
                int
                    dwCookie = 0;

                this.m_ConnectionPoint.Advise(oSink, out dwCookie);

                oSink.m_dwCookie = dwCookie;
                oSink.m_ItemAddedDelegate = value;

                this.m_aEventSinkHelpers.Add(oSink);
            }
        }

        /// <summary>
        /// Compares only ItemAdded delegates. The last-sink test still counts sinks of both events.
        /// </summary>
        public void remove_ItemAdded(_dispReferencesEvents_ItemAddedEventHandler value)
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
                        _dispReferencesEvents_SinkHelper
                            oSink = (_dispReferencesEvents_SinkHelper)this.m_aEventSinkHelpers[i];

                        if (
                            (null != oSink.m_ItemAddedDelegate)
                            && (oSink.m_ItemAddedDelegate.Equals(value))
                            )
                        {
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                                if (1 >= AdjustedLength)
                                {
                                    // Releases the wrapper's reference before clearing the field.
                                    // The next add then obtains a fresh connection point through
                                    // Init.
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

        public _dispReferencesEvents_EventProvider(object RCWObject)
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
                // Unadvises sinks of both events from the one list. A second call finds the field
                // null and skips this block.
                if (null != this.m_ConnectionPoint)
                {
                    foreach (_dispReferencesEvents_SinkHelper oSink in this.m_aEventSinkHelpers)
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

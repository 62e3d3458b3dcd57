/*
 * Bridges the COM Change event of a command-bar combo box to .NET delegates. Each delegate added
 * gets its own sink helper, which is advised on a connection point that is found on the first add.
 * The cookie returned by Advise is kept on the helper so that remove and Dispose can unadvise it.
 * Add, remove and Dispose all lock on the provider, and when the last handler goes, the list and
 * connection point are set to null so that a later add starts over through Init.
 */
namespace Microsoft.Office.Core
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// The sink object the connection point calls back; it holds one delegate and the cookie from
    /// its own Advise.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _CommandBarComboBoxEvents_SinkHelper : _CommandBarComboBoxEvents
    {
        public _CommandBarComboBoxEvents_ChangeEventHandler m_ChangeDelegate;
        public int m_dwCookie;

        public void Change(CommandBarComboBox A_1)
        {
            // The delegate is set only after Advise returns, so a callback arriving in that gap is
            // dropped instead of failing.
            if (this.m_ChangeDelegate != null)
            {
                this.m_ChangeDelegate(A_1);
            }
        }

        internal _CommandBarComboBoxEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }

    internal sealed partial class _CommandBarComboBoxEvents_EventProvider : _CommandBarComboBoxEvents_Event, IDisposable
    {
        /// <summary>
        /// Null until the first add, and again after the last remove or Dispose; add uses null to
        /// decide whether to run Init.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Asks the container for the connection point whose GUID is built from the byte array,
        /// then starts an empty helper list; both fields are replaced on every call.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint ppCP = null;
            Guid guid = new Guid(new byte[] { 0x54, 3, 12, 0, 0, 0, 0, 0, 0xc0, 0, 0, 0, 0, 0, 0, 70 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = (UCOMIConnectionPoint) ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event _CommandBarComboBoxEvents_ChangeEventHandler Change
        {
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // Nothing was added, or the last helper has gone: there is nothing to remove.
                    if (this.m_aEventSinkHelpers == null)
                        return;
                    int num = this.m_aEventSinkHelpers.Count;
                    // Only the first helper whose delegate equals value is removed, so a delegate
                    // added twice needs two removes.
                    for (int i = 0; i < num; i++)
                    {
                        _CommandBarComboBoxEvents_SinkHelper helper = (_CommandBarComboBoxEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_ChangeDelegate != null) && helper.m_ChangeDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // num was counted before RemoveAt, so num <= 1 means the list is now
                            // empty; for example, with one helper num is 1, it is removed, and
                            // both fields reset.
                            if (num <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _CommandBarComboBoxEvents_SinkHelper helper = new _CommandBarComboBoxEvents_SinkHelper();
                    int dwCookie = 0;
                    // Advise hands back the cookie that Unadvise needs later.
                    this.m_ConnectionPoint.Advise(helper, out dwCookie);
                    helper.m_dwCookie = dwCookie;
                    helper.m_ChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        public _CommandBarComboBoxEvents_EventProvider(object A_1)
        {
            // Only stores the container: the cast throws InvalidCastException if A_1 lacks the
            // interface, and no connection point is looked up until a handler is added.
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) A_1;
        }
        /// <summary>
        /// Unadvises every helper that is still advised and releases the connection point.
        /// </summary>
        public void Dispose()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_CommandBarComboBoxEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            // Runs object's Finalize on this instance through reflection, then SuppressFinalize
            // stops the runtime from finalizing it again.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}

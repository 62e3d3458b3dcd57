/*
 * COM event sink for a command bar control. Its Click, called through the connection point, passes
 * the control and the ref Handled and CancelDefault flags to the stored delegate when one is set,
 * so values the handler writes go back to the caller. m_dwCookie holds the cookie the provider
 * uses to unadvise it.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Vbe.Interop
{
    /// <summary>
    /// The class is public and visible to COM but hidden in the type library. With no class
    /// interface, COM sees it only through the events interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class _dispCommandBarControlEvents_SinkHelper : _dispCommandBarControlEvents
    {
        public int m_dwCookie;
        public _dispCommandBarControlEvents_ClickEventHandler m_ClickDelegate;

        public void Click(object CommandBarControl, ref bool Handled, ref bool CancelDefault)
        {
            if (m_ClickDelegate != null)
                m_ClickDelegate(CommandBarControl, ref Handled, ref CancelDefault);
        }

        internal _dispCommandBarControlEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ClickDelegate = null;
        }
    }
}

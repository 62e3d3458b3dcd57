/*
 * COM event sink for a command bar button. Its Click, called through the advised connection point,
 * passes the control and the ref CancelDefault flag to the stored delegate when one is set.
 * m_dwCookie keeps the cookie used to unadvise it.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _CommandBarButtonEvents_SinkHelper : _CommandBarButtonEvents
    {
        public int m_dwCookie;
        public _CommandBarButtonEvents_ClickEventHandler m_ClickDelegate;

        public void Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (m_ClickDelegate != null)
                m_ClickDelegate(Ctrl, ref CancelDefault);
        }

        internal _CommandBarButtonEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ClickDelegate = null;
        }
    }
}

/*
 * COM event sink whose OnUpdate, called through the connection point, invokes the stored
 * parameterless delegate when it is not null. m_dwCookie keeps the cookie the provider passes to
 * Unadvise.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _CommandBarsEvents_SinkHelper : _CommandBarsEvents
    {
        public int m_dwCookie;
        public _CommandBarsEvents_OnUpdateEventHandler m_OnUpdateDelegate;

        public void OnUpdate()
        {
            if (m_OnUpdateDelegate != null)
                m_OnUpdateDelegate();
        }

        internal _CommandBarsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnUpdateDelegate = null;
        }
    }
}

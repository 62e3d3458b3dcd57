// Plain stand-ins for the types of the VBA editor's interop assembly (Microsoft.Vbe.Interop) that
// the interop pieces in src/Microsoft/Vbe use; the editor is a host program that is not rebuilt.
// The event providers implement their *_Event interfaces through add_X/remove_X methods.
namespace Microsoft.Vbe.Interop
{
    public interface Reference
    {
    }

    public delegate void _dispCommandBarControlEvents_ClickEventHandler(object CommandBarControl, ref bool Handled, ref bool CancelDefault);

    public interface _dispCommandBarControlEvents
    {
        void Click(object CommandBarControl, ref bool Handled, ref bool CancelDefault);
    }

    public interface _dispCommandBarControlEvents_Event
    {
        void add_Click(_dispCommandBarControlEvents_ClickEventHandler value);
        void remove_Click(_dispCommandBarControlEvents_ClickEventHandler value);
    }

    public delegate void _dispReferencesEvents_ItemAddedEventHandler(Reference Reference);

    public delegate void _dispReferencesEvents_ItemRemovedEventHandler(Reference Reference);

    public interface _dispReferencesEvents_Event
    {
        void add_ItemAdded(_dispReferencesEvents_ItemAddedEventHandler value);
        void remove_ItemAdded(_dispReferencesEvents_ItemAddedEventHandler value);
        void add_ItemRemoved(_dispReferencesEvents_ItemRemovedEventHandler value);
        void remove_ItemRemoved(_dispReferencesEvents_ItemRemovedEventHandler value);
    }

    public sealed class _dispReferencesEvents_SinkHelper
    {
        public int m_dwCookie;
        public _dispReferencesEvents_ItemAddedEventHandler m_ItemAddedDelegate;
        public _dispReferencesEvents_ItemRemovedEventHandler m_ItemRemovedDelegate;
    }
}

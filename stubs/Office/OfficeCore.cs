// Plain stand-ins for the types of Office's interop assembly (Microsoft.Office.Core) that the
// interop pieces in src/Microsoft/Office/Core use; Office is a host program that is not rebuilt.
// The event providers implement their *_Event interfaces through add_X/remove_X methods.
namespace Microsoft.Office.Core
{
    public interface _IMsoDispObj
    {
    }

    public interface CommandBarButton
    {
    }

    public interface CommandBarComboBox
    {
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public interface _CommandBarButtonEvents
    {
        void Click(CommandBarButton Ctrl, ref bool CancelDefault);
    }

    public interface _CommandBarButtonEvents_Event
    {
        void add_Click(_CommandBarButtonEvents_ClickEventHandler value);
        void remove_Click(_CommandBarButtonEvents_ClickEventHandler value);
    }

    public delegate void _CommandBarsEvents_OnUpdateEventHandler();

    public interface _CommandBarsEvents
    {
        void OnUpdate();
    }

    public interface _CommandBarsEvents_Event
    {
        void add_OnUpdate(_CommandBarsEvents_OnUpdateEventHandler value);
        void remove_OnUpdate(_CommandBarsEvents_OnUpdateEventHandler value);
    }
}

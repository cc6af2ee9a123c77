namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event side of the timer component; ComEventInterface names the source interface and its
    /// provider.
    /// </summary>
    [ComEventInterface(typeof(__xnTimer), typeof(__xnTimer_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __xnTimer_Event
    {
        event __xnTimer_OnTimerEventHandler OnTimer;
    }
}

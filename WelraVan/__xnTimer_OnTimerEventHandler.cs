namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Takes no arguments; each OnTimer event invokes it.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnTimer_OnTimerEventHandler();
}

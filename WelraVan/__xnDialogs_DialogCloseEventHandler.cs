namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Takes no arguments; runs for DialogClose.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_DialogCloseEventHandler();
}

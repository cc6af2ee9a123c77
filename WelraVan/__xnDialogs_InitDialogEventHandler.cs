namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Receives the hDlg value from the event.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_InitDialogEventHandler([In] int hDlg);
}

namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Changes made to bCancel are passed back through the sink.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnDialogs_DialogOKEventHandler([In, Out] ref bool bCancel);
}

namespace WelraVan
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Aliased values: MAXIMIZE and SHOWMAXIMIZED are both 3.
    /// </summary>
    [Guid("A32A8901-CAC3-4E26-8585-C8946C6D2DA1")]
    public enum EShowHelpWindowPos
    {
        SW_HIDE = 0,
        SW_MAXIMIZE = 3,
        SW_MINIMIZE = 6,
        SW_SHOW = 5,
        SW_SHOWMAXIMIZED = 3,
        SW_SHOWMINIMIZED = 2,
        SW_SHOWMINNOACTIVE = 7,
        SW_SHOWNA = 8,
        SW_SHOWNOACTIVATE = 4,
        SW_SHOWNORMAL = 1
    }
}

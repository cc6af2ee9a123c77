namespace WelraVan
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values 0 to 2 in order; reordering changes what COM receives.
    /// </summary>
    [Guid("E734FB08-462B-4024-8A57-436D6F557CDD")]
    public enum EncodeFolding
    {
        efCrLf,
        efLf,
        efNoFolding
    }
}

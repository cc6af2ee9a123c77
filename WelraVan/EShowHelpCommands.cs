namespace WelraVan
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Several names share values: CONTENTS and INDEX are both 3, SETCONTENTS and SETINDEX are both
    /// 5.
    /// </summary>
    [Guid("5DC4F762-5EB6-42AF-BF6F-08691CE3F5AD")]
    public enum EShowHelpCommands
    {
        HELP_COMMAND = 0x102,
        HELP_CONTENTS = 3,
        HELP_CONTEXT = 1,
        HELP_CONTEXTPOPUP = 8,
        HELP_FORCEFILE = 9,
        HELP_HELPONHELP = 4,
        HELP_INDEX = 3,
        HELP_KEY = 0x101,
        HELP_MULTIKEY = 0x201,
        HELP_PARTIALKEY = 0x105,
        HELP_QUIT = 2,
        HELP_SETCONTENTS = 5,
        HELP_SETINDEX = 5,
        HELP_SETWINPOS = 0x203,
        HELP_FINDER = 11
    }
}

namespace WelraVan
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Numbered from 0 in declaration order; reordering changes the values passed over COM.
    /// </summary>
    [Guid("D5B4600B-10D5-493E-85AB-6739EAEDF82E")]
    public enum EncDecFormat
    {
        edfBase64,
        edfHex,
        edfHexAscii,
        edfHexAddr,
        edfHexAsciiAddr,
        edfHexRaw
    }
}

/*
 * Declares a dual COM interface with a single argument-free call, RestoreOriginal. Its GUID and
 * DispId must stay as declared for calls to reach the component.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ConceptComTimeSurvey
{
    [ComImport]
    [Guid("37E15612-C130-4C3B-B0E8-358B03CBC53D")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual |
        TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _cptTimeSurveyQty
    {
        [DispId(0x6003000A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RestoreOriginal();
    }
}

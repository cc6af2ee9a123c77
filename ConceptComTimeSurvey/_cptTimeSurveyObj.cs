/*
 * Declares a dual COM interface with an indexed RuleKey string getter, a Details property and
 * ResetSurveyID. Member order and DispIds must match the component's interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ConceptComTimeSurvey
{
    [ComImport]
    [Guid("DD800236-4F6B-4CF7-BA91-4A5256474F79")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual |
        TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _cptTimeSurveyObj
    {
        /// <summary>
        /// Indexed getter: lIndex selects which BSTR is returned.
        /// </summary>
        [DispId(0x68030002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_RuleKey([In]int lIndex);

        /// <summary>
        /// The getter and setter share DispId 0x68030000, as the accessors of one property do. The
        /// setter receives the new value by in/out reference.
        /// </summary>
        [DispId(0x68030000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        cptTimeSurveyDets get_Details();

        [DispId(0x68030000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void set_Details(
            [MarshalAs(UnmanagedType.Interface), In, Out] ref cptTimeSurveyDets objDetails);

        [DispId(0x6003000F)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ResetSurveyID();
    }
}

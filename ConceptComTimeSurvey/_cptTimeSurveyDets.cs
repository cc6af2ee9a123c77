/*
 * Declares a dual COM interface with two calls. Initialize takes a connection object by in/out
 * reference, a firm, a production sheet and its type, plus an optional lSurveyId, and returns a
 * bool. RestoreOriginalQuantities is the other.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ZenrorioComDatabase;

namespace ConceptComTimeSurvey
{
    [ComImport]
    [Guid("1B293E19-D6E0-42F7-8B92-81BD174138B3")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual |
        TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _cptTimeSurveyDets
    {
        [DispId(0x60030005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Initialize(
            [MarshalAs(UnmanagedType.Interface), In, Out] ref xnConnection objConnection,
            [MarshalAs(UnmanagedType.BStr), In] string sFirm,
            [In] int lProdSheet,
            [In] xn_eTimeSurveyProductionSheets iProdSheetType,
            [Optional, In] int lSurveyId);

        /// <summary>
        /// bRestoreChildren may be omitted, which passes true.
        /// </summary>
        [DispId(0x60030006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RestoreOriginalQuantities([In] bool bRestoreChildren = true);
    }
}

/*
 * Declares the dual COM interface through which managed code calls the time-survey component. The
 * imported layout is a contract: member order fixes the vtable slots and each DispId fixes
 * late-bound calls, so reordering, inserting or renumbering members misroutes calls. Strings cross
 * as BSTRs and object results as interface pointers. Every ref argument is copied back into the
 * caller's variable after the call.
 */
using ZenrorioComDatabase;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ConceptComTimeSurvey
{
    [ComImport]
    [Guid("56F8756B-5DE2-4C47-9DD5-8F13AE84430F")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual |
        TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComConversionLoss]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _cptTimeSurvey
    {
        /// <summary>
        /// SpecialName and the get_ prefix make this the indexed getter of a TimeError property;
        /// lIndex selects which BSTR comes back.
        /// </summary>
        [DispId(0x68030000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TimeError([In] int lIndex);

        [DispId(0x60030006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int NewSession(
            [MarshalAs(UnmanagedType.BStr)][In] string sFirm,
            [MarshalAs(UnmanagedType.BStr)][In] string sUser);

        [DispId(0x60030007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int NewSurvey(
            [In] int lSessionId,
            [MarshalAs(UnmanagedType.BStr), In] string sCause);

        [DispId(0x60030008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetParam(
            [In] int lSurveyId,
            [MarshalAs(UnmanagedType.BStr), In] string sCode);

        /// <summary>
        /// sUser is in/out, so the component may replace it and the caller's variable then holds
        /// the new BSTR. bRefreshOnly is optional with no stated default, so omitting it passes
        /// false.
        /// </summary>
        [DispId(0x60030009)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int SetParam(
            [In] int lSurveyId,
            [MarshalAs(UnmanagedType.BStr), In] string sCode,
            [MarshalAs(UnmanagedType.BStr), In] string sValue,
            [MarshalAs(UnmanagedType.BStr), In, Out] ref string sUser,
            [Optional, In] bool bRefreshOnly);

        /// <summary>
        /// lCheck may be omitted, which passes 0.
        /// </summary>
        [DispId(0x6003000A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool CheckSurvey(
            [In] int lSurveyId,
            [In] int lCheck = 0);

        /// <summary>
        /// lCheck defaults to 0 and sForcedTerminalName to an empty string. DateTimeConstant
        /// supplies dtForcedDateTime's default as a tick count, because a DateTime cannot be
        /// written as an ordinary constant default.
        /// </summary>
        [DispId(0x6003000B)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int WriteSurvey(
            [In] int lSurveyId,
            [Optional, In, DefaultParameterValue(0)] int lCheck,
            [DateTimeConstant(599264352000000000L), Optional, In] DateTime dtForcedDateTime,
            [MarshalAs(UnmanagedType.BStr), In] string sForcedTerminalName = "");

        /// <summary>
        /// bUser defaults to false and is in/out, so the caller reads the component's value after
        /// the call.
        /// </summary>
        [DispId(0x6003000D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int AutomateSurvey(
            [In] int lSurveyId,
            [Optional, In, DefaultParameterValue(false)] bool bForce,
            [Optional, In, Out, DefaultParameterValue(false)] ref bool bUser);

        [DispId(0x6003000E)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int DeautomateSurvey([In] int lSurveyId);

        /// <summary>
        /// lRilTempId goes in and comes back, so the caller's variable may hold a different id
        /// afterwards. bIstantBalance defaults to false.
        /// </summary>
        [DispId(0x6003000F)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool FinalizeSurvey(
            [In] int lSurveyId,
            [In, Out] ref int lRilTempId,
            [In] bool bIstantBalance = false);

        /// <summary>
        /// Only the first three of twelve arguments are required. The four bUpdate flags default to
        /// true, bUseBalanceServer and bIgnoraLavEsterne to false, lNestingID to 0 and sListinoVen
        /// to an empty string. bTerminaForzatamente is in/out, so the component can set it for the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType =
            MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030010)]
        cptTimeSurveyErrs CheckSeq_Time(
            [In] int lProdSheetId,
            [In] xn_eTimeSurveyProductionSheets iProdSheetType,
            [MarshalAs(UnmanagedType.BStr), In] string sFirm,
            [Optional, In] int lNestingID,
            [Optional, In, DefaultParameterValue(false)] bool bUseBalanceServer,
            [Optional, In, DefaultParameterValue(true)] bool bUpdateLavorazioni,
            [Optional, In, DefaultParameterValue(true)] bool bUpdateComponent,
            [Optional, In, DefaultParameterValue(true)] bool bUpdatePrezzi,
            [Optional, In, DefaultParameterValue(true)] bool bUpdateCosti,
            [Optional, In, DefaultParameterValue(false)] bool bIgnoraLavEsterne,
            [MarshalAs(UnmanagedType.BStr), Optional, In, DefaultParameterValue("")] string sListinoVen,
            [Optional, In, Out, DefaultParameterValue(false)] ref bool bTerminaForzatamente);

        /// <summary>
        /// Only sFirm is required. Omitted dates pass the DateTimeConstant tick value, which is not
        /// DateTime.MinValue.
        /// </summary>
        [DispId(0x60030011)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        cptTimeSurveyErrs CheckSeq_Presence(
            [MarshalAs(UnmanagedType.BStr), In] string sFirm,
            [MarshalAs(UnmanagedType.BStr), Optional, In, DefaultParameterValue("")] string sEmployee,
            [DateTimeConstant(599264352000000000L), Optional, In] DateTime dateStart,
            [DateTimeConstant(599264352000000000L), Optional, In] DateTime dateEnd);

        /// <summary>
        /// objSurveyObject crosses by reference as an interface pointer, so the component may leave
        /// a different object in the caller's variable. iRollBack defaults to eRollBackOnError.
        /// </summary>
        [DispId(0x60030012)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        cptTimeSurveyErrs WriteAndCheck_Time(
            [MarshalAs(UnmanagedType.Interface), In, Out] ref cptTimeSurveyObj objSurveyObject,
            [In] xn_eWriteAndCheckRollBacks iRollBack = xn_eWriteAndCheckRollBacks.eRollBackOnError);

        /// <summary>
        /// Takes the same arguments as WriteAndCheck_Time but returns an int instead of a
        /// cptTimeSurveyErrs pointer.
        /// </summary>
        [DispId(0x60030014)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int WriteAndCheck_Operation(
            [MarshalAs(UnmanagedType.Interface), In, Out] ref cptTimeSurveyObj objSurveyObject,
            [In] xn_eWriteAndCheckRollBacks iRollBack = xn_eWriteAndCheckRollBacks.eRollBackOnError);

        /// <summary>
        /// objRecords is marshaled as IDispatch and copied back, so the object passed must expose
        /// IDispatch. An omitted bUseBalanceServer passes false.
        /// </summary>
        [DispId(0x60030015)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        cptTimeSurveyErrs DeleteAndCheck_Time(
            [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objRecords,
            [In] int lSurveyId,
            [Optional, In] bool bUseBalanceServer,
            [In] xn_eWriteAndCheckRollBacks iRollBack = xn_eWriteAndCheckRollBacks.eRollBackOnError);

        /// <summary>
        /// The first four arguments are required. iRollBack defaults to eRollBackOnError, lID and
        /// lSeconds to 0, and both check dates to the DateTimeConstant value.
        /// </summary>
        [DispId(0x60030018)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        cptTimeSurveyErrs WriteAndCheck_Presence(
            [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objRecords,
            [MarshalAs(UnmanagedType.BStr), In] string sEmployee,
            [MarshalAs(UnmanagedType.BStr), In] string sCause,
            [In] DateTime dateSurvey,
            [Optional, In, DefaultParameterValue(xn_eWriteAndCheckRollBacks.eRollBackOnError)] xn_eWriteAndCheckRollBacks iRollBack,
            [Optional, In] int lID,
            [Optional, In] int lSeconds,
            [MarshalAs(UnmanagedType.BStr), Optional, In] string sJustification,
            [DateTimeConstant(599264352000000000L), Optional, In] DateTime dateCheckStart,
            [DateTimeConstant(599264352000000000L), Optional, In] DateTime dateCheckEnd);

        /// <summary>
        /// objRecords travels as an in/out IDispatch, as in DeleteAndCheck_Time, but here the
        /// selection is a BSTR and the result an int.
        /// </summary>
        [DispId(0x60030019)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int DeleteAndCheck_Presence(
            [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object objRecords,
            [MarshalAs(UnmanagedType.BStr), In] string sWhere,
            [In] xn_eWriteAndCheckRollBacks iRollBack = xn_eWriteAndCheckRollBacks.eRollBackOnError);

        /// <summary>
        /// dtStart and dtEnd may be omitted to pass the DateTimeConstant value, and bRebuildAll to
        /// pass false.
        /// </summary>
        [DispId(0x6003001A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UpdateTimeSheet(
            [MarshalAs(UnmanagedType.BStr), In] string sFirm,
            [MarshalAs(UnmanagedType.BStr), In] string sEmployee,
            [DateTimeConstant(599264352000000000L), Optional, In] DateTime dtStart,
            [DateTimeConstant(599264352000000000L), Optional, In] DateTime dtEnd,
            [In] bool bRebuildAll = false);

        /// <summary>
        /// lNestingID and bNestingExist are optional in/out values the component can fill for the
        /// caller. iProductionSheetMode defaults to eSurveyModeProduction.
        /// </summary>
        [DispId(0x6003001B)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string IsProductionSheetSurveyable(
            [In] int lProductionSheetId,
            [In] xn_eTimeSurveyProductionSheets iProductionSheetType,
            [MarshalAs(UnmanagedType.BStr), In] string sFirm,
            [Optional, In, DefaultParameterValue(false)] bool bCheckQuantity,
            [Optional, In, Out] ref int lNestingID,
            [Optional, In, Out] ref bool bNestingExist,
            [In] xn_eTimeSurveyModes iProductionSheetMode = xn_eTimeSurveyModes.eSurveyModeProduction);

        /// <summary>
        /// sSheetCode may be omitted, which passes an empty string.
        /// </summary>
        [DispId(0x6003001C)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ExportCamSheets(
            [MarshalAs(UnmanagedType.BStr), In] string sFirm,
            [MarshalAs(UnmanagedType.BStr), In] string sSheetCode = "");

        /// <summary>
        /// bAddSpaces is in/out with a default of true, so any change the component makes is
        /// visible to the caller.
        /// </summary>
        [DispId(0x6003002A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTable(
            [MarshalAs(UnmanagedType.BStr), In] string sTable,
            [MarshalAs(UnmanagedType.BStr), In] string sFirm,
            [Optional, In, Out, DefaultParameterValue(true)] ref bool bAddSpaces);
    }
}

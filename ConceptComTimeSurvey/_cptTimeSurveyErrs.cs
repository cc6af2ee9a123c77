/*
 * Declares a dual COM interface that C# can enumerate with foreach. Its hidden GetEnumerator sits
 * at the standard new-enum DispId -4, and EnumeratorToEnumVariantMarshaler wraps the returned
 * IEnumVARIANT as an IEnumerator.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace ConceptComTimeSurvey
{
    [ComImport]
    [Guid("1A36DCBD-8E58-477B-A2AF-3629A70DC9A2")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual |
        TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _cptTimeSurveyErrs: IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator so that these marshaling attributes
        /// apply to the COM call.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType =
            MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(
            EnumeratorToEnumVariantMarshaler))]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }
}

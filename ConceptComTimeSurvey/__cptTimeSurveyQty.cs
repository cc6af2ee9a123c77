/*
 * Declares the dispatch-only outgoing interface that the component calls back through. Its single
 * member, ChangeRilRight, is reached by DispId 1, and the sink helper implements it.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ConceptComTimeSurvey
{
    [ComImport]
    [Guid("61FCCCCC-F709-43EB-9046-AC9BAD38E9E2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    public interface __cptTimeSurveyQty
    {
        [DispId(0x00000001)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ChangeRilRight();
    }
}

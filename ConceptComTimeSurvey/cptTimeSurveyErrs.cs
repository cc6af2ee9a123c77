using System.Runtime.InteropServices;

namespace ConceptComTimeSurvey
{
    /// <summary>
    /// Coclass interface: the component's object as callers use it, all through _cptTimeSurveyErrs.
    /// </summary>
    [ComImport]
    [Guid("1A36DCBD-8E58-477B-A2AF-3629A70DC9A2")]
    public interface cptTimeSurveyErrs : _cptTimeSurveyErrs
    {
    }
}

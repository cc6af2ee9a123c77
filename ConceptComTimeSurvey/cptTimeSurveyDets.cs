using System.Runtime.InteropServices;

namespace ConceptComTimeSurvey
{
    /// <summary>
    /// Coclass interface: the component's object as callers use it, all through _cptTimeSurveyDets.
    /// </summary>
    [ComImport]
    [Guid("1B293E19-D6E0-42F7-8B92-81BD174138B3")]
    public interface cptTimeSurveyDets : _cptTimeSurveyDets
    {
    }
}

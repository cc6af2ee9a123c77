using System.Runtime.InteropServices;

namespace ConceptComTimeSurvey
{
    /// <summary>
    /// Coclass interface: the component's object as callers use it, all through _cptTimeSurveyObj.
    /// </summary>
    [ComImport]
    [Guid("DD800236-4F6B-4CF7-BA91-4A5256474F79")]
    public interface cptTimeSurveyObj : _cptTimeSurveyObj
    {
    }
}

using System.Runtime.InteropServices;

namespace ConceptComTimeSurvey
{
    /// <summary>
    /// Event side of the quantity object. ComEventInterface names the source interface and the
    /// provider that connects handlers to it.
    /// </summary>
    [ComEventInterface(typeof(__cptTimeSurveyQty), typeof(__cptTimeSurveyQty_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __cptTimeSurveyQty_Event
    {
        void add_ChangeRilRight(__cptTimeSurveyQty_ChangeRilRightEventHandler eventHandler);

        void remove_ChangeRilRight(__cptTimeSurveyQty_ChangeRilRightEventHandler eventHandler);
    }
}

/*
 * Delegate type that sink helpers invoke when ChangeRilRight fires. It is hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ConceptComTimeSurvey
{
    [ComVisible(false)]
    public delegate void __cptTimeSurveyQty_ChangeRilRightEventHandler();
}

/*
 * Sink object handed to Advise. When COM calls its ChangeRilRight, it forwards to the single
 * delegate it stores, and m_dwCookie keeps the cookie that Unadvise needs.
 */
using System.Runtime.InteropServices;

namespace ConceptComTimeSurvey
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __cptTimeSurveyQty_SinkHelper : __cptTimeSurveyQty
    {
        public __cptTimeSurveyQty_ChangeRilRightEventHandler m_ChangeRilRightDelegate;

        public int m_dwCookie;

        public void ChangeRilRight()
        {
            // The delegate is copied to a local so that one cleared between the check and the call
            // is never invoked as null.
            var changeRilRightDelegate = this.m_ChangeRilRightDelegate;

            if (changeRilRightDelegate != null)
                changeRilRightDelegate();
        }

        internal __cptTimeSurveyQty_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangeRilRightDelegate = null;
        }
    }
}

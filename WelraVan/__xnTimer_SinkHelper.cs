namespace WelraVan
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Timer sink: one per subscribed OnTimer handler, called by the connection point.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __xnTimer_SinkHelper : __xnTimer
    {
        public __xnTimer_OnTimerEventHandler m_OnTimerDelegate;
        /// <summary>
        /// Cookie from Advise, used by remove to Unadvise this sink.
        /// </summary>
        public int m_dwCookie;

        public void OnTimer()
        {
            if (this.m_OnTimerDelegate != null)
            {
                this.m_OnTimerDelegate();
            }
        }

        internal __xnTimer_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnTimerDelegate = null;
        }
    }
}

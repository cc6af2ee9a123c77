/*
 * Turns the component's ChangeRilRight connection-point callbacks into managed delegate calls. The
 * constructor keeps the wrapped object as a connection-point container, and the first add looks up
 * the connection point. Each add then advises a new sink helper that holds the delegate and its
 * cookie. Remove unadvises the first sink whose delegate equals the handler, and teardown
 * unadvises the rest. Add, remove and teardown all lock on the provider instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace ConceptComTimeSurvey
{
    internal sealed class __cptTimeSurveyQty_EventProvider : __cptTimeSurveyQty_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            // Sinks implement __cptTimeSurveyQty, so its GUID names the outgoing interface to look
            // up.
            Guid guid = typeof(__cptTimeSurveyQty).GUID;

            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_ChangeRilRight(__cptTimeSurveyQty_ChangeRilRightEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The connection point is null before the first add and after the last remove or a
                // teardown, so the lookup runs again in those cases.
                if (this.m_ConnectionPoint == null)
                    this.Init();

                var sink = new __cptTimeSurveyQty_SinkHelper();
                var dwCookie = 0;

                // Each add does its own Advise, so adding the same delegate twice creates two
                // sinks with separate cookies, and the component calls both.
                this.m_ConnectionPoint.Advise(sink, out dwCookie);

                sink.m_dwCookie = dwCookie;
                sink.m_ChangeRilRightDelegate = eventHandler;

                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_ChangeRilRight(__cptTimeSurveyQty_ChangeRilRightEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                var collection = this.m_aEventSinkHelpers;

                if (collection != null)
                {
                    // The count is taken before removal, so 1 means the matching sink was the last
                    // one. Example: after two adds, the first remove sees 2 and keeps the
                    // connection. The second remove sees 1, releases the connection, and the next
                    // add calls Init again.
                    var helpersCount = collection.Count;

                    foreach (__cptTimeSurveyQty_SinkHelper helper in collection)
                    {
                        if (helper.m_ChangeRilRightDelegate != null &&
                            helper.m_ChangeRilRightDelegate.Equals(eventHandler))
                        {
                            // Removing from the list under enumeration works only because the loop
                            // breaks straight after.
                            collection.Remove(helper);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            if (helpersCount <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);

                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A pUnk that is not an IConnectionPointContainer throws InvalidCastException here rather
        /// than on the first add.
        /// </summary>
        public __cptTimeSurveyQty_EventProvider(object pUnk) =>
            this.m_ConnectionPointContainer = (IConnectionPointContainer)pUnk;

        /// <summary>
        /// Teardown, run by Dispose at once or else by the garbage collector: unadvises every sink
        /// still advised and releases the connection point, so a later add connects again. Lets no
        /// exception out.
        /// </summary>
        ~__cptTimeSurveyQty_EventProvider()
        {
            Monitor.Enter(this);

            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (__cptTimeSurveyQty_SinkHelper helper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                    Marshal.ReleaseComObject(this.m_ConnectionPoint);

                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void Dispose()
        {
            // Reflection is needed because C# cannot call a finalizer directly.
            typeof(__cptTimeSurveyQty_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}

/*
 * Declares the managed view of a COM error component and connects its OnError event to .NET
 * delegates. Callers subscribe through __xnErrors_Event, whose calls go to
 * __xnErrors_EventProvider, built around the component's IConnectionPointContainer. On the first
 * subscribe the provider finds the connection point for the __xnErrors dispatch interface. Each
 * subscription then gets its own __xnErrors_SinkHelper, which is advised on that point, keeps its
 * cookie and forwards each OnError call to its delegate. Unsubscribing unadvises the matching sink
 * and, once the last one is gone, releases the connection point; Dispose or finalization does the
 * same for any sinks still left.
 */
namespace NorvoRa {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Sink object handed to the connection point: the component calls OnError on it through
    /// __xnErrors, and it forwards the call to one delegate. ClassInterfaceType.None exposes only
    /// __xnErrors to COM.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __xnErrors_SinkHelper : __xnErrors {
        
        /// <summary>
        /// Set by add_OnError after Advise succeeds, and compared with Equals in remove_OnError to
        /// pick which sink to drop.
        /// </summary>
        public __xnErrors_OnErrorEventHandler m_OnErrorDelegate;
        
        /// <summary>
        /// Cookie that Advise returned; Unadvise needs this exact value to disconnect the sink,
        /// both in remove_OnError and in teardown.
        /// </summary>
        public int m_dwCookie;
        
        public void OnError(int errNumber, string errDescription, string errSource, string errHelpFile, int errHelpContext, int lastDllError) {
            // add_OnError calls Advise before it sets the delegate, so an event arriving in that
            // gap finds null and is dropped instead of throwing.
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(errNumber, errDescription, errSource, errHelpFile, errHelpContext, lastDllError);
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal __xnErrors_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnErrorDelegate = null;
        }
    }
    
    /// <summary>
    /// The connection point and the sink list are both null until the first add_OnError, and they
    /// are set and cleared together.
    /// </summary>
    internal sealed class __xnErrors_EventProvider : __xnErrors_Event, IDisposable {
        
        /// <summary>
        /// Source of the connection point; set once in the constructor and not released by this
        /// class.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink per add_OnError call, in subscription order; a handler added twice has two
        /// entries.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void Init() {
            // The event interface's IID selects which connection point the component returns;
            // FindConnectionPoint fails if the component has none for it.
            System.Guid eventGuid = typeof(__xnErrors).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventGuid, out this.m_ConnectionPoint);
            // A fresh list replaces any earlier one, so a subscription made after the last remove
            // starts from an empty list.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnError(__xnErrors_OnErrorEventHandler value) {
            // Locks on the provider itself, the same lock that remove_OnError and teardown take,
            // so the list and connection point are changed by one thread at a time.
            System.Threading.Monitor.Enter(this);
            try {
                // Runs on the first subscription, or on the first after the last one was removed:
                // Init looks the connection point up again.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                __xnErrors_SinkHelper sinkHelper = new __xnErrors_SinkHelper();
                int cookie = 0;
                // If Advise throws, the sink never reaches the list and the exception passes to
                // the caller.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnErrorDelegate = value;
                // Adding only after Advise has returned pairs every listed sink with a cookie.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnError(__xnErrors_OnErrorEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Nothing to do if no handler was ever added or the last one was already removed,
                // which left the list null.
                if (((this.m_aEventSinkHelpers != null) 
                            && (this.m_aEventSinkHelpers.Count > 0))) {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                     ; (i < len); 
                     i = (i + 1)) {
                        __xnErrors_SinkHelper sinkHelper = ((__xnErrors_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only the first matching sink goes, because of the break. Example: adding
                        // handler h twice gives [s1, s2]; one remove of h drops s1 and unadvises
                        // its cookie, while s2 keeps delivering.
                        if (((sinkHelper.m_OnErrorDelegate != null) 
                                    && sinkHelper.m_OnErrorDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // len was read before RemoveAt, so len <= 1 means the list is now
                            // empty; the point is released and both fields nulled, and the next
                            // add_OnError calls Init again.
                            if ((len <= 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public __xnErrors_EventProvider(object pUnkCP) {
            // The cast throws InvalidCastException if the object lacks IConnectionPointContainer;
            // nothing else is queried until the first add_OnError.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pUnkCP));
        }
        
        /// <summary>
        /// Teardown, run by Dispose at once or else by the garbage collector: unadvises every sink
        /// still advised and releases the connection point, so a later add_OnError connects again.
        /// Lets no exception out.
        /// </summary>
        ~__xnErrors_EventProvider() {
            System.Threading.Monitor.Enter(this);
            try {
                // A null connection point means nothing is advised, which also makes a second
                // teardown run do nothing.
                if ((this.m_ConnectionPoint != null)) {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                     ; (i < len); 
                     i = (i + 1)) {
                        __xnErrors_SinkHelper sinkHelper = ((__xnErrors_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Every sink still listed is unadvised by its cookie before the connection
                        // point is released.
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception ) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void Dispose() {
            // Calls this provider's Finalize by reflection, so teardown runs now; SuppressFinalize
            // then stops it running again.
            typeof(__xnErrors_EventProvider).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Outgoing dispatch interface the component fires events on. Because it is
    /// InterfaceIsIDispatch, OnError is reached through IDispatch.Invoke with DispId 1.
    /// </summary>
    [ComImport()]
    [GuidAttribute("4E0C5A93-8383-4658-A843-E4AD8A5D3B9E")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __xnErrors {
        
        /// <summary>
        /// The six arguments map in order onto the delegate's parameters: ints as 32-bit I4,
        /// strings as BSTR.
        /// </summary>
        [DispIdAttribute(1)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
        void OnError([In()] [MarshalAs(UnmanagedType.I4)] int ErrNumber, [In()] [MarshalAs(UnmanagedType.BStr)] string ErrDescription, [In()] [MarshalAs(UnmanagedType.BStr)] string ErrSource, [In()] [MarshalAs(UnmanagedType.BStr)] string ErrHelpFile, [In()] [MarshalAs(UnmanagedType.I4)] int ErrHelpContext, [In()] [MarshalAs(UnmanagedType.I4)] int LastDllError);
    }
    
    /// <summary>
    /// Has the same parameter list as __xnErrors.OnError, so the sink passes the arguments straight
    /// through. ComVisible(false) keeps it out of COM's view.
    /// </summary>
    [ComVisible(false)]
    public delegate void __xnErrors_OnErrorEventHandler([In()] [MarshalAs(UnmanagedType.I4)] int ErrNumber, [In()] [MarshalAs(UnmanagedType.BStr)] string ErrDescription, [In()] [MarshalAs(UnmanagedType.BStr)] string ErrSource, [In()] [MarshalAs(UnmanagedType.BStr)] string ErrHelpFile, [In()] [MarshalAs(UnmanagedType.I4)] int ErrHelpContext, [In()] [MarshalAs(UnmanagedType.I4)] int LastDllError);
    
    /// <summary>
    /// Dual interface for calls into the component, reachable by vtable or by IDispatch with the
    /// DispIds shown; it shares its GUID with xnErrors.
    /// </summary>
    [ComImport()]
    [GuidAttribute("9A9A8F8E-FEE4-40FE-A02F-2DC2AD21DBAD")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface _xnErrors {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809360)]
        string WhoCreatedMe();
        
        /// <summary>
        /// Takes a VBA ErrObject, an application object passed as IDispatch, and module and
        /// function names as BSTRs. bCustom defaults to false and marshals as VARIANT_BOOL. Returns
        /// one eErrorsManagement value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        eErrorsManagement Monitoring([In()] [MarshalAs(UnmanagedType.Interface)] VBA.ErrObject objError, [In()] [MarshalAs(UnmanagedType.IDispatch)] object objApp, [In()] [MarshalAs(UnmanagedType.BStr)] string sModuleName, [In()] [MarshalAs(UnmanagedType.BStr)] string sFunctionName, [In()] [MarshalAs(UnmanagedType.VariantBool)] bool bCustom = false);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        void ClearError();
        
        /// <summary>
        /// Component-side cleanup; not the CLR finalizer that the event provider's Dispose runs.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        void Finalize();
    }
    
    /// <summary>
    /// Event side of the component; ComEventInterface names the source interface and the provider
    /// that connects OnError handlers to it.
    /// </summary>
    [ComEventInterfaceAttribute(typeof(__xnErrors), typeof(__xnErrors_EventProvider))]
    [ComVisibleAttribute(false)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public interface __xnErrors_Event {
        
        /// <summary>
        /// ComEventInterface routes this call and remove_OnError to the methods of the same name on
        /// __xnErrors_EventProvider.
        /// </summary>
        void add_OnError(__xnErrors_OnErrorEventHandler value);
        
        void remove_OnError(__xnErrors_OnErrorEventHandler value);
    }
    
    /// <summary>
    /// Coclass interface: the component as callers use it, its calls through _xnErrors and its
    /// events through __xnErrors_Event.
    /// </summary>
    [ComImport()]
    [GuidAttribute("9A9A8F8E-FEE4-40FE-A02F-2DC2AD21DBAD")]
    [CoClassAttribute(typeof(xnErrorsClass))]
    public interface xnErrors : _xnErrors, __xnErrors_Event {
    }
    
    /// <summary>
    /// Values that Monitoring returns; they marshal as 32-bit integers from 0 to 3.
    /// </summary>
    [GuidAttribute("6C8B6579-9F5E-4217-9B6D-D7DAD7D43217")]
    public enum eErrorsManagement {
        
        iErrResume = 0,
        
        iErrResumeNext = 1,
        
        iErrAbort = 2,
        
        iErrAsk = 3,
    }
    
    /// <summary>
    /// Four values, 0 to 3, with their own GUID; like eErrorsManagement they marshal as 32-bit
    /// integers.
    /// </summary>
    [GuidAttribute("267DB2AD-69AC-4B15-A7BF-258F69834261")]
    public enum eErrorsManager {
        
        iErrAutomatic = 0,
        
        iErrUser = 1,
        
        iErrCritical = 2,
        
        iErrOther = 3,
    }
}

/*
 * Declares the creatable COM class for the error component, plus a hidden interface that has the
 * same methods and adds read/write properties. xnErrorsClass implements _xnErrors, xnErrors and
 * __xnErrors_Event. Its members are extern, so each call goes through the runtime to the
 * underlying COM object and is matched by DispId. Creating the class, or using new on xnErrors
 * through its CoClass attribute, makes a COM instance of it. xnErrors___v0 has its own GUID, and
 * casting the object to it makes the runtime query the component for that interface.
 */
namespace NorvoRa 
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Coclass for the component; ComSourceInterfaces ties its events to __xnErrors, so subscribing
    /// through __xnErrors_Event goes via __xnErrors_EventProvider.
    /// </summary>
    [ComImport()]
    [GuidAttribute("870F597B-A997-4652-98CF-B81266D0E99F")]
    [ComSourceInterfacesAttribute("NorvoRa.__xnErrors\0\0")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class xnErrorsClass : _xnErrors, xnErrors, __xnErrors_Event {

        /// <summary>
        /// The component produces a BSTR that comes back as a string; the DispId matches
        /// _xnErrors.WhoCreatedMe, so late-bound and vtable calls reach the same member.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809360)]
        public virtual extern string WhoCreatedMe();

        /// <summary>
        /// Same signature as _xnErrors.Monitoring; C# callers can omit bCustom, which then passes
        /// false.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        public virtual extern eErrorsManagement Monitoring([In()] [MarshalAs(UnmanagedType.Interface)] VBA.ErrObject objError, [In()] [MarshalAs(UnmanagedType.IDispatch)] object objApp, [In()] [MarshalAs(UnmanagedType.BStr)] string sModuleName, [In()] [MarshalAs(UnmanagedType.BStr)] string sFunctionName, [In()] [MarshalAs(UnmanagedType.VariantBool)] bool bCustom = false);

        /// <summary>
        /// None of these methods uses PreserveSig, so a failing HRESULT from the component surfaces
        /// as a COMException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        public virtual extern void ClearError();

        /// <summary>
        /// Runs only when code calls it by name; its DispId ties it to Finalize on _xnErrors and
        /// xnErrors___v0.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        public virtual extern void Finalize();

        /// <summary>
        /// add_OnError and remove_OnError have no DispId; the runtime treats them as
        /// __xnErrors_Event calls and hands them to __xnErrors_EventProvider, created with this COM
        /// object as its connection point container.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void add_OnError(__xnErrors_OnErrorEventHandler value);

        /// <summary>
        /// Removing a handler that was never added leaves the subscriptions unchanged.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void remove_OnError(__xnErrors_OnErrorEventHandler value);
    }

    /// <summary>
    /// Hidden interface that pairs the three methods and Finalize with read/write properties.
    /// Shared members use the same DispIds as on _xnErrors. xnErrorsClass does not list it among
    /// its interfaces, so callers reach it by casting the object.
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [GuidAttribute("BC623D0E-C08D-41B2-9067-8463919AA62B")]
    public interface xnErrors___v0 {

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809360)]
        string WhoCreatedMe();

        /// <summary>
        /// bCustom is optional here too, defaulting to false as a VARIANT_BOOL.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        eErrorsManagement Monitoring([In()] [MarshalAs(UnmanagedType.Interface)] VBA.ErrObject objError, [In()] [MarshalAs(UnmanagedType.IDispatch)] object objApp, [In()] [MarshalAs(UnmanagedType.BStr)] string sModuleName, [In()] [MarshalAs(UnmanagedType.BStr)] string sFunctionName, [In()] [MarshalAs(UnmanagedType.VariantBool)] bool bCustom = false);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        void ClearError();
        /// <summary>
        /// Each property's get and set use the same DispId, because IDispatch property get and put
        /// share one id and differ only in invoke flags. String values cross as BSTR in both
        /// directions.
        /// </summary>
        [DispId(1745027087)]
        string StepName
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027087)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// VariantBool marshals true as -1 and false as 0, the VARIANT_BOOL convention, for both
        /// get and set.
        /// </summary>
        [DispId(1745027086)]
        bool ShowDetails
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }
        /// <summary>
        /// The setter's value arrives as a BSTR, and a null string marshals as a null BSTR.
        /// </summary>
        [DispId(1745027085)]
        string LogFile
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027085)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027084)]
        string ExternalTag
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027084)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027083)]
        string CustomText
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027083)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// The enum has no MarshalAs, so it crosses as its underlying 32-bit integer, 0 to 3.
        /// </summary>
        [DispId(1745027082)]
        eErrorsManagement Action
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In()]
            set;
        }
        /// <summary>
        /// int properties marshal as I4, so they cover the full signed 32-bit range in both
        /// directions.
        /// </summary>
        [DispId(1745027081)]
        int ErrsCount
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        [DispId(1745027080)]
        int MaxLogLength
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        /// <summary>
        /// ErrDescription, ErrHelpFile, ErrSource, ErrHelpContext and ErrNumber match OnError's
        /// arguments in name and type, and ErrLastDllError matches LastDllError.
        /// </summary>
        [DispId(1745027079)]
        string ErrDescription
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027079)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027078)]
        string ErrHelpFile
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027078)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027077)]
        string ErrSource
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027077)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027076)]
        int ErrHelpContext
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        [DispId(1745027075)]
        int ErrLastDllError
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        [DispId(1745027074)]
        int ErrNumber
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        /// <summary>
        /// Like the other int properties, an I4 get/put pair sharing one DispId.
        /// </summary>
        [DispId(1745027073)]
        int ErrLine
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.I4)]
            set;
        }
        /// <summary>
        /// The property DispIds run in sequence, one per property, from NeverAsk here up to
        /// StepName.
        /// </summary>
        [DispId(1745027072)]
        bool NeverAsk
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.VariantBool)]
            set;
        }

        /// <summary>
        /// Has the same DispId as Finalize on _xnErrors and xnErrorsClass, so a call through this
        /// interface reaches the same component method.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        void Finalize();
    }
}

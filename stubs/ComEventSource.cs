// Stand-in for a COM component's event side, as no COM server exists on this machine: a connection
// point container whose one connection point serves the source interface TSource. The point is a
// real COM object to the runtime, an interface pointer whose vtable is made of delegates, so the
// event providers can release it as they release the component's. Events<TEvent>() plays the host's
// part of making the provider that an event interface's ComEventInterface attribute names.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class ComEventSource<TSource> : IConnectionPointContainer where TSource : class
    {
        private const int S_OK = 0;
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        private const int E_NOTIMPL = unchecked((int)0x80004001);
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static readonly Guid IID_IConnectionPoint = typeof(IConnectionPoint).GUID;

        // Every slot delegate lives as long as the process, as native code may call it until then.
        private static readonly List<Delegate> slotDelegates = new List<Delegate>();

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int QueryInterfaceSlot(IntPtr self, ref Guid iid, out IntPtr ppv);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CountSlot(IntPtr self);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int NotImplementedSlot(IntPtr self, IntPtr arg);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int AdviseSlot(IntPtr self, IntPtr sink, out int cookie);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int UnadviseSlot(IntPtr self, int cookie);

        private readonly IntPtr point;
        private readonly List<KeyValuePair<int, TSource>> sinks = new List<KeyValuePair<int, TSource>>();
        private int lastCookie;

        public ComEventSource()
        {
            Delegate[] slots =
            {
                new QueryInterfaceSlot(this.QueryInterface), new CountSlot(this.AddRef), new CountSlot(this.Release),
                new NotImplementedSlot(NotImplemented), new NotImplementedSlot(NotImplemented),
                new AdviseSlot(this.Advise), new UnadviseSlot(this.Unadvise), new NotImplementedSlot(NotImplemented),
            };
            lock (slotDelegates)
            {
                slotDelegates.AddRange(slots);
            }
            IntPtr vtable = Marshal.AllocHGlobal(IntPtr.Size * slots.Length);
            for (int i = 0; i < slots.Length; i++)
            {
                Marshal.WriteIntPtr(vtable, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(slots[i]));
            }
            this.point = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(this.point, vtable);
        }

        /// <summary>References the runtime holds on the connection point.</summary>
        public int References { get; private set; }

        /// <summary>Sinks advised and not yet unadvised.</summary>
        public int Sinks
        {
            get { lock (this.sinks) { return this.sinks.Count; } }
        }

        /// <summary>The host's part: the provider that TEvent's ComEventInterface attribute names, over this source.</summary>
        public TEvent Events<TEvent>() where TEvent : class
        {
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvent), typeof(ComEventInterfaceAttribute));
            return (TEvent)Activator.CreateInstance(attribute.EventProvider, this);
        }

        /// <summary>Raises an event: calls it on each advised sink in advise order.</summary>
        public void Raise(Action<TSource> call)
        {
            KeyValuePair<int, TSource>[] advised;
            lock (this.sinks)
            {
                advised = this.sinks.ToArray();
            }
            foreach (var sink in advised)
            {
                call(sink.Value);
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(TSource).GUID)
            {
                throw new COMException("No connection point serves this interface.", CONNECT_E_NOCONNECTION);
            }
            ppCP = (IConnectionPoint)Marshal.GetObjectForIUnknown(this.point);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        private int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
        {
            if (iid != IID_IUnknown && iid != IID_IConnectionPoint)
            {
                ppv = IntPtr.Zero;
                return E_NOINTERFACE;
            }
            ppv = self;
            this.AddRef(self);
            return S_OK;
        }

        private int AddRef(IntPtr self)
        {
            lock (this.sinks)
            {
                return ++this.References;
            }
        }

        private int Release(IntPtr self)
        {
            lock (this.sinks)
            {
                return --this.References;
            }
        }

        private int Advise(IntPtr self, IntPtr sink, out int cookie)
        {
            // The runtime hands the sink over as its COM-callable wrapper; this gives back the managed sink.
            var managedSink = (TSource)Marshal.GetObjectForIUnknown(sink);
            lock (this.sinks)
            {
                cookie = ++this.lastCookie;
                this.sinks.Add(new KeyValuePair<int, TSource>(cookie, managedSink));
            }
            return S_OK;
        }

        private int Unadvise(IntPtr self, int cookie)
        {
            lock (this.sinks)
            {
                int index = this.sinks.FindIndex(s => s.Key == cookie);
                if (index < 0)
                {
                    return CONNECT_E_NOCONNECTION;
                }
                this.sinks.RemoveAt(index);
                return S_OK;
            }
        }

        private static int NotImplemented(IntPtr self, IntPtr arg)
        {
            return E_NOTIMPL;
        }
    }
}

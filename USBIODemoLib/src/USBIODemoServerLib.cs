/*
 * Declares the managed COM interop types for an ActiveX control: a dispatch interface with three
 * byte properties and an About box method, an empty event interface, and a creatable coclass
 * implementing both. Calls on the coclass go through IDispatch by DispId to the registered COM
 * object. An event provider gets the control's connection point for the event interface, keeps
 * sink helpers with their advise cookies, and unadvises them and releases the connection point
 * when disposed.
 */
#pragma warning disable 1591

namespace USBIODemoLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("800C3F48-D539-40C2-B657-B1423D56EAC9")]
    public interface _DUSBIODemo
    {        
        /// <summary>
        /// Late-bound callers reach these properties only by DispId, so the IDs must match the
        /// control's type library.
        /// </summary>
        [DispId(1)]
        byte GetNo { get; set; }
        
        [DispId(2)]
        byte P1Write { get; set; }
        
        [DispId(3)]
        byte P1Read { get; set; }
        
        /// <summary>
        /// -552 is the standard OLE dispatch ID for an About box, and PreserveSig stops a failing
        /// HRESULT from being turned into an exception.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("3F5D9653-2634-4559-8134-B32A02F61547")]
    public interface _DUSBIODemoEvents
    {
    }
    
    /// <summary>
    /// CoClass lets C# code write new USBIODemo() and get a USBIODemoClass instance.
    /// </summary>
    [CoClass(typeof(USBIODemoClass))]
    [Guid("263FF692-202F-48ED-8E78-99884BDF5A06")]
    public interface USBIODemo : _DUSBIODemo
    {
    }
    
    /// <summary>
    /// ComSourceInterfaces names the event source interface, and the double null ends the list.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [Guid("55565734-AD42-4683-B8DB-B93334B6F3A7")]
    [ComSourceInterfaces("USBIODemoLib._DUSBIODemoEvents\0\0")]
    public class USBIODemoClass : _DUSBIODemo, USBIODemo, _DUSBIODemoEvents_Event
    {
        /// <summary>
        /// These extern members have no body; the runtime forwards each call to the wrapped COM
        /// object.
        /// </summary>
        [DispId(1)]
        public virtual extern byte GetNo { get; set; }
        
        [DispId(2)]
        public virtual extern byte P1Write { get; set; }
        
        [DispId(3)]
        public virtual extern byte P1Read { get; set; }
        
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
    
    [Guid("56C7E0AA-50AE-4A25-B280-4A19096C0A12")]
    [ComEventInterface(typeof(_DUSBIODemoEvents), typeof(_DUSBIODemoEvents_EventProvider))]
    public interface _DUSBIODemoEvents_Event
    {
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _DUSBIODemoEvents_SinkHelper : _DUSBIODemoEvents
    {
        /// <summary>
        /// Holds the cookie that Advise returns for this sink; Unadvise needs the same value.
        /// </summary>
        public int m_dwCookie;
        internal _DUSBIODemoEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
    
    internal sealed partial class _DUSBIODemoEvents_EventProvider : _DUSBIODemoEvents_Event, IDisposable
    {
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers whose cookies are unadvised on cleanup; null until Init runs.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            UCOMIConnectionPoint pCP = null;
            Guid IID_Sink = typeof(_DUSBIODemoEvents).GUID;
            // IID_Sink is the interface ID of the event interface; the container
            // returns the matching connection point, and later advise calls depend on it.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_Sink, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public _DUSBIODemoEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if the object is not a connection point
            // container.
            m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        public void Finalize()
        {
            // Nothing was connected when Init has not run.
            if (m_ConnectionPoint == null)
            {
                return;
            }
            foreach (_DUSBIODemoEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            {
                // Every sink is unadvised before the connection point is released, because the
                // point is no longer usable afterwards.
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            }
            Marshal.ReleaseComObject(m_ConnectionPoint);
        }
    }
}

#pragma warning restore 1591

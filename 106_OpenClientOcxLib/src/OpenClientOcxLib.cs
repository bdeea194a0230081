/*
 * Declares the .NET view of a COM ActiveX control: a creatable class whose extern members are
 * forwarded by the runtime to the COM object, the IDispatch interface that fixes each method's
 * dispatch ID, and a hidden helper tied to the control's event interface. Callers create the class
 * and call its methods, and the runtime marshals BSTR results to strings. Warning 1591, about
 * missing XML doc comments, is turned off here and restored at the end.
 */
#pragma warning disable 1591

namespace OpenClientOcxLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM sees the
    /// helper only through the event interface it implements, and FHidden keeps it out of type
    /// library browsers.
    /// </summary>
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None), 
        System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)
    ]
    public sealed class _DOpenClientOcxEvents_SinkHelper : _DOpenClientOcxEvents
    {
        
        /// <summary>
        /// Public so the owning code can store the cookie that IConnectionPoint.Advise returns and
        /// pass it back to Unadvise; it holds zero until such a value is written.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so only code in this assembly can create a helper.
        /// </summary>
        internal _DOpenClientOcxEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
    
    /// <summary>
    /// ComImport with this Guid makes new OpenClientOcxClass() create the COM object by that CLSID.
    /// The extern InternalCall members carry no body and are routed to that object. DispId -552 is
    /// the standard about-box ID. The double nul ends the list of event source interface names.
    /// </summary>
    [
        System.Runtime.InteropServices.ComImportAttribute(), 
        System.Runtime.InteropServices.GuidAttribute("63CE7EEA-1621-41C1-AF84-5143FF516F66"), 
        System.Runtime.InteropServices.ClassInterfaceAttribute(ClassInterfaceType.None), 
        System.Runtime.InteropServices.TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), 
        System.Runtime.InteropServices.ComSourceInterfacesAttribute("OpenClientOcxLib._DOpenClientOcxEvents\0\0")
    ]
    public class OpenClientOcxClass : _DOpenClientOcx, OpenClientOcx, _DOpenClientOcxEvents_Event
    {
        
        /// <summary>
        /// Calls: void AboutBox()
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Calls: void OpenClient()
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void OpenClient();
        
        /// <summary>
        /// Calls: BSTR CheckLibraryFile()
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CheckLibraryFile();

        /// <summary>
        /// Calls: int DownLoadFile(int)
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int DownLoadFile(int FileIndex);

        /// <summary>
        /// Calls: BSTR CheckClientVersion()
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CheckClientVersion();
    }

    /// <summary>
    /// Interface _DOpenClientOcx
    /// </summary>
    [
        ComImport, 
        Guid("1A074B35-9C4F-4FA0-8DE4-D0DA0F791B73"), 
        InterfaceType(ComInterfaceType.InterfaceIsIDispatch), 
        TypeLibType(TypeLibTypeFlags.FDispatchable)
    ]
    public interface _DOpenClientOcx
    {
        
        /// <summary>
        /// AboutBox
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
        
        /// <summary>
        /// OpenClient
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OpenClient();

        /// <summary>
        /// CheckLibraryFile
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CheckLibraryFile();

        /// <summary>
        /// DownLoadFile
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        int DownLoadFile(int FileIndex);

        /// <summary>
        /// CheckClientVersion
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CheckClientVersion();
    }
}

#pragma warning restore 1591

/*
 * Declares managed views of COM types for a native byte buffer, a factory that makes buffers,
 * streams and resource libraries, and a PDF window control that fires sign and remove events. The
 * extern methods have no managed body; the runtime forwards each call to the underlying COM object
 * by vtable slot or DispId. Events travel the other way: the control calls the _IPdfWndEvents
 * dispatch methods on the sink helper, which hands each one to a stored delegate.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace calnoNor
{


	/// <summary>
	/// Receives the control's callbacks. ClassInterface None means COM sees only the _IPdfWndEvents
	/// methods. Each callback runs its delegate only when one is set, so an event with no
	/// subscriber does nothing.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _IPdfWndEvents_SinkHelper : _IPdfWndEvents
	{
		/// <summary>
		/// Run by AfterSign; null means no subscriber.
		/// </summary>
		public _IPdfWndEvents_AfterSignEventHandler m_AfterSignDelegate;

		public _IPdfWndEvents_AfterRemoveEventHandler m_AfterRemoveDelegate;

		/// <summary>
		/// Starts at 0 in the constructor; nothing in this class reads it.
		/// </summary>
		public int m_dwCookie;

		public void AfterSign()
		{
			if (m_AfterSignDelegate != null)
			{
				m_AfterSignDelegate();
			}
		}

		public void AfterRemove()
		{
			if (m_AfterRemoveDelegate != null)
			{
				m_AfterRemoveDelegate();
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly can create a sink.
		/// </summary>
		internal _IPdfWndEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_AfterSignDelegate = null;
			m_AfterRemoveDelegate = null;
		}
	}

	/// <summary>
	/// Because of ComImport and Guid, creating this class with new creates the COM object with that
	/// class id. The extern methods have no managed body and are dispatched to that object.
	/// </summary>
	[ComImport]
	[Guid("D1A425CC-B39A-4D83-AD6A-0D4065FAB0A3")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public class CBytesClass : IBytes, CBytes
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		public virtual extern void writeToStream([In][MarshalAs(UnmanagedType.IUnknown)] object outputStream, [In] int start = 0, [In] int length = -1);
		/// <summary>
		/// The defaults start = 0 and length = -1 are used when a C# caller omits those arguments;
		/// what they mean is decided by the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		public virtual extern int byteAt([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(5)]
		public virtual extern int intAt([In] int Index);
		/// <summary>
		/// The result comes back as an interface pointer wrapped as CBytes; end defaults to -1 when
		/// omitted.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(6)]
		public virtual extern CBytes getPiece([In] int start, [In] int end = -1);
		/// <summary>
		/// The string is marshalled both ways as a BSTR.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(7)]
		public virtual extern string toString([In][MarshalAs(UnmanagedType.BStr)] string format = "");
	}


	/// <summary>
	/// DispId 0 together with DefaultMember makes create the default member, so late-bound callers
	/// can invoke the object without naming the method.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("8AECAC4C-1757-4C70-AB0E-995243C8F9D7")]
	[DefaultMember("create")]
	public class CBytesCreatorClass : IBytesCreator, CBytesCreator
	{
		// Methods
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		public virtual extern CBytes create([In][MarshalAs(UnmanagedType.Struct)] object data, [In][MarshalAs(UnmanagedType.BStr)] string format = "");
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CResourceLibrary loadResourceLibrary([In][MarshalAs(UnmanagedType.BStr)] string resourcePath);
		/// <summary>
		/// Returns a bare IUnknown. Its type matches the outputStream parameter of writeToStream.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		public virtual extern object createStream();
	}


	/// <summary>
	/// FCanCreate and FControl mark a creatable control. ComSourceInterfaces names _IPdfWndEvents
	/// as its event source, which lets the runtime connect .NET handlers to the control's events.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("A310FC84-E96B-4BE7-8746-6366FC8678FF")]
	[ComSourceInterfaces(typeof(_IPdfWndEvents))]
	public class CPdfWndClass : IPdfWnd, CPdfWnd, _IPdfWndEvents_Event
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(100)]
		public virtual extern void RaiseEvent([In] int EventType);
		/// <summary>
		/// These add and remove accessors for AfterSign and AfterRemove are supplied by the
		/// runtime, which links each handler to the control's event source.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void add_AfterSign(_IPdfWndEvents_AfterSignEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void remove_AfterSign(_IPdfWndEvents_AfterSignEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void add_AfterRemove(_IPdfWndEvents_AfterRemoveEventHandler handler);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void remove_AfterRemove(_IPdfWndEvents_AfterRemoveEventHandler handler);
	}


	/// <summary>
	/// A VARIANT parameter such as resourceType, marked Optional, may be left out by the caller.
	/// </summary>
	[ComImport]
	[Guid("9AD7C829-A004-4BB9-B8E0-6F99C80E4750")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public class CResourceLibraryClass : IResourceLibrary, CResourceLibrary
	{
		// Methods
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		public virtual extern CBytes loadResource([In][MarshalAs(UnmanagedType.Struct)] object resourceId, [In][MarshalAs(UnmanagedType.Struct)][Optional] object resourceType);
	}

	/// <summary>
	/// A dual interface can be called through its vtable or through IDispatch. The vtable slots
	/// follow declaration order, so reordering members breaks binding even when the DispIds stay
	/// the same.
	/// </summary>
	[ComImport]
	[Guid("68DC98D5-CB1A-4346-8315-4AC31226D72B")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IBytes
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		void writeToStream([In][MarshalAs(UnmanagedType.IUnknown)] object outputStream, [In] int start = 0, [In] int length = -1);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(4)]
		int byteAt([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(5)]
		int intAt([In] int Index);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CBytes getPiece([In] int start, [In] int end = -1);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string toString([In][MarshalAs(UnmanagedType.BStr)] string format = "");
	}


	/// <summary>
	/// The same ordering rule applies here. DispId 0 is the dispatch default member.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("9EE7BC11-729B-42FE-A27C-CDC3C558851E")]
	[DefaultMember("create")]
	public interface IBytesCreator
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CBytes create([In][MarshalAs(UnmanagedType.Struct)] object data, [In][MarshalAs(UnmanagedType.BStr)] string format = "");
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		CResourceLibrary loadResourceLibrary([In][MarshalAs(UnmanagedType.BStr)] string resourcePath);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object createStream();
	}

	/// <summary>
	/// Exposes only RaiseEvent, with DispId 100, to callers of the control.
	/// </summary>
	[ComImport]
	[Guid("1DCE35CF-BCFD-4275-A5FC-518326071667")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IPdfWnd
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(100)]
		void RaiseEvent([In] int EventType);

	}

	/// <summary>
	/// Both parameters travel as VARIANTs; resourceType is optional.
	/// </summary>
	[ComImport]
	[Guid("B2503AB0-7B06-45E8-AAE3-ED458A4DC5C2")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IResourceLibrary
	{
		// Methods
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		CBytes loadResource([In][MarshalAs(UnmanagedType.Struct)] object resourceId, [In][MarshalAs(UnmanagedType.Struct)][Optional] object resourceType);
	}

	/// <summary>
	/// Pure dispatch interface: the control calls these methods through IDispatch by DispId.
	/// DispIds 1 and 2 must therefore match the ids the control fires. PreserveSig turns off
	/// HRESULT translation.
	/// </summary>
	[ComImport]
	[Guid("6B92E32B-EED3-418D-9FBF-0ECCF966D4D3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IPdfWndEvents
	{
		// Methods
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1)]
		void AfterSign();

		/// <summary>
		/// AfterRemove arrives as DispId 2.
		/// </summary>
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(2)]
		void AfterRemove();
	}


	/// <summary>
	/// Not exported to COM. It takes no arguments, matching AfterRemove.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IPdfWndEvents_AfterRemoveEventHandler();


	/// <summary>
	/// Not exported to COM. It takes no arguments, matching AfterSign.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IPdfWndEvents_AfterSignEventHandler();



}

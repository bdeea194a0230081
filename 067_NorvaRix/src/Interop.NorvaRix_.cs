/*
 * Declares the two dispatch interfaces behind the wrapper class: one incoming interface with 22
 * methods at DISPIDs 1 to 22, and one outgoing event interface with a single GetHashSign callback.
 * It also declares the parameterless delegate that event uses. Calls are late-bound through
 * IDispatch, so the DISPID, not the declaration order, selects each member. These numbers must
 * therefore match the ones on the class.
 */
namespace NorvaRix
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("8667822D-3641-4C91-9006-07FD0191BBEA")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public partial interface _DBJCAPdfSeal
	{
		/// <summary>
		/// Every DISPID in this interface must stay equal to the one on the matching class member,
		/// or calls reach a different method.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Hide_ToolBar();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Show_ToolBar();

		/// <summary>
		/// The order of attributes on a member has no effect on how it is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(3)]
		int Pdf_Open();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Pdf_Save();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Pdf_ZoomIn();

		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Pdf_ZoomOut();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(7)]
		int Pdf_PageUp();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(8)]
		int Pdf_PageDown();

		/// <summary>
		/// The page number goes to the component unchanged.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Pdf_PageOn(int pagenum);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Pdf_OnSize();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(11)]
		int Pdf_Sign();

		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Pdf_Verify();

		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Pdf_Open_path([MarshalAs(UnmanagedType.BStr)] string pdfpath);

		/// <summary>
		/// The two widths and heights are passed as plain 32-bit integers.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(14)]
		int Pdf_Reload_page(int winW, int winH);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(15)]
		int Pdf_GetPageCount();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(16)]
		int Pdf_GetPageNum();

		/// <summary>
		/// The BSTR result is marshaled to a managed string, and a null BSTR comes back as null.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Pdf_GetFileName();

		[DispId(18)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int SetStampPic([MarshalAs(UnmanagedType.BStr)] string strPicBuf);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(19)]
		string GetHash();

		/// <summary>
		/// The caller's string is sent as a BSTR; nothing here checks its encoding.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(20)]
		int Pdf_Pack([MarshalAs(UnmanagedType.BStr)] string strBase64SignData);

		[DispId(21)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Pdf_Go_SignPos();

		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int Pdf_PagingSign();
	}
	/// <summary>
	/// The sink helper implements this interface, so the component's callbacks arrive at that
	/// helper's GetHashSign.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("8442AAA8-310B-49CC-8860-315E094D2715")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DBJCAPdfSealEvents
	{
		/// <summary>
		/// DISPID 1 is the member the component invokes when it raises its only event.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetHashSign();
	}
	/// <summary>
	/// Handlers take no arguments and return nothing, so the callback carries no data to them.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DBJCAPdfSealEvents_GetHashSignEventHandler();
}

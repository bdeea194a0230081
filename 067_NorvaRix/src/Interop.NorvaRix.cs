/*
 * Wraps an external COM component that shows and works on PDF documents, and routes one callback
 * from that component into managed delegates. Calls on the class carry no managed body; the
 * runtime forwards each one to the component by the DISPID it carries. For events, the provider
 * keeps the object's connection-point container. On the first subscription it looks up one
 * connection point. It then advises a new sink helper for every delegate added and stores the
 * cookie that comes back. When the component raises GetHashSign on a sink, the sink calls its
 * stored delegate. Removing the last subscriber releases the connection point and clears the sink
 * list, so the next subscription starts over.
 */
namespace NorvaRix
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// One sink is created per subscribed delegate and handed to the component as its event
	/// interface; the sink only forwards the callback.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DBJCAPdfSealEvents_SinkHelper : _DBJCAPdfSealEvents
	{
		/// <summary>
		/// Stays null until the add accessor sets it, which happens after Advise has returned.
		/// </summary>
		public _DBJCAPdfSealEvents_GetHashSignEventHandler m_GetHashSignDelegate;

		public void GetHashSign()
		{
			// Copied to a local so the null check and the call use the same reference even if the
			// field changes in between.
			_DBJCAPdfSealEvents_GetHashSignEventHandler getHashSignDelegate = m_GetHashSignDelegate;
			if (getHashSignDelegate != null)
			{
				getHashSignDelegate();
			}
		}

		/// <summary>
		/// The cookie returned by Advise; the remove accessor gives it to Unadvise to disconnect
		/// exactly this sink.
		/// </summary>
		public int m_dwCookie;

		internal _DBJCAPdfSealEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_GetHashSignDelegate = null;
		}
	}
	internal sealed partial class _DBJCAPdfSealEvents_EventProvider : _DBJCAPdfSealEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once in the constructor; Init obtains the connection point from it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Sink helpers in subscription order; null before the first Init and again after the last
		/// handler is removed.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Also serves as the initialization flag: null means Init must run before the next Advise.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs only inside the add accessor's lock. If FindConnectionPoint throws,
		/// m_ConnectionPoint stays null and the next add tries again.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			Guid iid = new Guid(new byte[]
			{
				168,
				170,
				66,
				132,
				11,
				49,
				204,
				73,
				136,
				96,
				49,
				94,
				9,
				77,
				39,
				21
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)connectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each add creates its own sink and connection, even for a delegate already added, and
		/// each remove detaches only the first matching sink.
		/// </summary>
		public event _DBJCAPdfSealEvents_GetHashSignEventHandler GetHashSign
		{
			add
			{
				// Locks on this instance, so adds and removes cannot interleave with each other.
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					_DBJCAPdfSealEvents_SinkHelper sinkHelper = new _DBJCAPdfSealEvents_SinkHelper();
					int cookie = 0;
					// If Advise throws, the sink is never stored. Because the delegate is assigned
					// only afterwards, a callback that arrives in between finds null and does
					// nothing.
					m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_GetHashSignDelegate = value;
					m_aEventSinkHelpers.Add(sinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						// The loop bound is fixed before any removal; the break right after
						// RemoveAt keeps the index from running past the shortened list.
						for (int i = 0; i < count; i++)
						{
							_DBJCAPdfSealEvents_SinkHelper sinkHelper = (_DBJCAPdfSealEvents_SinkHelper)m_aEventSinkHelpers[i];
							// Delegate equality compares target and method, so a separately
							// created delegate for the same method still matches. If nothing
							// matches, the call changes nothing.
							if (sinkHelper.m_GetHashSignDelegate != null && (sinkHelper.m_GetHashSignDelegate == value))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// A count of 1 means the list has just become empty, so everything
								// goes back to the uninitialized state and the next add calls Init
								// again.
								if (count == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
									break;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// No COM call happens here. The cast throws InvalidCastException if the object does not
		/// support IConnectionPointContainer.
		/// </summary>
		public _DBJCAPdfSealEvents_EventProvider(object RCWIUnknown)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWIUnknown;
		}

		/// <summary>
		/// Invokes Finalize through reflection, which dispatches virtually, and then suppresses the
		/// GC finalizer so it does not run a second time.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[Guid("1A5F8EA9-5A10-47EF-81E7-DF7AD23955BC")]
	[ComSourceInterfaces("NorvaRix._DBJCAPdfSealEvents\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class MINETIAPdfSealClass : _DBJCAPdfSeal, MINETIAPdfSeal, _DBJCAPdfSealEvents_Event
	{
		/// <summary>
		/// These extern members have no body; the runtime supplies the call into the component by
		/// DISPID, and PreserveSig keeps the declared int or string as the result.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Hide_ToolBar();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Show_ToolBar();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_Open();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_Save();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_ZoomIn();

		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_ZoomOut();

		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_PageUp();

		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_PageDown();

		/// <summary>
		/// pagenum is passed through unchanged; no range is checked on this side.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_PageOn(int pagenum);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_OnSize();

		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_Sign();

		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_Verify();

		/// <summary>
		/// The managed string is marshaled as a BSTR for the call.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_Open_path([MarshalAs(UnmanagedType.BStr)] string pdfpath);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_Reload_page(int winW, int winH);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_GetPageCount();

		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_GetPageNum();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Pdf_GetFileName();

		/// <summary>
		/// The string is passed through as a BSTR with no validation on this side.
		/// </summary>
		[DispId(18)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int SetStampPic([MarshalAs(UnmanagedType.BStr)] string strPicBuf);

		/// <summary>
		/// The BSTR that comes back is converted to a managed string.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetHash();

		[DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_Pack([MarshalAs(UnmanagedType.BStr)] string strBase64SignData);

		[DispId(21)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_Go_SignPos();

		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Pdf_PagingSign();

		/// <summary>
		/// Has no managed body; the runtime supplies the add and remove.
		/// </summary>
		public virtual extern event _DBJCAPdfSealEvents_GetHashSignEventHandler GetHashSign;
	}
}

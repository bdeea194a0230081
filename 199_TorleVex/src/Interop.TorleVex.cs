/*
 * Defines COM event plumbing: a sink helper that carries a connection cookie, and a provider that
 * wraps a connection point container, looks up the event connection point by interface ID and
 * keeps a list of sink helpers. It also declares a content-encoding enum.
 */
namespace TorleVex
{
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _IFormSealCtrlEvents_SinkHelper : _IFormSealCtrlEvents
	{
		/// <summary>
		/// Cookie identifying this sink's connection; the constructor starts it at zero.
		/// </summary>
		public int m_dwCookie;

		internal _IFormSealCtrlEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}
	}
}

namespace TorleVex
{
	internal sealed partial class _IFormSealCtrlEvents_EventProvider : _IFormSealCtrlEvents_Event, System.IDisposable
	{

		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
			// Interface ID of the event interface, built from a fixed 16-byte array.
			System.Guid tmpIID = new System.Guid(new byte[]
			{
				23,
				120,
				239,
				64,
				75,
				206,
				82,
				74,
				147,
				211,
				150,
				201,
				17,
				152,
				110,
				106
			});
			// Asks the container for the connection point that matches that interface ID.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmpConnectionPoint;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public _IFormSealCtrlEvents_EventProvider(object container)
		{
			// The cast throws InvalidCastException unless container implements
			// IConnectionPointContainer; the constructor sets only the container, while Init sets
			// the connection point and the sink list.
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			// Runs this instance's Finalize through reflection, then suppresses the runtime's own
			// finalizer call so it does not run a second time.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}

namespace TorleVex
{
	[System.Runtime.InteropServices.Guid("3C80B850-8926-424B-8D83-74B63F448AB1")]
	public enum CONTENT_ENCODE
	{
		ENCODE_NONE = 1,
		/// <summary>
		/// Takes the value 2, following ENCODE_NONE = 1.
		/// </summary>
		ENCODE_BASE64
	}
}

using Net.Pkcs11Interop.HighLevelAPI40;
using Pridevio.Utils.NLog;
using Pridevio.Utils.NLog.Appenders;

namespace Pridevio.Utils
{
	internal class Globals
	{
		public Globals()
		{
		}

		/// <summary>
		/// Initialised once per application domain, before this field is first read.
		/// </summary>
		internal static NLogger logger = NLogger.GetInstance();
	}
}

/*
 * Holds a single internal static logger field, initialized from NLogger.GetInstance and shared
 * across the assembly.
 */
using Pridevio.Utils.NLog;

namespace Pridevio.Utils
{
	internal class Globals
	{
		public Globals()
		{
		}

		internal static NLogger logger = NLogger.GetInstance();
	}
}

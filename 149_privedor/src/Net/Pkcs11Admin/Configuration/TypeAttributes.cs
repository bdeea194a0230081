/*
 * Dictionary from ulong keys to ClassAttributes values, adding nothing beyond the standard
 * Dictionary behavior.
 */
using System.Collections.Generic;
using Pridevio.Utils;
using Pridevio.Utils.NLog;
using Net.Pkcs11Interop.Common;

namespace Net.Pkcs11Admin.Configuration
{
	public class TypeAttributes: Dictionary<ulong, ClassAttributes>
	{
		public TypeAttributes()
		{
		}

	}
}

/*
 * Declares two public string constants, ApplicationId and ApplicationName.
 */
using System;

namespace NetUpgrade
{
	public class Consts
	{
		public const string ApplicationId = "";
		public const string ApplicationName = "";
	}
}

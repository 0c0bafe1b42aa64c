/*
 * Stand-in for the vendor's diagnostic log (CWGenericSDKModule.CWLog): writes to the trace output.
 */
using System.Diagnostics;

namespace CWGenericSDKModule
{
	public static class CWLog
	{
		public static void Log(string text)
		{
			Trace.WriteLine(text, "CWLog");
		}

		public static void LogDebugInfo(string text)
		{
			Trace.WriteLine(text, "CWLog debug");
		}
	}
}

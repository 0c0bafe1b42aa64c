/*
 * Tracer of the DTM framework: entry, exit and exceptions of a method, written to the trace output.
 */
using System;
using System.Diagnostics;
using CWBaseDefinitions;

namespace SELBERO.DTM.Logging
{
	/// <summary>
	/// Writes method entry/exit and exceptions of one module to System.Diagnostics.Trace.
	/// </summary>
	public class DtmTracer
	{
		private readonly string m_Module;

		/// <summary>
		/// Creates a tracer for the named module.
		/// </summary>
		public DtmTracer(string module)
		{
			m_Module = module;
		}

		/// <summary>
		/// Traces the entry of the calling method.
		/// </summary>
		public void TraceIn()
		{
			Trace.WriteLine(m_Module + " > " + new StackFrame(1).GetMethod().Name);
		}

		/// <summary>
		/// Traces the exit of the calling method.
		/// </summary>
		public void TraceOut()
		{
			Trace.WriteLine(m_Module + " < " + new StackFrame(1).GetMethod().Name);
		}

		/// <summary>
		/// Traces an exception caught in the given module.
		/// </summary>
		public void Exception(TRACE_MODULE module, Exception ex)
		{
			Trace.TraceError(m_Module + " [" + module + "] " + ex);
		}
	}
}

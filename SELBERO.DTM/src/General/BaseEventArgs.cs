/*
 * Event data carrying one value, e.g. the index of the bit a process data view reports as clicked.
 */
using System;
using System.Runtime.InteropServices;

namespace SELBERO.DTM.General
{
	/// <summary>
	/// Event arguments with a single value.
	/// </summary>
	/// <typeparam name="T">Type of the value.</typeparam>
	[ComVisible(false)]
	public class BaseEventArgs<T> : EventArgs
	{
		private readonly T m_Value;

		/// <summary>
		/// Creates the arguments.
		/// </summary>
		/// <param name="value">The value the event reports.</param>
		public BaseEventArgs(T value)
		{
			m_Value = value;
		}

		/// <summary>
		/// The value the event reports.
		/// </summary>
		public T Value
		{
			get { return m_Value; }
		}
	}
}

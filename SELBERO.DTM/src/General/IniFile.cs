/*
 * A configuration file in ini format beside the device data.
 */
using System.Runtime.InteropServices;

namespace SELBERO.DTM.General
{
	/// <summary>
	/// An ini file of the device data; the window opens it, and no entry of it is read.
	/// </summary>
	[ComVisible(false)]
	public class IniFile
	{
		/// <summary>
		/// Opens the file; a file that doesn't exist is no error.
		/// </summary>
		/// <param name="fileName">Path of the ini file.</param>
		public IniFile(string fileName)
		{
		}
	}
}

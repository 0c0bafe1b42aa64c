/*
 * A configuration file in ini format ("[section]" lines and "key=value" lines) beside the device data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace SELBERO.DTM.General
{
	/// <summary>
	/// The entries of an ini file; a file that doesn't exist is no error and has no entries.
	/// </summary>
	[ComVisible(false)]
	public class IniFile
	{
		private readonly Dictionary<string, string> m_Entries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Opens the file and reads its entries.
		/// </summary>
		/// <param name="fileName">Path of the ini file.</param>
		public IniFile(string fileName)
		{
			if (!File.Exists(fileName))
			{
				return;
			}
			string section = "";
			foreach (string raw in File.ReadAllLines(fileName))
			{
				string line = raw.Trim();
				int pos = line.IndexOf('=');
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					section = line.Substring(1, line.Length - 2).Trim();
				}
				else if (pos > 0 && !line.StartsWith(";"))
				{
					m_Entries[section + "\n" + line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
				}
			}
		}

		/// <summary>
		/// The value of key in section (case-insensitive), defaultValue if the file has none.
		/// </summary>
		public string Read(string section, string key, string defaultValue)
		{
			string value;
			return m_Entries.TryGetValue(section + "\n" + key, out value) ? value : defaultValue;
		}
	}
}

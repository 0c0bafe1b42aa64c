/*
 * Library IO-Link command: an ISDU string parameter (StringT, UTF-8) <-> one string variable.
 */
using System.Runtime.InteropServices;
using System.Text;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PROTOCOL.IOLINK.Cmds
{
	/// <summary>
	/// String parameter of an IO-Link index mapped to one variable.
	/// Write: UTF-8 bytes of the variable's text, cut to the maximum length if one is given.
	/// Read: UTF-8 text of the response, trailing NUL characters removed.
	/// </summary>
	[ComVisible(false)]
	public class IoLinkCmdString : IoLinkBaseCmd
	{
		#region Constants

		/// <summary>
		/// Slot of the string variable.
		/// </summary>
		private const int CVARSTRING = 0;

		#endregion

		#region Fields

		/// <summary>
		/// Maximum length of the written data in bytes (0 = no limit).
		/// </summary>
		private int m_MaxLength = 0;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a string command without length limit.
		/// </summary>
		/// <param name="bo">Business object holding the variable.</param>
		/// <param name="iolinkindex">IO-Link index.</param>
		/// <param name="varstring">Id of the string variable.</param>
		public IoLinkCmdString(BaseBo bo, ushort iolinkindex, int varstring)
			: base(bo, iolinkindex, varstring)
		{
			return;
		}

		/// <summary>
		/// Creates a string command with a maximum length.
		/// </summary>
		/// <param name="bo">Business object holding the variable.</param>
		/// <param name="length">Maximum length of the string in bytes (0 or less = no limit).</param>
		/// <param name="iolinkindex">IO-Link index.</param>
		/// <param name="varstring">Id of the string variable.</param>
		public IoLinkCmdString(BaseBo bo, int length, ushort iolinkindex, int varstring)
			: base(bo, iolinkindex, varstring)
		{
			m_MaxLength = (length > 0) ? length : 0;
			return;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Maximum length of the written data in bytes (0 = no limit).
		/// </summary>
		public int MaxLength
		{
			get { return m_MaxLength; }
		}

		#endregion

		#region IoLinkBaseCmd

		/// <summary>
		/// Builds the write data from the variable (every subindex writes the whole string).
		/// </summary>
		/// <param name="iolinksubindex">IO-Link subindex.</param>
		/// <returns>The UTF-8 bytes, null if the variable is missing.</returns>
		protected override byte[] GetCmdData(byte iolinksubindex)
		{
			byte[] Data = null;
			CWGenericDataType var = GetObject(CVARSTRING);

			if (var != null)
			{
				Data = Encoding.UTF8.GetBytes(var.String ?? "");

				if (m_MaxLength > 0 && Data.Length > m_MaxLength)
				{
					int length = m_MaxLength;

					// do not cut a multi-byte character in two
					while (length > 0 && (Data[length] & 0xC0) == 0x80)
					{
						length--;
					}

					byte[] cut = new byte[length];
					System.Array.Copy(Data, cut, length);
					Data = cut;
				}
			}

			return Data;
		}

		/// <summary>
		/// Decodes the read data into the variable.
		/// </summary>
		/// <param name="iolinksubindex">IO-Link subindex.</param>
		/// <param name="response">The read bytes.</param>
		/// <returns>True if the data was decoded.</returns>
		protected override bool SetCmdData(byte iolinksubindex, byte[] response)
		{
			bool ret = false;

			if (response != null)
			{
				CWGenericDataType var = GetObject(CVARSTRING);

				if (var != null)
				{
					var.Value = Encoding.UTF8.GetString(response).TrimEnd('\0');
				}

				ret = true;
			}

			return ret;
		}

		#endregion
	}
}

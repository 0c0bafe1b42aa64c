/*
 * Library IO-Link command: an unsigned 32-bit ISDU parameter (UIntegerT32, big-endian) <-> one variable.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PROTOCOL.IOLINK.Cmds
{
	/// <summary>
	/// Unsigned 32-bit parameter of an IO-Link index mapped to one variable. The variable may
	/// be a number or a text variable; the read value is assigned as a number and converted by the variable.
	/// </summary>
	[ComVisible(false)]
	public class IoLinkCmdLong : IoLinkBaseCmd
	{
		#region Constants

		/// <summary>
		/// Slot of the variable.
		/// </summary>
		private const int CVARLONG = 0;

		/// <summary>
		/// Length of the value in bytes.
		/// </summary>
		private const int CLENGTH = 4;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the command.
		/// </summary>
		/// <param name="bo">Business object holding the variable.</param>
		/// <param name="iolinkindex">IO-Link index.</param>
		/// <param name="varlong">Id of the variable.</param>
		public IoLinkCmdLong(BaseBo bo, ushort iolinkindex, int varlong)
			: base(bo, iolinkindex, varlong)
		{
			return;
		}

		#endregion

		#region IoLinkBaseCmd

		/// <summary>
		/// Builds the 4 big-endian bytes from the variable (every subindex writes the whole value).
		/// </summary>
		/// <param name="iolinksubindex">IO-Link subindex.</param>
		/// <returns>Four bytes, null if the variable is missing.</returns>
		protected override byte[] GetCmdData(byte iolinksubindex)
		{
			byte[] Data = null;
			CWGenericDataType var = GetObject(CVARLONG);

			if (var != null)
			{
				long value = 0;

				if (!long.TryParse(var.String, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
				{
					value = var.Int;
				}

				uint raw = unchecked((uint)value);
				Data = new byte[CLENGTH];
				Data[0] = (byte)((raw >> 24) & 0xFF);
				Data[1] = (byte)((raw >> 16) & 0xFF);
				Data[2] = (byte)((raw >> 8) & 0xFF);
				Data[3] = (byte)(raw & 0xFF);
			}

			return Data;
		}

		/// <summary>
		/// Decodes the big-endian value (the first 4 bytes; a shorter response is taken as a
		/// shorter unsigned value) into the variable.
		/// </summary>
		/// <param name="iolinksubindex">IO-Link subindex.</param>
		/// <param name="response">The read bytes.</param>
		/// <returns>True if the data was decoded.</returns>
		protected override bool SetCmdData(byte iolinksubindex, byte[] response)
		{
			bool ret = false;

			if (response != null && response.Length >= 1)
			{
				long value = 0;
				int count = (response.Length < CLENGTH) ? response.Length : CLENGTH;

				for (int i = 0; i < count; i++)
				{
					value = (value << 8) | response[CORLOW + i];
				}

				CWGenericDataType var = GetObject(CVARLONG);

				if (var != null)
				{
					// an int fits every variable type; only values above int range stay long
					if (value <= int.MaxValue)
					{
						var.Value = (int)value;
					}
					else
					{
						var.Value = value;
					}
				}

				ret = true;
			}

			return ret;
		}

		#endregion
	}
}

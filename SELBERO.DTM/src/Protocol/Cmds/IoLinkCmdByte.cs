/*
 * Library IO-Link command: a one-byte ISDU parameter (UIntegerT8) <-> one integer variable.
 */
using System.Runtime.InteropServices;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PROTOCOL.IOLINK.Cmds
{
	/// <summary>
	/// One-byte parameter of an IO-Link index mapped to one variable (value 0..255).
	/// </summary>
	[ComVisible(false)]
	public class IoLinkCmdByte : IoLinkBaseCmd
	{
		#region Constants

		/// <summary>
		/// Slot of the variable.
		/// </summary>
		private const int CVARBYTE = 0;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the command.
		/// </summary>
		/// <param name="bo">Business object holding the variable.</param>
		/// <param name="iolinkindex">IO-Link index.</param>
		/// <param name="varbyte">Id of the variable.</param>
		public IoLinkCmdByte(BaseBo bo, ushort iolinkindex, int varbyte)
			: base(bo, iolinkindex, varbyte)
		{
			return;
		}

		#endregion

		#region IoLinkBaseCmd

		/// <summary>
		/// Builds the write data from the variable (every subindex writes the byte).
		/// </summary>
		/// <param name="iolinksubindex">IO-Link subindex.</param>
		/// <returns>One byte, null if the variable is missing.</returns>
		protected override byte[] GetCmdData(byte iolinksubindex)
		{
			byte[] Data = null;
			CWGenericDataType var = GetObject(CVARBYTE);

			if (var != null)
			{
				Data = new byte[1];
				Data[0] = (byte)var.Int;
			}

			return Data;
		}

		/// <summary>
		/// Decodes the first byte of the read data into the variable.
		/// </summary>
		/// <param name="iolinksubindex">IO-Link subindex.</param>
		/// <param name="response">The read bytes.</param>
		/// <returns>True if the data was decoded.</returns>
		protected override bool SetCmdData(byte iolinksubindex, byte[] response)
		{
			bool ret = false;

			if (response != null && response.Length >= 1)
			{
				CWGenericDataType var = GetObject(CVARBYTE);

				if (var != null)
				{
					var.Value = (int)response[CORLOW];
				}

				ret = true;
			}

			return ret;
		}

		#endregion
	}
}

/*
 * Library IO-Link command: a one-byte bit field; bit n <-> the variable of slot n (0/1).
 */
using System.Runtime.InteropServices;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PROTOCOL.IOLINK.Cmds
{
	/// <summary>
	/// One-byte bit field of an IO-Link index; bit n (0 = least significant bit) is mapped to
	/// the variable of slot n, which holds 0 or 1. Slots with id -1 are unused; their bits are
	/// written as 0 and ignored on read. The whole byte is written for every subindex.
	/// </summary>
	[ComVisible(false)]
	public class IoLinkCmdBitEnumerated1Byte : IoLinkBaseCmd
	{
		#region Constants

		/// <summary>
		/// Number of bits of the field.
		/// </summary>
		private const int CBITCOUNT = 8;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the command.
		/// </summary>
		/// <param name="bo">Business object holding the variables.</param>
		/// <param name="iolinkindex">IO-Link index.</param>
		/// <param name="varbit0">Id of the variable of bit 0 (-1 = unused).</param>
		/// <param name="varbit1">Id of the variable of bit 1 (-1 = unused).</param>
		/// <param name="varbit2">Id of the variable of bit 2 (-1 = unused).</param>
		/// <param name="varbit3">Id of the variable of bit 3 (-1 = unused).</param>
		/// <param name="varbit4">Id of the variable of bit 4 (-1 = unused).</param>
		/// <param name="varbit5">Id of the variable of bit 5 (-1 = unused).</param>
		/// <param name="varbit6">Id of the variable of bit 6 (-1 = unused).</param>
		/// <param name="varbit7">Id of the variable of bit 7 (-1 = unused).</param>
		/// <param name="flag">Not used.</param>
		public IoLinkCmdBitEnumerated1Byte(BaseBo bo, ushort iolinkindex,
			int varbit0, int varbit1, int varbit2, int varbit3,
			int varbit4, int varbit5, int varbit6, int varbit7, bool flag)
			: base(bo, iolinkindex, varbit0, varbit1, varbit2, varbit3, varbit4, varbit5, varbit6, varbit7)
		{
			return;
		}

		#endregion

		#region IoLinkBaseCmd

		/// <summary>
		/// A bit field is always written whole: every variable maps to subindex 0.
		/// </summary>
		/// <param name="varId">Id of the variable.</param>
		/// <returns>0 (whole record).</returns>
		public override byte GetVarSubindex(int varId)
		{
			return 0;
		}

		/// <summary>
		/// Builds the byte from the variables (every subindex writes the whole byte).
		/// </summary>
		/// <param name="iolinksubindex">IO-Link subindex.</param>
		/// <returns>One byte.</returns>
		protected override byte[] GetCmdData(byte iolinksubindex)
		{
			int value = 0;

			for (int bit = 0; bit < CBITCOUNT; bit++)
			{
				CWGenericDataType var = GetObject(bit);

				if (var != null && var.Int != 0)
				{
					value |= (1 << bit);
				}
			}

			return new byte[] { (byte)value };
		}

		/// <summary>
		/// Decodes the bits of the first byte into the variables.
		/// </summary>
		/// <param name="iolinksubindex">IO-Link subindex.</param>
		/// <param name="response">The read bytes.</param>
		/// <returns>True if the data was decoded.</returns>
		protected override bool SetCmdData(byte iolinksubindex, byte[] response)
		{
			bool ret = false;

			if (response != null && response.Length >= 1)
			{
				int value = response[CORLOW];

				for (int bit = 0; bit < CBITCOUNT; bit++)
				{
					CWGenericDataType var = GetObject(bit);

					if (var != null)
					{
						var.Value = (value >> bit) & 0x01;
					}
				}

				ret = true;
			}

			return ret;
		}

		#endregion
	}
}

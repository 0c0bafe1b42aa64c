/*
 * Library IO-Link command: a one-byte bit field; bit n <-> the variable of slot n (0/1).
 */
using System.Runtime.InteropServices;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PROTOCOL.IOLINK.Cmds
{
	/// <summary>
	/// Bit field of an IO-Link index (one byte here, more in derived commands, big-endian); bit n
	/// (0 = least significant bit) is mapped to the variable of slot n, which holds 0 or 1. Slots
	/// with id -1 are unused; their bits are written as 0 and ignored on read. The whole field is
	/// written for every subindex.
	/// </summary>
	[ComVisible(false)]
	public class IoLinkCmdBitEnumerated1Byte : IoLinkBaseCmd
	{
		/// <summary>
		/// Number of bytes of the field.
		/// </summary>
		private readonly int m_ByteCount;

		#region Constructor

		/// <summary>
		/// Creates the command; varbit0 … varbit7 are the ids of the variables of bits 0 … 7 (-1 = unused).
		/// </summary>
		/// <param name="bo">Business object holding the variables.</param>
		/// <param name="iolinkindex">IO-Link index.</param>
		/// <param name="flag">Not used.</param>
		public IoLinkCmdBitEnumerated1Byte(BaseBo bo, ushort iolinkindex,
			int varbit0, int varbit1, int varbit2, int varbit3,
			int varbit4, int varbit5, int varbit6, int varbit7, bool flag)
			: this(bo, iolinkindex, 1, varbit0, varbit1, varbit2, varbit3, varbit4, varbit5, varbit6, varbit7)
		{
		}

		/// <summary>
		/// Creates a bit field of bytecount bytes; varbits are the ids by bit number.
		/// </summary>
		protected IoLinkCmdBitEnumerated1Byte(BaseBo bo, ushort iolinkindex, int bytecount, params int[] varbits)
			: base(bo, iolinkindex, varbits)
		{
			m_ByteCount = bytecount;
		}

		#endregion

		#region IoLinkBaseCmd

		/// <summary>
		/// A bit field is always written whole: every variable maps to subindex 0.
		/// </summary>
		public override byte GetVarSubindex(int varId)
		{
			return 0;
		}

		/// <summary>
		/// Builds the field from the variables (every subindex writes the whole field).
		/// </summary>
		protected override byte[] GetCmdData(byte iolinksubindex)
		{
			byte[] data = new byte[m_ByteCount];

			for (int bit = 0; bit < 8 * m_ByteCount; bit++)
			{
				CWGenericDataType var = GetObject(bit);

				if (var != null && var.Int != 0)
				{
					data[m_ByteCount - 1 - bit / 8] |= (byte)(1 << (bit % 8));
				}
			}

			return data;
		}

		/// <summary>
		/// Decodes the bits of the field into the variables.
		/// </summary>
		protected override bool SetCmdData(byte iolinksubindex, byte[] response)
		{
			if (response == null || response.Length < m_ByteCount)
			{
				return false;
			}

			for (int bit = 0; bit < 8 * m_ByteCount; bit++)
			{
				CWGenericDataType var = GetObject(bit);

				if (var != null)
				{
					var.Value = (response[m_ByteCount - 1 - bit / 8] >> (bit % 8)) & 0x01;
				}
			}

			return true;
		}

		#endregion
	}
}

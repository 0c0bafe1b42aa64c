/*
 * Library IO-Link command: a 16-bit bit field (big-endian); bit n <-> the variable of slot n (0/1).
 */
using System.Runtime.InteropServices;
using SELBERO.DTM.BusinessObject;

namespace SELBERO.PROTOCOL.IOLINK.Cmds
{
	/// <summary>
	/// 16-bit bit field of an IO-Link index, transferred big-endian; bit n is counted from the
	/// least significant bit of the 16-bit value.
	/// </summary>
	[ComVisible(false)]
	public class IoLinkCmdBitEnumerated2Byte : IoLinkCmdBitEnumerated1Byte
	{
		/// <summary>
		/// Creates the command; varbit0 … varbit15 are the ids of the variables of bits 0 … 15 (-1 = unused).
		/// </summary>
		/// <param name="bo">Business object holding the variables.</param>
		/// <param name="iolinkindex">IO-Link index.</param>
		/// <param name="flag">Not used.</param>
		public IoLinkCmdBitEnumerated2Byte(BaseBo bo, ushort iolinkindex,
			int varbit0, int varbit1, int varbit2, int varbit3,
			int varbit4, int varbit5, int varbit6, int varbit7,
			int varbit8, int varbit9, int varbit10, int varbit11,
			int varbit12, int varbit13, int varbit14, int varbit15, bool flag)
			: base(bo, iolinkindex, 2, varbit0, varbit1, varbit2, varbit3, varbit4, varbit5, varbit6, varbit7,
				varbit8, varbit9, varbit10, varbit11, varbit12, varbit13, varbit14, varbit15)
		{
		}
	}
}

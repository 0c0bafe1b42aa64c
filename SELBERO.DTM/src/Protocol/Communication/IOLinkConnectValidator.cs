/*
 * Decides whether the IO-Link device found on the port is the device type of the DTM.
 */
using SELBERO.DTM.Communication;
using SELBERO.DTM.Dtm;

namespace SELBERO.PROTOCOL.IOLINK.Communication
{
	/// <summary>
	/// Accepts only the configured vendor id and device id.
	/// </summary>
	public class IOLinkConnectValidator : ConnectValidator
	{
		private readonly byte[] m_Ids;

		public IOLinkConnectValidator(BaseDTM dtm, byte vendorId1, byte vendorId2, byte deviceId1, byte deviceId2, byte deviceId3, object vendorIdList, object deviceIdList)
			: base(dtm)
		{
			m_Ids = new byte[] { vendorId1, vendorId2, deviceId1, deviceId2, deviceId3 };
		}

		/// <summary>
		/// True if identification (vendor id 2 bytes, device id 3 bytes) is the configured one.
		/// </summary>
		public override bool Validate(byte[] identification, out string message)
		{
			message = "";
			if (identification != null && identification.Length == m_Ids.Length
				&& System.Linq.Enumerable.SequenceEqual(identification, m_Ids))
			{
				return true;
			}
			message = DTMModule.BOModule.GetLangStringMsg("MsgWrongDevice", Ids(identification) + " / " + Ids(m_Ids));
			return false;
		}

		private static string Ids(byte[] ids)
		{
			if (ids == null || ids.Length < 5)
			{
				return "-";
			}
			return string.Format("vendor id 0x{0:X2}{1:X2}, device id 0x{2:X2}{3:X2}{4:X2}", ids[0], ids[1], ids[2], ids[3], ids[4]);
		}
	}
}

/*
 * Base of an IO-Link device DTM.
 */
using SELBERO.DTM.Dtm;

namespace SELBERO.PROTOCOL.IOLINK.Dtm
{
	/// <summary>
	/// Device DTM for an IO-Link device.
	/// </summary>
	public abstract class IoLinkDeviceDTM : BaseDTM
	{
	}
}

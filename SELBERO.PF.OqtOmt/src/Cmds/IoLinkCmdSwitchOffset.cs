/*
 * Reads and writes one switch offset as a 16-bit word scaled by the resolution factor. Writes
 * multiply by the factor and truncate, and reads divide by it.
 */
using System.Runtime.InteropServices;
using CWGenericBase;
using SELBERO.PROTOCOL.IOLINK.Cmds;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;
using CWIoLinkCommunication;

namespace SELBERO.PF.OqtOmt.Cmds
{
	[ComVisible(false)]
	public class IoLinkCmdSwitchOffset : IoLinkBaseCmd
	{
        private const int CVARSWITCHOFFSET = 0;

        private int m_ResFactor = 10;

        public IoLinkCmdSwitchOffset(BaseBo bo, ushort iolinkindex, int resfactor, int varswitchoffset)
            : base(bo, iolinkindex, varswitchoffset)
		{
            m_ResFactor = resfactor;
			return;
		}

        protected override byte[] GetCmdData(byte iolinksubindex)
        {
            byte[] Data = null;
            CWGenericDataType var = null;
            int pos = 0;
            int tmp = 0;

            Data = new byte[2];

            var = GetObject(CVARSWITCHOFFSET);

            if (var != null)
            {
                // 2.5 with factor 10 gives 25, sent as high byte 0 and then low byte 25; an absent
                // variable leaves both bytes at 0.
                tmp = (int)(var.Float * m_ResFactor);

                Data[pos++] = ToolFunctions.HighByte(tmp);
                Data[pos++] = ToolFunctions.LowByte(tmp);
            }

            return Data;
        }

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool ret = false;
            CWGenericDataType var = null;

            if (response != null && response.Length >= 2)
            {
                var = GetObject(CVARSWITCHOFFSET);

                if (var != null)
                {
                    // The word built from the low and high positions is divided by the factor, so
                    // 25 reads back as 2.5.
                    var.Value = (float)ToolFunctions.MakeWord(response[CORLOW], response[CORHIGH]) / m_ResFactor;
                }

                ret = true;
            }

            return ret;
        }
    }
}

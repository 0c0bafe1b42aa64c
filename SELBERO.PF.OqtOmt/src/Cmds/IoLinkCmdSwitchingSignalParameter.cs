/*
 * Reads and writes two switch points as 16-bit words scaled by the resolution factor. A write
 * sends either one point, chosen by subindex, or both together.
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
	public class IoLinkCmdSwitchingSignalParameter : IoLinkBaseCmd
	{
        private const int CVARSWITCHPOINT1 = 0;
        private const int CVARSWITCHPOINT2 = 1;

        private int m_ResFactor = 10;

        public IoLinkCmdSwitchingSignalParameter(BaseBo bo, ushort iolinkindex, int resfactor, int varswitchpoint1, int varswitchpoint2)
            : base(bo, iolinkindex, varswitchpoint1, varswitchpoint2)
		{
            m_ResFactor = resfactor;
			return;
		}

        protected override byte[] GetCmdData(byte iolinksubindex)
        {
            byte[] Data = null;	
            CWGenericDataType var = null;
            int pos = 0;
            int tmp;

            // Subindex 1 or 2 sends one two-byte point. Any other value sends four bytes with
            // point 1 first, and the subindex is reset to 0 so both blocks below run.
            switch (iolinksubindex)
            {
                case 1:
                case 2:
                {
                    Data = new byte[2];
                }
                break;

                default:
                {
                    Data = new byte[4];
                    iolinksubindex = 0;
                }
                break;
            }

            if (iolinksubindex == 0 || iolinksubindex == 1)
            {
                var = GetObject(CVARSWITCHPOINT1);
                if (var != null)
                {
                    // 12.5 with factor 10 becomes 125, sent high byte first; the cast truncates
                    // toward zero.
                    tmp = (int)(var.Float * m_ResFactor);

                    Data[pos++] = ToolFunctions.HighByte(tmp);
                    Data[pos++] = ToolFunctions.LowByte(tmp);
                }
            }

            if (iolinksubindex == 0 || iolinksubindex == 2)
            {
                var = GetObject(CVARSWITCHPOINT2);
                if (var != null)
                {
                    tmp = (int)(var.Float * m_ResFactor);

                    Data[pos++] = ToolFunctions.HighByte(tmp);
                    Data[pos++] = ToolFunctions.LowByte(tmp);
                }
            }

            return Data;
        }

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool ret = false;
            CWGenericDataType var = null;

            // Reads always need four bytes and decode both points, dividing each word by the
            // factor, so 125 reads back as 12.5. Success does not depend on the variables being
            // present.
            if (response != null && response.Length >= 4)
            {
                var = GetObject(CVARSWITCHPOINT1);
                if (var != null)
                {
                    var.Value = (float)ToolFunctions.MakeWord(response[CORLOW], response[CORHIGH]) / m_ResFactor;
                }
                var = GetObject(CVARSWITCHPOINT2);
                if (var != null)
                {
                    var.Value = (float)ToolFunctions.MakeWord(response[CORLOW + 2], response[CORHIGH + 2]) / m_ResFactor;
                }  
                
                ret = true;
            }

            return ret;
        }
    }
}

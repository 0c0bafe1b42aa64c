/*
 * Reads and writes the extended switching configuration: an off delay word, an on delay word and a
 * delay mode byte. Writes can target one field by subindex or send the whole five-byte record.
 * Reads always decode the full record.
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
	public class IoLinkCmdSwitchingSignalConfigurationExtended : IoLinkBaseCmd
	{
        private const int CVAROFFDELAYTIME = 0;
        private const int CVARONDELAYTIME = 1;
        private const int CVARDELAYMODE = 2;

        public IoLinkCmdSwitchingSignalConfigurationExtended(BaseBo bo, ushort iolinkindex, int varOffDelay, int varOnDelayTime ,int varDelayTimerMode)
            : base(bo, iolinkindex, varOffDelay, varOnDelayTime, varDelayTimerMode)
		{
			return;
		}

        protected override byte[] GetCmdData(byte iolinksubindex)
        {
            byte[] Data = null;	
            CWGenericDataType var = null;
            int pos = 0;

            // Subindex 1 or 2 sends one two-byte delay and 3 sends the one-byte mode. Any other
            // value sends all five bytes in the order off delay, on delay, mode, with the subindex
            // reset to 0 so every block below runs.
            switch (iolinksubindex)
            {
                case 1:
                case 2:
                {
                    Data = new byte[2];
                }
                break;

                case 3:
                {
                    Data = new byte[1];
                }
                break;

                default:
                {
                    Data = new byte[5];
                    iolinksubindex = 0;
                }
                break;
            }

            if (iolinksubindex==0 || iolinksubindex==1)
            {
                var = GetObject(CVAROFFDELAYTIME);
                if (var != null)
                {
                    // Delays go out as integers, high byte first, without scaling.
                    Data[pos++] = ToolFunctions.HighByte(var.Int);
                    Data[pos++] = ToolFunctions.LowByte(var.Int);
                }
            }

            if (iolinksubindex == 0 || iolinksubindex == 2)
            {
                var = GetObject(CVARONDELAYTIME);
                if (var != null)
                {
                    Data[pos++] = ToolFunctions.HighByte(var.Int);
                    Data[pos++] = ToolFunctions.LowByte(var.Int);
                }
            }

            if (iolinksubindex == 0 || iolinksubindex == 3)
            {
                var = GetObject(CVARDELAYMODE);
                if (var != null)
                {
                    Data[pos++] = (byte)var.Int;
                }
            }

            return Data;
        }

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool ret = false;
            CWGenericDataType var = null;

            // At least five bytes are required. The delays are stored as floats of the raw,
            // unscaled words, and the mode comes from the fifth byte.
            if (response != null && response.Length >= 5)
            {
                var = GetObject(CVAROFFDELAYTIME);
                if (var != null)
                {
                    var.Value = (float)ToolFunctions.MakeWord(response[CORLOW], response[CORHIGH]);
                }

                var = GetObject(CVARONDELAYTIME);
                if (var != null)
                {
                    var.Value = (float)ToolFunctions.MakeWord(response[CORLOW+2], response[CORHIGH+2]);
                }

                var = GetObject(CVARDELAYMODE);
                if (var != null)
                {
                    var.Value = response[CORLOW+4];
                }
                
                // Success depends only on the response length, even when variables are absent.
                ret = true;
            }

            return ret;
        }
    }
}

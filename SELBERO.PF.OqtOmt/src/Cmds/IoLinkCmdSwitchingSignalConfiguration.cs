/*
 * Reads and writes the switching signal configuration: a polarity byte, a switch mode byte and a
 * 16-bit hysteresis word. GetCmdData sizes and fills the buffer for one subindex, or for the whole
 * record when any other subindex is given. SetCmdData always decodes the whole record.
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
    public class IoLinkCmdSwitchingSignalConfiguration : IoLinkBaseCmd
	{
        private const int CVARPOLARITY = 0;
        private const int CVARSWICHMODE = 1;
        private const int CVARHYSTERESIS = 2;
        
        public IoLinkCmdSwitchingSignalConfiguration(BaseBo bo, ushort iolinkindex, int varpolarity, int varswitchmode ,int varhysteresis)
            : base(bo, iolinkindex, varpolarity, varswitchmode, varhysteresis)
		{
			return;
		}

        protected override byte[] GetCmdData(byte iolinksubindex)
        {
            byte[] Data = null;	
            CWGenericDataType var = null;
            int pos = 0;

            // Subindex 1 or 2 writes one byte and 3 writes the two-byte hysteresis. Any other
            // value, including 0, writes all four bytes, and resetting the subindex to 0 makes
            // every block below apply.
            switch (iolinksubindex)
            {
                case 1:
                case 2:
                {
                    Data = new byte[1];
                }
                break;

                case 3:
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


            // Fields are packed in the order polarity, switch mode, then hysteresis high and low
            // byte; pos advances only for variables that exist.
            if (iolinksubindex==0 || iolinksubindex==1)
            {
                var = GetObject(CVARPOLARITY);
                if (var != null)
                {
                    Data[pos++] = (byte)var.Int;
                }
            }

            if (iolinksubindex == 0 || iolinksubindex == 2)
            {
                var = GetObject(CVARSWICHMODE);
                if (var != null)
                {
                    Data[pos++] = (byte)var.Int;
                }
            }

            if (iolinksubindex == 0 || iolinksubindex == 3)
            {
                var = GetObject(CVARHYSTERESIS);
                if (var != null)
                {
                    Data[pos++] = ToolFunctions.HighByte(var.Int);
                    Data[pos++] = ToolFunctions.LowByte(var.Int);
                }
            }
            
            return Data;
        }

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool ret = false;
            CWGenericDataType var = null;

            // A response needs all four bytes whatever the subindex, and success does not depend
            // on the variables being present.
            if (response != null && response.Length >= 4)
            {
                var = GetObject(CVARPOLARITY);
                if (var != null)
                {
                    var.Value = response[CORLOW];
                }
                var = GetObject(CVARSWICHMODE);
                if (var != null)
                {
                    var.Value = response[CORLOW+1];
                }
                var = GetObject(CVARHYSTERESIS);
                if (var != null)
                {
                    // Hysteresis is stored as the unscaled word.
                    var.Value = ToolFunctions.MakeWord(response[CORLOW+2], response[CORHIGH+2]);
                }   
                
                ret = true;
            }

            return ret;
        }
    }
}

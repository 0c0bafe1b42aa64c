/*
 * Decodes the device characteristics response into the sensing range minimum and maximum, both
 * scaled by the resolution factor, and an optional supply current, and writes all of them to their
 * variables as text. The expected length grows by two bytes only when a supply current variable is
 * configured.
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
	public class IoLinkCmdDeviceCharacteristics : IoLinkBaseCmd
	{
        private const int CVARSENSINGRANGEMIN = 0;
        private const int CVARSENSINGRANGEMAX = 1;
        private const int CVARSUPPLYCURRENT = 2;
        
        private int m_ResFactor = 10;
        public IoLinkCmdDeviceCharacteristics(BaseBo bo, ushort iolinkindex, int resfactor, int varsensingrangemin, int varsensingrangemax, int varsupplycurrent)
            : base(bo, iolinkindex, varsensingrangemin, varsensingrangemax, varsupplycurrent)
        {
            m_ResFactor = resfactor;
            return;
        }

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool ret = false;
            int expectlen = 4;

            // A negative entry in the supply current slot means there is no such variable, so only
            // the four range bytes are required.
            if (VarList[CVARSUPPLYCURRENT] >= 0)
            {
                expectlen += 2;
            }

            if (response != null && response.Length >= expectlen)
            {
                CWGenericDataType var = null;
                float val = 0;
                string formatstr="0";

                // Derives the display format from the factor: 10 gives "0.0", 100 gives "0.00",
                // 1000 gives "0.000", and a factor of 1 or less keeps "0" with no decimals.
                // m_ResFactor/10 is an integer division done before the float conversion.
                if (m_ResFactor > 1)
                {
                    float tmp = m_ResFactor/10;

                    formatstr += ".0";
                    
                    while( tmp > 1)
                    {
                        tmp = tmp / 10;
                        formatstr += "0";
                    }                    
                }

                // The minimum comes from the first word and the maximum from the word two bytes
                // later; each is divided by the factor and formatted in the current culture.
                val = (float)ToolFunctions.MakeWord(response[CORLOW], response[CORHIGH]) / m_ResFactor;
                var = GetObject(CVARSENSINGRANGEMIN);
                if (var != null)
                {
                    var.Value = val.ToString(formatstr);
                }

                val = (float)ToolFunctions.MakeWord(response[CORLOW+2], response[CORHIGH+2]) / m_ResFactor;
                var = GetObject(CVARSENSINGRANGEMAX);
                if (var != null)
                {
                    var.Value = val.ToString(formatstr);
                }

                var = GetObject(CVARSUPPLYCURRENT);
                if (var != null)
                {                    
                    // Supply current is not scaled and is written as a plain number string.
                    val = ToolFunctions.MakeWord(response[CORLOW + 4], response[CORHIGH + 4]);
                    var.Value = val.ToString();
                }
                
                ret = true;
            }

            return ret;
        }
    }
}

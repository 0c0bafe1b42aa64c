/*
 * Copies the whole process data response, converted to a string by ConvertByteArrayToString, into
 * one variable. The command is bound to a data direction rather than a parameter index.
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
	public class IoLinkCmdProcessData : IoLinkBaseCmd
	{
        private const int CVARPROCESSDATA = 0;

        public IoLinkCmdProcessData(BaseBo bo, enumIOLinkDirection direction, int varprocessdata)
            : base(bo, direction, varprocessdata)
		{
			return;
		}

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool ret = false;
            CWGenericDataType var = null;

            // Any non-empty response counts as success, whether or not the variable exists.
            if (response != null && response.Length >= 1)
            {
                var = GetObject(CVARPROCESSDATA);

                if (var != null)
                {
                    var.Value = ToolFunctions.ConvertByteArrayToString(response);
                }

                ret = true;
            }

            return ret;
        }
    }
}

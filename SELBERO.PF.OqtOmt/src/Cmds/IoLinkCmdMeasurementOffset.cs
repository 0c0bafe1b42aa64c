/*
 * Two command classes that read and write single device parameters. One handles a measurement
 * offset, scaled by the resolution factor and carried as a signed 16-bit value. The other handles
 * a one-byte input function. GetCmdData builds the outgoing bytes from the current variable value,
 * and SetCmdData writes a response back into it. When the variable is absent, the outgoing buffer
 * stays all zero.
 */
using System;
using System.Runtime.InteropServices;
using CWGenericBase;
using SELBERO.PROTOCOL.IOLINK.Cmds;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;
using CWIoLinkCommunication;

namespace SELBERO.PF.OqtOmt.Cmds
{
	[ComVisible(false)]
	public class IoLinkCmdMeasurementOffset : IoLinkBaseCmd
	{
        private const int CVARMEASUREMENTOFFSET = 0;

        private int m_ResFactor = 10;

        public IoLinkCmdMeasurementOffset(BaseBo bo, ushort iolinkindex, int resfactor, int varmeasurementoffset) 
            : base(bo, iolinkindex, varmeasurementoffset)
		{
            m_ResFactor = resfactor;
			return;
		}

        protected override byte[] GetCmdData(byte iolinksubindex)
        {
            byte[] Data = null;
            CWGenericDataType var = null;

            Data = new byte[2];

            var = GetObject(CVARMEASUREMENTOFFSET);

            if (var != null)
            {
                // The float is multiplied by the factor, truncated toward zero and sent high byte
                // first; -1.5 with factor 10 becomes -15.
                int measurement = (int)(var.Float * m_ResFactor);

                Data[0] = ToolFunctions.HighByte(measurement);
                Data[1] = ToolFunctions.LowByte(measurement);
            }

            return Data;
        }

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool ret = false;
            CWGenericDataType var = null;

            if (response != null && response.Length >= 2)
            {
                var = GetObject(CVARMEASUREMENTOFFSET);

                if (var != null)
                {
                    // BitConverter.ToInt16 reads the pair as a signed value, so negative offsets
                    // come back negative. It uses the host byte order, which on a little-endian
                    // host treats val[0] as the low-order byte.
                    byte[] val = new byte[2];
                    val[0] = response[CORHIGH];
                    val[1] = response[CORLOW];

                    var.Value = (float)BitConverter.ToInt16(val, 0) / m_ResFactor;

                    // Unlike the other commands here, this one reports success only when the
                    // variable exists.
                    ret = true;
                }
            }

            return ret;
        }
    }

	[ComVisible(false)]
	public class IoLinkCmdInputFunctionIQ : IoLinkBaseCmd
	{
        private const int CVARINPUTFUNCTION = 0;

        public IoLinkCmdInputFunctionIQ(BaseBo bo, ushort iolinkindex, int varinputfunction)
            : base(bo, iolinkindex, varinputfunction)
		{
			return;
		}

        protected override byte[] GetCmdData(byte iolinksubindex)
        {
            byte[] Data = null;
            CWGenericDataType var = null;

            Data = new byte[1];

            var = GetObject(CVARINPUTFUNCTION);

            if (var != null)
            {
                // The cast keeps only the low 8 bits of the integer value.
                Data[0] = (byte)var.Int;
            }

            return Data;
        }

        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool ret = false;
            CWGenericDataType var = null;

            if (response != null && response.Length >= 1)
            {
                var = GetObject(CVARINPUTFUNCTION);

                if (var != null)
                {
                    var.Value = response[CORLOW];
                }

                // Success depends only on the response length, even when the variable is absent.
                ret = true;
            }

            return ret;
        }
    }
}

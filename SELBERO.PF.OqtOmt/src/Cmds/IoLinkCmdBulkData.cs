/*
 * Decodes one bulk read response from the sensor into distance, distance text, signal quality,
 * switching output, mode switch and button variables, and writes timestamped lines to a trend
 * variable. SetCmdData is the only override. It reads a 16-bit distance word, a signal quality
 * byte, a byte of switching output bits and a byte holding mode and button bits, each at a fixed
 * offset from CORLOW. Each variable is fetched through GetObject and skipped when absent, and most
 * are assigned only when the decoded value differs from the current one. The distance is divided
 * by the resolution factor given at construction.
 */
using System;
using System.Runtime.InteropServices;
using CWGenericBase;
using SELBERO.PROTOCOL.IOLINK.Cmds;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;
using CWIoLinkCommunication;
using System.Globalization;

namespace SELBERO.PF.OqtOmt.Cmds
{
    [ComVisible(false)]
    public class IoLinkCmdBulkData : IoLinkBaseCmd
    {
        /// <summary>
        /// Positions of the variables, matching the order in which their ids are handed to the base
        /// constructor; GetObject takes these positions.
        /// </summary>
        private const int CVARDISTANCE = 0;
        private const int CVARDISTANCETEXT = 1;
        private const int CVARSIGNALQUALITY = 2;
        private const int CVARSIGNALQUALITYSMALL = 3;
        private const int CVARSSC1 = 4;
        private const int CVARSSC2 = 5;
        private const int CVARMODESWITCHSTATE = 6;
        private const int CVARBUTTONSTATE = 7;
        private const int CVARTRENDDATA = 8;

        /// <summary>
        /// Divisor that turns raw integer readings into engineering units; the constructor always
        /// replaces the default of 10.
        /// </summary>
        private int m_ResFactor = 10;
        public IoLinkCmdBulkData(BaseBo bo, ushort iolinkindex, int resfactor, int vardistance, int vardistancetext, int varsignalquality, int varsignalqualitysmall, int varssc1, int varssc2, int varmodeswitchstate, int varbuttonstate, int vartrenddata)
            : base(bo, iolinkindex, vardistance, vardistancetext, varsignalquality, varsignalqualitysmall, varssc1, varssc2, varmodeswitchstate, varbuttonstate, vartrenddata)
        {
            m_ResFactor = resfactor;
            return;
        }

        /// <summary>
        /// Returns false and leaves every variable untouched when the response is null or shorter
        /// than 8 bytes; otherwise it updates each present variable and returns true.
        /// </summary>
        protected override bool SetCmdData(byte iolinksubindex, byte[] response)
        {
            bool ret = false;
            if (response != null && response.Length >= 8)
            {
                CWGenericDataType var = null;
                int tmp = 0;
                byte byTmp = 0;
                CWGenericDataType rawDataType = null;
                string time = "";
                System.DateTime now = System.DateTime.Now;
                int n = 0;
                float val = 0.0f;
                string df = "0.0";
                int r = m_ResFactor;
                string s = "";
                // Builds the number format, adding one decimal for each division by 10 that still
                // leaves the factor above 10: 10 gives "0.0", 100 gives "0.00", 1000 gives
                // "0.000", and any factor of 10 or less keeps "0.0".
                for (; r > 10; r /= 10)
                {
                    df += "0";
                }

                // Timestamp in the form yyyy/MM/dd HH:mm:ss.fff; it prefixes every trend line
                // written below, so all lines from one response share it.
                time = now.ToString("yyyy") + "/" + now.ToString("MM") + "/" + now.ToString("dd") + " " + now.ToString("HH") + ":" + now.ToString("mm") + ":" + now.ToString("ss") + "." + now.ToString("fff");

                rawDataType = GetObject(CVARTRENDDATA);
                // The distance word is decoded once and reused for the numeric, text and trend
                // outputs.
                tmp = ToolFunctions.MakeWord(response[CORLOW], response[CORHIGH]);

                var = GetObject(CVARDISTANCE);

                if (var != null)
                {
                    // Raw values of 32000 and above, which include the status codes handled below,
                    // are stored as 0; raw 1234 with factor 10 gives 123.4.
                    if (tmp < 32000)
                    {
                        val = (float)tmp / m_ResFactor;
                    }
                    else
                    {
                        val = 0.0f;
                    }

                    if (var.Float != val)
                    {
                        var.Value = val;
                    }
                }

                var = GetObject(CVARDISTANCETEXT);
                if (var != null)
                {
                    // Three raw codes map to fixed texts. Other values from 0 to 32000 are
                    // formatted with the decimal format in the current culture, and anything else
                    // is shown as INV: followed by the raw number.
                    switch (tmp)
                    {
                        case 32760:
                            s = "> range";
                            break;
                        case 32764:
                            s = "no value";
                            break;
                        case 32776:
                            s = "< range";
                            break;
                        default:
                            if (tmp >= 0 && tmp <=32000)
                            {
                                s = ((float)tmp / m_ResFactor).ToString(df);
                            }
                            else
                            {
                                s = "INV:" + tmp.ToString();
                            }
                            break;
                    }

                    if (var.String != s)
                    {
                        var.Value = s;
                    }
                }


                if (rawDataType != null)
                {
                    // Status codes, including 36856, which the text branch does not list, and
                    // out-of-range values all log a distance of 0.0. Valid values use the
                    // invariant culture, so the trend always has a dot as decimal separator.
                    switch (tmp)
                    {
                        case 32760:
                            rawDataType.Value = time + ": DISTANCE=0.0";
                            break;
                        case 32764:
                            rawDataType.Value = time + ": DISTANCE=0.0";
                            break;
                        case 36856:
                        case 32776:
                            rawDataType.Value = time + ": DISTANCE=0.0";
                            break;
                        default:
                            if (tmp >= 0 && tmp <= 32000)
                            {
                                rawDataType.Value = time + ": DISTANCE=" + ((float)tmp / m_ResFactor).ToString(df, CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                rawDataType.Value = time + ": DISTANCE=0.0";
                            }
                            break;
                    }
                }

                // Signal quality is the raw byte, copied unscaled to both quality variables and to
                // the trend.
                tmp = response[CORLOW + 2];

                var = GetObject(CVARSIGNALQUALITY);
                if (var != null)
                {
                    if (var.Int != tmp)
                    {
                        var.Value = tmp;
                    }
                }

                var = GetObject(CVARSIGNALQUALITYSMALL);
                if (var != null)
                {
                    if (var.Int != tmp)
                    {
                        var.Value = tmp;
                    }
                }
                // The trend variable is assigned once for each reading, every time with the same
                // timestamp prefix.
                if (rawDataType != null)
                {
                    rawDataType.Value = time + ": SIGNALQUALITY=" + tmp.ToString("0");
                }

                // Bit 0 of this byte feeds the first switching output and bit 1 the second; each
                // is reduced to 0 or 1 before it is compared.
                byTmp = response[CORLOW + 3];

                n = ToolFunctions.GetBit(byTmp, 0);
                var = GetObject(CVARSSC1);
                if (var != null)
                {
                    if (n == 1)
                    {
                        tmp = 1;
                    }
                    else
                    {
                        tmp = 0;
                    }

                    if (var.Int != tmp)
                    {
                        var.Value = tmp;
                    }
                }
                if (rawDataType != null)
                {
                    rawDataType.Value = time + ": SWSIGNAL1=" + n.ToString("0");
                }

                var = GetObject(CVARSSC2);
                n = ToolFunctions.GetBit(byTmp, 1);
                if (var != null)
                {
                    if (n == 1)
                    {
                        tmp = 1;
                    }
                    else
                    {
                        tmp = 0;
                    }

                    if (var.Int != tmp)
                    {
                        var.Value = tmp;
                    }
                }
                if (rawDataType != null)
                {
                    rawDataType.Value = time + ": SWSIGNAL2=" + n.ToString("0");
                }

                // The mode switch state comes from GetBitRange starting at bit 0 of this byte, and
                // the button state comes from bit 7 of the same byte.
                byTmp = response[CORLOW + 5];
                var = GetObject(CVARMODESWITCHSTATE);
                if (var != null)
                {
                    tmp = ToolFunctions.GetBitRange(byTmp, 0, 2);
                    if (var.Int != tmp)
                    {
                        var.Value = tmp;
                    }
                }

                var = GetObject(CVARBUTTONSTATE);
                if (var != null)
                {
                    tmp = ToolFunctions.GetBit(byTmp, 7);
                    if (var.Int != tmp)
                    {
                        var.Value = tmp;
                    }
                }

                ret = true;
            }

            return ret;
        }
    }
}

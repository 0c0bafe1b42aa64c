/*
 * Library IO-Link command (read only): decodes the Direct Parameter Page 1 (identification
 * and communication parameters of the device) into display variables.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;
using SELBERO.DTM.General;

namespace SELBERO.PROTOCOL.IOLINK.Cmds
{
	/// <summary>
	/// Read-only command for the Direct Parameter Page 1:
	/// [0] MasterCommand, [1] MasterCycleTime, [2] MinCycleTime, [3] M-sequenceCapability,
	/// [4] RevisionID, [5] ProcessDataIn, [6] ProcessDataOut, [7..8] VendorID, [9..11] DeviceID, ...
	/// Vendor/device id are given as decimal and hex text, the revision as "major.minor",
	/// cycle times as text in ms, process data lengths as text in bits and the
	/// SIO support as the flag of bit 6 of ProcessDataIn (0 = no, 1 = yes).
	/// </summary>
	[ComVisible(false)]
	public class IoLinkCmdIdParameter : IoLinkBaseCmd
	{
		#region Constants

		private const int CVARVENDORIDDEC = 0;
		private const int CVARVENDORIDHEX = 1;
		private const int CVARDEVICEIDDEC = 2;
		private const int CVARDEVICEIDHEX = 3;
		private const int CVARREVISIONID = 4;
		private const int CVARMINCYCLETIME = 5;
		private const int CVARMASTERCYCLETIME = 6;
		private const int CVARPDINLENGTH = 7;
		private const int CVARPDOUTLENGTH = 8;
		private const int CVARSIOSUPPORT = 9;

		private const int CPOS_MASTERCYCLETIME = 1;
		private const int CPOS_MINCYCLETIME = 2;
		private const int CPOS_REVISIONID = 4;
		private const int CPOS_PROCESSDATAIN = 5;
		private const int CPOS_PROCESSDATAOUT = 6;
		private const int CPOS_VENDORID = 7;
		private const int CPOS_DEVICEID = 9;

		/// <summary>
		/// Minimum length of a response (up to and including the last DeviceID byte).
		/// </summary>
		private const int CMINLENGTH = 12;

		/// <summary>
		/// Text for a value that cannot be decoded.
		/// </summary>
		private const string CNOVALUE = "-/-";

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the command.
		/// </summary>
		/// <param name="bo">Business object holding the variables.</param>
		/// <param name="iolinkindex">IO-Link index (0 = Direct Parameter Page).</param>
		/// <param name="varvendoriddec">Variable for the vendor id in decimal, e.g. "1".</param>
		/// <param name="varvendoridhex">Variable for the vendor id in hex, e.g. "0x0001".</param>
		/// <param name="vardeviceiddec">Variable for the device id in decimal, e.g. "1050373".</param>
		/// <param name="vardeviceidhex">Variable for the device id in hex, e.g. "0x100705".</param>
		/// <param name="varrevisionid">Variable for the protocol revision, e.g. "1.1".</param>
		/// <param name="varmincycletime">Variable for the minimum cycle time in ms (text).</param>
		/// <param name="varmastercycletime">Variable for the master cycle time in ms (text).</param>
		/// <param name="varpdinlength">Variable for the process data input length in bits (text).</param>
		/// <param name="varpdoutlength">Variable for the process data output length in bits (text).</param>
		/// <param name="varsiosupport">Variable for the SIO support flag (int, 0 or 1).</param>
		public IoLinkCmdIdParameter(BaseBo bo, ushort iolinkindex, int varvendoriddec, int varvendoridhex,
			int vardeviceiddec, int vardeviceidhex, int varrevisionid, int varmincycletime, int varmastercycletime,
			int varpdinlength, int varpdoutlength, int varsiosupport)
			: base(bo, iolinkindex, varvendoriddec, varvendoridhex, vardeviceiddec, vardeviceidhex, varrevisionid,
				varmincycletime, varmastercycletime, varpdinlength, varpdoutlength, varsiosupport)
		{
			return;
		}

		#endregion

		#region IoLinkBaseCmd

		/// <summary>
		/// Decodes the Direct Parameter Page 1 into the variables.
		/// </summary>
		/// <param name="iolinksubindex">IO-Link subindex.</param>
		/// <param name="response">The read bytes (at least 12).</param>
		/// <returns>True if the data was decoded.</returns>
		protected override bool SetCmdData(byte iolinksubindex, byte[] response)
		{
			bool ret = false;

			if (response != null && response.Length >= CMINLENGTH)
			{
				int vendorId = ToolFunctions.MakeWord(response[CPOS_VENDORID], response[CPOS_VENDORID + 1]);
				long deviceId = ToolFunctions.MakeDWord(
					ToolFunctions.MakeWord(0, response[CPOS_DEVICEID]),
					ToolFunctions.MakeWord(response[CPOS_DEVICEID + 1], response[CPOS_DEVICEID + 2]));
				byte revision = response[CPOS_REVISIONID];

				SetValue(CVARVENDORIDDEC, vendorId.ToString(CultureInfo.InvariantCulture));
				SetValue(CVARVENDORIDHEX, "0x" + vendorId.ToString("X4", CultureInfo.InvariantCulture));
				SetValue(CVARDEVICEIDDEC, deviceId.ToString(CultureInfo.InvariantCulture));
				SetValue(CVARDEVICEIDHEX, "0x" + deviceId.ToString("X6", CultureInfo.InvariantCulture));
				SetValue(CVARREVISIONID, ((revision >> 4) & 0x0F).ToString(CultureInfo.InvariantCulture) + "." +
					(revision & 0x0F).ToString(CultureInfo.InvariantCulture));
				SetValue(CVARMINCYCLETIME, DecodeCycleTime(response[CPOS_MINCYCLETIME]));
				SetValue(CVARMASTERCYCLETIME, DecodeCycleTime(response[CPOS_MASTERCYCLETIME]));
				SetValue(CVARPDINLENGTH, DecodeProcessDataLength(response[CPOS_PROCESSDATAIN]));
				SetValue(CVARPDOUTLENGTH, DecodeProcessDataLength(response[CPOS_PROCESSDATAOUT]));
				SetValue(CVARSIOSUPPORT, (response[CPOS_PROCESSDATAIN] >> 6) & 0x01);

				ret = true;
			}

			return ret;
		}

		#endregion

		#region Decoding

		/// <summary>
		/// Decodes an IO-Link cycle time byte: bits 7..6 time base, bits 5..0 multiplier m.
		/// Time base 0: 0.1 ms × m; 1: 6.4 ms + 0.4 ms × m; 2: 32 ms + 1.6 ms × m; 3: reserved.
		/// </summary>
		/// <param name="value">The encoded byte.</param>
		/// <returns>The time in ms, e.g. "2.3"; "-/-" for the reserved time base.</returns>
		public static string DecodeCycleTime(byte value)
		{
			int timeBase = (value >> 6) & 0x03;
			int multiplier = value & 0x3F;
			int tenths;

			// computed in units of 0.1 ms so that the text is exact
			switch (timeBase)
			{
				case 0:
					tenths = multiplier;
					break;

				case 1:
					tenths = 64 + 4 * multiplier;
					break;

				case 2:
					tenths = 320 + 16 * multiplier;
					break;

				default:
					return CNOVALUE;
			}

			return ((decimal)tenths / 10m).ToString("0.0", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Decodes an IO-Link ProcessDataIn/ProcessDataOut byte: bit 7 BYTE, bits 4..0 length.
		/// BYTE = 0: length in bits; BYTE = 1: (length + 1) bytes.
		/// </summary>
		/// <param name="value">The encoded byte.</param>
		/// <returns>The length in bits as text.</returns>
		public static string DecodeProcessDataLength(byte value)
		{
			int length = value & 0x1F;
			int bits;

			if ((value & 0x80) != 0)
			{
				bits = (length + 1) * 8;
			}
			else
			{
				bits = length;
			}

			return bits.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Assigns a value to the variable of a slot if the slot is used.
		/// </summary>
		/// <param name="slot">Slot of the variable.</param>
		/// <param name="value">The value.</param>
		private void SetValue(int slot, object value)
		{
			CWGenericDataType var = GetObject(slot);

			if (var != null)
			{
				var.Value = value;
			}
		}

		#endregion
	}
}

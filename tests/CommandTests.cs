/*
 * The IO-Link commands of the DTM: the bytes a write sends from the WRITE dataset and what a
 * device answer decodes into the ENDAT dataset. Each command is the DTM's own instance
 * (found by one of its variables) unless the DTM does not register it.
 */
using System;
using System.Globalization;
using System.Linq;
using CWBaseDefinitions;
using CWGenericBase;
using CWIoLinkCommunication;
using SELBERO.PF.OqtOmt.Cmds;
using SELBERO.PF.OqtOmt.Dtm;
using SELBERO.PROTOCOL.IOLINK.Cmds;
using Xunit;

namespace Tests
{
	/// <summary>
	/// xUnit makes a new instance of the class for each test, so each test gets its own DTM for the
	/// OQT 200 Switch, and no test sees values set by another.
	/// </summary>
	public class CommandTests
	{
		readonly DtmMain dtm = Dtm.New("OQT 200 Switch");

		IoLinkBaseCmd Cmd(string var, int index, string type)
		{
			// Looks up the DTM's command for the variable's id. The checks on type name and
			// IO-Link index fail the test if a different command handles the variable.
			IoLinkBaseCmd cmd = dtm.Bo().GetCmd(dtm.Id(var));
			Assert.Equal(type, cmd.GetType().Name);
			Assert.Equal(index, cmd.Index);
			return cmd;
		}

		static string Encode(IoLinkBaseCmd cmd, byte subindex = 0)
		{
			// Subindex 0 encodes the command's whole record. BitConverter.ToString gives
			// upper-case hex bytes joined by dashes, e.g. "02-29-04-D2".
			return BitConverter.ToString(((IOLinkWriteTransactionInfo)cmd.GetWriteTransaction("ref", subindex)).DataRequest);
		}

		static void Decode(IoLinkBaseCmd cmd, string hex)
		{
			// Answers are written as space-separated hex, so "00 C8" becomes the bytes 0x00, 0xC8.
			byte[] data = hex.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
			BaseTransactionInfo t = cmd.GetReadTransaction("ref");
			IOLinkReadTransactionInfo read = t as IOLinkReadTransactionInfo;
			// The process data command gives an IOLinkReadProcessDataInfo instead of an
			// IOLinkReadTransactionInfo, which the else branch casts to.
			if (read != null)
				read.DataResponse = data;
			else
				((IOLinkReadProcessDataInfo)t).DataResponse = data;
			// OnResponse must accept the answer; Dev then reads the decoded values from the ENDAT
			// dataset.
			Assert.True(cmd.OnResponse(t));
		}

		CWGenericDataType Dev(string name) { return dtm.Var(name, DATASET.ENDAT); }

		/// <summary>
		/// Decoded numbers are text in the current culture. Expectations are written with a dot and
		/// take the culture's separator, e.g. "20.0" becomes "20,0" under a comma culture.
		/// </summary>
		static string Local(string number) { return number.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator); }

		/// <summary>
		/// The offset 2.5 goes out as 25 tenths (00-19), and the answer 0x01F4 = 500 decodes to
		/// "50". "Äb" goes out as UTF-8 C3-84-62, and the answer's trailing zero bytes do not
		/// appear in "Line".
		/// </summary>
		[Theory]
		[InlineData("VarSetPointOffset1", 66, "IoLinkCmdSwitchOffset", 2.5f, "00-19", "01 F4", "50")]
		[InlineData("VarUserTag", 192, "IoLinkCmdString", "Äb", "C3-84-62", "4C 69 6E 65 00 00", "Line")]
		[InlineData("VarIQType", 113, "IoLinkCmdByte", 1, "01", "02", "2")]
		public void One_variable_command_encodes_and_decodes(string var, int index, string type, object value, string sent, string answer, string decoded)
		{
			IoLinkBaseCmd cmd = Cmd(var, index, type);
			dtm.Set(var, value);
			Assert.Equal(sent, Encode(cmd));
			Decode(cmd, answer);
			Assert.Equal(decoded, Dev(var).String);
		}

		[Fact]
		public void Switching_signal_parameter_carries_both_set_points_in_tenths_of_mm()
		{
			IoLinkBaseCmd cmd = Cmd("VarSetPoint11", 60, "IoLinkCmdSwitchingSignalParameter");
			dtm.Set("VarSetPoint11", 55.3f);
			dtm.Set("VarSetPoint21", 123.4f);
			// 55.3 becomes 553 = 0x0229 and 123.4 becomes 1234 = 0x04D2. The answer's 0x00C8 = 200
			// and 0x0BB8 = 3000 give 20 and 300 mm.
			Assert.Equal("02-29-04-D2", Encode(cmd));
			Decode(cmd, "00 C8 0B B8");
			Assert.Equal(20f, Dev("VarSetPoint11").Float);
			Assert.Equal(300f, Dev("VarSetPoint21").Float);
		}

		[Fact]
		public void Switching_signal_configuration_carries_polarity_mode_and_hysteresis()
		{
			IoLinkBaseCmd cmd = Cmd("VarPolarity1", 61, "IoLinkCmdSwitchingSignalConfiguration");
			dtm.Set("VarPolarity1", 1);
			dtm.Set("VarSwitchMode1", 2);
			dtm.Set("VarHysteresis1", 291);
			// The record is one byte of polarity, one byte of switch mode and two bytes of
			// hysteresis (291 = 0x0123). The answer gives 0, 4 and 0x000A = 10.
			Assert.Equal("01-02-01-23", Encode(cmd));
			Decode(cmd, "00 04 00 0A");
			Assert.Equal(new[] { 0, 4, 10 }, new[] { Dev("VarPolarity1").Int, Dev("VarSwitchMode1").Int, Dev("VarHysteresis1").Int });
		}

		[Fact]
		public void Extended_configuration_carries_off_delay_on_delay_and_delay_mode()
		{
			IoLinkBaseCmd cmd = Cmd("VarOffDelayTime1", 64, "IoLinkCmdSwitchingSignalConfigurationExtended");
			dtm.Set("VarOffDelayTime1", 1500);
			dtm.Set("VarOnDelayTime1", 300);
			dtm.Set("VarDelayMode1", 2);
			// 1500 = 0x05DC is the off delay and 300 = 0x012C the on delay, followed by the mode
			// byte. The answer gives 0x0064 = 100 and 0x03E8 = 1000.
			Assert.Equal("05-DC-01-2C-02", Encode(cmd));
			Decode(cmd, "00 64 03 E8 01");
			Assert.Equal(new[] { 100, 1000, 1 }, new[] { Dev("VarOffDelayTime1").Int, Dev("VarOnDelayTime1").Int, Dev("VarDelayMode1").Int });
		}

		[Theory]
		[InlineData("VarSetPoint21", 123.4f, "04-D2")]
		[InlineData("VarSwitchMode1", 2, "02")]
		[InlineData("VarHysteresis1", 291, "01-23")]
		[InlineData("VarOnDelayTime1", 300, "01-2C")]
		[InlineData("VarDelayMode1", 2, "02")]
		public void A_variable_written_alone_sends_only_its_own_bytes(string var, object value, string sent)
		{
			dtm.Set(var, value);
			IoLinkBaseCmd cmd = dtm.Bo().GetCmd(dtm.Id(var));
			// GetVarSubindex selects the variable's own field, so only its bytes are sent: 123.4
			// goes out as 04-D2 instead of the four bytes of the set point record.
			Assert.Equal(sent, Encode(cmd, cmd.GetVarSubindex(dtm.Id(var))));
		}

		[Fact]
		public void Bit_fields_map_each_variable_to_its_bit()
		{
			IoLinkBaseCmd one = Cmd("VarEmitterControl", 104, "IoLinkCmdBitEnumerated1Byte");
			dtm.Set("VarEvaluationHoldControl", 1);
			// Only VarEvaluationHoldControl is set, at bit 1, so the byte is 02. The answer 01
			// sets bit 0 (VarEmitterControl) and clears the hold.
			Assert.Equal("02", Encode(one));
			Decode(one, "01");
			Assert.Equal(new[] { 1, 0 }, new[] { Dev("VarEmitterControl").Int, Dev("VarEvaluationHoldControl").Int });

			IoLinkBaseCmd two = Cmd("VarEventEmitterOff", 120, "IoLinkCmdBitEnumerated2Byte");
			dtm.Set("VarEventMearsurementInvalid", 1);
			dtm.Set("VarEventEmitterOff", 1);
			// VarEventEmitterOff is bit 0 of the first byte and VarEventMearsurementInvalid is bit
			// 1 of the second. The answer 01 00 keeps only the emitter bit.
			Assert.Equal("01-02", Encode(two));
			Decode(two, "01 00");
			Assert.Equal(new[] { 0, 1 }, new[] { Dev("VarEventMearsurementInvalid").Int, Dev("VarEventEmitterOff").Int });
		}

		[Fact]
		public void Device_characteristics_give_the_sensing_range_in_mm()
		{
			// Uses the same tenths as the set points: 0x00C8 and 0x0BB8 give 20.0 and 300.0 mm, as
			// text with one decimal.
			Decode(Cmd("VarSensingRangeMin", 232, "IoLinkCmdDeviceCharacteristics"), "00 C8 0B B8");
			Assert.Equal(Local("20.0"), Dev("VarSensingRangeMin").String);
			Assert.Equal(Local("300.0"), Dev("VarSensingRangeMax").String);
		}

		[Theory]
		[InlineData("04 D2", 123.4f, "123.4")]
		[InlineData("7F F8", 0f, "> range")]
		[InlineData("7F FC", 0f, "no value")]
		[InlineData("80 08", 0f, "< range")]
		public void Bulk_data_gives_distance_quality_and_switching_states(string distance, float mm, string text)
		{
			// Only the first two bytes vary. 0x04D2 is 123.4 mm, while the codes 7F F8, 7F FC and
			// 80 08 give a distance of 0 and a text instead. The fixed remaining bytes give
			// quality 0x55 = 85 and the same states in every case.
			Decode(Cmd("VarDistance", 237, "IoLinkCmdBulkData"), distance + " 55 03 00 82 00 00");
			Assert.Equal(mm, Dev("VarDistance").Float);
			Assert.Equal(Local(text), Dev("VarDistanceText").String);
			Assert.Equal(new[] { 85, 1, 1, 2, 1 }, new[] { "VarSignalQualitySmall", "VarSSC1", "VarSSC2", "VarModeSwitchStatus", "VarButtonStatus" }.Select(v => Dev(v).Int));
		}

		[Fact]
		public void Process_data_is_shown_as_hex_bytes()
		{
			Decode(Cmd("VarProcessDataInput", 0, "IoLinkCmdProcessData"), "04 D2 55");
			// The three answer bytes come back as upper-case hex separated by spaces.
			Assert.Equal("04 D2 55", Dev("VarProcessDataInput").String);
		}

		[Fact]
		public void Id_parameters_decode_the_direct_parameter_page()
		{
			// Vendor id 00 01 gives 1 and "0x0001"; device id 10 07 05 gives 1050373 = 0x100705.
			Decode(Cmd("VarIOLinkVendorId", 0, "IoLinkCmdIdParameter"), "00 46 17 2B 11 C8 02 00 01 10 07 05");
			string[] names = { "VendorId", "VendorIdHex", "DeviceId", "DeviceIdHex", "ProtocolVersion", "MinCylceTime", "MasterCylceTime", "DataInput", "DataOutput", "SIOSupport" };
			Assert.Equal(new[] { "1", "0x0001", "1050373", "0x100705", "1.1", "2.3", "8.8", "72", "2", "1" }, names.Select(n => Dev("VarIOLink" + n).String));
		}
	}
}

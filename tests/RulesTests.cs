/*
 * The rules the jobs rest on: persistence, switch-mode handling, IQ-type
 * validity and the event list's text form.
 */
using System;
using CWBaseDefinitions;
using CWIoLinkCommunication;
using SELBERO.PF.OqtOmt.Dtm;
using Xunit;

namespace Tests
{
	public class RulesTests
	{
		/// <summary>
		/// Only variables that are saved in full come back after a load; VarDeviceManufacturer is
		/// expected to come back as "-/-" rather than the value that was set.
		/// </summary>
		[Theory]
		[InlineData("VarUserTag", "Line 4", "Line 4")]
		[InlineData("VarDeviceManufacturer", "ACME", "-/-")]
		public void Only_full_persistent_variables_come_back_after_save_and_load(string name, string value, string loaded)
		{
			DtmMain dtm = Dtm.New("OMT 300 Switch");
			dtm.Set(name, value);
			DtmMain other = Dtm.New(null);
			Assert.True(other.Load(dtm.Save()));
			Assert.Equal(loaded, other.Var(name).String);
		}

		/// <summary>
		/// Short names keep the InlineData rows of the switch-mode table readable.
		/// </summary>
		const HANDLING RO = HANDLING.READONLY, DEF = HANDLING.DEFAULT;

		/// <summary>
		/// Each handling is preset to the opposite of the expected one, so a pass proves the mode
		/// write set it.
		/// </summary>
		static HANDLING Opposite(HANDLING h) { return h == RO ? DEF : RO; }

		/// <summary>
		/// Each row gives a mode and the expected handling of the offset, set point 1 and set point
		/// 2: mode 0 locks all three, modes 2 and 3 open both set points, and modes 4 to 6 open the
		/// offset.
		/// </summary>
		[Theory]
		[InlineData(0, RO, RO, RO)]
		[InlineData(1, RO, DEF, RO)]
		[InlineData(2, RO, DEF, DEF)]
		[InlineData(3, RO, DEF, DEF)]
		[InlineData(4, DEF, DEF, RO)]
		[InlineData(5, DEF, DEF, RO)]
		[InlineData(6, DEF, DEF, RO)]
		public void Switch_mode_decides_which_set_points_are_editable(int mode, HANDLING offset, HANDLING sp1, HANDLING sp2)
		{
			DtmMain dtm = Dtm.New("OQT 200 Switch");
			foreach (string ch in new[] { "1", "2" })
			{
				// For channel "2" these are VarSetPointOffset2, VarSetPoint12 and VarSetPoint22.
				string[] names = { "VarSetPointOffset" + ch, "VarSetPoint1" + ch, "VarSetPoint2" + ch };
				HANDLING[] expected = { offset, sp1, sp2 };
				for (int i = 0; i < 3; i++)
					dtm.Var(names[i]).Handling = Opposite(expected[i]);
				dtm.Set("VarSwitchMode" + ch, mode);
				for (int i = 0; i < 3; i++)
					Assert.True(expected[i] == dtm.Var(names[i]).Handling, names[i] + " in mode " + mode);
			}
		}

		[Theory]
		[InlineData(5)]
		[InlineData(6)]
		public void OMT_refuses_the_switch_modes_with_offset_window(int mode)
		{
			DtmMain dtm = Dtm.New("OMT 300 Switch");
			dtm.Set("VarSwitchMode1", 1);
			// OMT refuses modes 5 and 6: the write returns false, the mode stays 1, and the offset
			// keeps mode 1's read-only handling.
			Assert.False(dtm.BOModule.WriteGUIValue(DATASET.WRITE, dtm.Id("VarSwitchMode1"), mode));
			Assert.Equal(1, dtm.Var("VarSwitchMode1").Int);
			Assert.Equal(RO, dtm.Var("VarSetPointOffset1").Handling);
		}

		[Theory]
		[InlineData(0, true, false)]
		[InlineData(1, false, true)]
		public void IQ_type_selects_output_or_input_function(int iqType, bool output, bool input)
		{
			DtmMain dtm = Dtm.New("OQT 200 Switch");
			// Validity is preset to the opposite of the expected value, so the IQ-type write must
			// set it.
			dtm.Var("VarOutputFunction").Validity = !output;
			dtm.Var("VarInputFunction").Validity = !input;
			dtm.Set("VarIQType", iqType);
			Assert.Equal(output, dtm.Var("VarOutputFunction").Validity);
			Assert.Equal(input, dtm.Var("VarInputFunction").Validity);
		}

		[Theory]
		[InlineData(enumDtmEventListItemType.IoLinkEvent)]
		[InlineData(enumDtmEventListItemType.CommunicationReleased)]
		public void Event_list_item_comes_back_from_its_text(enumDtmEventListItemType type)
		{
			// Only IoLinkEvent items carry event data; the other types are built with null.
			IoLinkEventData data = type != enumDtmEventListItemType.IoLinkEvent ? null :
				new IoLinkEventData(enumIoLinkType.warning, 4, enumIoLinkMode.EVENT_MODE_INCOME, new DateTime(2021, 3, 4, 5, 6, 7, 890), "0x8C10");
			DtmEventListItem item = new DtmEventListItem(type, data);
			// The text constructor must reverse Serialize field by field, with the milliseconds of
			// the timestamp (890) kept.
			DtmEventListItem back = new DtmEventListItem(item.Serialize());
			Assert.Equal(item.ListType, back.ListType);
			Assert.Equal(item.TimeStamp, back.TimeStamp);
			Assert.Equal(item.Instance, back.Instance);
			Assert.Equal(item.Type, back.Type);
			Assert.Equal(item.Mode, back.Mode);
			Assert.Equal(item.EventErrorCode, back.EventErrorCode);
		}

		/// <summary>
		/// "50,5" is accepted as 50.5, "500" is refused by the device limits, and "1.2.3" is
		/// refused by its type; refused values leave the initial 20.
		/// </summary>
		[Theory]
		[InlineData("VarSetPoint11=50,5", true, "50.5")]
		[InlineData("VarSetPoint11=500", false, "20")]
		[InlineData("VarSetPoint11=1.2.3", false, "20")]
		public void A_typed_value_is_validated_against_its_type_and_the_device_limits(string request, bool valid, string value)
		{
			DtmMain dtm = Dtm.New("OQT 200 Switch");
			// The variable name is the text before '=', e.g. "VarSetPoint11".
			string name = request.Substring(0, request.IndexOf('='));
			dtm.Set("VarValidateVariable", "VALIDATE:" + request);
			// VarLastValidationFailVariable is "name:+" only when the value is valid; on success
			// VarValidateVariable is rewritten to "UPDATE:name=value", otherwise it keeps the
			// request.
			Assert.Equal(valid, dtm.Var("VarLastValidationFailVariable").String == name + ":+");
			Assert.Equal(valid ? "UPDATE:" + name + "=" + value : "VALIDATE:" + request, dtm.Var("VarValidateVariable").String);
			// Writing the same text directly through WriteGUIValue must give the same result as
			// the validation.
			Assert.Equal(valid, dtm.BOModule.WriteGUIValue(DATASET.WRITE, dtm.Id(name), request.Substring(name.Length + 1)));
			Assert.Equal(value, dtm.Var(name).String);
		}
	}
}

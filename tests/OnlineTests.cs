/*
 * One test per online action of the DTM, as the program joins DtmBo and DtmComm: a DTM for
 * "OQT 200 Switch" goes online with the frame's IO-Link master port (stubs/Device) and the
 * configuration window's actions are triggered with WriteGUIValue. Transactions run on the
 * communication's worker thread, so results are awaited (Until, Drain) with a 3 s deadline.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using CWBaseDefinitions;
using CWIoLinkCommunication;
using Device;
using Jigfdt.Fdt100;
using SELBERO.DTM.BusinessObject;
using SELBERO.PF.OqtOmt.Dtm;
using Xunit;

namespace Tests
{
	public class OnlineTests
	{
		const string Sensor = "OQT 200 Switch";

		/// <summary>
		/// A DTM of device type Sensor with the frame's port to a simulated sensor; released on Dispose.
		/// </summary>
		sealed class Online : IDisposable, INotifyTransactionResponse
		{
			public readonly TestFrame Frame = new TestFrame();
			public readonly DtmMain Dtm;
			public readonly IoLinkMasterPort Port;
			public readonly bool Connected;
			private readonly List<string> m_Log = new List<string>();
			private readonly ManualResetEventSlim m_Drained = new ManualResetEventSlim();

			public Online(string sensor = Sensor)
			{
				// The DTM is always of type Sensor, while the port simulates the sensor argument,
				// so passing another device name yields a DTM and device that do not match.
				Dtm = Tests.Dtm.New(Sensor, Frame);
				Port = new IoLinkMasterPort(Path.Combine(Dtm.DtmDataPath, "DeviceList.xml"), sensor);
				// The port may log from the communication's worker thread, so m_Log is locked on
				// every add and read.
				Port.Log = line => { lock (m_Log) m_Log.Add(line); };
				Connected = ((IDtm)Dtm).SetCommunication(Port);
			}

			public SimulatedSensor Device { get { return Port.Sensor; } }

			/// <summary>
			/// What the port served so far.
			/// </summary>
			public string[] Log { get { lock (m_Log) return m_Log.ToArray(); } }

			/// <summary>
			/// Write reads the WRITE dataset, which holds the values the user edits; Endat reads
			/// the ENDAT dataset, which holds the values last exchanged with the device.
			/// </summary>
			public float Write(string name) { return Dtm.Var(name).Float; }
			public float Endat(string name) { return Dtm.Var(name, DATASET.ENDAT).Float; }
			/// <summary>
			/// Buttons are triggered by writing 1 to their variable, as the configuration window
			/// does.
			/// </summary>
			public void Press(string name) { Dtm.Set(name, 1); }

			/// <summary>
			/// Waits until everything queued on the communication so far has been answered.
			/// </summary>
			public void Drain()
			{
				// Reset comes before queuing, so a Set left over from an earlier Drain cannot end
				// this wait early.
				m_Drained.Reset();
				// A process-data read is queued behind all earlier requests, with this object as
				// the notifier; its answer arriving means everything before it was answered.
				Dtm.CommModule.TransactionRequest(IOLinkReadProcessDataInfo.MakeReadTransaction(Dtm.CommModule.CommunicationReference, enumIOLinkDirection.IOLINK_DIRECTION_INPUT, null), this);
				// Gives up after 3000 ms and fails the test with this message.
				Assert.True(m_Drained.Wait(3000), "communication queue drained");
			}

			public void Upload()
			{
				Press("ButtonUpload");
				Drain();
			}

			/// <summary>
			/// Only Drain's own request names this object as notifier, so any response here is that
			/// request's answer.
			/// </summary>
			void INotifyTransactionResponse.OnTransactionResponse(BaseTransactionInfo TInfo) { m_Drained.Set(); }

			public void Dispose()
			{
				((IDtm)Dtm).ReleaseCommunication();
			}
		}

		/// <summary>
		/// Polls the condition every 20 ms for up to 3 s, then checks it once more so the assertion
		/// reflects the final state.
		/// </summary>
		static void Until(Func<bool> condition, string what)
		{
			// The deadline uses wall-clock time from DateTime.Now.
			DateTime deadline = DateTime.Now.AddSeconds(3);
			while (!condition() && DateTime.Now < deadline)
				Thread.Sleep(20);
			Assert.True(condition(), what);
		}

		/// <summary>
		/// Big-endian word of a parameter record.
		/// </summary>
		static int Word(byte[] data, int offset) { return data[offset] << 8 | data[offset + 1]; }

		[Fact]
		public void Connect_accepts_the_matching_sensor_and_refuses_another_with_the_validators_message()
		{
			// The matching sensor connects, gets a communication reference, reports no errors, and
			// leaves a CommunicationSet entry in the event history.
			using (Online ok = new Online())
			{
				Assert.True(ok.Connected);
				Assert.NotNull(ok.Dtm.CommModule.CommunicationReference);
				Assert.Empty(ok.Frame.Errors);
				Assert.Contains("CommunicationSet", ok.Dtm.Var("VarEventListHistory").String);
			}

			using (Online wrong = new Online("OMT 300 Switch"))
			{
				// With the wrong sensor, SetCommunication fails, no reference is kept, and exactly
				// one error reaches the frame.
				Assert.False(wrong.Connected);
				Assert.Null(wrong.Dtm.CommModule.CommunicationReference);
				string message = Assert.Single(wrong.Frame.Errors);
				// The error text is the MsgWrongDevice string filled with both id pairs, so the
				// test builds it through the same GetLangStringMsg call.
				Assert.Equal(wrong.Dtm.BOModule.GetLangStringMsg("MsgWrongDevice", "vendor id 0x0001, device id 0x100801 / vendor id 0x0001, device id 0x100705"), message);
				// The refused port must have been disconnected last.
				Assert.Equal("[port] disconnect", wrong.Log.Last());
				// While disconnected, an upload request is refused.
				Assert.False(((IDtmOnlineParameter)wrong.Dtm).UploadRequest("1"));
			}
		}

		[Fact]
		public void Upload_brings_the_sensor_parameters_into_the_DTM_and_then_sets_switch_mode_handling_and_IQ_type_validity()
		{
			using (Online o = new Online())
			{
				// Before the upload, the device's switch mode for channel 2 is changed at index
				// 63, subindex 2, and the value 1 is written at index 113; the upload must bring
				// both into the DTM.
				Assert.Equal(0, o.Device.Write(63, 2, new byte[] { (byte)Hysteresis.SFORABOD }));
				Assert.Equal(0, o.Device.Write(113, 0, new byte[] { 1 }));
				// Before the upload the DTM holds its initial set point of 20.
				Assert.Equal(20f, o.Write("VarSetPoint21"));

				o.Upload();

				// After the upload both datasets hold the sensor's 200, and Save stores it as an
				// Item.
				Assert.Equal(200f, o.Endat("VarSetPoint21"));
				Assert.Equal(200f, o.Write("VarSetPoint21"));
				Assert.Equal(Sensor, o.Dtm.Var("VarDeviceProductName", DATASET.ENDAT).String);
				Assert.Contains("<Item name=\"VarSetPoint21\">200</Item>", o.Dtm.Save());

				// The uploaded switch modes set the handling of each channel's set points and
				// offset, following the rules RulesTests checks per mode.
				Assert.Equal((int)Hysteresis.SFORAW, o.Dtm.Var("VarSwitchMode1").Int);
				Assert.Equal(HANDLING.DEFAULT, o.Dtm.Var("VarSetPoint11").Handling);
				Assert.Equal(HANDLING.READONLY, o.Dtm.Var("VarSetPoint21").Handling);
				Assert.Equal(HANDLING.READONLY, o.Dtm.Var("VarSetPointOffset1").Handling);
				Assert.Equal((int)Hysteresis.SFORABOD, o.Dtm.Var("VarSwitchMode2").Int);
				Assert.Equal(HANDLING.DEFAULT, o.Dtm.Var("VarSetPointOffset2").Handling);
				Assert.Equal(HANDLING.READONLY, o.Dtm.Var("VarSetPoint22").Handling);

				// The IQ type 1 that was uploaded makes the input function valid and the output
				// function invalid.
				Assert.Equal(1, o.Dtm.Var("VarIQType").Int);
				Assert.False(o.Dtm.Var("VarOutputFunction").Validity);
				Assert.True(o.Dtm.Var("VarInputFunction").Validity);
			}
		}

		[Fact]
		public void Download_writes_a_changed_parameter_into_the_sensor()
		{
			using (Online o = new Online())
			{
				o.Dtm.Set("VarSetPoint11", 55.5f);
				o.Dtm.Set("VarSetPoint21", 150f);
				o.Press("ButtonDownload");
				o.Drain();

				byte[] memory = o.Port.Read(60);
				// The record at index 60 holds set points in tenths, set point 11 at offset 0 and
				// set point 21 at offset 2: 55.5 becomes 555 and 150 becomes 1500.
				Assert.Equal(new[] { 555, 1500 }, new[] { Word(memory, 0), Word(memory, 2) });
				// After a download, ENDAT takes the written value.
				Assert.Equal(150f, o.Endat("VarSetPoint21"));
				Assert.DoesNotContain(o.Log, l => l.Contains("error"));
			}
		}

		[Fact]
		public void VarWriteValue_writes_only_the_subindex_of_the_named_variable()
		{
			using (Online o = new Online())
			{
				o.Dtm.Set("VarSetPoint11", 50f);
				o.Dtm.Set("VarSetPoint21", 150f);
				// Writing a variable name to VarWriteValue writes only that variable's subindex,
				// here subindex 1 of index 60.
				o.Dtm.Set("VarWriteValue", "VarSetPoint11");
				o.Drain();

				byte[] memory = o.Port.Read(60);
				// The sensor's set point 21 stays 2000 (200.0) although the DTM holds 150, because
				// only set point 11 was written.
				Assert.Equal(new[] { 500, 2000 }, new[] { Word(memory, 0), Word(memory, 2) });
				// 01F4 is 500, that is 50.0 in tenths.
				Assert.Contains(o.Log, l => l.StartsWith("[sensor] ISDUWrite 60.1 01F4 -> OK"));
				Assert.Equal(50f, o.Endat("VarSetPoint11"));
				// ENDAT of set point 21 keeps its initial 20, since nothing was uploaded.
				Assert.Equal(20f, o.Endat("VarSetPoint21"));
			}
		}

		[Fact]
		public void Teach_in_takes_the_current_distance_into_each_set_point_and_the_sensor()
		{
			using (Online o = new Online())
			{
				// Teach-in needs a distance, so the test waits for the first cyclic reading.
				Until(() => o.Endat("VarDistance") > 0, "distance read");
				foreach (string sp in new[] { "11", "21", "12", "22" })
				{
					// The second digit picks the channel's record (1 gives index 60, 2 gives 62)
					// and the first digit picks the offset (1 gives 0, 2 gives 2); e.g. "12" reads
					// index 62 at offset 0.
					int index = sp[1] == '1' ? 60 : 62, offset = sp[0] == '1' ? 0 : 2;
					float before = o.Endat("VarDistance");
					o.Press("ButtonTeachSetPoint" + sp);
					float after = o.Endat("VarDistance");
					float taught = o.Write("VarSetPoint" + sp);

					// The distance keeps changing, so the taught value is only bounded by the
					// readings taken just before and just after the press.
					Assert.InRange(taught, before, after);
					Until(() => o.Endat("VarSetPoint" + sp) == taught, "VarSetPoint" + sp + " in ENDAT");
					// The sensor stores the taught value in tenths, rounded.
					Assert.Equal((int)Math.Round(taught * 10), Word(o.Port.Read(index), offset));
				}
			}
		}

		[Fact]
		public void Restore_factory_settings_asks_then_resets_the_sensor_and_uploads()
		{
			using (Online o = new Online())
			{
				o.Dtm.Set("VarSetPoint21", 150f);
				o.Dtm.Set("VarWriteValue", "VarSetPoint21");
				// Answering NO must ask exactly once and send nothing to index 2, so the sensor
				// keeps the 1500 written just before.
				o.Frame.Answer = "NO";
				o.Press("ButtonRestoreFactorySettings");
				o.Drain();
				Assert.Single(o.Frame.Questions);
				Assert.DoesNotContain(o.Log, l => l.Contains("ISDUWrite 2."));
				Assert.Equal(1500, Word(o.Port.Read(60), 2));

				o.Frame.Answer = "YES";
				o.Press("ButtonRestoreFactorySettings");
				// Answering YES resets the sensor and uploads again, so the WRITE value returns to
				// the sensor's 200.
				Until(() => o.Write("VarSetPoint21") == 200f, "upload after the factory reset");
				// The exact log line, including its trailing space, of the reset command written
				// to index 2.
				Assert.Contains("[sensor] ISDUWrite 2.0 82 -> OK ", o.Log);
				Assert.Equal(2000, Word(o.Port.Read(60), 2));
				Assert.Equal(200f, o.Endat("VarSetPoint21"));
				Assert.Empty(o.Frame.Errors);
			}
		}

		[Fact]
		public void Restore_factory_settings_that_fails_shows_the_error_text()
		{
			using (Online o = new Online())
			{
				((IDtm)o.Dtm).ReleaseCommunication();
				o.Frame.Answer = "YES";
				o.Press("ButtonRestoreFactorySettings");

				Until(() => o.Frame.Errors.Count > 0, "error message");
				// The error shown is MsgRestoreFactorySettingsFail filled with NOT_CONNECTED.
				Assert.Equal(o.Dtm.BOModule.GetLangStringMsg("MsgRestoreFactorySettingsFail", "NOT_CONNECTED"), Assert.Single(o.Frame.Errors));
			}
		}

		[Fact]
		public void Output_process_data_write_lands_in_the_sensor()
		{
			using (Online o = new Online())
			{
				// The hex text "01" must arrive in the sensor as the single byte 1 and then be
				// read back into ENDAT as "01".
				o.Dtm.Set("VarProcessDataOutput", "01");
				Until(() => o.Device.ProcessDataOut.SequenceEqual(new byte[] { 1 }), "process data out in the sensor");
				Until(() => o.Dtm.Var("VarProcessDataOutput", DATASET.ENDAT).String == "01", "process data out read back");
			}
		}

		[Fact]
		public void Local_control_locator_indication_and_device_control_land_in_the_sensor_and_come_back()
		{
			using (Online o = new Online())
			{
				// Each tuple holds the variable, the index it is written to, and the value to
				// write.
				foreach (var w in new[] { Tuple.Create("VarLocalControl", 126, 1), Tuple.Create("VarLocatorIndication", 127, 1), Tuple.Create("VarDeviceControl", 125, 2) })
				{
					o.Dtm.Set(w.Item1, w.Item3);
					// The sensor's record at that index must hold the value, ENDAT must read it
					// back, and the WRITE value must be kept.
					Until(() => o.Port.Read(w.Item2)[0] == w.Item3, w.Item1 + " in the sensor");
					Until(() => o.Dtm.Var(w.Item1, DATASET.ENDAT).Int == w.Item3, w.Item1 + " in ENDAT");
					Assert.Equal(w.Item3, o.Dtm.Var(w.Item1).Int);
				}
			}
		}

		[Fact]
		public void Device_events_fill_the_active_list_and_the_history_and_EventClear_empties_the_history()
		{
			using (Online o = new Online())
			{
				// The port's own events need ~9 s of simulated distance; report them as the port does.
				IoLinkEventData income = new IoLinkEventData(enumIoLinkType.warning, 4, enumIoLinkMode.EVENT_MODE_INCOME, DateTime.Now, "0x8C10");
				IoLinkEventData outgo = new IoLinkEventData(enumIoLinkType.warning, 4, enumIoLinkMode.EVENT_MODE_OUTGO, DateTime.Now, "0x8C10");
				Action<IoLinkEventData> report = e => ((IFdtCommunicationEvents)o.Dtm.CommModule).OnEvents(
					"<IOLinkEvents><Event data=\"" + System.Security.SecurityElement.Escape(e.Serialize()) + "\"/></IOLinkEvents>");
				Func<string> history = () => o.Dtm.Var("VarEventListHistory").String;

				report(income);
				// An incoming event appears in the active list as its serialized text plus "\n",
				// and is added to the history as an IoLinkEvent line.
				Assert.Equal(income.Serialize() + "\n", o.Dtm.Var("VarEventListActive").String);
				Assert.StartsWith("IoLinkEvent;", history());
				Assert.Contains(";warning;EVENT_MODE_INCOME;0x8C10;", history());

				report(outgo);
				// The outgoing report of the same event empties the active list and adds its own
				// history line.
				Assert.Equal("", o.Dtm.Var("VarEventListActive").String);
				Assert.Contains(";EVENT_MODE_OUTGO;", history());

				o.Dtm.ActiveX.OnActiveXChange(false, 100, "1", 1);
				// After this call the history is expected to hold three lines.
				Assert.Equal(3, history().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);

				o.Press("ButtonEventClear");
				// EventClear empties the history, and the same call made afterwards leaves it
				// empty.
				Assert.Equal("", history());
				o.Dtm.ActiveX.OnActiveXChange(false, 100, "1", 1);
				Assert.Equal("", history());
			}
		}

		[Fact]
		public void Default_button_answered_yes_resets_the_DTM_values_to_their_defaults()
		{
			string[] names = { "VarSwitchMode1", "VarSetPoint11", "VarHysteresis1", "VarUserTag", "VarApplicationTag" };
			using (Online o = new Online())
			{
				o.Upload();
				o.Dtm.Set("VarSetPoint11", 150f);
				o.Dtm.Set("VarHysteresis1", 2);
				// Records the values after upload and two edits, so a NO answer can be checked to
				// change nothing.
				string[] uploaded = names.Select(n => o.Dtm.Var(n).String).ToArray();

				o.Frame.Answer = "NO";
				o.Press("ButtonDefault");
				Assert.Equal(uploaded, names.Select(n => o.Dtm.Var(n).String).ToArray());

				o.Frame.Answer = "YES";
				o.Press("ButtonDefault");
				Assert.Equal(2, o.Frame.Questions.Count);
				// The default reset touches only the WRITE dataset; ENDAT keeps the uploaded 20.
				Assert.Equal(20f, o.Dtm.Var("VarSetPoint11", DATASET.ENDAT).Float);
				// set point: its default 0; switch mode: its initial value, as it does not take the default -1
				Assert.Equal(new[] { "0", "0", "0", "-/-", "-/- " }, names.Select(n => o.Dtm.Var(n).String).ToArray());
			}
		}

		[Fact]
		public void Export_and_import_use_the_file_the_frame_names()
		{
			using (Online o = new Online())
			{
				o.Frame.FileName = Path.Combine(Path.GetTempPath(), "oqt-online-" + Guid.NewGuid() + ".xml");
				try
				{
					o.Upload();
					// ButtonSaveData writes to the file that the frame's FileDialog names, with
					// the type name, both ids and the variables.
					o.Press("ButtonSaveData");
					XmlDocument file = new XmlDocument();
					file.Load(o.Frame.FileName);
					XmlElement type = (XmlElement)file.SelectSingleNode("/DtmData/DtmDeviceType");
					Assert.Equal(new[] { Sensor, "1", "1050373" }, new[] { type.GetAttribute("name"), type.GetAttribute("manufacturerId"), type.GetAttribute("deviceTypeId") });
					Assert.Equal("200", ((XmlElement)file.SelectSingleNode("/DtmData/Variables/Variable[@name='VarSetPoint21']")).GetAttribute("value"));

					o.Dtm.Set("VarSetPoint21", 99f);
					// ButtonLoadData reads that file back, replacing the edited 99 with the saved
					// 200.
					o.Press("ButtonLoadData");
					Assert.Equal(200f, o.Write("VarSetPoint21"));
				}
				finally
				{
					File.Delete(o.Frame.FileName);
				}
			}
		}

		[Fact]
		public void Cyclic_device_values_arrive_and_change_while_connected_only()
		{
			using (Online o = new Online())
			{
				// Operation hours, process data input and distance arrive cyclically without any
				// button, and the distance must change between readings.
				Until(() => o.Dtm.Var("VarOperationHours", DATASET.ENDAT).String == "1200", "operation hours");
				Until(() => o.Dtm.Var("VarProcessDataInput", DATASET.ENDAT).String != "", "process data input");
				Until(() => o.Endat("VarDistance") > 0, "distance");
				float first = o.Endat("VarDistance");
				Until(() => o.Endat("VarDistance") != first, "distance changes");

				((IDtm)o.Dtm).ReleaseCommunication();
				// After release, the distance text must stay the same over 300 ms, so cyclic reads
				// have stopped.
				string text = o.Dtm.Var("VarDistanceText", DATASET.ENDAT).String;
				Thread.Sleep(300);
				Assert.Equal(text, o.Dtm.Var("VarDistanceText", DATASET.ENDAT).String);
			}
		}

		[Fact]
		public void An_IO_Link_error_answer_leaves_the_device_value_unchanged()
		{
			using (Online o = new Online())
			{
				o.Upload();
				// The 40-character tag is refused by the sensor with error 0x8033.
				o.Dtm.Set("VarUserTag", new string('x', 40));
				o.Dtm.Set("VarWriteValue", "VarUserTag");
				o.Drain();

				Assert.Contains(o.Log, l => l.StartsWith("[sensor] ISDUWrite 192.0 ") && l.EndsWith("error 0x8033"));
				// After the error answer, ENDAT keeps the uploaded "***", while the WRITE dataset
				// keeps the refused text.
				Assert.Equal("***", o.Dtm.Var("VarUserTag", DATASET.ENDAT).String);
				Assert.Equal(new string('x', 40), o.Dtm.Var("VarUserTag").String);
			}
		}
	}
}

/*
 * The configuration window (ctrlConfiguration of SELBERO.PF.OqtOmt) as the DTM opens it, online with the simulated
 * sensor: one test per page, each checking that the page's bound values arrive and, where the page
 * writes, that its write reaches the sensor. Callbacks reach the GUI thread through its message
 * queue, so results are awaited while pumping it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Device;
using Jigfdt.Fdt100;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.OqtOmt.Dtm;
using SELBERO.PF.OqtOmt.UI.Container;
using SELBERO.PF.OqtOmt.UI.Controls;
using SELBERO.PF.OqtOmt.UI.Display;
using Xunit;

// Mono's WinForms keeps one X connection for all threads: windows of two test classes pumped at once
// on their threads corrupt it (the run hangs), so the test classes run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// xUnit builds a new instance for each test and calls Dispose after it, so every test opens
	/// its own DTM, simulated port and window by calling Open first.
	/// </summary>
	public class ConfigurationTests : IDisposable
	{
		/// <summary>
		/// The tests read this frame's Errors and Questions for the DTM's messages, and set its
		/// FileName for the export.
		/// </summary>
		readonly TestFrame m_Frame = new TestFrame { Answer = "YES" };
		readonly ctrlConfiguration m_Window = new ctrlConfiguration();
		readonly Form m_Form = new Form { Size = new System.Drawing.Size(850, 530) };
		/// <summary>
		/// Stays null until Open runs, which Dispose checks.
		/// </summary>
		DtmMain m_Dtm;
		IoLinkMasterPort m_Port;

		/// <summary>
		/// Opens the window online as a frame does, waits for the tree and uploads the sensor's values.
		/// </summary>
		void Open(string device = "OQT 200 Switch")
		{
			// The frame is passed in so that the DTM's messages and questions reach m_Frame.
			m_Dtm = Dtm.New(device, m_Frame);
			// The simulated master port reads DeviceList.xml from the DTM's data path for the same
			// device name; its log lines are dropped.
			m_Port = new IoLinkMasterPort(Path.Combine(m_Dtm.DtmDataPath, "DeviceList.xml"), device) { Log = line => { } };
			Assert.True(((IDtm)m_Dtm).SetCommunication(m_Port));
			m_Form.Controls.Add(m_Window);
			m_Form.Show();
			// The window is placed on a shown form before Init, with the id "ui-1" and function
			// call 100.
			Assert.True(((IDtmActiveXControl)m_Window).Init("ui-1", Dtm.FunctionCall(100), m_Dtm));
			// Seven top-level tree items mean the menu has been built; the upload button is looked
			// up only after that.
			Pump(() => Find<TreeView>(t => true).Nodes.Count == 7, "the tree");
			Find<BaseButton>(b => b.VariableName == "ButtonUpload").PerformClick();
			// "-/-" stands for a value not yet read, so any other serial number means the upload
			// has reached the DTM.
			Pump(() => m_Dtm.Var("VarDeviceSerial").String != "-/-", "the upload");
		}

		public void Dispose()
		{
			((IDtmActiveXControl)m_Window).PrepareToRelease();
			m_Form.Close();
			m_Form.Dispose();
			// m_Dtm is null if the test failed before Open created it.
			if (m_Dtm != null)
				((IDtm)m_Dtm).ReleaseCommunication();
		}

		static void Pump(Func<bool> condition, string what)
		{
			// The deadline is three seconds from the first check. The condition is tested before
			// the deadline, so a condition already true costs no waiting.
			DateTime end = DateTime.Now.AddSeconds(3);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "timed out: " + what);
				// DoEvents runs the callbacks queued to this thread's message queue; without it,
				// no condition that depends on them could become true.
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		static IEnumerable<Control> All(Control root)
		{
			// Walks depth-first, each control before its children, so Find returns the first match
			// in that order.
			foreach (Control c in root.Controls)
			{
				yield return c;
				foreach (Control d in All(c))
					yield return d;
			}
		}

		/// <summary>
		/// First throws when nothing matches, which fails the test.
		/// </summary>
		T Find<T>(Func<T, bool> match) where T : Control { return All(m_Window).OfType<T>().First(match); }

		/// <summary>
		/// Shows a page as its tree item does and returns the control named name on it.
		/// </summary>
		T On<T>(string page, string name) where T : Control
		{
			// A page that ShowDisplay cannot show fails here, with its name as the message. Single
			// requires exactly one control with the page's name.
			Assert.True(m_Window.ShowDisplay(page), page);
			return (T)m_Window.Controls.Find(page, true).Single().Controls.Find(name, true).First();
		}

		/// <summary>
		/// The user's click on a control (the state icons download their parameter).
		/// </summary>
		static void Click(Control control, int x = 0)
		{
			// With an x, a left mouse click at (x, 25) is sent, for controls that act on where
			// they are clicked, such as the process data bits. Otherwise a plain click is sent.
			if (x > 0)
				typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 25, 0) });
			else
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Reads the simulated sensor's memory for that index directly, not through the DTM, so it
		/// shows what a download wrote.
		/// </summary>
		byte[] Memory(int index) { return m_Port.Read(index); }

		/// <summary>
		/// True if the control, drawn as on screen, has a pixel of the colour near (x, y): within 3 pixels above or below.
		/// </summary>
		static bool Drawn(Control control, int x, int y, Func<System.Drawing.Color, bool> colour)
		{
			// Needs y - 3 >= 0 and y + 3 < Height. For y = 32, rows 29 to 35 of column x are
			// checked.
			using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(control.Width, control.Height))
			{
				control.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, control.Width, control.Height));
				return Enumerable.Range(y - 3, 7).Any(i => colour(shot.GetPixel(x, i)));
			}
		}

		[Fact]
		public void Sensor_information_shows_the_identification_and_downloads_the_application_tag()
		{
			Open();
			// Values reach the page asynchronously, so even the first read of a page is pumped.
			Pump(() => On<BaseTextBox>("MenuSensorInformation", "txtVendor").Text == "Example Sensors", "vendor");
			BaseTextBox tag = On<BaseTextBox>("MenuSensorInformation", "txtApplicationTag");
			// The new tag is typed into the focused box, and the click on its state icon downloads
			// just this parameter into record 24, which is read back as UTF-8.
			tag.Focus();
			tag.Text = "Line 7";
			Click(On<ctrlDeviceValueState>("MenuSensorInformation", "ctrlVSApplicationTag"));
			Pump(() => Encoding.UTF8.GetString(Memory(24)) == "Line 7", "the tag in the sensor");
		}

		[Theory]
		[InlineData("MenuParameterSwitchingSignal1", 61)]
		[InlineData("MenuParameterSwitchingSignal2", 63)]
		public void A_switching_signal_page_downloads_the_switch_mode_which_opens_set_point_2(string page, int index)
		{
			Open();
			Pump(() => On<BaseTextBox>(page, "txtSetPoint1").Text == "20.0", "set point 1");
			BaseTextBox sp2 = On<BaseTextBox>(page, "txtSetPoint2");
			// Set point 2 is disabled in the uploaded mode.
			Assert.False(sp2.Enabled);
			// the characteristic: single point at the range's start is off over the range, the window 20..200 on
			ctrlSwitchModeMeasurement drawing = On<ctrlSwitchModeMeasurement>(page, "ctrlSwitchModeDisplay");
			// The row of the on level: for a drawing 168 pixels high, 12 + 120 / 6 = 32. Blue with
			// little red is looked for at the middle of the width.
			int on = 12 + (drawing.Height - 48) / 6;
			Assert.False(Drawn(drawing, drawing.Width / 2, on, c => c.B > 120 && c.R < 80));
			On<ctrlSelectionComboBox>(page, "ctrlSwitchMode").SelectedIndex = 2;
			Click(On<ctrlDeviceValueState>(page, "ctrlVSSwitchMode"));
			// Byte 1 of the configuration record is the switch mode (polarity, mode, hysteresis).
			// Item 2 writes 2 there and makes set point 2 editable.
			Pump(() => Memory(index)[1] == 2 && sp2.Enabled, "window mode in the sensor, set point 2 editable");
			Pump(() => Drawn(drawing, drawing.Width / 2, on, c => c.B > 120 && c.R < 80), "the window's on level drawn");
		}

		[Fact]
		public void A_typed_set_point_and_a_chosen_switch_mode_reach_the_sensor_in_one_download()
		{
			Open();
			BaseTextBox sp1 = On<BaseTextBox>("MenuParameterSwitchingSignal1", "txtSetPoint1");
			Pump(() => sp1.Text == "20.0", "set point 1");
			sp1.Focus();
			sp1.Text = "120";
			On<ctrlSelectionComboBox>("MenuParameterSwitchingSignal1", "ctrlSwitchMode").SelectedIndex = 3;
			// Choosing a mode does not overwrite the typed but not yet written "120".
			Assert.Equal("120", sp1.Text);
			Find<BaseButton>(b => b.VariableName == "ButtonDownload").PerformClick();
			// A single Download sends both: 120.0 as 1200 = 0x04B0 tenths in record 60, and mode 3
			// in byte 1 of record 61.
			Pump(() => Memory(61)[1] == 3 && Memory(60)[0] == 0x04 && Memory(60)[1] == 0xB0, "two point mode and set point 120.0 in the sensor");
		}

		[Fact]
		public void An_OMT_offers_only_its_valid_switch_modes()
		{
			Open("OMT 300 Switch");
			ctrlSelectionComboBox mode = On<ctrlSelectionComboBox>("MenuParameterSwitchingSignal1", "ctrlSwitchMode");
			Pump(() => mode.Items.Count > 0, "the switch modes");
			// The items are compared by their text.
			Assert.Equal(new[] { "Deactivated", "Single point", "Window", "Two point", "Single point with offset" }, mode.Items.Cast<object>().Select(i => i.ToString()));
		}

		[Fact]
		public void A_set_point_that_is_no_number_is_refused_on_download_and_tree_items_are_marked_while_to_be_written()
		{
			Open();
			TreeView tree = Find<TreeView>(t => true);
			BaseTextBox sp1 = On<BaseTextBox>("MenuParameterSwitchingSignal1", "txtSetPoint1");
			Pump(() => sp1.Text == "20.0", "set point 1");
			// A value changed in the DTM but not in the sensor marks the page's tree item (node 1,
			// child 0) and its parent blue; the sensor information item, node 0, stays unmarked.
			m_Dtm.Set("VarSetPoint11", 42f);
			Pump(() => tree.Nodes[1].Nodes[0].ForeColor == System.Drawing.Color.Blue && tree.Nodes[1].ForeColor == System.Drawing.Color.Blue, "marked items");
			Assert.NotEqual(System.Drawing.Color.Blue, tree.Nodes[0].ForeColor);

			sp1.Focus();
			// "1.2.3" is no number: Download reports MsgValidationFailed with that text to the
			// frame, and the DTM keeps 42.
			sp1.Text = "1.2.3";
			Find<BaseButton>(b => b.VariableName == "ButtonDownload").PerformClick();
			Pump(() => m_Frame.Errors.Contains(m_Dtm.BOModule.GetLangStringMsg("MsgValidationFailed", "1.2.3")), "the message");
			Assert.Equal(42f, m_Dtm.Var("VarSetPoint11").Float);
			sp1.Text = "55.5";
			Find<BaseButton>(b => b.VariableName == "ButtonDownload").PerformClick();
			// 55.5 becomes 555 tenths, read big-endian from the first two bytes of record 60.
			Pump(() => (Memory(60)[0] << 8 | Memory(60)[1]) == 555, "the set point in the sensor");
			Pump(() => tree.Nodes[1].Nodes[0].ForeColor != System.Drawing.Color.Blue, "items no longer marked");
		}

		[Fact]
		public void A_language_the_frame_sets_reaches_the_open_window()
		{
			Open();
			TreeView tree = Find<TreeView>(t => true);
			BaseLabel caption = On<BaseLabel>("MenuObserveMeasurement", "lblCDistance");
			BaseLabel sio = On<BaseLabel>("MenuServiceIoLinkDetails", "lblSIOSupport");
			Pump(() => sio.Text == "No", "an item text in English");
			string english = tree.Nodes[0].Text;
			Assert.True(((IDtm)m_Dtm).SetLanguage("de"));
			// The first tree item must now equal the DTM's German string for MenuSensorInformation
			// and differ from the English text taken before.
			Pump(() => tree.Nodes[0].Text == m_Dtm.BOModule.GetLangString("MenuSensorInformation", "?") && tree.Nodes[0].Text != english, "the tree in German");
			Pump(() => caption.Text == m_Dtm.BOModule.GetLangString("VarDistance", "?"), "a page's label in German");
			Pump(() => sio.Text == "Nein", "the item text in German");
		}

		[Fact]
		public void Controls_added_by_code_get_their_labels_on_the_GUI_thread_and_write_without_a_display_manager()
		{
			Open();
			BaseControl holder = new BaseControl();
			int thread = -1;
			// The observer records the thread it runs on, which must be the test's own thread, the
			// one that pumps the window.
			holder.AddSDKLabelObserver("VarDistance", (name, label) => thread = Thread.CurrentThread.ManagedThreadId);
			BaseRadioButton twoPoint = new BaseRadioButton { VariableName = "VarSwitchMode1", CheckValue = 3 };
			m_Window.Controls.Add(holder);
			m_Window.Controls.Add(twoPoint);
			((SELBERO.BaseUI.IBaseVariableManager)holder).InitializeControl(m_Window.ComponentManager, m_Window);
			((SELBERO.BaseUI.IBaseVariableManager)twoPoint).InitializeControl(m_Window.ComponentManager, null);
			// The holder was initialized with the window as its display manager, the radio button
			// with none.
			Pump(() => thread != -1, "the label");
			Assert.Equal(Thread.CurrentThread.ManagedThreadId, thread);
			// Checking the radio button writes its CheckValue 3 into VarSwitchMode1.
			twoPoint.Checked = true;
			Pump(() => m_Dtm.Var("VarSwitchMode1").Int == 3, "the checked mode in the DTM");
		}

		[Fact]
		public void Advanced_configuration_downloads_the_on_delay()
		{
			Open();
			BaseTextBox delay = On<BaseTextBox>("MenuParameterAdvancedConfiguration", "txtOnDelayTime1");
			Pump(() => delay.Text == "0", "on delay");
			delay.Focus();
			delay.Text = "50";
			Click(On<ctrlDeviceValueState>("MenuParameterAdvancedConfiguration", "ctrlVSOnDelayTime1"));
			// The on delay is bytes 2 and 3 of record 64, after the two bytes of the off delay, so
			// 50 arrives there as 00 32.
			Pump(() => (Memory(64)[2] << 8 | Memory(64)[3]) == 50, "the on delay in the sensor");
		}

		/// <summary>
		/// Each row gives the page, combo box, state icon, item to pick, record index, byte
		/// position and expected byte. The byte is not always the item index: item 1 of local
		/// parameterization gives 4.
		/// </summary>
		[Theory]
		[InlineData("MenuSensorEvaluation", "cmbSignalFilterAveragingOQT", "ctrlVSSignalFilterAveragingOQT", 2, 97, 0, 2)]
		[InlineData("MenuSensorProcessData", "cmbEmitterControl", "ctrlVSEmitterControl", 1, 104, 0, 1)]
		[InlineData("MenuSensorEvent", "cmbWMeasurementInvalid", "ctrlVSWMeasurementInvalid", 0, 120, 1, 0)]
		[InlineData("MenuSensorParameterization", "cmbLocalParameterization", "ctrlVSLocalParameterization", 1, 12, 1, 4)]
		public void A_sensor_configuration_page_shows_and_downloads_its_selection(string page, string combo, string state, int item, int index, int at, int expected)
		{
			Open();
			BaseComboBox box = On<BaseComboBox>(page, combo);
			Pump(() => box.SelectedIndex >= 0, "the selection");
			box.SelectedIndex = item;
			// Before the click, the DTM's value differs from the picked item, so the expected byte
			// can only come from the download.
			Assert.NotEqual(item, m_Dtm.Var(box.VariableName).Int);
			Click(On<ctrlDeviceValueState>(page, state));
			Pump(() => Memory(index)[at] == expected, "the selection in the sensor");
		}

		[Fact]
		public void Diagnosis_pages_show_operating_hours_events_and_the_user_interface()
		{
			Open();
			Pump(() => On<BaseLabel>("MenuDiagnosisDevice", "lblOperationHours").Text == "1200", "operating hours");
			Pump(() => On<BaseLabel>("MenuDiagnosisUserInterface", "lblButtonStatus").Text == m_Dtm.BOModule.Texts.GetEnumItems("VarButtonStatus")[0].Value, "button status");
			// Unbound, the mode switch and button keep showing pictures 2 and 1; the sensor reports state 0 for both.
			ctrlMenuButton modeSwitch = On<ctrlMenuButton>("MenuDiagnosisUserInterface", "ctrlMenuButton");
			ctrlOKButton button = On<ctrlOKButton>("MenuDiagnosisUserInterface", "ctrlOKButton");
			// Both controls show picData0, the picture for the sensor's state 0.
			Pump(() => modeSwitch.Controls[0].Name == "picData0" && button.Controls[0].Name == "picData0", "the pictures of the states");
			ctrlEventHistory history = On<ctrlEventHistory>("MenuDiagnosisEvents", "ctrlEventsHistory");
			string file = Path.GetTempFileName();
			// SaveGridData writes to the temp file, which is closed and re-read on each pump until
			// it holds the text of event type 1.
			Pump(() => { using (StreamWriter w = new StreamWriter(file)) history.SaveGridData(w); return File.ReadAllText(file).Contains(m_Dtm.BOModule.Texts.GetEnumItems("LabelHistoryEventType")[1].Value); }, "the history");
			On<Button>("MenuDiagnosisEvents", "btClear").PerformClick();
			// Clearing empties the history variable in the DTM.
			Pump(() => m_Dtm.Var("VarEventListHistory").String == "", "the cleared history");
			File.Delete(file);
		}

		[Theory]
		[InlineData("OQT 200 Switch", typeof(ctrlDisplayDiagnosisProcessDataOqt))]
		[InlineData("OMT 300 Switch", typeof(ctrlDisplayDiagnosisProcessData))]
		public void Diagnosis_process_data_shows_the_input_and_writes_a_clicked_output_bit(string device, Type pageType)
		{
			Open(device);
			ctrlProcessData input = On<ctrlProcessData>("MenuDiagnosisProcessData", "ctrlProcessDataInput");
			// The page type depends on the device: the OQT has its own process data page.
			Assert.IsType(pageType, input.Parent);
			Pump(() => input.Value != null && input.Value.Length == 3, "the input bytes");
			ctrlProcessData output = On<ctrlProcessData>("MenuDiagnosisProcessData", "ctrlProcessDataOutput");
			Pump(() => output.Value != null && output.Value.Length == 1, "the output byte");
			// x is the middle of the last eighth of the width, e.g. 60 for a width of 64; a click
			// there sets the first output byte to 1.
			Click(output, (int)(output.Width * 7.5 / 8));
			Pump(() => m_Port.Sensor.ProcessDataOut[0] == 1, "emitter off in the sensor's output");
		}

		[Fact]
		public void Observe_pages_show_the_distance_and_record_the_trend_to_a_file()
		{
			Open();
			Pump(() => On<BaseLabel>("MenuObserveMeasurement", "lblDistance").Text != "-/-", "the distance");
			// switching signal 1, single point at the range's end: its bar is drawn on (green) over the range
			ctrlMeasurement drawing = On<ctrlMeasurement>("MenuObserveMeasurement", "ctrlMeasurement");
			// For a drawing 170 pixels high, the bar row is 70 + ((170 - 70) / 2 - 20) / 2 = 85.
			// Green well above red is the colour sought.
			int bar = 70 + ((drawing.Height - 70) / 2 - 20) / 2;
			Assert.False(Drawn(drawing, drawing.Width / 2, bar, c => c.G > c.R + 40));
			// Moving set point 1 to 200 switches the bar on over the range.
			m_Dtm.Set("VarSetPoint11", 200f);
			Pump(() => Drawn(drawing, drawing.Width / 2, bar, c => c.G > c.R + 40), "the on stretch of switching signal 1");
			Assert.True(m_Window.ShowDisplay("MenuObserveTrend"));
			ctrlDisplayObserveTrend trend = (ctrlDisplayObserveTrend)m_Window.Controls.Find("MenuObserveTrend", true).Single();
			string file = Path.GetTempFileName();
			// The trend is saved until the file has eight lines. Opening that file and saving
			// again must give the same lines.
			Pump(() => { trend.SaveTrend(file); return File.ReadAllLines(file).Length >= 8; }, "trend samples");
			string[] saved = File.ReadAllLines(file);
			trend.OpenTrend(file);
			trend.SaveTrend(file);
			Assert.Equal(saved, File.ReadAllLines(file));
			Assert.Contains(saved, l => l.Contains(";DISTANCE;"));
			File.Delete(file);
		}

		[Fact]
		public void The_quality_lamp_is_green_in_range_and_red_out_of_range()
		{
			Open();
			ctrlLED lamp = On<ctrlLED>("MenuObserveMeasurement", "ctrlLED");
			Pump(() => lamp.Value == (int)SELBERO.PF.BaseUi.General.UiConsts.enumStatusColor.GREEN, "good quality in range");
			// A quarter of the sensor's minute on, its distance is at the peak, above the range.
			typeof(SimulatedSensor).GetField("m_Start", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_Port.Sensor, DateTime.Now.AddSeconds(-15));
			Pump(() => lamp.Value == (int)SELBERO.PF.BaseUi.General.UiConsts.enumStatusColor.RED, "poor quality out of range");
		}

		[Fact]
		public void Service_switches_the_locator_and_restores_the_factory_settings_after_the_question()
		{
			Open();
			On<BaseComboBox>("MenuServiceService", "cmbLocatorIndication").SelectedIndex = 1;
			// The locator selection reaches the sensor without a click on a state icon.
			Pump(() => Memory(127)[0] == 1, "the locator in the sensor");
			// Puts 3, 0 into the sensor's record 60 directly, so the restore has to bring byte 0
			// back to 0.
			m_Port.Sensor.Write(60, 1, new byte[] { 3, 0 });
			On<BaseButton>("MenuServiceService", "btFactorySetting").PerformClick();
			Pump(() => Memory(60)[0] == 0, "factory set point");
			Assert.Contains(m_Dtm.BOModule.GetLangStringMsg("MsgRestoreFactorySettings", ""), m_Frame.Questions);
		}

		[Theory]
		[InlineData("MenuServiceSensorDetails", "lblSensorRangeMax", "200.0")]
		[InlineData("MenuServiceIoLinkDetails", "lblVendorIdHex", "0x0001")]
		[InlineData("MenuInfoAbout", "", "OQT 200 Switch")]
		public void Read_only_pages_show_their_values(string page, string name, string value)
		{
			Open();
			Assert.True(m_Window.ShowDisplay(page));
			Control shown = m_Window.Controls.Find(page, true).Single();
			// An empty name accepts any label of the page, used for the about page's device name.
			Pump(() => All(shown).OfType<BaseLabel>().Any(l => (name == "" || l.Name == name) && l.Text == value), value);
		}

		[Fact]
		public void Extended_functions_reset_and_export_with_compare_disabled_and_the_header_downloads()
		{
			Open();
			// The extended functions page is opened by its button, not by ShowDisplay.
			Find<BaseButton>(b => b.VariableName == "MenuExtendedFunctions").PerformClick();
			ctrlDisplayExtendedFunctions page = All(m_Window).OfType<ctrlDisplayExtendedFunctions>().Single();
			// ButtonSaveData writes to the file name given to the frame; the export holds variable
			// names such as VarApplicationTag.
			m_Frame.FileName = Path.GetTempFileName();
			All(page).OfType<BaseButton>().Single(b => b.VariableName == "ButtonSaveData").PerformClick();
			Assert.Contains("VarApplicationTag", File.ReadAllText(m_Frame.FileName));
			File.Delete(m_Frame.FileName);

			All(page).OfType<BaseButton>().Single(b => b.VariableName == "ButtonDefault").PerformClick();
			// ButtonDefault sets VarSwitchMode1 to 0 in the DTM, after which Compare is disabled.
			Pump(() => m_Dtm.Var("VarSwitchMode1").Int == 0, "defaults");
			BaseButton compare = All(page).OfType<BaseButton>().Single(b => b.VariableName == "ButtonCompareData");
			Pump(() => !compare.Enabled, "compare disabled");

			Find<BaseButton>(b => b.VariableName == "ButtonDownload").PerformClick();
			// The default mode 0 reaches byte 1 of record 61 only through the download.
			Pump(() => Memory(61)[1] == 0, "the defaults in the sensor");
		}
	}
}

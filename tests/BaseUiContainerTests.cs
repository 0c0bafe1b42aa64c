/*
 * The UI base (004) and 001's combo boxes through the handshake, with DtmMain and the simulated
 * sensor: a ctrlBaseContainerWithTree built like 002's configuration container fills its tree from
 * an observer callback, opens and keeps its pages, shows its header, and its buttons, a page's
 * state icon and a combo box write through the SDK manager to the business object and the sensor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericSDKModule;
using Device;
using Jigfdt.Fdt100;
using SDKTYPELIBLib;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.UI.Container;
using SELBERO.PF.BaseUi.UI.Controls;
using SELBERO.PF.BaseUi.UI.Display;
using SELBERO.PF.OqtOmt.Dtm;
using Xunit;

namespace Tests
{
	public class BaseUiContainerTests : IDisposable
	{
		/// <summary>
		/// A container as 002's ctrlConfiguration builds it: the tree is filled once the device type
		/// arrives, posted from the observer callback; the pages are made and kept by name.
		/// </summary>
		class Container : ctrlBaseContainerWithTree, IXPObserverCallback
		{
			public readonly List<string> Created = new List<string>();
			public readonly Dictionary<string, Control[]> Content = new Dictionary<string, Control[]>();
			public bool Filled;
			int m_TypeId = -1;

			public Container() : base("VarLastValidationFailVariable")
			{
				DefaultWriteValueMode = enumWriteValueMode.ExplicitTrigger;
				SetWriteMenu("MenuParameter");
				SetHeaderVariables("VarDeviceName", "LabelDeviceFamily");
				SetTreeButttonVariables("MenuExtendedFunctions", "ButtonUpload", "ButtonDownload");
				Size = new System.Drawing.Size(832, 488);
			}

			protected override void OnInitialized()
			{
				m_TypeId = SDKComponentObserverDesc.GetNextId();
				ComponentManager.AddComponent(m_TypeId.ToString(), new CWSingleObserver(enumSDKAccessType.TYPE_WORK, "VarDeviceType", this, m_TypeId, enumSDKStdAttributeObserver.SDK_VALUE));
				ctrlBaseDisplayControl online = new ctrlBaseDisplayControl("MenuObserve", false, false) { Height = 40 };
				online.Controls.Add(new BaseLabel { VariableName = "VarDistanceText", LabelType = EnumBaseLabelType.Value });
				((IBaseVariableManager)online).InitializeControl(ComponentManager, this);
				((IBaseVariableManager)online).OnConnectionStatusChange(CurrentConnectionState);
				SetOnlineViewDisplay(online);
				base.OnInitialized();
			}

			void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
			{
				if (iVariable == m_TypeId && !Filled)
					BeginInvoke(new MethodInvoker(Fill));
			}

			void Fill()
			{
				Filled = true;
				AddTreeItem("MenuSensorInformation", 0, "MenuSensorInformation", "VarApplicationTag", "VarUserTag");
				AddTreeItem("LabelOperationParameter", 0, "MenuParameterSwitchingSignal1", new[] { "VarSwitchMode1", "VarSetPoint11", "VarSetPoint21" });
				AddTreeItem("LabelSwitchingSignal1", 1, "MenuParameterSwitchingSignal1", "VarSwitchMode1", "VarSetPoint11", "VarSetPoint21");
				AddTreeItem("MenuDiagnosis", 0, "MenuDiagnosisDevice");
				AddTreeItem("MenuDiagnosisDevice", 1);
				ShowDisplay("MenuSensorInformation");
			}

			protected override ctrlBaseDisplayControl GetControl(string displayname)
			{
				Control[] content;
				if (!Content.TryGetValue(displayname, out content))
					return null;
				Created.Add(displayname);
				ctrlBaseDisplayControl page = new ctrlBaseDisplayControl(displayname, false, true) { ShowHeadline = true, Dock = DockStyle.Fill, Name = displayname };
				page.Controls.AddRange(content);
				page.OnChanged += OnDisplayChanged;
				return page;
			}

			protected override ctrlBaseDisplayExtendedFunctions GetExtendedFunctionsControl()
			{
				Created.Add("MenuExtendedFunctions");
				return new ctrlBaseDisplayExtendedFunctions("MenuExtendedFunctions", "");
			}
		}

		/// <summary>
		/// The state icon, clicked as the user does.
		/// </summary>
		class State : ctrlDeviceValueState
		{
			public void Click() { OnClick(EventArgs.Empty); }
		}

		readonly TestFrame m_Frame = new TestFrame();
		readonly DtmMain m_Dtm;
		readonly IoLinkMasterPort m_Port;
		readonly Container m_Window = new Container();
		readonly Form m_Form = new Form { Size = new System.Drawing.Size(850, 530) };

		public BaseUiContainerTests()
		{
			m_Dtm = Dtm.New("OQT 200 Switch", m_Frame);
			m_Port = new IoLinkMasterPort(Path.Combine(m_Dtm.DtmDataPath, "DeviceList.xml"), "OQT 200 Switch") { Log = line => { } };
			m_Window.Content["MenuSensorInformation"] = new Control[] { new BaseTextBox { VariableName = "VarUserTag" } };
			m_Window.Content["MenuDiagnosisDevice"] = new Control[0];
			m_Form.Controls.Add(m_Window);
		}

		/// <summary>
		/// Opens the container as a frame does (online if asked) and waits until the tree is filled.
		/// </summary>
		void Open(bool online, params Control[] parameterPage)
		{
			m_Window.Content["MenuParameterSwitchingSignal1"] = parameterPage;
			if (online)
				Assert.True(((IDtm)m_Dtm).SetCommunication(m_Port));
			m_Form.Show();
			Assert.True(((IDtmActiveXControl)m_Window).Init("gui-1", Dtm.FunctionCall(100), m_Dtm));
			Pump(() => m_Window.Filled && Tree.Nodes[0].Text != "MenuSensorInformation", "the tree filled late with its texts");
		}

		static void Pump(Func<bool> condition, string what)
		{
			DateTime end = DateTime.Now.AddSeconds(3);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "timed out: " + what);
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		static IEnumerable<Control> All(Control root)
		{
			foreach (Control c in root.Controls)
			{
				yield return c;
				foreach (Control d in All(c))
					yield return d;
			}
		}

		T Find<T>(Func<T, bool> match) where T : Control { return All(m_Window).OfType<T>().First(match); }
		TreeView Tree { get { return Find<TreeView>(t => true); } }
		BaseButton Button(string variable) { return Find<BaseButton>(b => b.VariableName == variable); }
		ctrlBaseDisplayControl Shown { get { return Find<ctrlBaseDisplayControl>(p => p.Visible && p.Parent.Name == "panelPages"); } }
		string Text(string key) { return m_Dtm.BOModule.GetLangString(key, "?"); }
		static int Word(byte[] data, int offset) { return data[offset] << 8 | data[offset + 1]; }

		[Fact]
		public void The_tree_filled_late_opens_and_keeps_the_pages_of_its_items()
		{
			Open(false, new BaseLabel { VariableName = "VarSetPoint11" });
			TreeNode group = Tree.Nodes[1];
			Assert.Equal(new[] { Text("MenuSensorInformation"), Text("LabelOperationParameter"), Text("MenuDiagnosis") }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(Text("LabelSwitchingSignal1"), group.Nodes[0].Text);
			Assert.Same(Tree.Nodes[0], Tree.SelectedNode);
			Assert.Equal("MenuSensorInformation", Shown.DisplayName);
			Assert.Equal(Text("MenuSensorInformation"), Find<BaseLabel>(l => l.Parent.Name == "panelTop" && l.Visible).Text);

			Tree.SelectedNode = group.Nodes[0];
			Assert.Equal("MenuParameterSwitchingSignal1", Shown.DisplayName);
			Pump(() => Find<BaseLabel>(l => l.VariableName == "VarSetPoint11").Text == Text("VarSetPoint11"), "the new page's controls bound");
			ctrlBaseDisplayControl page = Shown;
			Tree.SelectedNode = Tree.Nodes[0];
			Tree.SelectedNode = group;
			Assert.Same(page, Shown);
			Assert.False(m_Window.ShowDisplay("MenuDiagnosis"));
			Tree.SelectedNode = Tree.Nodes[2];
			Assert.Equal("MenuDiagnosisDevice", Shown.DisplayName);

			Button("MenuExtendedFunctions").PerformClick();
			Button("MenuExtendedFunctions").PerformClick();
			Assert.IsType<ctrlBaseDisplayExtendedFunctions>(Shown);
			Assert.Null(Tree.SelectedNode);
			Assert.Equal(new[] { "MenuSensorInformation", "MenuParameterSwitchingSignal1", "MenuDiagnosisDevice", "MenuExtendedFunctions" }, m_Window.Created);
		}

		[Fact]
		public void The_header_and_the_online_area_show_their_variables_and_the_buttons_their_texts()
		{
			Open(false);
			Pump(() => Find<BaseLabel>(l => l.VariableName == "VarDeviceName").Text == "OQT 200 Switch", "device name");
			Assert.Equal(Text("LabelDeviceFamily"), Find<BaseLabel>(l => l.VariableName == "LabelDeviceFamily").Text);
			Assert.NotNull(Find<BasePictureBox>(p => p.VariableName == "PictureDeviceLogo").Image);
			Assert.NotNull(Find<BasePictureBox>(p => p.VariableName == "PictureSubManufacturerLogo").Image);
			Assert.Equal(new[] { Text("MenuExtendedFunctions"), Text("ButtonUpload"), Text("ButtonDownload") },
				new[] { "MenuExtendedFunctions", "ButtonUpload", "ButtonDownload" }.Select(v => Button(v).Text));

			BaseLabel distance = Find<BaseLabel>(l => l.VariableName == "VarDistanceText");
			m_Dtm.Var("VarDistanceText", DATASET.ENDAT).Value = "123.4";
			Pump(() => distance.Text == "123.4", "the online value");
			Tree.SelectedNode = Tree.Nodes[2];
			Assert.True(distance.Visible);
		}

		[Fact]
		public void Upload_and_download_reach_the_sensor_with_the_held_values_validated_and_items_are_marked_while_to_be_written()
		{
			BaseTextBox setPoint = new BaseTextBox { VariableName = "VarSetPoint11", ValidationVariableName = "VarValidateVariable" };
			Open(true, setPoint);
			TreeNode item = Tree.Nodes[1].Nodes[0];
			Assert.Equal(0, m_Port.Sensor.Write(60, 1, new byte[] { 0x01, 0x2C }));
			Button("ButtonUpload").PerformClick();
			Pump(() => m_Dtm.Var("VarSetPoint11", DATASET.ENDAT).Float == 30f, "uploaded set point");

			m_Dtm.Set("VarSetPoint11", 42f);
			Pump(() => item.ForeColor == System.Drawing.Color.Blue && Tree.Nodes[1].ForeColor == item.ForeColor, "marked items");
			Assert.NotEqual(item.ForeColor, Tree.Nodes[0].ForeColor);

			Tree.SelectedNode = item;
			setPoint.Text = "abc";
			Button("ButtonDownload").PerformClick();
			Assert.Equal(m_Dtm.BOModule.GetLangStringMsg("MsgValidationFailed", "abc"), Assert.Single(m_Frame.Errors));
			Assert.Equal(42f, m_Dtm.Var("VarSetPoint11").Float);
			setPoint.Text = "55.5";
			Button("ButtonDownload").PerformClick();
			Pump(() => Word(m_Port.Read(60), 0) == 555, "downloaded set point");
			Pump(() => item.ForeColor != System.Drawing.Color.Blue, "items no longer marked");
		}

		[Fact]
		public void A_state_icon_click_writes_the_held_value_and_downloads_only_it()
		{
			State state = new State { VariableName = "VarSetPoint11", WriteVariableName = "VarWriteValue", AutoWrite = true };
			BaseTextBox setPoint = new BaseTextBox { VariableName = "VarSetPoint11" };
			m_Dtm.Set("VarSwitchMode1", (int)Hysteresis.SFORAB);
			Open(true, state, setPoint);
			Tree.SelectedNode = Tree.Nodes[1];
			m_Dtm.Set("VarSetPoint21", 150f);
			setPoint.Text = "50";
			Assert.Equal(20f, m_Dtm.Var("VarSetPoint11").Float);

			state.Click();
			Pump(() => m_Dtm.Var("VarSetPoint11", DATASET.ENDAT).Float == 50f, "downloaded set point 1");
			Assert.Equal(new[] { 500, 2000 }, new[] { Word(m_Port.Read(60), 0), Word(m_Port.Read(60), 2) });
			Assert.Equal(150f, m_Dtm.Var("VarSetPoint21").Float);
		}

		[Fact]
		public void A_combo_box_lists_the_item_texts_and_writes_the_chosen_one_with_the_containers_write_mode()
		{
			BaseComboBox mode = new ctrlSelectionComboBox { VariableName = "VarSwitchMode1" };
			Open(false, mode);
			Tree.SelectedNode = Tree.Nodes[1];
			List<KeyValuePair<string, string>> items = m_Dtm.BOModule.Texts.GetEnumItems("VarSwitchMode1");
			Pump(() => mode.Items.Count == items.Count, "the item texts");
			Assert.Equal(items.Select(i => i.Value), mode.Items.Cast<string>());
			Assert.Equal(items.Find(i => i.Key == m_Dtm.Var("VarSwitchMode1").String).Value, mode.Text);

			mode.SelectedIndex = items.FindIndex(i => i.Key == "2");
			Assert.NotEqual(2, m_Dtm.Var("VarSwitchMode1").Int);
			Assert.NotNull(Tree.Nodes[1].NodeFont);
			Assert.True(m_Window.WriteValues());
			Assert.Equal(2, m_Dtm.Var("VarSwitchMode1").Int);
			Assert.Null(Tree.Nodes[1].NodeFont);

			m_Window.DefaultWriteValueMode = enumWriteValueMode.AutoWrite;
			mode.SelectedIndex = items.FindIndex(i => i.Key == "3");
			Assert.Equal(3, m_Dtm.Var("VarSwitchMode1").Int);
		}

		public void Dispose()
		{
			if (m_Window.InvokeId != "")
				((IDtmActiveXControl)m_Window).PrepareToRelease();
			m_Form.Close();
			m_Form.Dispose();
			if (m_Dtm.CommModule.CommunicationReference != null)
				((IDtm)m_Dtm).ReleaseCommunication();
		}
	}
}

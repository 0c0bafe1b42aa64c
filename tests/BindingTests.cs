/*
 * The configuration window's binding to the DTM: a frame opens 001's FDTBaseContainerControl with
 * 001 controls on it for a DtmMain (IDtmActiveXControl.Init), the DTM's GUI connector initialises it
 * with the SDK manager, and the observers bind the controls to the business object's variables.
 * Callbacks reach the GUI thread through its message queue, so results are awaited while pumping it.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CWBaseDefinitions;
using Jigfdt.Fdt100;
using SELBERO.BaseUI;
using SELBERO.BaseUI.Container;
using SELBERO.BaseUI.General;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.OqtOmt.Dtm;
using Xunit;

namespace Tests
{
	public class BindingTests
	{
		class Window : FDTBaseContainerControl
		{
			public Window() : base(false, true) { }
		}

		readonly TestFrame m_Frame = new TestFrame();
		readonly DtmMain m_Dtm;
		readonly Window m_Window = new Window();
		readonly Form m_Form = new Form();

		public BindingTests()
		{
			m_Dtm = Dtm.New("OQT 200 Switch", m_Frame);
			m_Form.Controls.Add(m_Window);
		}

		static BaseLabel Label(string variable, EnumBaseLabelType type)
		{
			return new BaseLabel { VariableName = variable, LabelType = type, UseHandling = true, UseValidity = true, ShowToBeWrittenState = true };
		}

		/// <summary>
		/// Shows the window with the controls and opens it for the DTM as a frame does.
		/// </summary>
		void Open(params Control[] controls)
		{
			m_Window.Controls.AddRange(controls);
			m_Form.Show();
			Assert.True(((IDtmActiveXControl)m_Window).Init("gui-1", Dtm.FunctionCall(100), m_Dtm));
			Pump(() => m_Window.ComponentManager != null && controls[0].Text != "", "the window is initialised");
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

		[Fact]
		public void A_label_shows_label_value_and_unit_of_a_variable_and_follows_it()
		{
			BaseLabel label = Label("VarSetPoint11", EnumBaseLabelType.Label);
			BaseLabel value = Label("VarSetPoint11", EnumBaseLabelType.Value);
			BaseLabel unit = Label("VarSetPoint11", EnumBaseLabelType.Unit);
			try
			{
				Open(label, value, unit);
				Pump(() => value.Text == "20" && unit.Text == "mm", "value and unit");
				Assert.Equal(m_Dtm.BOModule.GetLangString("VarSetPoint11", "?"), label.Text);

				m_Dtm.Set("VarSetPoint11", 55.5f);
				Pump(() => value.Text == "55.5", "the changed value");
			}
			finally { Close(); }
		}

		[Fact]
		public void A_text_box_write_reaches_the_business_object()
		{
			BaseTextBox box = new BaseTextBox { VariableName = "VarUserTag" };
			try
			{
				Open(box);
				box.Focus();
				box.Text = "Line 7";
				box.WriteValue();
				Pump(() => m_Dtm.Var("VarUserTag").String == "Line 7", "the written tag");
			}
			finally { Close(); }
		}

		[Fact]
		public void Read_only_handling_validity_and_the_to_be_written_colour_follow_the_variable()
		{
			BaseLabel value = Label("VarSetPoint11", EnumBaseLabelType.Value);
			BaseTextBox box = new BaseTextBox { VariableName = "VarSetPoint21" };
			try
			{
				Open(value, box);
				m_Dtm.Var("VarSetPoint21").Handling = HANDLING.READONLY;
				Pump(() => box.ReadOnly || !box.Enabled, "read-only text box");
				m_Dtm.Var("VarSetPoint21").Handling = HANDLING.DEFAULT;
				Pump(() => !box.ReadOnly && box.Enabled, "writable text box");

				m_Dtm.Var("VarSetPoint11").Validity = false;
				Pump(() => !value.Visible, "invisible label of an invalid variable");

				Assert.NotEqual(CConsts.CCOLOR_TOBEWRITTEN, value.ForeColor);
				m_Dtm.Set("VarSetPoint11", 42f);
				Pump(() => value.ForeColor == CConsts.CCOLOR_TOBEWRITTEN, "to-be-written colour");
				m_Dtm.Var("VarSetPoint11", DATASET.ENDAT).Value = 42f;
				Pump(() => value.ForeColor != CConsts.CCOLOR_TOBEWRITTEN, "written colour");
			}
			finally { Close(); }
		}

		[Fact]
		public void An_enum_variable_shows_its_item_text_and_a_language_change_redelivers_the_texts()
		{
			BaseLabel mode = Label("VarSwitchMode1", EnumBaseLabelType.ValueEnum);
			BaseLabel caption = Label("VarSwitchMode1", EnumBaseLabelType.Label);
			try
			{
				Open(caption, mode);
				m_Dtm.Set("VarSwitchMode1", 2);
				string window = m_Dtm.BOModule.Texts.GetEnumItems("VarSwitchMode1").Find(i => i.Key == "2").Value;
				Pump(() => mode.Text == window, "the item text of switch mode 2");

				caption.Text = "";
				Assert.True(((IDtm)m_Dtm).SetLanguage("de"));
				Pump(() => caption.Text == m_Dtm.BOModule.GetLangString("VarSwitchMode1", "?"), "the re-delivered label");
			}
			finally { Close(); }
		}

		void Close()
		{
			((IDtmActiveXControl)m_Window).PrepareToRelease();
			m_Form.Close();
			m_Form.Dispose();
		}
	}
}

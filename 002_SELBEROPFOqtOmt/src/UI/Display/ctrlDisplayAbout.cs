/*
 * The about page: the DTM's name, the device it serves, its version and build date, each from the
 * variable the container names.
 */
using System.Drawing;
using System.Windows.Forms;
using SELBERO.BaseUI.GenericControl;
using SELBERO.PF.BaseUi.General;
using SELBERO.PF.BaseUi.UI.Display;

namespace SELBERO.PF.OqtOmt.UI.Display
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ctrlDisplayAbout : ctrlBaseDisplayControl
	{
		private readonly BaseLabel lblDtmName = new BaseLabel { Location = new Point(12, 48), Size = new Size(500, 26), Font = new Font("Arial", 12F, FontStyle.Bold) };
		private readonly BaseLabel[] lblCaptions = new BaseLabel[3];
		private readonly BaseLabel[] lblValues = new BaseLabel[3];

		public ctrlDisplayAbout()
			: base("", false, false)
		{
			Size = new Size(520, 190);
			Controls.Add(lblDtmName);
			for (int i = 0; i < 3; i++)
			{
				lblCaptions[i] = new BaseLabel { Location = new Point(12, 90 + 32 * i), Size = new Size(150, 22), Font = new Font("Arial", 9.75F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
				lblValues[i] = new BaseLabel { LabelType = EnumBaseLabelType.Value, Location = new Point(170, 90 + 32 * i), Size = new Size(250, 22), Font = new Font("Arial", 9.75F), TextAlign = ContentAlignment.MiddleLeft, BackColor = UiConsts.CCOLOR_READONLY, BorderStyle = BorderStyle.FixedSingle };
				Controls.Add(lblCaptions[i]);
				Controls.Add(lblValues[i]);
			}
			ShowHeadline = true;
		}

		/// <summary>
		/// Sets the page's display name and the label its headline shows.
		/// </summary>
		public void SetDisplayName(string displayName, string headlineVariable)
		{
			SetDisplayName(displayName);
			foreach (Control ctrl in panelTop.Controls)
			{
				if (ctrl is BaseLabel)
				{
					((BaseLabel)ctrl).VariableName = headlineVariable;
				}
			}
		}

		/// <summary>
		/// Label with the DTM's name.
		/// </summary>
		public string VariableLabelDevice
		{
			get { return lblDtmName.VariableName; }
			set { lblDtmName.VariableName = value; }
		}

		public string VariableDevice { get { return Row(0); } set { Row(0, value); } }
		public string VariableVersion { get { return Row(1); } set { Row(1, value); } }
		public string VariableBuildDate { get { return Row(2); } set { Row(2, value); } }

		private string Row(int i)
		{
			return lblValues[i].VariableName;
		}

		private void Row(int i, string variable)
		{
			lblCaptions[i].VariableName = variable;
			lblValues[i].VariableName = variable;
		}
	}
}

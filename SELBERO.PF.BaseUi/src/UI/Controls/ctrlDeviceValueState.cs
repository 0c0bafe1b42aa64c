/*
 * The state icon beside an editable parameter: whether the DTM's value is valid (written to the
 * device), still to be written, or read-only. With AutoWrite a click downloads this one value: the
 * parameter's name is written to the write variable (VarWriteValue), which the business object
 * answers with the download of that variable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CWGenericSDKModule;
using SDKTYPELIBLib;
using SELBERO.BaseUI;
using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.GenericControl;
using SELBERO.DTM.General;

namespace SELBERO.PF.BaseUi.UI.Controls
{
	/// <summary>
	/// State icon of a parameter; a click downloads the parameter.
	/// </summary>
	[ComVisible(false)]
	public class ctrlDeviceValueState : BaseControl
	{
		#region Private members
		/// <summary>
		/// Icons of the states valid, to be written and read-only.
		/// </summary>
		private static readonly Image[] s_StateImages = { LoadImage("ValueValid.png"), LoadImage("ValueToBeWritten.png"), LoadImage("ValueReadOnly.png") };

		private string m_SDKVariable = "";
		private string m_WriteVariable = "";
		private int m_SDKVariableId = -1;
		private bool m_AutoWrite = false;
		private bool m_UseValidity = true;
		private bool m_ToBeWritten = false;
		private bool m_Readonly = false;
		private EnumBaseLabelType m_LabelType = EnumBaseLabelType.Label;
		private enumSDKLabelUsage m_LabelUsage = enumSDKLabelUsage.Text;
		private bool m_ShowStatus = false;
		private bool m_UseUnit = true;
		private int m_ValueWidth = 0;
		private ObserverCallbackHelper m_ObserverCallbackHelper;
		#endregion

		#region Constructor/destructor
		/// <summary>
		/// A 24x24 state icon.
		/// </summary>
		public ctrlDeviceValueState()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
			this.Name = "ctrlDeviceValueState";
			this.Size = new Size(24, 24);
			m_ObserverCallbackHelper = new ObserverCallbackHelper(new OnObserverUpdateDelegate(OnObserverUpdate));
		}

		/// <summary>
		/// Removes the observer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (ComponentManager != null && m_SDKVariableId >= 0)
				{
					ComponentManager.RemoveComponent(m_SDKVariableId.ToString());
				}
				if (m_ObserverCallbackHelper != null)
				{
					m_ObserverCallbackHelper.Dispose();
				}
			}
			m_ObserverCallbackHelper = null;
			base.Dispose(disposing);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the parameter whose state is shown.
		/// </summary>
		[DefaultValue("")]
		public string VariableName
		{
			get { return m_SDKVariable; }
			set { m_SDKVariable = value; }
		}

		/// <summary>
		/// Gets or sets the variable the parameter's name is written to, to download it.
		/// </summary>
		[DefaultValue("")]
		public string WriteVariableName
		{
			get { return m_WriteVariable; }
			set { m_WriteVariable = value; }
		}

		/// <summary>
		/// Gets or sets whether a click downloads the parameter.
		/// </summary>
		[DefaultValue(false)]
		public bool AutoWrite
		{
			get { return m_AutoWrite; }
			set { m_AutoWrite = value; }
		}

		/// <summary>
		/// Gets or sets whether the icon is hidden while the parameter is not valid.
		/// </summary>
		[DefaultValue(true)]
		public bool UseValidity
		{
			get { return m_UseValidity; }
			set { m_UseValidity = value; }
		}

		/// <summary>
		/// Designer setting of the pages (the label type of the parameter); the icon doesn't use it.
		/// </summary>
		[DefaultValue(EnumBaseLabelType.Label)]
		public EnumBaseLabelType LabelType
		{
			get { return m_LabelType; }
			set { m_LabelType = value; }
		}

		/// <summary>
		/// Designer setting of the pages (the label usage of the parameter); the icon doesn't use it.
		/// </summary>
		[DefaultValue(enumSDKLabelUsage.Text)]
		public enumSDKLabelUsage LabelUsage
		{
			get { return m_LabelUsage; }
			set { m_LabelUsage = value; }
		}

		/// <summary>
		/// Designer setting of the pages (status text beside the icon); the icon doesn't use it.
		/// </summary>
		[DefaultValue(false)]
		public bool ShowStatus
		{
			get { return m_ShowStatus; }
			set { m_ShowStatus = value; }
		}

		/// <summary>
		/// Designer setting of the pages (whether the parameter has a unit); the icon doesn't use it.
		/// </summary>
		[DefaultValue(true)]
		public bool UseUnit
		{
			get { return m_UseUnit; }
			set { m_UseUnit = value; }
		}

		/// <summary>
		/// Designer setting of the pages (width of the parameter's entry); the icon doesn't use it.
		/// </summary>
		[DefaultValue(0)]
		public int ValueWidth
		{
			get { return m_ValueWidth; }
			set { m_ValueWidth = value; }
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Registers the observer of the parameter's validity, handling and status.
		/// </summary>
		protected override void OnInitialised()
		{
			base.OnInitialised();
			if (m_SDKVariable != "" && m_SDKVariableId < 0)
			{
				m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
				ComponentManager.AddComponent(m_SDKVariableId.ToString(), new CWSingleObserver(GetContainerAccessType(Parent), m_SDKVariable, m_ObserverCallbackHelper, m_SDKVariableId,
					enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE, enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY, enumSDKStdAttributeObserver.SDKOBSERVER_STATUS));
			}
		}

		/// <summary>
		/// Draws the icon of the state in the middle.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Image image = s_StateImages[m_Readonly ? 2 : (m_ToBeWritten ? 1 : 0)];
			if (image != null)
			{
				e.Graphics.DrawImage(image, (ClientSize.Width - image.Width) / 2, (ClientSize.Height - image.Height) / 2, image.Width, image.Height);
			}
		}

		/// <summary>
		/// Downloads the parameter if AutoWrite is set.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (m_AutoWrite)
			{
				DownloadValue();
			}
		}
		#endregion

		#region Observer
		private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKOBSERVER_VISIBLE:
					if (m_UseValidity)
					{
						Visible = Convert.ToBoolean(newValue);
					}
					break;
				case enumSDKStdAttributeObserver.SDKOBSERVER_READ_ONLY:
					m_Readonly = ToolFunctions.ToInt(newValue) == (int)enumSDKAccessHandling.SDK_ACCESS_READONLY;
					Invalidate();
					break;
				case enumSDKStdAttributeObserver.SDKOBSERVER_STATUS:
					m_ToBeWritten = ToolFunctions.ToInt(newValue) == (int)enumSDKObserverStatusType.eSDKObsStatusToBeWritten;
					Invalidate();
					break;
			}
		}

		private void OnObserverUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (!IsDisposed)
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] { iVariable, enObserver, newValue });
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}
		#endregion

		#region Helper
		/// <summary>
		/// Downloads the parameter: values held by the entries of the parameter beside the icon are
		/// written first, then the parameter's name to the write variable.
		/// </summary>
		/// <returns>True if the write was accepted.</returns>
		private bool DownloadValue()
		{
			if (m_Readonly || m_WriteVariable == "" || m_SDKVariable == "" || DisplayManager == null)
			{
				return false;
			}
			if (Parent != null)
			{
				foreach (Control ctrl in Parent.Controls)
				{
					if (ctrl is IBaseVariable && ((IBaseVariable)ctrl).VariableName == m_SDKVariable)
					{
						((IBaseVariable)ctrl).WriteValue();
					}
				}
			}
			return WriteVariable(GetContainerAccessType(Parent), DisplayManager.WriteMenuName, m_WriteVariable, m_SDKVariable);
		}

		/// <summary>
		/// An image embedded under SELBERO.PF.BaseUi.Resources; null if there is none.
		/// </summary>
		private static Image LoadImage(string name)
		{
			System.IO.Stream stream = typeof(ctrlDeviceValueState).Assembly.GetManifestResourceStream("SELBERO.PF.BaseUi.Resources." + name);
			return (stream != null) ? Image.FromStream(stream) : null;
		}
		#endregion
	}
}

/*
 * The base of every page of the configuration window: a SELBERO.BaseUI display with a headline strip at its
 * top that shows the text of a label (or of the page's menu name), an OnChanged event for changes
 * of the values on the page, and the choice to write the page's held values when it is left.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;

namespace SELBERO.PF.BaseUi.UI.Display
{
	/// <summary>
	/// A page of the configuration window.
	/// </summary>
	[ComVisible(false)]
	public class ctrlBaseDisplayControl : BaseDisplayControl
	{
		#region Private members
		private BaseLabel m_lblHeadline;
		private bool m_ShowHeadline;
		private bool m_WriteOnLeave;
		private readonly List<object> m_Changed = new List<object>();
		#endregion

		#region Protected members
		/// <summary>
		/// The headline strip across the top of the page (36 pixels high); pages may add controls to it.
		/// </summary>
		protected Panel panelTop;
		#endregion

		#region Events
		/// <summary>
		/// Raised with the page as source when a value on the page is changed or its change written or
		/// discarded; changeflag is true while any value on the page is changed and not written.
		/// </summary>
		public event DelegateOnChanged OnChanged;
		#endregion

		#region Constructors
		/// <summary>
		/// A page without border whose held values are written when it is left.
		/// </summary>
		/// <param name="displayName">Menu name of the page; the headline shows its text.</param>
		public ctrlBaseDisplayControl(string displayName) : this(displayName, false)
		{
		}

		/// <summary>
		/// A page whose held values are written when it is left.
		/// </summary>
		/// <param name="displayName">Menu name of the page; the headline shows its text.</param>
		/// <param name="showBorder">True to draw a border.</param>
		public ctrlBaseDisplayControl(string displayName, bool showBorder) : this(displayName, showBorder, true)
		{
		}

		/// <summary>
		/// A page whose headline shows the text of its menu name.
		/// </summary>
		/// <param name="displayName">Menu name of the page.</param>
		/// <param name="showBorder">True to draw a border.</param>
		/// <param name="writeOnLeave">True if values held on the page are written when another page is shown
		/// (parameter pages); false for pages that only show values.</param>
		public ctrlBaseDisplayControl(string displayName, bool showBorder, bool writeOnLeave) : this(displayName, showBorder, writeOnLeave, "")
		{
		}

		/// <summary>
		/// A page whose headline shows the text of a label.
		/// </summary>
		/// <param name="displayName">Menu name of the page.</param>
		/// <param name="showBorder">True to draw a border.</param>
		/// <param name="writeOnLeave">True if values held on the page are written when another page is shown.</param>
		/// <param name="headlineVariable">Label whose text the headline shows; "" for the menu name's text.</param>
		public ctrlBaseDisplayControl(string displayName, bool showBorder, bool writeOnLeave, string headlineVariable) : base(displayName, showBorder)
		{
			m_WriteOnLeave = writeOnLeave;
			InitializeComponent();
			m_lblHeadline.VariableName = (headlineVariable != "") ? headlineVariable : displayName;
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.panelTop = new System.Windows.Forms.Panel();
			this.m_lblHeadline = new SELBERO.BaseUI.GenericControl.BaseLabel();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_lblHeadline
			// 
			this.m_lblHeadline.AutoSize = true;
			this.m_lblHeadline.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblHeadline.Location = new System.Drawing.Point(8, 6);
			this.m_lblHeadline.Name = "lblHeadline";
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.m_lblHeadline);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(464, 36);
			this.panelTop.TabIndex = 0;
			this.panelTop.Visible = false;
			// 
			// ctrlBaseDisplayControl
			// 
			this.Controls.Add(this.panelTop);
			this.Name = "ctrlBaseDisplayControl";
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets whether the headline strip is shown.
		/// </summary>
		[DefaultValue(false)]
		public bool ShowHeadline
		{
			get { return m_ShowHeadline; }
			set
			{
				m_ShowHeadline = value;
				panelTop.Visible = value;
			}
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Writes the values held on the page before another page is shown, if the page was created so.
		/// </summary>
		/// <returns>True if the page may be hidden.</returns>
		public override bool PrepareSetInvisible()
		{
			if (m_WriteOnLeave)
			{
				WriteValues();
			}
			return base.PrepareSetInvisible();
		}

		/// <summary>
		/// Listens to the changes of every variable control placed on the page.
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is IBaseVariable)
			{
				((IBaseVariable)e.Control).OnChanged += new DelegateOnChanged(OnValueChanged);
			}
		}
		#endregion

		#region Private functions
		private void OnValueChanged(object source, bool changeflag)
		{
			m_Changed.Remove(source);
			if (changeflag)
			{
				m_Changed.Add(source);
			}
			DelegateOnChanged handler = OnChanged;
			if (handler != null)
			{
				handler(this, m_Changed.Count > 0);
			}
		}
		#endregion
	}
}

/*
 * Adds a display name, an optional help context and batch operations over the direct child
 * controls that implement IBaseVariable: writing their values, discarding unsaved changes and
 * reading one variable's current value. In ProcessKeyPreview, F1 key-downs are routed to ShowHelp.
 * ShowHelp builds a context id from the active control and passes it to the nearest
 * IBaseDisplayManager up the parent chain. SetDisplayName stores the name and then calls the
 * OnSetDisplayName hook for subclasses.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// Summary description for BaseDisplayControl.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class BaseDisplayControl : BaseControl
	{
		#region Private members
		private System.ComponentModel.IContainer components;
		#endregion
		#region Constructor/destructors
		public BaseDisplayControl() : this("", false)
		{
		}

		public BaseDisplayControl(string displayname) : this(displayname, false)
		{
		}

		private string m_DisplayName = "";
		private string m_HelpContextId = "";
		/// <summary>
		/// The border flag goes to BaseControl. ResizeRedraw makes the whole control repaint on
		/// each resize, not only the newly exposed area.
		/// </summary>
		public BaseDisplayControl(string displayname, bool showborder) : base(showborder)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			m_DisplayName = displayname;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		private void InitializeComponent()
		{
			// 
			// BaseDisplayControl
			// 
			this.Name = "BaseDisplayControl";
		}

		/// <summary>
		/// Process special keys
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			bool _result = false;
			// F1 is handled only when a help context is set. If ShowHelp returns false, for
			// example because no display manager is found, the key still goes to base processing.
			if (m_HelpContextId != "")
			{
				if (m.Msg == 0x0100 /* WM_KEYDOWN */ && (int)m.WParam == 0x70 /* VK_F1 */)
				{
					_result = ShowHelp();
				}
			}

			if (_result == false)
			{
				_result = base.ProcessKeyPreview (ref m);
			}
			return _result;
		}
		#region Virtual functions
		public virtual bool PrepareSetInvisible()
		{
			return true;
		}

		public void SetDisplayName(string displayname)
		{
			m_DisplayName = displayname;
			OnSetDisplayName(displayname);
		}

		public virtual bool WriteValues()
		{
			bool _result = true;
			// Every child is asked to write, even after one fails, so one failing control does not
			// stop the others. The result is false if any WriteValue returned false.
			foreach (Control _ctrl in this.Controls)
			{
				if ((_ctrl is IBaseVariable) && (((IBaseVariable)_ctrl).WriteValue() == false))
					_result = false;
			}
			return _result;
		}
		#endregion
		#region Public methods
		public bool DiscardUnsavedChanges()
		{
			bool _result = false;
			// All children are visited. The result is true if at least one child reported
			// discarding changes.
			foreach (Control _ctrl in this.Controls)
			{
				if ((_ctrl is IBaseVariable) && (((IBaseVariable)_ctrl).DiscardUnsavedChanges() == true))
					_result = true;
			}
			return _result;
		}

		public bool GetCurrentValue(string variablename, ref object value)
		{
			bool _result = false;
			bool bValue;
			foreach (Control _ctrl in this.Controls)
			{
				if (_ctrl is IBaseVariable)
				{
					bValue = ((IBaseVariable)_ctrl).VariableName == variablename;
					// A BaseLabel matches only when its LabelType is Value, so a caption label
					// bound to the same variable name is skipped. The search stops at the first
					// match whose GetValue succeeds.
					if (bValue && (_ctrl is BaseLabel))
					{
						bValue = ((BaseLabel)_ctrl).LabelType == EnumBaseLabelType.Value;
					}
					if (bValue && ((IBaseVariable)_ctrl).GetValue(ref value))
					{
						_result = true;
						break;
					}
				}
			}
			return _result;
		}

		public bool ShowHelp()
		{
			bool _result = false;
			if (m_HelpContextId != "")
			{
				IBaseDisplayManager _parent = GetDisplayManager(this.Parent);
				if (_parent != null)
				{
					string _contextid = m_HelpContextId;
					string _anchor = "";
					// Retrieve current variablename as anchor
					if (this.ActiveControl is IBaseVariable)
					{
						_anchor = ((IBaseVariable)this.ActiveControl).VariableName;
					}
					// Override anchor and contextid by activecontrols helpanchor
					if (this.ActiveControl is SELBERO.BaseUI.Interfaces.IBaseHelp)
					{

						SELBERO.BaseUI.Interfaces.IBaseHelp _helpcontrol = this.ActiveControl as SELBERO.BaseUI.Interfaces.IBaseHelp;
						if (_helpcontrol.HelpContextId != null)
							_contextid = _helpcontrol.HelpContextId;
                        
						if (_helpcontrol.HelpAnchor != null)
							_anchor = _helpcontrol.HelpAnchor;
					}
					// Example: context "ctx" and an active control on variable "var" give
					// "ctx#var". A non-null HelpContextId or HelpAnchor from an IBaseHelp control
					// replaces either part first.
					if (_anchor != "")
						_contextid += "#" + _anchor;
					_result = _parent.ShowHelp(_contextid);
				}
			}
			return _result;
		}
		#endregion
		#region Properties
		public string DisplayName
		{
			get {return m_DisplayName;}
		}

		[DefaultValue("")]
		public string HelpContextId
		{
			set
			{
				m_HelpContextId = value;
			}
			get
			{
				return m_HelpContextId;
			}
		}
		#endregion
		#region Virtual functions
		protected virtual void OnSetDisplayName(string displayname)
		{
		}
		#endregion
	}
}

/*
 * Holds descriptors that tie a variable name to UI pieces: one pairs it with a value control and a
 * label control, the other with a label-update delegate and a numeric id. Both observer ids and
 * GetNextId draw from one static counter, so every id handed out comes from a single increasing
 * sequence.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CWGenericSDKModule;
using SELBERO.BaseUI.GenericControl;
using SELBERO.BaseUI.Container;

namespace SELBERO.BaseUI.GenericControl 
{
	[ComVisible(false)]
	public class SDKComponentDesc
	{
		private	string	m_VariableName;
		Control	m_ValueControl;
		Control m_LabelControl;

		#region Properties
		public System.Windows.Forms.Control ValueControl
		{
			set
			{
				m_ValueControl = value;
			}
			get
			{
				return m_ValueControl;
			}
		}

		public System.Windows.Forms.Control LabelControl
		{
			set
			{
				m_LabelControl = value;
			}
			get
			{
				return m_LabelControl;
			}
		}

		public string VariableName
		{
			get
			{
				return m_VariableName;
			}
		}
		#endregion

		/// <summary>
		/// VariableName has no setter, so the name given here stays fixed; the two controls can
		/// still be replaced through their setters.
		/// </summary>
		public SDKComponentDesc(string variablename, Control valuectrl, Control labelctrl)
		{
			m_VariableName = variablename;
			m_ValueControl = valuectrl;
			m_LabelControl = labelctrl;
		}
	}

	[ComVisible(false)]
	public class SDKComponentObserverDesc
	{
		/// <summary>
		/// Shared by GetNextId and the constructor; post-increment returns the current value and
		/// then advances it.
		/// </summary>
		private	static int IdCount = 0;
		private string m_VariableName;
		private	int		m_Id;
		private BaseControl.OnLabelUpdateDelegate m_LabelObserveDlgt;

		public static int GetNextId()
		{
			return IdCount++;
		}

		public BaseControl.OnLabelUpdateDelegate LabelObserverDlgt
		{
			get
			{
				return m_LabelObserveDlgt;
			}
		}

		public int Id
		{
			get
			{
				return m_Id;
			}
		}

		public string VariableName
		{
			get
			{
				return m_VariableName;
			}
		}
	
		public SDKComponentObserverDesc(string variablename, BaseControl.OnLabelUpdateDelegate labelobserverdlgt)
		{
			m_VariableName = variablename;
			// Uses the same counter as GetNextId: if the counter is 3 and GetNextId is called
			// first (returning 3), this descriptor gets 4.
			m_Id = IdCount++;
			m_LabelObserveDlgt = labelobserverdlgt;
		}
	}
}

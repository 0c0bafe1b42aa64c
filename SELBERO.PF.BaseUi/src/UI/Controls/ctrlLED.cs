/*
 * A lamp whose colour is chosen by its Value: a pair of colours (fill and border/gradient end) per
 * value, built in for the status codes of UiConsts.enumStatusColor and settable with SetColorValue,
 * or one fixed colour that is lit for every value but 0. It can be bound to a variable whose value
 * it shows, and holds child controls (e.g. a transparent label on the lamp).
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CWGenericSDKModule;
using SDKTYPELIBLib;
using SELBERO.BaseUI.Classes;
using SELBERO.BaseUI.GenericControl;
using SELBERO.DTM.General;
using SELBERO.PF.BaseUi.General;

namespace SELBERO.PF.BaseUi.UI.Controls
{
	/// <summary>
	/// Fixed colour of a lamp.
	/// </summary>
	public enum ctrlLEDColors
	{
		/// <summary>The colour follows the value.</summary>
		None,
		Red,
		Yellow
	}

	/// <summary>
	/// A lamp coloured by its value.
	/// </summary>
	[ComVisible(false)]
	public class ctrlLED : BaseControl
	{
		#region Private members
		private static readonly Color COLOR_OFF = Color.DarkGray;

		private readonly Dictionary<int, Color[]> m_Colors = new Dictionary<int, Color[]>();
		private int m_Value = 0;
		private ctrlLEDColors m_FixColor = ctrlLEDColors.None;
		private bool m_DrawBorder = true;
		private bool m_GradientFill = true;
		private bool m_Rectangular = false;
		private bool m_InvertedBorder = false;

		private string m_SDKVariable = "";
		private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.enumSDKRead;
		private int m_SDKVariableId = -1;
		private ObserverCallbackHelper m_ObserverCallbackHelper;
		#endregion

		#region Constructor/destructor
		/// <summary>
		/// A lamp with the built-in colours.
		/// </summary>
		public ctrlLED()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			this.Name = "ctrlLED";
			this.Size = new Size(20, 18);
			SetColorValue((int)UiConsts.enumStatusColor.RED, Color.Red, Color.DarkRed);
			SetColorValue((int)UiConsts.enumStatusColor.GREEN, Color.LimeGreen, Color.DarkGreen);
			SetColorValue((int)UiConsts.enumStatusColor.GREY, Color.LightGray, Color.Gray);
			SetColorValue((int)UiConsts.enumStatusColor.YELLOW, Color.Yellow, Color.Goldenrod);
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
		/// Gets or sets the value that chooses the colour.
		/// </summary>
		[DefaultValue(0)]
		public int Value
		{
			get { return m_Value; }
			set
			{
				m_Value = value;
				Invalidate(true);
			}
		}

		/// <summary>
		/// Gets or sets a fixed colour: lit for every value but 0, dark for 0.
		/// </summary>
		[DefaultValue(ctrlLEDColors.None)]
		public ctrlLEDColors FixColor
		{
			get { return m_FixColor; }
			set
			{
				m_FixColor = value;
				Invalidate(true);
			}
		}

		/// <summary>
		/// Gets or sets whether the lamp has an outline in the second colour.
		/// </summary>
		[DefaultValue(true)]
		public bool DrawBorder
		{
			get { return m_DrawBorder; }
			set
			{
				m_DrawBorder = value;
				Invalidate(true);
			}
		}

		/// <summary>
		/// Gets or sets whether the lamp is filled with a gradient from the first to the second colour.
		/// </summary>
		[DefaultValue(true)]
		public bool GradientFill
		{
			get { return m_GradientFill; }
			set
			{
				m_GradientFill = value;
				Invalidate(true);
			}
		}

		/// <summary>
		/// Gets or sets whether the lamp is a rectangle (otherwise round).
		/// </summary>
		[DefaultValue(false)]
		public bool Rectangular
		{
			get { return m_Rectangular; }
			set
			{
				m_Rectangular = value;
				Invalidate(true);
			}
		}

		/// <summary>
		/// Gets or sets whether the lamp sits in a sunken frame.
		/// </summary>
		[DefaultValue(false)]
		public bool InvertedBorder
		{
			get { return m_InvertedBorder; }
			set
			{
				m_InvertedBorder = value;
				Invalidate(true);
			}
		}

		/// <summary>
		/// Gets or sets the variable whose value the lamp shows ("": set Value directly).
		/// </summary>
		[DefaultValue("")]
		public string VariableName
		{
			get { return m_SDKVariable; }
			set { m_SDKVariable = value; }
		}

		/// <summary>
		/// Gets or sets the access type of the variable.
		/// </summary>
		[DefaultValue(enumSDKAccessType.enumSDKRead)]
		public enumSDKAccessType AccessType
		{
			get { return m_SDKAccessType; }
			set { m_SDKAccessType = value; }
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Sets the colours of a value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="fillColor">Fill colour (start of the gradient).</param>
		/// <param name="borderColor">Outline colour (end of the gradient).</param>
		public void SetColorValue(int value, Color fillColor, Color borderColor)
		{
			m_Colors[value] = new Color[] { fillColor, borderColor };
			Invalidate(true);
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Registers the observer of the variable's value.
		/// </summary>
		protected override void OnInitialised()
		{
			base.OnInitialised();
			if (m_SDKVariable != "" && m_SDKVariableId < 0)
			{
				m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
				ComponentManager.AddComponent(m_SDKVariableId.ToString(), new CWSingleObserver(m_SDKAccessType, m_SDKVariable, m_ObserverCallbackHelper, m_SDKVariableId, enumSDKStdAttributeObserver.SDKOBSERVER_VALUE));
			}
		}

		/// <summary>
		/// Draws the lamp as background, so transparent child controls show it.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			Color[] colors = LampColors();
			Rectangle rect = new Rectangle(1, 1, ClientSize.Width - 3, ClientSize.Height - 3);
			if (rect.Width <= 0 || rect.Height <= 0)
			{
				return;
			}
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush brush = m_GradientFill ? (Brush)new LinearGradientBrush(rect, colors[0], colors[1], LinearGradientMode.Vertical) : new SolidBrush(colors[0]))
			using (Pen pen = new Pen(colors[1]))
			{
				if (m_Rectangular)
				{
					e.Graphics.FillRectangle(brush, rect);
					if (m_DrawBorder)
					{
						e.Graphics.DrawRectangle(pen, rect);
					}
				}
				else
				{
					e.Graphics.FillEllipse(brush, rect);
					if (m_DrawBorder)
					{
						e.Graphics.DrawEllipse(pen, rect);
					}
				}
			}
			if (m_InvertedBorder)
			{
				ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.SunkenOuter);
			}
		}
		#endregion

		#region Private functions
		/// <summary>
		/// Fill and outline colour for the current value.
		/// </summary>
		private Color[] LampColors()
		{
			Color[] colors;
			if (m_FixColor != ctrlLEDColors.None)
			{
				Color lit = (m_FixColor == ctrlLEDColors.Red) ? Color.Red : Color.Yellow;
				return (m_Value != 0) ? new Color[] { lit, ControlPaint.Dark(lit) } : new Color[] { ControlPaint.Dark(lit), ControlPaint.DarkDark(lit) };
			}
			return m_Colors.TryGetValue(m_Value, out colors) ? colors : new Color[] { COLOR_OFF, Color.DimGray };
		}

		private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (iVariable == m_SDKVariableId && enObserver == enumSDKStdAttributeObserver.SDKOBSERVER_VALUE)
			{
				Value = ToolFunctions.ToInt(newValue);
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
	}
}

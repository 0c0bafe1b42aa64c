/*
 * Draws simple lines: a horizontal line through the vertical center across the full width, and
 * optional vertical segments at the right edge running from the center up to the top or down to
 * the bottom. Every appearance setter invalidates the control, and the control repaints on resize.
 * The nested designer lets the control be moved and sized only on its left and right edges.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SELBERO.BaseUI.GenericControl
{
	/// <summary>
	/// This control enables for simple lines
	/// </summary>
	[Designer(typeof(BaseLine.BaseLineDesigner))]
	public class BaseLine : System.Windows.Forms.Control
	{
		/// <summary>
		/// Each flag adds a vertical segment at the right edge, from the center line upward or
		/// downward.
		/// </summary>
		private bool m_DrawRightTopVerticalCenterLine;
		private bool m_DrawRightBottomVerticalCenterLine;
		private System.ComponentModel.Container components = null;

		private float m_LineWidth = 1;
		private Color m_LineColor = SystemColors.ControlText;
		private bool m_DrawHorizontalCenterLine = true;

		/// <summary>
		/// Initializes a new instance of the LineControl class
		/// </summary>
		public BaseLine()
		{
			// ResizeRedraw is needed because every coordinate comes from Width and Height;
			// DoubleBuffer with AllPaintingInWmPaint paints off-screen in one pass.
			SetStyle(
				ControlStyles.UserPaint 
				| ControlStyles.ResizeRedraw
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer,
				true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Visual Studio Designer properties

		[
		DefaultValue(1),
		Category("Appearance"),
		Description("Line width in pixel"),
		]
		public float LineWidth
		{
			get
			{
				return m_LineWidth;
			}
			set
			{
				m_LineWidth = value;
				Invalidate();
			}
		}

		[
		DefaultValue(typeof(Color), "ControlText"),
		Category("Appearance"),
		Description("Line color"),
		]
		public Color LineColor
		{
			set
			{
				m_LineColor = value;
				Invalidate();
			}

			get
			{
				return m_LineColor;
			}
		}

		[
		DefaultValue(true),
		Category("Appearance"),
		Description("Draw horizontal center line"),
		]
		public bool DrawHorizontalCenterLine
		{
			set
			{
				m_DrawHorizontalCenterLine = value;
				Invalidate();
			}

			get
			{
				return m_DrawHorizontalCenterLine;
			}
		}

		[
		DefaultValue(false),
		Category("Appearance"),
		Description("Draw right top vertical center line"),
		]
		public bool DrawRightTopVerticalCenterLine
		{
			set
			{
				m_DrawRightTopVerticalCenterLine = value;
				Invalidate();
			}
			get
			{
				return m_DrawRightTopVerticalCenterLine;
			}
		}

		[
		DefaultValue(false),
		Category("Appearance"),
		Description("Draw right bottom vertical center line"),
		]
		public bool DrawRightBottomVerticalCenterLine
		{
			set
			{
				m_DrawRightBottomVerticalCenterLine = value;
				Invalidate();
			}
			get
			{
				return m_DrawRightBottomVerticalCenterLine;
			}
		}
		#endregion

		/// <summary>
		/// Returns default control size (used by Windows Forms Designer)
		/// </summary>
		protected override Size DefaultSize
		{
			get
			{
				return new Size(50, 20);
			}
		}

		/// <summary>
		/// Handles control painting
		/// </summary>
		/// <param name="pe">Paint event arguments</param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			Pen p = new Pen(m_LineColor, m_LineWidth);
			// Vertical center used by every line; a height of 20 gives 10.
			float halfheight = this.Height / 2f;
			// The vertical segments are moved in by half the pen width so the stroke stays inside
			// the control; width 50 with line width 4 gives x = 48, a stroke from 46 to 50.
			float right = this.Width - m_LineWidth / 2;

			if(m_DrawHorizontalCenterLine==true)
			{
				pe.Graphics.DrawLine(p, new PointF(0, halfheight), new PointF(this.Width, halfheight));
			}
			if(m_DrawRightTopVerticalCenterLine==true)
			{
				pe.Graphics.DrawLine(p, new PointF(right, halfheight), new PointF(right, 0));
			}
			if(m_DrawRightBottomVerticalCenterLine==true)
			{
				pe.Graphics.DrawLine(p, new PointF(right, halfheight), new PointF(right, this.Height));
			}
			
			// A new pen is made for each paint and released here.
			p.Dispose();
		}

		/// <summary>
		/// Represents the control designer
		/// </summary>
		internal class BaseLineDesigner : ControlDesigner
		{
			/// <summary>
			/// Queries selection behavior.
			/// </summary>
			public override SelectionRules SelectionRules
			{ 
				get
				{
					// Top and bottom handles are not offered, so in the designer the height can
					// only be changed through properties.
					return
						SelectionRules.Visible
						| SelectionRules.LeftSizeable
						| SelectionRules.RightSizeable
						| SelectionRules.Moveable;
				}
			}
		}
	}
}

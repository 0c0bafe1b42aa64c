/*
 * Stand-in for the vendor's tooltip manager (CodeWrights.WinForms.Controls.ToolTipManager): static
 * tooltips (balloons when IsBalloon) that stay beside a control until removed, on WinForms ToolTip.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CodeWrights.WinForms.Controls
{
	/// <summary>
	/// Where a static tooltip points; both point at the control's bottom right corner.
	/// </summary>
	public enum ToolTipStaticPosition { BottomRight, RelativeControlBottomRight }

	/// <summary>
	/// The content of a tooltip; Empty removes one.
	/// </summary>
	public class ToolTipInfo
	{
		public static readonly ToolTipInfo Empty = new ToolTipInfo("");

		public ToolTipInfo(string text)
		{
			Text = text ?? "";
		}

		public string Text { get; }
	}

	public class ToolTipManager : Component
	{
		private readonly Dictionary<Control, ToolTip> m_Static = new Dictionary<Control, ToolTip>();

		public ToolTipManager(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public int AutoPopDelay { get; set; } = 5000;
		public int InitialDelay { get; set; } = 500;
		public int ReshowDelay { get; set; } = 100;
		public bool IsBalloon { get; set; }

		/// <summary>
		/// Widest line in pixels; longer text is wrapped at spaces. 0: no limit.
		/// </summary>
		public int MaxWidth { get; set; }

		/// <summary>
		/// Shows info beside control until it is replaced or removed (ToolTipInfo.Empty) or the control goes.
		/// </summary>
		public void SetStaticToolTip(Control control, ToolTipInfo info, ToolTipStaticPosition position)
		{
			Remove(control);
			if (info == null || info.Text == "")
				return;
			ToolTip tip = new ToolTip { IsBalloon = IsBalloon, AutoPopDelay = AutoPopDelay, InitialDelay = InitialDelay, ReshowDelay = ReshowDelay };
			m_Static[control] = tip;
			control.Disposed += OnControlDisposed;
			tip.Show(Wrap(info.Text, control.Font), control, control.Width, control.Height);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				foreach (Control control in new List<Control>(m_Static.Keys))
					Remove(control);
			base.Dispose(disposing);
		}

		private void OnControlDisposed(object sender, System.EventArgs e)
		{
			Remove((Control)sender);
		}

		private void Remove(Control control)
		{
			ToolTip tip;
			if (!m_Static.TryGetValue(control, out tip))
				return;
			m_Static.Remove(control);
			control.Disposed -= OnControlDisposed;
			if (!control.IsDisposed)
				tip.Hide(control);
			tip.Dispose();
		}

		private string Wrap(string text, Font font)
		{
			if (MaxWidth <= 0)
				return text;
			StringBuilder wrapped = new StringBuilder();
			string line = "";
			foreach (string word in text.Split(' '))
			{
				string longer = line == "" ? word : line + " " + word;
				if (line != "" && TextRenderer.MeasureText(longer, font).Width > MaxWidth)
				{
					wrapped.AppendLine(line);
					line = word;
				}
				else
					line = longer;
			}
			return wrapped.Append(line).ToString();
		}
	}
}

/*
 * The rules of SELBERO.BaseUI's own helpers and controls that need no SDK manager: splitting at a separator,
 * numbers as text, the ellipsis shortening of a text for a control, the number field's edit and
 * read-only rules (needs a display: Xvfb).
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using SELBERO.BaseUI;
using SELBERO.BaseUI.General;
using SELBERO.BaseUI.GenericControl;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Each test drives SELBERO.BaseUI's static helpers or its controls directly; the control tests
	/// add the controls to a Form so that they have a parent, as they would in a window.
	/// </summary>
	public class BaseUiTests
	{
		/// <summary>
		/// At the 150-pixel label width used by
		/// CompactText_shortens_with_the_ellipsis_where_the_format_says, this sentence is too long
		/// to fit. Its spaces give the Word cases a place to cut.
		/// </summary>
		const string Sentence = "The quick brown fox jumps over the lazy dog again and again";

		[Theory]
		[InlineData(" a : b : c ", ":", "a", "b : c")]
		[InlineData(" no separator ", "|", "no separator", "")]
		public void NextString_splits_at_the_first_separator_and_trims(string text, string separator, string next, string rest)
		{
			// " a : b : c " split at ":" returns "a" and leaves "b : c" in text, both trimmed.
			// With no separator, the whole trimmed text is returned and text becomes empty.
			Assert.Equal(next, CToolFunctions.NextString(ref text, separator));
			Assert.Equal(rest, text);
		}

		[Theory]
		[InlineData(1.05f, "1.05", "1.0")]
		[InlineData(-1.5f, "-1.50", "-1.5")]
		[InlineData(-0.25f, "-0.25", "-0.2")]
		public void Numbers_as_text_keep_the_leading_zero_of_the_hundredths_and_the_sign(float value, string text, string tenths)
		{
			// FloatToUltraString keeps two decimals, so 1.05 becomes "1.05" and not "1.5".
			// FloatToUltraFailureAmpString keeps one, so 1.05 becomes "1.0" and -0.25 becomes
			// "-0.2", with the minus sign kept between -1 and 0.
			Assert.Equal(text, CToolFunctions.FloatToUltraString(value));
			Assert.Equal(tenths, CToolFunctions.FloatToUltraFailureAmpString(value));
		}

		static void Call(Control control, string method, EventArgs e)
		{
			// Runs the protected Control handler by reflection, as a focus change or a key press
			// would, without any real input.
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		[Fact]
		public void A_number_field_keeps_the_last_accepted_value_until_it_is_written()
		{
			using (Form form = new Form())
			using (BaseNumericUpDown number = new BaseNumericUpDown { WriteValueMode = enumWriteValueMode.EnterKeyTrigger })
			{
				form.Controls.Add(number);
				((ISupportInitialize)number).EndInit();
				// 500 is accepted, but the stored value is 100, the default Maximum of a
				// NumericUpDown.
				Assert.True(number.SetValue(500));
				Assert.Equal(100, number.Value);
				Assert.False(number.Font.Bold, "a value set by the program is no edit");
				// In EnterKeyTrigger mode, typing 7 and then leaving the field without Enter
				// writes nothing: losing focus brings back the accepted 100.
				number.Value = 7;
				Call(number, "OnLostFocus", EventArgs.Empty);
				Assert.Equal(100, number.Value);
			}
		}

		[Fact]
		public void Read_only_set_before_the_control_has_a_parent_holds_against_typing_and_spinning()
		{
			using (Form form = new Form())
			using (BaseTextBox text = new BaseTextBox { Handling = enumHandling.ReadOnly })
			using (BaseNumericUpDown number = new BaseNumericUpDown { Handling = enumHandling.ReadOnly })
			{
				form.Controls.Add(text);
				form.Controls.Add(number);
				// Neither spinning up nor typing 7 moves the value from 0, and the key press comes
				// back marked as suppressed.
				number.UpButton();
				KeyEventArgs key = new KeyEventArgs(Keys.D7);
				Call(number, "OnKeyDown", key);
				Assert.Equal(0, number.Value);
				Assert.True(key.SuppressKeyPress);
			}
		}

		[Theory]
		[InlineData(EllipsisFormat.None, Sentence, null, null)]
		[InlineData(EllipsisFormat.Word, Sentence, null, null)]
		[InlineData(EllipsisFormat.Path, Sentence, null, null)]
		[InlineData(EllipsisFormat.End, Sentence, "The qu", "...")]
		[InlineData(EllipsisFormat.Start, Sentence, "...", "and again")]
		[InlineData(EllipsisFormat.Middle, Sentence, "The", "again")]
		[InlineData(EllipsisFormat.Word | EllipsisFormat.End, Sentence, "The quick", "...")]
		[InlineData(EllipsisFormat.Path | EllipsisFormat.Middle, "/usr/share/some/very/long/directory/name/file.txt", "/", "/file.txt")]
		public void CompactText_shortens_with_the_ellipsis_where_the_format_says(EllipsisFormat format, string text, string head, string tail)
		{
			using (Label label = new Label { Width = 150 })
			{
				string shown = CToolFunctions.CompactText(text, label, format);
				// None, Word and Path alone name no position for the ellipsis, so the text is
				// returned unchanged.
				if (head == null)
				{
					Assert.Equal(text, shown);
					return;
				}
				Assert.StartsWith(head, shown);
				Assert.EndsWith(tail, shown);
				Assert.Contains("...", shown);
				// The shortened text must fit with more than 10 pixels to spare inside the label.
				Assert.True(TextRenderer.MeasureText(shown, label.Font).Width < label.ClientSize.Width - 10, shown);
				// For Word, the character of the original text at the ellipsis position must not
				// be a letter. "The quick..." puts the ellipsis at index 9, the space after
				// "quick".
				if ((format & EllipsisFormat.Word) != 0)
					Assert.False(char.IsLetter(text[shown.IndexOf("...")]), shown + ": ends inside a word");
			}
		}
	}
}

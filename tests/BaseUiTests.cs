/*
 * The rules of 001's own helpers that need no SDK manager: splitting at a separator and the
 * ellipsis shortening of a text for a control (needs a display: Xvfb).
 */
using System.Windows.Forms;
using SELBERO.BaseUI.General;
using Xunit;

namespace Tests
{
	public class BaseUiTests
	{
		const string Sentence = "The quick brown fox jumps over the lazy dog again and again";

		[Theory]
		[InlineData(" a : b : c ", ":", "a", "b : c")]
		[InlineData(" no separator ", "|", "no separator", "")]
		public void NextString_splits_at_the_first_separator_and_trims(string text, string separator, string next, string rest)
		{
			Assert.Equal(next, CToolFunctions.NextString(ref text, separator));
			Assert.Equal(rest, text);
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
				if (head == null)
				{
					Assert.Equal(text, shown);
					return;
				}
				Assert.StartsWith(head, shown);
				Assert.EndsWith(tail, shown);
				Assert.Contains("...", shown);
				Assert.True(TextRenderer.MeasureText(shown, label.Font).Width < label.ClientSize.Width - 10, shown);
				if ((format & EllipsisFormat.Word) != 0)
					Assert.False(char.IsLetter(text[shown.IndexOf("...")]), shown + ": ends inside a word");
			}
		}
	}
}

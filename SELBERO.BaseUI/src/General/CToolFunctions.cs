/*
 * Provides static helpers for the controls: ASCII byte/string conversion, number parsing that
 * yields 0 instead of throwing, float formatting with at most two truncated decimals, token
 * splitting, input filtering with a beep, and shortening text with an ellipsis to fit a control's
 * width. The only state is the ellipsis string and two word-boundary regexes that CompactText
 * uses. NextString and ToInt are the building blocks of the parsers here.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

namespace SELBERO.BaseUI.General
{
	internal class CToolFunctions
	{	
		
		private	const int CSIZEOFFSET = 10;
		public CToolFunctions ()
		{
			
		}

		public static byte[] StringToByte(string data)
		{			
			return System.Text.Encoding.ASCII.GetBytes (data);
		}

		public static string ByteToString(byte[] data)
		{
			string	strData;
			int		ipos;

			strData = "";
			if (data != null)
			{
				strData = System.Text.Encoding.ASCII.GetString (data);
				// The text ends at the first NUL byte, so a zero-padded buffer holding "AB"
				// followed by zeros yields "AB"; null input gives "".
				ipos = strData.IndexOf("\0");
				if (ipos >= 0)
				{
					strData = strData.Substring(0, ipos);
				}
			}
			return strData;
		}
		[DllImport("Kernel32.dll")]
		private static extern bool Beep(uint frequency, uint duration);
		
		internal static  int ToInt(object data)
		{
			int	iRetVal;

			try
			{
				// Anything Convert.ToInt32 rejects, such as the string "1.5" or an out-of-range
				// number, becomes 0; null also gives 0.
				iRetVal = Convert.ToInt32(data);
			}
			catch
			{
				iRetVal = 0;
			}
			return iRetVal;
		}

		internal static float ToFloat(object data)
		{
			float	fRetVal;

			try
			{
				fRetVal = Convert.ToSingle(data);
			}
			catch
			{
				fRetVal = 0;
			}
			return fRetVal;
		}

		/// <summary>
		/// Keeps at most two decimals and truncates: "12.345" gives 12.34, "-3.5" gives -3.5 and
		/// "-0.25" gives -0.25. The sign is read from the text because the integer part "-0"
		/// converts to 0 and would lose it. Any exception, such as one from null input, gives 0.
		/// </summary>
		internal static float ToUltraFloat(string data)
		{
			float fRetVal;
			int	iv;
			int	fv;
			bool	bNegative;

			try
			{
				bNegative = data.Trim().StartsWith("-");
				iv = CToolFunctions.ToInt(CToolFunctions.NextString(ref data, "."));
				if (data != "")
				{
					if(data.Length > 1)
					{
						data = data.Substring(0, 2);
					}
					else
					{
						// A single digit is tenths, so "5" is padded to "50" hundredths.
						data = data + "0";
					}
					fv = CToolFunctions.ToInt(data);
				}
				else
				{
					fv = 0;
				}
				fRetVal = iv + (bNegative ? -1 : 1) * (float)fv/100;
			}
			catch
			{
				fRetVal = 0;
			}
			return fRetVal;
		}

		/// <summary>
		/// Truncates to two decimals and drops only a zero fraction: 12.345 gives "12.34", 12.5
		/// gives "12.50", 3.0 gives "3" and -0.5 gives "-0.50". The minus is added by hand only
		/// when the integer part is 0, because iv.ToString() already carries it otherwise. NaN or
		/// infinity makes the decimal cast throw, which gives "".
		/// </summary>
		internal static string FloatToUltraString(float data)
		{
			string	strRetVal;
			int	iv;
			int	fv;

			try
			{
				iv = (int)data;
				fv = (int)Math.Abs(((decimal)data - iv) * 100);
				strRetVal = fv.ToString("00").Trim();
				if (strRetVal.Length > 1)
				{
					strRetVal = strRetVal.Substring(0, 2);
				}
				if (CToolFunctions.ToInt(strRetVal) == 0)
				{
					strRetVal = "";
				}
				else
				{
					strRetVal = "." + strRetVal;
				}
				strRetVal = (data < 0 && iv == 0 ? "-" : "") + iv.ToString() + strRetVal;
			}
			catch
			{
				strRetVal = "";
			}
			return strRetVal;
		}

		/// <summary>
		/// Always writes exactly one truncated decimal, even a zero one: 12.345 gives "12.3" and
		/// 5.0 gives "5.0".
		/// </summary>
		internal static string FloatToUltraFailureAmpString(float data)
		{
			string	strRetVal;
			int	iv;
			int	fv;

			try
			{
				iv = (int)data;
				fv = (int)Math.Abs(((decimal)data - iv) * 100);
				strRetVal = fv.ToString("00").Trim();
				strRetVal = strRetVal.Substring(0, 1);
				strRetVal = "." + strRetVal;
				
				strRetVal = (data < 0 && iv == 0 ? "-" : "") + iv.ToString() + strRetVal;
			}
			catch
			{
				strRetVal = "";
			}
			return strRetVal;
		}

		/// <summary>
		/// For "Speed = 42" with "=", returns "Speed" and leaves "42" in txt. Without the sign, the
		/// whole trimmed text is returned and txt becomes "", which ends the callers' loops.
		/// </summary>
		internal static string NextString(ref string txt, string sign)
		{
			int		pos = 0;
			string	retval = "";

			pos = txt.IndexOf(sign);
			if (pos >= 0)
			{
				retval = txt.Substring(0, pos);
				txt = txt.Substring(pos + sign.Length);
			}
			else
			{
				retval = txt;
				txt = "";
			}
			txt = txt.Trim();
			return retval.Trim();
		}

		
		internal static void DoBeep()
		{
			// DllNotFoundException and EntryPointNotFoundException derive from TypeLoadException,
			// so the beep is skipped where Kernel32's Beep cannot be loaded.
			try { Beep(1000,300); } catch (TypeLoadException) { }
		}

		/// <summary>
		/// deletes invalid characters in the control text and sets it again to the control
		/// </summary>
		internal static bool ValidateControlText(Control ctrl, string validtext)
		{
			bool	retVal = true;
			string	src = ctrl.Text;
			string	dest = "";
			int		loop;

			// Keeps each character found in validtext and beeps once per rejected one; "12a3"
			// checked against "0123456789" becomes "123".
			for (loop = 0; loop < src.Length; loop++)
			{
				if (validtext.IndexOf(src.Substring(loop,1)) < 0)
				{
					//invalid
					CToolFunctions.DoBeep();
					retVal = false;
				}
				else
				{
					dest = dest + src.Substring(loop,1);
				}
			}
			if (retVal == false)
			{
				ctrl.Text = dest;
			}
			return retVal;
		}

		internal static void DebugOut(string text)
		{
		}

		#region Ellipsis Text Helpers TTT

		/// <summary>
		/// Truncate the text to fit into the specified control.
		/// </summary>
		public static string CompactText(string text, Control ctrl, EllipsisFormat options)
		{
			// Step 1: Validate the parameters.
			if ( String.IsNullOrEmpty( text ) )
				return text;

			// check whether at least a PosX flag is set because otherwise we make
			// an infinite loop
			if ( ( (int) ( EllipsisFormat.Start | EllipsisFormat.End ) & (int) options ) == 0)
				return text;
				
			if (ctrl == null)
				throw new ArgumentNullException("ctrl");

			// Step 2: Get the width available for the text.
			Size stringSize;
			using ( Graphics g = ctrl.CreateGraphics() )
			{
				stringSize = TextRenderer.MeasureText( g, text, ctrl.Font );
			}

			// This offset is subtracted to avoid hiding parts of the text behind the scrollbar.
			const int offset = 10;

			// Text narrower than the client width minus the offset is returned unchanged.
			if (stringSize.Width < ctrl.ClientSize.Width - offset)
				return text;

			// Step 3: Split the data into parts.
			string strPath = String.Empty;
			string strLeft = text;
			string strRight = String.Empty;

			bool bPath = ( (int) ( EllipsisFormat.Path & options ) != 0 );
			if ( bPath )
			{
				// Only the directory between the root and the file name is shortened:
				// "C:\a\b\c\file.txt" gives strPath "C:\", strLeft "a\b\c" and strRight
				// "file.txt". Without a directory, the ?? fallback leaves strLeft empty.
				strPath = Path.GetPathRoot( text );
				strLeft = ( Path.GetDirectoryName( text ) ?? strPath ).Substring( strPath.Length );
				strRight = Path.GetFileName( text );
			}

			// Step 4: Process the different possibilities to shorten the text.
			int nOffset = 0;
			// nEllipsisLength is the step and nOffset plus the step is the number of characters
			// kept, so the loop searches by halving for the longest kept part that still fits.
			int nEllipsisLength = strLeft.Length;
			string strResult = String.Empty;
			while ( nEllipsisLength > 1 )
			{
				// The step becomes its half rounded up; for a strLeft of 20 characters the steps
				// are 10, 5, 3, 2 and 1, and the loop ends after the step of 1.
				nEllipsisLength -= nEllipsisLength / 2;

				int nStart, nEnd;
				int nMax = nOffset + nEllipsisLength;
				if ( nMax <= strLeft.Length )
				{
					nStart = nMax;
					nEnd = strLeft.Length;
					// With both flags, the head keeps nMax - nMax/2 characters and the tail keeps
					// nMax/2. End alone keeps the first nMax characters and Start alone keeps the
					// last nMax.
					if ( ( (int) ( EllipsisFormat.Start | EllipsisFormat.End ) & (int) options ) == (int) ( EllipsisFormat.Start | EllipsisFormat.End ) )
					{
						nEnd -= nMax / 2;
						nStart -= nMax / 2;
					}
					else if ( ( (int) ( EllipsisFormat.Start ) & (int) options ) != 0 )
					{
						nEnd -= nMax;
						nStart = 0;
					}

					// In Word mode, End drops the last word and the separators before it from the
					// head, and Start skips the rest of a word and its separators in the tail.
					if ( ( (int) ( EllipsisFormat.Word ) & (int) options ) != 0 )
					{
						if ( ( (int) ( EllipsisFormat.End ) & (int) options ) != 0 )
							nStart -= prevWord.Match( strLeft, 0, nStart ).Length;
						if ( ( (int) ( EllipsisFormat.Start ) & (int) options ) != 0 )
							nEnd += nextWord.Match( strLeft, nEnd ).Length;
					}

					string strText = strLeft.Substring( 0, nStart ) + EllipsisChars + strLeft.Substring( nEnd );
					if ( bPath )
						strText = Path.Combine( Path.Combine( strPath, strText ), strRight );

					using ( Graphics g = ctrl.CreateGraphics() )
					{
						stringSize = TextRenderer.MeasureText( g, strText, ctrl.Font );
					}

					// A fitting candidate becomes the result, and the next step tries to keep more
					// characters. A too-wide candidate leaves nOffset as it is, so the next,
					// smaller step keeps fewer.
					if ( stringSize.Width < ctrl.ClientSize.Width - offset )
					{
						nOffset += nEllipsisLength;
						strResult = strText;
					}
				}
			}

			// nOffset stays 0 when no candidate fit, or when strLeft had at most one character and
			// the loop never ran.
			if ( nOffset == 0 )
			{
				if ( !bPath )
					return EllipsisChars;

				if ( strPath.Length == 0 && strLeft.Length == 0 )
					return strRight;

				// The result becomes root, ellipsis and file name, such as "C:\...\file.txt", and
				// "...\file.txt" when even that is too wide.
				strResult = Path.Combine( Path.Combine( strPath, EllipsisChars ), strRight );

				using ( Graphics g = ctrl.CreateGraphics() )
				{
					stringSize = TextRenderer.MeasureText( g, strResult, ctrl.Font );
				}

				if ( stringSize.Width > ctrl.ClientSize.Width - offset )
					strResult = Path.Combine( EllipsisChars, strRight );
			}

			return strResult;
		}

		public static readonly string EllipsisChars = "...";
		static Regex prevWord = new Regex(@"\W*\w*$");
		static Regex nextWord = new Regex(@"\w*\W*");
		#endregion 
	}
}

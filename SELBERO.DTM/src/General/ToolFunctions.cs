/*
 * Small helpers of the DTM framework: byte/word assembly of big-endian IO-Link data,
 * bit access, hex string <-> byte array conversion and tolerant parsing of numbers and enums.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace SELBERO.DTM.General
{
	/// <summary>
	/// Static helper functions used by the commands, the business object and the UI.
	/// </summary>
	[ComVisible(false)]
	public static class ToolFunctions
	{
		#region Byte and word handling

		/// <summary>
		/// Builds an unsigned 16-bit value from two bytes.
		/// </summary>
		/// <param name="hi">High-order byte (first byte of big-endian data).</param>
		/// <param name="lo">Low-order byte.</param>
		/// <returns>The value 0..65535.</returns>
		public static int MakeWord(byte hi, byte lo)
		{
			return (hi << 8) | lo;
		}

		/// <summary>
		/// Builds a 32-bit value from two 16-bit words.
		/// </summary>
		/// <param name="hiWord">High-order word (only its lower 16 bits are used).</param>
		/// <param name="loWord">Low-order word (only its lower 16 bits are used).</param>
		/// <returns>(hiWord &lt;&lt; 16) | loWord as a non-negative number.</returns>
		public static long MakeDWord(int hiWord, int loWord)
		{
			long hi = (uint)(hiWord & 0xFFFF);
			long lo = (uint)(loWord & 0xFFFF);

			return (hi << 16) + lo;
		}

		/// <summary>
		/// Returns bits 15..8 of a value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The high-order byte of the lower word.</returns>
		public static byte HighByte(int value)
		{
			return (byte)((value >> 8) & 0xFF);
		}

		/// <summary>
		/// Returns bits 7..0 of a value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The low-order byte.</returns>
		public static byte LowByte(int value)
		{
			return (byte)(value & 0xFF);
		}

		#endregion

		#region Bit handling

		/// <summary>
		/// Returns one bit of a byte.
		/// </summary>
		/// <param name="value">The byte.</param>
		/// <param name="bit">Bit number 0..7 (0 = least significant bit).</param>
		/// <returns>0 or 1 (0 for a bit number outside 0..7).</returns>
		/// <remarks>The result is a byte so that it fits both int and byte targets of the callers.</remarks>
		public static byte GetBit(byte value, int bit)
		{
			if (bit < 0 || bit > 7)
			{
				return 0;
			}

			return (byte)((value >> bit) & 0x01);
		}

		/// <summary>
		/// Sets or clears one bit of a byte.
		/// </summary>
		/// <param name="value">The byte to change.</param>
		/// <param name="bit">Bit number 0..7 (0 = least significant bit); others are ignored.</param>
		/// <param name="bitValue">0 clears the bit, any other value sets it.</param>
		public static void PutBit(ref byte value, int bit, int bitValue)
		{
			if (bit < 0 || bit > 7)
			{
				return;
			}

			if (bitValue != 0)
			{
				value = (byte)(value | (1 << bit));
			}
			else
			{
				value = (byte)(value & ~(1 << bit));
			}
		}

		/// <summary>
		/// Returns a range of bits of a byte, shifted down to bit 0.
		/// </summary>
		/// <param name="value">The byte.</param>
		/// <param name="firstBit">Lowest bit of the range (0 = least significant bit).</param>
		/// <param name="count">Number of bits in the range.</param>
		/// <returns>The bits firstBit .. firstBit+count-1 as a number (0 for an invalid range).</returns>
		public static int GetBitRange(byte value, int firstBit, int count)
		{
			if (firstBit < 0 || firstBit > 7 || count <= 0)
			{
				return 0;
			}

			if (firstBit + count > 8)
			{
				count = 8 - firstBit;
			}

			return (value >> firstBit) & ((1 << count) - 1);
		}

		#endregion

		#region Hex strings

		/// <summary>
		/// Converts bytes to a hex string, e.g. "0A 1F 00".
		/// </summary>
		/// <param name="data">The bytes (null gives "").</param>
		/// <returns>Upper-case hex bytes separated by one blank.</returns>
		public static string ConvertByteArrayToString(byte[] data)
		{
			if (data == null || data.Length == 0)
			{
				return "";
			}

			string[] parts = new string[data.Length];

			for (int i = 0; i < data.Length; i++)
			{
				parts[i] = data[i].ToString("X2", CultureInfo.InvariantCulture);
			}

			return string.Join(" ", parts);
		}

		/// <summary>
		/// Converts a hex string as made by <see cref="ConvertByteArrayToString"/> back to bytes.
		/// Extra blanks (also tabs) between the bytes are accepted.
		/// </summary>
		/// <param name="text">The hex string.</param>
		/// <returns>The bytes; an empty array for null or invalid input.</returns>
		public static byte[] ConvertStringToByteArray(string text)
		{
			if (text == null)
			{
				return new byte[0];
			}

			string[] parts = text.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			List<byte> result = new List<byte>(parts.Length);

			foreach (string part in parts)
			{
				string hex = part;

				if (hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				{
					hex = hex.Substring(2);
				}

				byte b;
				if (hex.Length == 0 || hex.Length > 2 ||
					!byte.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out b))
				{
					return new byte[0];
				}

				result.Add(b);
			}

			return result.ToArray();
		}

		#endregion

		#region Parsing

		/// <summary>
		/// Parses the name of an enum member.
		/// </summary>
		/// <typeparam name="T">The enum type.</typeparam>
		/// <param name="s">Name of the member (case-sensitive).</param>
		/// <param name="dflt">Value returned when the name is not a defined member.</param>
		/// <returns>The member, or dflt.</returns>
		public static T ParseEnum<T>(string s, T dflt) where T : struct
		{
			if (string.IsNullOrEmpty(s) || !typeof(T).IsEnum)
			{
				return dflt;
			}

			s = s.Trim();

			// Only names are accepted: a number would parse to any value of the underlying type.
			if (!Enum.IsDefined(typeof(T), s))
			{
				return dflt;
			}

			T result;
			if (Enum.TryParse<T>(s, false, out result))
			{
				return result;
			}

			return dflt;
		}

		/// <summary>
		/// Parses an integer given in decimal or as "0x" hex.
		/// </summary>
		/// <param name="s">The text.</param>
		/// <returns>The number, 0 on failure.</returns>
		public static int ToInt(string s)
		{
			if (string.IsNullOrEmpty(s))
			{
				return 0;
			}

			s = s.Trim();
			int result = 0;

			if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			{
				uint hex;
				if (uint.TryParse(s.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out hex))
				{
					result = unchecked((int)hex);
				}
			}
			else if (!int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
			{
				result = 0;
			}

			return result;
		}

		/// <summary>
		/// Converts an observer value (number, bool or text) to an integer.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The number, 0 on failure or null.</returns>
		public static int ToInt(object value)
		{
			if (value == null)
			{
				return 0;
			}

			if (value is string)
			{
				return ToInt((string)value);
			}

			if (value is Enum)
			{
				return Convert.ToInt32(value, CultureInfo.InvariantCulture);
			}

			try
			{
				if (value is float || value is double || value is decimal)
				{
					return (int)Convert.ToDouble(value, CultureInfo.InvariantCulture);
				}

				return Convert.ToInt32(value, CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return ToInt(value.ToString());
			}
		}

		/// <summary>
		/// Parses a floating point number with '.' or ',' as decimal separator.
		/// </summary>
		/// <param name="s">The text.</param>
		/// <returns>The number, 0 on failure.</returns>
		public static float ToUltraFloat(string s)
		{
			if (string.IsNullOrEmpty(s))
			{
				return 0f;
			}

			float result;
			if (!float.TryParse(s.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
			{
				result = 0f;
			}

			return result;
		}

		#endregion
	}
}

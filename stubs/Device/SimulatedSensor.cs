/*
 * Stand-in for the device: a simulated OQT/OMT IO-Link distance sensor with the parameter memory,
 * process data and events the DTM's commands expect (big-endian values, set points and offsets in
 * 1/ResFactor mm).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using CWIoLinkCommunication;

namespace Device
{
	/// <summary>
	/// Simulated sensor; error results are (IO-Link error code &lt;&lt; 8) | additional code.
	/// </summary>
	public class SimulatedSensor
	{
		public const int CERR_INDEX = 0x8011, CERR_SUBINDEX = 0x8012, CERR_ACCESS = 0x8023, CERR_VALUE = 0x8030, CERR_LENGTH = 0x8033;

		/// <summary>
		/// A parameter: its record and the lengths of its subindices (null: whole record only).
		/// </summary>
		private class Param
		{
			public byte[] Data;
			public int[] Subs;
			public bool Writable;
			public bool Text;
		}

		private readonly object m_Lock = new object();
		private readonly Dictionary<int, Param> m_Memory = new Dictionary<int, Param>();
		private readonly Dictionary<int, byte[]> m_Factory = new Dictionary<int, byte[]>();
		private readonly List<IoLinkEventData> m_Events = new List<IoLinkEventData>();
		private readonly DateTime m_Start = DateTime.Now;
		private readonly int m_Res, m_RangeMin, m_RangeMax, m_MaxSwitchMode;
		private bool m_OutOfRange;

		public SimulatedSensor(XmlElement device)
		{
			Name = device.GetAttribute("DeviceName");
			Type = device.GetAttribute("Type").ToUpper();
			m_Res = Num(device, "ResFactor", 10);
			m_RangeMin = Num(device, "RangeMin", 0);
			m_RangeMax = Num(device, "RangeMax", 100);
			m_MaxSwitchMode = Type == "OQT" ? 6 : 4;
			Identification = new byte[] { (byte)Num(device, "IoLinkVendorId1", 0), (byte)Num(device, "IoLinkVendorId2", 0),
				(byte)Num(device, "IoLinkDeviceId1", 0), (byte)Num(device, "IoLinkDeviceId2", 0), (byte)Num(device, "IoLinkDeviceId3", 0) };
			ProcessDataOut = new byte[1];

			byte[] page1 = new byte[16];
			page1[1] = 0x00; page1[2] = 0x23; page1[3] = 0x2B; page1[4] = 0x11; page1[5] = 0x18; page1[6] = 0x08;
			Array.Copy(Identification, 0, page1, 7, 5);
			Add(0, page1, null, false);
			Add(2, new byte[1], null, true);
			Add(12, new byte[2], null, true);
			AddText(16, device.GetAttribute("Vendor"), false);
			AddText(18, Name, false);
			AddText(19, "P-" + device.GetAttribute("Id"), false);
			AddText(20, "Distance sensor " + Type, false);
			AddText(21, "SN" + BitConverter.ToString(Identification).Replace("-", ""), false);
			AddText(22, "1.00", false);
			AddText(23, "1.0.3", false);
			AddText(24, "***", true);
			AddText(192, "***", true);
			Add(36, new byte[1], null, false);
			foreach (int i in new int[] { 60, 62 })
				Add(i, Words(m_RangeMin * m_Res, m_RangeMax * m_Res), new int[] { 2, 2 }, true);
			foreach (int i in new int[] { 61, 63 })
				Add(i, new byte[] { 0, 1, 0, 0 }, new int[] { 1, 1, 2 }, true);
			foreach (int i in new int[] { 64, 65 })
				Add(i, new byte[5], new int[] { 2, 2, 1 }, true);
			foreach (int i in new int[] { 66, 67 })
				Add(i, Words(m_Res), null, true);
			foreach (int i in new int[] { 97, 104, 113, 117, 118, 125, 126, 127 })
				Add(i, new byte[1], null, true);
			Add(120, new byte[] { 0x01, 0x02 }, null, true);
			Add(224, new byte[4], null, false);
			Add(225, new byte[1], null, false);
			Add(232, Words(m_RangeMin * m_Res, m_RangeMax * m_Res), null, false);
			Add(238, new byte[1], null, false);
			Add(239, new byte[] { 0x00, 0x06 }, null, false);
		}

		public string Name { get; private set; }
		public string Type { get; private set; }

		/// <summary>
		/// Vendor id (2 bytes) and device id (3 bytes).
		/// </summary>
		public byte[] Identification { get; private set; }

		public byte[] ProcessDataOut { get; set; }

		/// <summary>
		/// Distance in mm: a slow sine over a minute that leaves the measuring range at its peaks.
		/// </summary>
		public double Distance
		{
			get
			{
				double mid = (m_RangeMin + m_RangeMax) / 2.0, amp = (m_RangeMax - m_RangeMin) / 2.0;
				return mid + 1.2 * amp * Math.Sin((DateTime.Now - m_Start).TotalSeconds * 2 * Math.PI / 60);
			}
		}

		/// <summary>
		/// Distance word as the sensor sends it (32760 above, 32776 below the range).
		/// </summary>
		private int DistanceWord()
		{
			double d = Distance;
			if (d > m_RangeMax) return 32760;
			if (d < m_RangeMin) return 32776;
			return (int)(d * m_Res);
		}

		/// <summary>
		/// Switching signals: channel n is on while the distance is at or below its set point 1.
		/// </summary>
		private int SwitchBits()
		{
			int bits = 0;
			double d = Distance * m_Res;
			lock (m_Lock)
			{
				if (m_Memory[61].Data[1] != 0 && d <= Word(m_Memory[60].Data, 0)) bits |= 1;
				if (m_Memory[63].Data[1] != 0 && d <= Word(m_Memory[62].Data, 0)) bits |= 2;
			}
			return bits;
		}

		public byte[] ProcessDataIn
		{
			get
			{
				int w = DistanceWord();
				return new byte[] { (byte)(w >> 8), (byte)w, (byte)SwitchBits() };
			}
		}

		public int Read(int index, int sub, out byte[] data)
		{
			data = null;
			int w = DistanceWord();
			switch (index)
			{
				case 36: data = new byte[] { (byte)(m_OutOfRange ? 2 : 0) }; return 0;
				case 224: int h = 1200 + (int)(DateTime.Now - m_Start).TotalHours; data = new byte[] { (byte)(h >> 24), (byte)(h >> 16), (byte)(h >> 8), (byte)h }; return 0;
				case 225: data = new byte[] { 0 }; return 0;
				case 237: data = new byte[] { (byte)(w >> 8), (byte)w, (byte)(w >= 32000 ? 2 : 0), (byte)SwitchBits(), 0, 0, 0, 0 }; return 0;
				case 238: data = new byte[] { (byte)((ProcessDataOut.Length > 0 ? ProcessDataOut[0] & 1 : 0) | (Param126 == 0 ? 2 : 0)) }; return 0;
			}
			lock (m_Lock)
			{
				Param p;
				if (!m_Memory.TryGetValue(index, out p) || index == 2)
					return CERR_INDEX;
				int offset, length;
				if (!Locate(p, sub, out offset, out length))
					return CERR_SUBINDEX;
				data = new byte[length];
				Array.Copy(p.Data, offset, data, 0, length);
				return 0;
			}
		}

		public int Write(int index, int sub, byte[] data)
		{
			lock (m_Lock)
			{
				Param p;
				if (!m_Memory.TryGetValue(index, out p))
					return CERR_INDEX;
				if (!p.Writable)
					return CERR_ACCESS;
				if (index == 2)
				{
					if (data.Length != 1 || data[0] != 0x82)
						return CERR_VALUE;
					foreach (KeyValuePair<int, byte[]> f in m_Factory)
						m_Memory[f.Key].Data = (byte[])f.Value.Clone();
					return 0;
				}
				if (p.Text)
				{
					if (sub != 0) return CERR_SUBINDEX;
					if (data.Length > 32) return CERR_LENGTH;
					p.Data = (byte[])data.Clone();
					return 0;
				}
				int offset, length;
				if (!Locate(p, sub, out offset, out length))
					return CERR_SUBINDEX;
				if (data.Length != length)
					return CERR_LENGTH;
				byte[] next = (byte[])p.Data.Clone();
				Array.Copy(data, 0, next, offset, length);
				if ((index == 61 || index == 63) && next[1] > m_MaxSwitchMode)
					return CERR_VALUE;
				p.Data = next;
				return 0;
			}
		}

		/// <summary>
		/// Events since the last call: the distance leaving (appears) or re-entering (disappears) the range.
		/// </summary>
		public List<IoLinkEventData> TakeEvents()
		{
			bool outOfRange = DistanceWord() >= 32000;
			if (outOfRange != m_OutOfRange)
			{
				m_OutOfRange = outOfRange;
				m_Events.Add(new IoLinkEventData(enumIoLinkType.warning, 4, outOfRange ? enumIoLinkMode.EVENT_MODE_INCOME : enumIoLinkMode.EVENT_MODE_OUTGO, DateTime.Now, "0x8C10"));
			}
			List<IoLinkEventData> events = new List<IoLinkEventData>(m_Events);
			m_Events.Clear();
			return events;
		}

		private int Param126 { get { lock (m_Lock) return m_Memory[126].Data[0]; } }

		private static bool Locate(Param p, int sub, out int offset, out int length)
		{
			offset = 0; length = p.Data.Length;
			if (sub == 0) return true;
			if (p.Subs == null || sub > p.Subs.Length) return false;
			for (int i = 0; i < sub - 1; i++) offset += p.Subs[i];
			length = p.Subs[sub - 1];
			return true;
		}

		private void Add(int index, byte[] data, int[] subs, bool writable)
		{
			m_Memory[index] = new Param { Data = data, Subs = subs, Writable = writable };
			if (writable) m_Factory[index] = (byte[])data.Clone();
		}

		private void AddText(int index, string text, bool writable)
		{
			Add(index, Encoding.UTF8.GetBytes(text), null, writable);
			m_Memory[index].Text = true;
		}

		private static byte[] Words(params int[] words)
		{
			byte[] b = new byte[2 * words.Length];
			for (int i = 0; i < words.Length; i++) { b[2 * i] = (byte)(words[i] >> 8); b[2 * i + 1] = (byte)words[i]; }
			return b;
		}

		private static int Word(byte[] b, int offset) { return (b[offset] << 8) | b[offset + 1]; }

		private static int Num(XmlElement e, string name, int dflt)
		{
			string s = e.GetAttribute(name);
			if (s.StartsWith("0x")) return int.Parse(s.Substring(2), NumberStyles.HexNumber);
			int v;
			return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : dflt;
		}
	}
}

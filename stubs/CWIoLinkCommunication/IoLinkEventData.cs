/*
 * Stand-in for the vendor's CWIoLinkCommunication library: one IO-Link event reported by a device
 * (type, instance, mode, code, time) and its text form.
 */
using System;
using System.Globalization;

namespace CWIoLinkCommunication
{
	/// <summary>
	/// Mode of an event: single shot, disappearing, appearing; alarm for notices of the DTM itself.
	/// </summary>
	public enum enumIoLinkMode { EVENT_MODE_SINGLESHOT = 1, EVENT_MODE_OUTGO = 2, EVENT_MODE_INCOME = 3, alarm = 4 }

	/// <summary>
	/// Type of an event; custom for notices of the DTM itself.
	/// </summary>
	public enum enumIoLinkType { notification = 1, warning = 2, error = 3, custom = 4 }

	/// <summary>
	/// One IO-Link event. Instance carries the IO-Link event instance number.
	/// </summary>
	public class IoLinkEventData
	{
		public enumIoLinkType Type;
		public int Instance;
		public enumIoLinkMode Mode;
		public DateTime TimeStamp;
		public string EventErrorCode = "";

		public IoLinkEventData(enumIoLinkType type, int instance, enumIoLinkMode mode, DateTime timeStamp, string eventErrorCode)
		{
			Type = type; Instance = instance; Mode = mode; TimeStamp = timeStamp; EventErrorCode = eventErrorCode ?? "";
		}

		/// <summary>
		/// Reads the text written by Serialize.
		/// </summary>
		public IoLinkEventData(string serialized)
		{
			string[] f = serialized.Trim().Split(';');
			Type = (enumIoLinkType)Enum.Parse(typeof(enumIoLinkType), f[0]);
			Instance = int.Parse(f[1], CultureInfo.InvariantCulture);
			Mode = (enumIoLinkMode)Enum.Parse(typeof(enumIoLinkMode), f[2]);
			TimeStamp = new DateTime(long.Parse(f[3], CultureInfo.InvariantCulture));
			EventErrorCode = f[4];
		}

		/// <summary>
		/// Key of the event independent of its mode, so appearing and disappearing match.
		/// </summary>
		public string Hashkey
		{
			get { return Instance.ToString(CultureInfo.InvariantCulture) + ":" + Type + ":" + EventErrorCode; }
		}

		/// <summary>
		/// "Type;Instance;Mode;Ticks;Code".
		/// </summary>
		public string Serialize()
		{
			return Type + ";" + Instance.ToString(CultureInfo.InvariantCulture) + ";" + Mode + ";" + TimeStamp.Ticks.ToString(CultureInfo.InvariantCulture) + ";" + EventErrorCode;
		}
	}
}

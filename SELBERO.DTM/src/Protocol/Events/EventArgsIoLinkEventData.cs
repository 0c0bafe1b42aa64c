/*
 * Arguments of the event that reports IO-Link events of the device.
 */
using System;
using System.Collections.Generic;
using CWIoLinkCommunication;

namespace SELBERO.PROTOCOL.IOLINK.Events
{
	/// <summary>
	/// The IO-Link events of one report of the device.
	/// </summary>
	public class EventArgsIoLinkEventData : EventArgs
	{
		public EventArgsIoLinkEventData(List<IoLinkEventData> events)
		{
			EventList = events;
		}

		public List<IoLinkEventData> EventList { get; private set; }
	}
}

/*
 * Represents one entry in the device event log. An entry is created from an IO-Link event, from a
 * communication set or release notice, or by parsing a line that Serialize wrote earlier.
 * Serialize and the string constructor form a round trip over six semicolon-separated fields in a
 * fixed order.
 */
using System;
using System.Text;
using CWIoLinkCommunication;

namespace SELBERO.PF.OqtOmt.Dtm
{
    public class DtmEventListItem
    {
        public readonly enumDtmInstance Instance;
        public enumIoLinkType Type;  
        public enumIoLinkMode Mode;
        public String EventErrorCode = "";
        public readonly enumDtmEventListItemType ListType;
        public readonly DateTime TimeStamp;

        /// <summary>
        /// Communication set and released items get synthesized fields: the custom type, the
        /// communication instance, alarm mode and the local time. Any other item type leaves every
        /// field at its default, so TimeStamp stays DateTime.MinValue.
        /// </summary>
        public DtmEventListItem(enumDtmEventListItemType type, IoLinkEventData eventdata)
        {
            ListType = type;

            switch(type)
            {
                case enumDtmEventListItemType.IoLinkEvent:
                    Type = eventdata.Type;
                    Instance = (enumDtmInstance)eventdata.Instance;
                    Mode = eventdata.Mode;
                    TimeStamp = eventdata.TimeStamp;
                    EventErrorCode = eventdata.EventErrorCode;
                    break;
                case enumDtmEventListItemType.CommunicationSet:
                case enumDtmEventListItemType.CommunicationReleased:
                    Type = enumIoLinkType.custom;
                    Instance = enumDtmInstance.communication;
                    Mode = enumIoLinkMode.alarm;
                    EventErrorCode = "";

                    TimeStamp = DateTime.Now;
                    break;
                default:
                    break;
            }
        }

        public DtmEventListItem(String serializeddata)
        {
            // Fields are taken by position. The trailing semicolon and newline from Serialize
            // produce a seventh element that no case matches, so it is ignored. An error code that
            // contains a semicolon is cut at that character.
            String[] s = serializeddata.Split(new char[]{';'});
            int i = 0;

            foreach(String c in s)
            {    
                // A field that fails to parse is skipped and keeps its default, so a damaged line
                // still yields an item.
                try
                {
                    switch(i)
                    {
                        case 0:
                            ListType = (enumDtmEventListItemType) Enum.Parse(typeof(enumDtmEventListItemType), c);
                            break;
                        case 1:
                            TimeStamp = new DateTime(Convert.ToInt64(c));
                            break;
                        case 2:
                            Instance = (enumDtmInstance) Enum.Parse(typeof(enumDtmInstance), c);
                            break;
                        case 3:
                            Type = (enumIoLinkType) Enum.Parse(typeof(enumIoLinkType), c);
                            break;
                        case 4:
                            Mode = (enumIoLinkMode) Enum.Parse(typeof(enumIoLinkMode), c);
                            break;
                        case 5:
                            EventErrorCode = c;
                            break;
                    }
                }
                catch {}

                i++;
            }
        }

        /// <summary>
        /// Enums are written by name and the time stamp as Ticks. Ticks drop the DateTimeKind, so a
        /// parsed item comes back with an unspecified kind.
        /// </summary>
        public String Serialize()
        {
            StringBuilder s = new StringBuilder();

            s.Append(ListType);
            s.Append(";");
            s.Append(TimeStamp.Ticks);
            s.Append(";");
            s.Append(Instance);
            s.Append(";");
            s.Append(Type);
            s.Append(";");
            s.Append(Mode);
            s.Append(";");
            s.Append(EventErrorCode);
            s.Append(";");
            s.Append("\n");

            return s.ToString();
        }
    }
}

/*
 * Loads sensor device descriptions through the IO-Link descriptor list and adds the attributes
 * these sensors need. OQTDeviceDescriptorList overrides the factory method, so each parsed device
 * element becomes an OQTDeviceDescriptor. That descriptor reads optional XML attributes in its
 * constructor and exposes them through read-only properties.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;

using SELBERO.DTM.DeviceDescription;
using SELBERO.DTM.General;
using SELBERO.PROTOCOL.IOLINK.DeviceDescription;

namespace SELBERO.PF.OqtOmt.DeviceDescription
{
    [ComVisible(false)]
    internal class OQTDeviceDescriptorList : IoLinkDeviceDescriptorList
    {
        public OQTDeviceDescriptorList(string devicelistdir)
            : base(devicelistdir, null, true)
        {
            return;
        }

        protected override DeviceDescriptor NewDeviceDescriptor(
            XmlElement element,
            string devicelistdir,
            string id)
        {
            return new OQTDeviceDescriptor(element, devicelistdir, id);
        }
    }

    [ComVisible(false)]
    public class OQTDeviceDescriptor : IoLinkDeviceDescriptor
    {
        /// <summary>
        /// Only "OQT" or "OMT" is ever stored; a missing or unknown Type attribute leaves "OMT".
        /// </summary>
        private string m_DeviceType = "OMT";

        /// <summary>
        /// Without an OutputType attribute, this keeps the enum's default value.
        /// </summary>
        private enumOutputKind m_OutputType;
        /// <summary>
        /// Stays at 10 when the ResFactor attribute is missing.
        /// </summary>
        private int m_ResolutionFactor = 10;

        /// <summary>
        /// Range and offset limits stay 0 when their attributes are absent.
        /// </summary>
        private int m_RangeMax;
        private int m_RangeMin;

        private float m_SPOffsetMin;
        private float m_SPOffsetMax;

        public OQTDeviceDescriptor(XmlElement deviceelement, string datapath, string id)
            : base(deviceelement, datapath, id)
        {
            if (deviceelement.HasAttribute("OutputType"))
            {
                // Matching ignores case; "ANALOG" selects Analog, and any other value selects
                // Switch.
                string tmp = deviceelement.GetAttribute("OutputType").ToUpper();
                switch (tmp)
                {
                    case "ANALOG":
                        m_OutputType = enumOutputKind.Analog;
                        break;

                    default:
                        m_OutputType = enumOutputKind.Switch;
                        break;
                }
            }

            if (deviceelement.HasAttribute("ResFactor"))
            {
                m_ResolutionFactor = ToolFunctions.ToInt(deviceelement.GetAttribute("ResFactor"));
            }

            if (deviceelement.HasAttribute("RangeMin"))
            {
                m_RangeMin = ToolFunctions.ToInt(deviceelement.GetAttribute("RangeMin"));
            }

            if (deviceelement.HasAttribute("RangeMax"))
            {
                m_RangeMax = ToolFunctions.ToInt(deviceelement.GetAttribute("RangeMax"));
            }

            if (deviceelement.HasAttribute("Type"))
            {
                m_DeviceType = deviceelement.GetAttribute("Type").ToUpper();

                if (m_DeviceType != "OQT")
                {
                    m_DeviceType = "OMT";
                }
            }

            if (deviceelement.HasAttribute("SPOffsetMin"))
            {
                // Offsets are parsed with ToUltraFloat, while the ranges and the factor use ToInt.
                m_SPOffsetMin = ToolFunctions.ToUltraFloat(deviceelement.GetAttribute("SPOffsetMin"));
            }

            if (deviceelement.HasAttribute("SPOffsetMax"))
            {
                m_SPOffsetMax = ToolFunctions.ToUltraFloat(deviceelement.GetAttribute("SPOffsetMax"));
            }
        }

        protected override void Dispose(bool disposing)
        {
        }

        public enumOutputKind OutputType
        {
            get { return m_OutputType; }
        }

        public int ResolutionFactor
        {
            get { return m_ResolutionFactor;  }
        }

        public int RangeMax
        {
            get { return m_RangeMax;  }
        }

        public int RangeMin
        {
            get { return m_RangeMin; }
        }

        public string DeviceType
        {
            get { return m_DeviceType; }
        }

        public float SPOffsetMin
        {
            get { return m_SPOffsetMin; }
        }

        public float SPOffsetMax
        {
            get { return m_SPOffsetMax; }
        }
    }	
}

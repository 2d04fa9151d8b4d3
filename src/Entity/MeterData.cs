/*
 * One meter's record: the identifiers serialize as attributes, and the register and interval data
 * as child elements.
 */
using System.Xml.Serialization;

namespace TestDataGenerator.Entity
{
    [System.Serializable]
    public class MeterData
    {
        /// <summary>
        /// A long, since IDs such as 907000000000 exceed int's maximum of 2147483647.
        /// </summary>
        [XmlAttribute("UtilServicePointID")]
        public long UtilServicePointID { get; set; }

        [XmlAttribute("UtilDeviceID")]
        public string UtilDeviceID { get; set; }

        [XmlAttribute("MacID")]
        public string MacID { get; set; }

        [XmlAttribute("MeterName")]
        public string MeterName { get; set; }

        [XmlElement("RegisterData")]
        public RegisterData RegisterData { get; set; }

        [XmlElement("IntervalReadData")]
        public IntervalReadData IntervalReadData { get; set; }
    }
}

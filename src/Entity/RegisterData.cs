/*
 * A meter's register read window: start, end and read count are attributes, and the RegisterRead
 * is a child element.
 */
using System.Xml.Serialization;

namespace TestDataGenerator.Entity
{
    [System.Serializable]
    public class RegisterData
    {
        [XmlAttribute("NumberReads")]
        public int NumberReads { get; set; }

        [XmlAttribute("EndTime")]
        public string EndTime { get; set; }

        [XmlAttribute("StartTime")]
        public string StartTime { get; set; }

        [XmlElement("RegisterRead")]
        public RegisterRead RegisterRead { get; set; }
    }
}

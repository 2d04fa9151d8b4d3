/*
 * One register read: its source and times serialize as attributes, and the Tier holding the
 * register values nests as a child element.
 */
using System.Xml.Serialization;

namespace TestDataGenerator.Entity
{
    [System.Serializable]
    public class RegisterRead
    {
        [XmlAttribute("RegisterReadSource")]
        public string RegisterReadSource { get; set; }

        [XmlAttribute("GatewayCollectedTime")]
        public string GatewayCollectedTime { get; set; }

        [XmlAttribute("ReadTime")]
        public string ReadTime { get; set; }

        [XmlElement("Tier")]
        public Tier Tier { get; set; }
    }
}

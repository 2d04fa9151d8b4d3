/*
 * A numbered tier whose Register nests as a child element.
 */
using System.Xml.Serialization;

namespace TestDataGenerator.Entity
{
    [System.Serializable]
    public class Tier
    {
        [XmlAttribute("Number")]
        public int Number { get; set; }

        [XmlElement("Register")]
        public Register Register { get; set; }
    }
}

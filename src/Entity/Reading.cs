/*
 * A single reading inside an interval; every property serializes as an attribute, and the amounts
 * are decimal so divided values keep their exact digits.
 */
using System;
using System.Xml.Serialization;

namespace TestDataGenerator.Entity
{
    [Serializable]
    public class Reading
    {
        [XmlAttribute("UOM")]
        public string UOM { get; set; }

        [XmlAttribute("BlockEndValue")]
        public decimal BlockEndValue { get; set; }

        [XmlAttribute("Value")]
        public decimal Value { get; set; }

        [XmlAttribute("RawValue")]
        public decimal RawValue { get; set; }

        [XmlAttribute("Channel")]
        public string Channel { get; set; }
    }
}

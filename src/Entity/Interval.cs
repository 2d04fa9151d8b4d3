/*
 * One hourly load-profile interval: XmlSerializer writes its times and sequence numbers as
 * attributes of an Interval element and nests the Reading as a child element.
 */
using System;
using System.Xml.Serialization;

namespace TestDataGenerator.Entity
{
    [Serializable]
    public class Interval
    {
        [XmlAttribute("GatewayCollectedTime")]
        public string GatewayCollectedTime { get; set; }

        [XmlAttribute("IntervalSequenceNumber")]
        public long IntervalSequenceNumber { get; set; }

        [XmlAttribute("BlockSequenceNumber")]
        public long BlockSequenceNumber { get; set; }

        [XmlAttribute("EndTime")]
        public string EndTime { get; set; }

        [XmlElement("Reading")]
        public Reading Reading { get; set; }
    }
}

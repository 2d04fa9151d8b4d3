/*
 * A meter's load-profile set: its XmlAttribute properties describe the set, and the Interval list
 * supplies its child elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TestDataGenerator.Entity
{
    [System.Serializable]
    public class IntervalReadData
    {
        /// <summary>
        /// XmlElement on a list writes each item as its own Interval element directly inside
        /// IntervalReadData, with no wrapper element.
        /// </summary>
        [XmlElement("Interval")]
        public List<Interval> Interval
        {
            get { return intervalList; }
            set { intervalList = value; }
        }

        private List<Interval> intervalList = new List<Interval>();

        [XmlAttribute("LpSetId")]
        public int LpSetId { get; set; }

        [XmlAttribute("NumberIntervals")]
        public int NumberIntervals { get; set; }

        [XmlAttribute("EndTime")]
        public string EndTime { get; set; }

        [XmlAttribute("StartTime")]
        public string StartTime { get; set; }

        [XmlAttribute("IntervalLength")]
        public int IntervalLength { get; set; }
    }
}

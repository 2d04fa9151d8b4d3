/*
 * Root of the exported XML: with no XmlRoot attribute, XmlSerializer names the root element after
 * the class, writes the header properties as its attributes and writes each meter as a child.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using TestDataGenerator.Entity;

namespace TestDataGenerator
{
    [Serializable]
    public class SSNExportDocument
    {
        [XmlAttribute("Version")]
        public double Version { get; set; }

        [XmlAttribute("DocumentID")]
        public string DocumentID { get; set; }

        [XmlAttribute("JobID")]
        public int JobID { get; set; }

        [XmlAttribute("ExportID")]
        public string ExportID { get; set; }

        [XmlAttribute("RunID")]
        public int RunID { get; set; }

        [XmlAttribute("CreationTime")]
        public string CreationTime { get; set; }

        [XmlAttribute("StartTime")]
        public string StartTime { get; set; }

        [XmlAttribute("EndTime")]
        public string EndTime { get; set; }

        /// <summary>
        /// XmlElement makes each list item a direct MeterData child of the root rather than a
        /// wrapped list.
        /// </summary>
        [XmlElement("MeterData")]
        public List<MeterData> MeterDataList { get; set; }
    }
}

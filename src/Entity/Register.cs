/*
 * Leaf register summary nested in a Tier; all four properties serialize as attributes of one
 * Register element.
 */
using System.Xml.Serialization;

namespace TestDataGenerator.Entity
{
    [System.Serializable]
    public class Register
    {
        [XmlAttribute("SummationUOM")]
        public string SummationUOM { get; set; }

        [XmlAttribute("Summation")]
        public double Summation { get; set; }

        [XmlAttribute("SummationRawValue")]
        public int SummationRawValue { get; set; }

        [XmlAttribute("Number")]
        public int Number { get; set; }
    }
}

/*
 * Runs Main as a user would and checks its result in a fresh temporary working directory. One test
 * checks a full run, and the other checks what happens with too few arguments. For a full run, the
 * test checks the root attributes of the single TestDataOutput_*.xml file and the five meters in
 * their order. For each meter, it checks one register read and 24 hourly intervals. Those
 * intervals are numbered in seconds since 1970 from the start time. With too few arguments, the
 * test checks for a non-zero exit code and an empty directory.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Data_Generation_App;
using Xunit;

namespace TestDataGenerator.Tests
{
    /// <summary>
    /// Runs the program as a user starts it, each time in an empty working directory of its own.
    /// Both tests change the process's current directory, so they stay in this one class.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the directory from
        /// before the switch to workDirectory.
        /// </summary>
        private readonly string previousDirectory = Directory.GetCurrentDirectory();
        /// <summary>
        /// A new Guid per test instance keeps each test's directory apart.
        /// </summary>
        private readonly string workDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public ProgramTests()
        {
            Directory.CreateDirectory(workDirectory);
            Directory.SetCurrentDirectory(workDirectory);
        }

        public void Dispose()
        {
            // The previous directory is restored first, so the process no longer sits in the
            // folder that is deleted next.
            Directory.SetCurrentDirectory(previousDirectory);
            Directory.Delete(workDirectory, true);
        }

        [Fact]
        public void WritesOneDayForTheFiveMeters()
        {
            Assert.Equal(0, Program.Main(new string[] { "1001", "7", "2024-03-01T06:00" }));

            // Assert.Single fails unless exactly one file matches, and it returns that file's
            // path.
            string fileName = Assert.Single(Directory.GetFiles(workDirectory, "TestDataOutput_*.xml"));
            XElement root = XDocument.Load(fileName).Root;
            Assert.Equal("SSNExportDocument", root.Name.LocalName);
            Assert.Equal("1001", (string)root.Attribute("JobID"));
            Assert.Equal("7", (string)root.Attribute("RunID"));
            Assert.Equal((string)root.Attribute("ExportID") + "-1", (string)root.Attribute("DocumentID"));
            // Only the prefix is compared, because the offset that follows depends on the
            // machine's zone.
            Assert.StartsWith("2024-03-01T06:00:00.000", (string)root.Attribute("StartTime"));
            Assert.StartsWith("2024-03-02T06:00:00.000", (string)root.Attribute("EndTime"));

            List<XElement> meters = root.Elements("MeterData").ToList();
            Assert.Equal(new string[] { "U489547", "U506302", "U526745", "U488728", "X176292" },
                meters.Select(m => (string)m.Attribute("UtilDeviceID")));
            // This is the start in whole seconds since 1970, with no zone conversion. For example,
            // interval 2 must equal start plus 7200, which is 08:00.
            long start = (long)(new DateTime(2024, 3, 1, 6, 0, 0) - new DateTime(1970, 1, 1)).TotalSeconds;
            foreach (XElement meter in meters)
            {
                XElement registerData = meter.Element("RegisterData");
                Assert.Equal("1", (string)registerData.Attribute("NumberReads"));
                XElement tier = registerData.Element("RegisterRead").Element("Tier");
                Assert.Equal("0", (string)tier.Attribute("Number"));
                Assert.Equal("1010", (string)tier.Element("Register").Attribute("Number"));

                List<XElement> intervals = meter.Element("IntervalReadData").Elements("Interval").ToList();
                // The 24 intervals are one per hour across the 24 hours from StartTime to EndTime.
                Assert.Equal(24, intervals.Count);
                for (int i = 0; i < intervals.Count; i++)
                {
                    Assert.Equal(start + i * 3600, (long)intervals[i].Attribute("IntervalSequenceNumber"));
                    decimal value = decimal.Parse((string)intervals[i].Element("Reading").Attribute("Value"), CultureInfo.InvariantCulture);
                    // Both bounds are inclusive.
                    Assert.InRange(value, 0.1m, 1m);
                }
            }
        }

        [Fact]
        public void TooFewArgumentsWritesNothing()
        {
            Assert.NotEqual(0, Program.Main(new string[] { "1001", "7" }));
            // Main returns before generating anything, so the directory stays empty.
            Assert.Empty(Directory.GetFiles(workDirectory));
        }
    }
}

/*
 * Checks that GetCustomDateTime writes the given local clock time as ISO text with milliseconds
 * and the local zone's offset, so parsing it back returns the same time and offset.
 */
using System;
using System.Globalization;
using Data_Generation_App;
using TestDataGenerator.DataPrep;
using Xunit;

namespace TestDataGenerator.Tests
{
    public class MeterDataPrepTests
    {
        [Fact]
        public void CustomDateTimeParsesAsIsoWithTheLocalOffset()
        {
            DateTime start = new DateTime(2024, 7, 1, 6, 30, 0);
            string text = new MeterDataPrep(new IntakeData()).GetCustomDateTime(start);

            DateTimeOffset parsed = DateTimeOffset.ParseExact(text, "yyyy-MM-ddTHH:mm:ss.fffzzz", CultureInfo.InvariantCulture);
            Assert.Equal(start, parsed.DateTime);
            // The offset is taken at start itself, so a daylight-saving zone is compared with its
            // July offset.
            Assert.Equal(TimeZoneInfo.Local.GetUtcOffset(start), parsed.Offset);
        }
    }
}

/*
 * Builds one MeterData record per known device ID for the single day that starts at the intake's
 * previous capture time. GenerateMeterData picks a per-device builder that fixes the identifiers
 * and a one-read register block, then attaches 24 hourly intervals with random readings. Every
 * timestamp is formatted by GetCustomDateTime, and all instances draw from one static Random.
 */
using System;
using TestDataGenerator.Entity;
using System.Collections.Generic;
using Data_Generation_App;

namespace TestDataGenerator.DataPrep
{
    class MeterDataPrep
    {
        /// <summary>
        /// Static, so all instances share one generator; GetRandomValue locks on it because Random
        /// is not safe for concurrent calls.
        /// </summary>
        private static readonly Random random = new Random();

        private DateTime PrevCaptureDate;
        private int JobID;
        private int RunID;
        private decimal PrevSummation;

        /// <summary>
        /// Copies the intake values; PrevCaptureDate is the instant at which every register read
        /// and the first interval of each meter start.
        /// </summary>
        public MeterDataPrep(IntakeData intakeData)
        {
            PrevCaptureDate = intakeData.PrevDateTime;
            JobID = intakeData.JobID;
            RunID = intakeData.RunID;
            PrevSummation = intakeData.PrevSummation;
        }

        /// <summary>
        /// A device ID outside the switch keeps the empty MeterData created first, so only
        /// IntervalReadData gets set on it; matching is exact and case-sensitive.
        /// </summary>
        public MeterData GenerateMeterData(string utilDeviceID)
        {
            MeterData meterData = new MeterData();

            switch (utilDeviceID)
            {
                case "U489547":
                    meterData = GetDataForU489547(PrevCaptureDate);
                    break;
                case "U506302":
                    meterData = GetDataForU506302(PrevCaptureDate);
                    break;
                case "U526745":
                    meterData = GetDataForU526745(PrevCaptureDate);
                    break;
                case "U488728":
                    meterData = GetDataForU488728(PrevCaptureDate);
                    break;
                case "X176292":
                    meterData = GetDataForX176292(PrevCaptureDate);
                    break;
            }

            // Added after the switch so every device gets intervals the same way; readings still
            // differ per device because each interval draws fresh random values.
            meterData.IntervalReadData = GetIntervalReadData(60, PrevCaptureDate);

            return meterData;
        }

        /// <summary>
        /// Each GetDataFor builder hard-codes one device's service point, MAC and name; for X176292
        /// the MeterName gains a leading U, while the other four reuse the device ID.
        /// </summary>
        private MeterData GetDataForU489547(DateTime startDate)
        {
            return new MeterData()
            {
                UtilDeviceID = "U489547",
                UtilServicePointID = 907000000000,
                MacID = "00:07:81:43:07:C3:7B:B0",
                MeterName = "U489547",
                RegisterData = GetRegisterData(startDate)
            };
        }

        private MeterData GetDataForU506302(DateTime startDate)
        {
            return new MeterData()
            {
                UtilDeviceID = "U506302",
                UtilServicePointID = 593000000000,
                MacID = "00:07:81:43:42:00:00:1b",
                MeterName = "U506302",
                RegisterData = GetRegisterData(startDate)
            };
        }

        private MeterData GetDataForU526745(DateTime startDate)
        {
            return new MeterData()
            {
                UtilDeviceID = "U526745",
                UtilServicePointID = 414000000000,
                MacID = "00:07:81:43:42:00:00:27",
                MeterName = "U526745",
                RegisterData = GetRegisterData(startDate)
            };
        }

        private MeterData GetDataForU488728(DateTime startDate)
        {
            return new MeterData()
            {
                UtilDeviceID = "U488728",
                UtilServicePointID = 49000000000,
                MacID = "00:07:81:43:42:00:00:33",
                MeterName = "U488728",
                RegisterData = GetRegisterData(startDate)
            };
        }

        private MeterData GetDataForX176292(DateTime startDate)
        {
            return new MeterData()
            {
                UtilDeviceID = "X176292",
                UtilServicePointID = 515000000000,
                MacID = "00:07:81:43:42:00:00:3f",
                MeterName = "UX176292",
                RegisterData = GetRegisterData(startDate)
            };
        }

        /// <summary>
        /// Produces 24 back-to-back one-hour intervals, so the last one ends at StartTime plus one
        /// day, which matches EndTime. With startDate at Unix second 86400, intervals start at
        /// 86400, 90000 and so on up to 169200, and the last ends at 172800.
        /// </summary>
        private IntervalReadData GetIntervalReadData(int sumationvalue, DateTime startDate)
        {
            IntervalReadData readData = new IntervalReadData();
            readData.LpSetId = 1;
            readData.NumberIntervals = 24;
            readData.StartTime = GetCustomDateTime(startDate);
            readData.EndTime = GetCustomDateTime(startDate.AddDays(1));
            readData.IntervalLength = 60;

            List<Interval> intervalList = new List<Interval>();
            long epochStart = GetUnixTimestamp(startDate);

            DateTime date = startDate;
            for (int hour = 0; hour < 24; hour++)
            {
                Interval intervalData = GetIntervalData(date);
                date = date.AddMinutes(60);
                intervalList.Add(intervalData);
            }

            readData.Interval = intervalList;
            return readData;
        }

        /// <summary>
        /// The interval's start goes into GatewayCollectedTime and, as Unix seconds, into
        /// IntervalSequenceNumber; EndTime is one hour later; BlockSequenceNumber is the same fixed
        /// value on every interval.
        /// </summary>
        private Interval GetIntervalData(DateTime collectedDateTime)
        {
            return new Interval()
            {
                GatewayCollectedTime = GetCustomDateTime(collectedDateTime),
                IntervalSequenceNumber = GetUnixTimestamp(collectedDateTime),
                EndTime = GetCustomDateTime(collectedDateTime.AddHours(1)),
                BlockSequenceNumber = 1738951200,
                Reading = GetReadingData()
            };
        }

        /// <summary>
        /// Next's upper bound is exclusive, so the result is a whole number from 10000 to 99998,
        /// returned as decimal so callers divide exactly.
        /// </summary>
        private decimal GetRandomValue()
        {
            lock (random)
            {
                return random.Next(10000, 99999);
            }
        }

        /// <summary>
        /// Value and RawValue come from two separate draws and are unrelated: Value falls between
        /// 0.1 and 0.99998 and RawValue between 10 and 99.998, so a draw of 54321 gives 0.54321 or
        /// 54.321.
        /// </summary>
        private Reading GetReadingData()
        {
            return new Reading()
            {
                UOM = "CCF",
                BlockEndValue = 1,
                Value = GetRandomValue() / 100000,
                RawValue = GetRandomValue() / 1000,
                Channel = "1"
            };
        }

        /// <summary>
        /// Adds 3600 seconds, the gap between consecutive IntervalSequenceNumber values.
        /// </summary>
        private long GenerateNextIntervalSequenceNumber(long epochStart)
        {
            return epochStart + (60 * 60);
        }

        /// <summary>
        /// Subtracts 1970-01-01 midnight without regard to the date's Kind, so it counts seconds on
        /// the input's own clock; the cast drops fractions, so 01:00:30.9 on the next day gives
        /// 90030.
        /// </summary>
        private long GetUnixTimestamp(DateTime date)
        {
            return (long)(date - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        /// <summary>
        /// A single register read at one instant: StartTime and EndTime are both startDate.
        /// </summary>
        private RegisterData GetRegisterData(DateTime startDate)
        {
            return new RegisterData()
            {
                NumberReads = 1,
                StartTime = GetCustomDateTime(startDate),
                EndTime = GetCustomDateTime(startDate),
                RegisterRead = GetRegisterReadData(startDate)
            };
        }

        private RegisterRead GetRegisterReadData(DateTime startDate)
        {
            return new RegisterRead()
            {
                RegisterReadSource = "REG_SRC_TYPE_EOB_SELF_READ",
                GatewayCollectedTime = GetCustomDateTime(startDate),
                ReadTime = GetCustomDateTime(startDate),
                Tier = GetTierData()
            };
        }

        private Tier GetTierData()
        {
            return new Tier()
            {
                Number = 0,
                Register = GetRegisterData()
            };
        }

        /// <summary>
        /// This parameterless overload is separate from GetRegisterData(DateTime) and returns the
        /// same constants on each call; SummationRawValue is Summation times 100 (16.08 to 1608).
        /// </summary>
        private Register GetRegisterData()
        {
            return new Register()
            {
                Number = 1010,
                Summation = 16.08,
                SummationUOM = "CCF",
                SummationRawValue = 1608
            };
        }

        /// <summary>
        /// Attaches the local UTC offset for that date as a signed hh:mm, so daylight-saving
        /// changes alter the suffix, for example 2024-03-01T00:00:00.000-05:00.
        /// </summary>
        public string GetCustomDateTime(DateTime startDate)
        {

            TimeZoneInfo localZone = TimeZoneInfo.Local;
            // The offset is the local zone's offset at startDate itself, so dates on either side
            // of a daylight-saving change get different suffixes. A startDate of Kind Utc makes
            // the DateTimeOffset constructor throw ArgumentException whenever that offset is not
            // zero.
            DateTimeOffset dateTimeOffset = new DateTimeOffset(startDate, localZone.GetUtcOffset(startDate));
            return $"{dateTimeOffset.Year}-{dateTimeOffset.Month:D2}-{dateTimeOffset.Day:D2}T{dateTimeOffset.Hour:D2}:{dateTimeOffset.Minute:D2}:{dateTimeOffset.Second:D2}.{dateTimeOffset.Millisecond:D3}{dateTimeOffset:zzz}";
        }        
    }
}

/*
 * Produces one XML export file that holds data for five fixed device IDs over the day starting at
 * the intake's PrevDateTime. A single MeterDataPrep serves every device, so all of them share that
 * start time. The document header takes the job and run IDs from the intake plus a fresh GUID. The
 * file is written to the working directory, and its name is returned in a Response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using TestDataGenerator;
using TestDataGenerator.DataPrep;
using TestDataGenerator.Entity;

namespace Data_Generation_App
{
    class DataGenerator
    {
        public DataGenerator()
        {

        }

        public Response GenerateData(IntakeData intakeData)
        {
            Response response = new Response();
            MeterDataPrep prep = new MeterDataPrep(intakeData);

            string u489547UtilDeviceId = "U489547";
            string u506302UtilDeviceId = "U506302";
            string u526745UtilDeviceId = "U526745";
            string u488728UtilDeviceId = "U488728";
            string x176292UtilDeviceId = "X176292";
            // Header times use the same formatter and window as each meter's intervals, from
            // PrevDateTime to one day later; CreationTime reuses the start as well.
            string startTime = prep.GetCustomDateTime(intakeData.PrevDateTime);
            string endTime = prep.GetCustomDateTime(intakeData.PrevDateTime.AddDays(1));
            List<string> utilist = new List<string>();
            utilist.Add(u489547UtilDeviceId);
            utilist.Add(u506302UtilDeviceId);
            utilist.Add(u526745UtilDeviceId);
            utilist.Add(u488728UtilDeviceId);
            utilist.Add(x176292UtilDeviceId);
            

            SSNExportDocument rootObject = new SSNExportDocument();
            List<MeterData> meterDataLst = new List<MeterData>();
            foreach (string item in utilist)
            {
                MeterData meterData = prep.GenerateMeterData(item);
                meterDataLst.Add(meterData);
            }
            rootObject.MeterDataList = meterDataLst;
            // One GUID serves as ExportID and, with -1 appended, as DocumentID.
            string docId = Guid.NewGuid().ToString();

            rootObject.Version = 2.5;
            rootObject.DocumentID = docId + "-1";
            rootObject.JobID = intakeData.JobID;
            rootObject.ExportID = docId;
            rootObject.RunID = intakeData.RunID;
            rootObject.CreationTime = startTime;
            rootObject.StartTime = startTime;
            rootObject.EndTime = endTime;
            

            // The relative name puts the file in the process's working directory; the local
            // clock's tick count varies the name between runs.
            string fileName = "TestDataOutput_" + DateTime.Now.Ticks.ToString() + ".xml";
            XmlSerializer serializer = new XmlSerializer(typeof(SSNExportDocument));
            // Save to XML file
            TextWriter textWriter = new StreamWriter(fileName);
            serializer.Serialize(textWriter, rootObject);
            textWriter.Close();

            response.ExecutionResults = true;
            response.GeneratedFileName = fileName;
            return response;
        }
    }

    /// <summary>
    /// Input for one generation run; PrevDateTime sets the start of the exported day.
    /// </summary>
    public class IntakeData
    {
        public IntakeData() { }

        public int JobID { get; set; }

        public int RunID { get; set; }

        public DateTime PrevDateTime { get; set; }

        public decimal PrevSummation { get; set; }
    }

    public class Response
    {
        public Response()
        {
            ExecutionResults = true;
        }

        public bool ExecutionResults { get; set; }

        public string GeneratedFileName { get; set; }
    }
}

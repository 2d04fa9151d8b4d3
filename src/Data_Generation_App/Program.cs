using System;
using System.Globalization;

namespace Data_Generation_App
{
    /// <summary>
    /// Starts one run: JobID, RunID and PrevDateTime come from the command line, and the file is
    /// written to the current directory.
    /// </summary>
    class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Usage: TestDataGenerator <JobID> <RunID> <PrevDateTime, such as 2024-03-01 or 2024-03-01T06:00>");
                return 1;
            }

            IntakeData intakeData = new IntakeData();
            intakeData.JobID = int.Parse(args[0], CultureInfo.InvariantCulture);
            intakeData.RunID = int.Parse(args[1], CultureInfo.InvariantCulture);
            intakeData.PrevDateTime = DateTime.Parse(args[2], CultureInfo.InvariantCulture);

            Response response = new DataGenerator().GenerateData(intakeData);
            Console.WriteLine(response.GeneratedFileName);
            return response.ExecutionResults ? 0 : 1;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Threading;


namespace Pelrivex.BatchJobDesignerLib
{
    /// <summary>
    /// Samples system-wide CPU, free memory and paging-file counters. If any counter cannot be
    /// created, a console message is written and the construction fails with the cause.
    /// </summary>
    public class PerformanceMeasurement
    {
        private PerformanceCounter cpuCounter;
        private PerformanceCounter ramCounter;
        private PerformanceCounter pageCounter;

        //Her udledes den variabel der skal overvåges!

        public PerformanceMeasurement()
        { // Linjenen der skal tilføjes hvis der skal ændres i hvad den måler
            try
            {
                this.cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
                this.ramCounter = new PerformanceCounter("Memory", "Available MBytes");
                this.pageCounter = new PerformanceCounter("Paging File", "% Usage", "_Total");
            }
            catch
            {
                Console.WriteLine(String.Format("Unable to access computer '{0}'\r\nPlease check spelling and verify this computer is connected to the network", Environment.MachineName));
                throw;
            }
        }

        /// <summary>
        /// The first NextValue call on a rate counter returns 0. A meaningful value needs a second
        /// call after some time has passed.
        /// </summary>
        public float getCpuUsage()
        {
            return this.cpuCounter.NextValue();
        }

        /// <summary>
        /// Returns available megabytes, not a usage percentage.
        /// </summary>
        public float getRamUsage()
        {
            return this.ramCounter.NextValue();
        }

        public float getPagingUsage()
        {
            return this.pageCounter.NextValue();
        }


    }

    /// <summary>
    /// Collects load samples into growing lists for later reading by callers.
    /// </summary>
    public class Measurement
    {
        private List<float> cpuUsageList; //CPU´s Load
        private List<float> ramUsageList; // RAM´s Load
        private List<float> pagingUsageList; // Virtual Memorys Load
        private List<int> numberOffProcessList; // Antal processer på computeren
        private int measurementTime { get; set; } // Ventetiden på funktionen slår til, så vi kan få målt forskellige processer med forskellige loads

        private PerformanceMeasurement performanceMeasurement = new PerformanceMeasurement();
        private BatchLogger batchLogger;

        public Measurement(BatchLogger batchLogger)
        {
            this.batchLogger = batchLogger;
            this.batchLogger.logMessage("The Measurement class have been created");

            // Measurment settings
            this.measurementTime = 10; // ventetiden fra bl.a [Thread.Sleep(measurementTime);] I Milisekunder

            this.cpuUsageList = new List<float>();
            this.ramUsageList = new List<float>();
            this.pagingUsageList = new List<float>();
            this.numberOffProcessList = new List<int>();
        }

        /// <summary>
        /// Loops forever about every 10 ms plus the sampling time, so it must run on its own
        /// thread. The lists grow without bound; each sample is added under the lock that the
        /// getters take to hand readers a copy.
        /// </summary>
        public void PerformanceMeasuremnt()
        {
            this.batchLogger.logMessage("Starting the performance measuremnt");
            while (true)
            {
                lock (this)
                {
                    this.cpuUsageList.Add(performanceMeasurement.getCpuUsage());
                    this.ramUsageList.Add(performanceMeasurement.getRamUsage());
                    this.pagingUsageList.Add(performanceMeasurement.getPagingUsage());
                    this.numberOffProcessList.Add(Process.GetProcesses().Count<Process>()); //Antal processer der kører pt
                }
                Thread.Sleep(this.measurementTime); // i ms - ventetiden udover målingen!
            }
        }

        public List<float> CpuUsageList
        {
            get { lock (this) return new List<float>(cpuUsageList); }
        }

        public List<float> RamUsageList
        {
            get { lock (this) return new List<float>(ramUsageList); }
        }

        public List<float> PagingUsageList
        {
            get { lock (this) return new List<float>(pagingUsageList); }
        }

        public List<int> NumberOffProcessList
        {
            get { lock (this) return new List<int>(numberOffProcessList); }
        }
    }
}

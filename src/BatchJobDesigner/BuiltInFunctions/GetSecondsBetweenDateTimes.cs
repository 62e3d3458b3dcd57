using System;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    /// <summary>
    /// Returns the whole seconds from the first to the second date, negative when the second is
    /// earlier.
    /// </summary>
    [Serializable]
    public class GetSecondsBetweenDateTimes : BaseFunctions.FuncSameTwoArg<DateTime>
    {
        public override object ExecuteCode()
        {
            // Get the first and second days
            DateTime t0 = FirstArg;
            DateTime t1 = SecondArg;

            // Calculate difference in seconds
            return (int)((t1.Ticks - t0.Ticks) / TimeSpan.TicksPerSecond);
        }
    }
}

/*
 * Compares two DateTime arguments by calendar date only, so different times on the same day count
 * as equal.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class EqualDate : BaseFunctions.FuncSameTwoArg<DateTime>
    {
        public override object ExecuteCode()
        {
            DateTime a = FirstArg;
            DateTime b = SecondArg;
            return a.Day == b.Day && a.Month == b.Month && a.Year == b.Year;
        }
    }
}

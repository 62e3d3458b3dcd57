/*
 * Returns whether the first DateTime is strictly earlier than the second, comparing both date and
 * time.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class LesserDate : BaseFunctions.FuncSameTwoArg<DateTime>
    {
        public override object ExecuteCode()
        {
            return FirstArg < SecondArg;
        }
    }
}

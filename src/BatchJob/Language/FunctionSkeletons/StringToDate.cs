/*
 * Describes a conversion from a string to a DateTime. A second string argument gives the format.
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class StringToDate : FunctionSkeleton
    {
        public StringToDate()
        {
            FunctionName="convert_string_to_date";
            DesignName="Converts a String to a date";
            DesignMessage="S2D(%var%,format=%var%)";
            DesignComment="uses european date format if no format is selected, so day/month/year, however a text like \"28, feb 2012\" is also acceptable";
            Catagory=DesignCatagory.Conversion;
            ReturnType=typeof(DateTime);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                // Two presets supply format strings, one for day-month-year order and one for
                // month-day-year order. Per the design comment, day/month/year applies when no
                // format is chosen, and written-out forms are also accepted.
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string ),Presets=new Preset[]{new Preset("European - dd-MM-yyyy","dd-MM-yyyy"),new Preset("American - MM-dd-yyyy","MM-dd-yyyy")}});
                
            Arguments=argumentList.ToArray();
        }
    }
}

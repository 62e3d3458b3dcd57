/*
 * Describes a conversion that takes one System.DateTime argument and returns its year as an int,
 * as the design message YearOfDate(%var%) shows. The constructor fills every inherited field and
 * the one-argument array.
 */
using System.Linq;
using System.Collections.Generic;
using System;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class GetYearFromDate : FunctionSkeleton
    {
        public GetYearFromDate()
        {
            FunctionName="get_year_from_date";
            DesignName="Get Year from date";
            DesignMessage="YearOfDate(%var%)";
            DesignComment="";
            Catagory=DesignCatagory.Conversion;
            ReturnType=typeof(int);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(System.DateTime )});
                
            Arguments=argumentList.ToArray();
        }
    }
}

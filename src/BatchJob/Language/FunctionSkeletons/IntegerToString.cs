/*
 * Describes a conversion that turns an int into a string. A second string argument holds the
 * format.
 */
using System.Linq;
using System.Collections.Generic;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class IntegerToString : FunctionSkeleton
    {
        public IntegerToString()
        {
            FunctionName="convert_integer_to_string";
            DesignName="Converts an Integer to a string";
            DesignMessage="I2S(%var%,format=%var%)";
            DesignComment="for instance the number 23 gets converted into the string \"23\"";
            Catagory=DesignCatagory.Conversion;
            ReturnType=typeof(string);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(int )});
                // The only preset, labelled "No format", carries the empty string as its value, so
                // choosing it fills the format argument with "".
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string ),Presets=new Preset[]{new Preset("No format","")}});
                
            Arguments=argumentList.ToArray();
        }
    }
}

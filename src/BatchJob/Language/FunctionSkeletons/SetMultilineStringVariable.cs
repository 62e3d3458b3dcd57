/*
 * Describes an action that sets a string variable from several string lines. A bool argument
 * chooses whether a line break goes between them, as the design message's {enter} wording shows.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class SetMultilineStringVariable : FunctionSkeleton
    {
        public SetMultilineStringVariable()
        {
            FunctionName="set_string_variable";
            DesignName="Set multiline string variable";
            DesignMessage="Set %var%, add {enter} between each string=%var%";
            DesignComment="everytime you add a new string a line splitter will be added";
            Catagory=DesignCatagory.General;
            ReturnType=typeof(void);
            Action=true;
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            // The target must be an IVariable whose allowed base types hold only string. The
            // dictionary serves as a set, so its single value is null.
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(IVariable ),AllowedBaseTypes=new Dictionary<Type,object>{{typeof(string ),null}}});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(bool )});
                // A MultiLine argument named new_string, labelled "Add - String", supplies the
                // strings that are joined into the variable.
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string ),MultiLine=true,ArgumentName="new_string",DesignName="Add - String"});
                
            Arguments=argumentList.ToArray();
        }
    }
}

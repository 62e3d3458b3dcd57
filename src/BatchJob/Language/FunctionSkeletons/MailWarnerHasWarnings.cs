/*
 * Describes a Mail_Warning skeleton that takes one MailWarner object from
 * Pelrivex.BatchJobDesignerLib and returns a bool telling whether warnings have been added to it.
 * The constructor fills the inherited fields and builds the one-argument array.
 */
using System.Linq;
using System.Collections.Generic;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class MailWarnerHasWarnings : FunctionSkeleton
    {
        public MailWarnerHasWarnings()
        {
            FunctionName="mailwarner_has_warnings";
            DesignName="Has warnings";
            DesignMessage="Has warnings been added to %var%";
            DesignComment="";
            Catagory=DesignCatagory.Mail_Warning;
            ReturnType=typeof(bool);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(MailWarner )});
                
            Arguments=argumentList.ToArray();
        }
    }
}

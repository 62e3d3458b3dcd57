/*
 * Describes an Oracle-category loader skeleton that returns an int. Six string arguments give the
 * server, user, password, data, control and log folder in the order of the design message. A
 * seventh argument, an IVariable, takes the list of log files.
 */
using System.Linq;
using System.Collections.Generic;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    public class SqlLoaderSimple : FunctionSkeleton
    {
        public SqlLoaderSimple()
        {
            FunctionName="sql_loader_simple";
            DesignName="Sql Loader Simple";
            DesignMessage="SqlLdr: Server=%var%, user=%var%, pass=%var%, data=%var%, control=%var%, log folder=%var%, list of log files=%var%";
            DesignComment="";
            Catagory=DesignCatagory.Oracle;
            ReturnType=typeof(int);
            
            LinkedList<FunctionSkeletonArgument> argumentList=new LinkedList<FunctionSkeletonArgument>();
            argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                argumentList.AddLast(new FunctionSkeletonArgument(this){InputType=typeof(string )});
                // The log-file list argument has a single preset, "<no list>", whose value is
                // null. Choosing it leaves the argument without a variable.
                argumentList.AddLast(new FunctionSkeletonArgument(this){Presets=new Preset[]{new Preset("<no list>",null)},InputType=typeof(IVariable )});
                
            Arguments=argumentList.ToArray();
        }
    }
}

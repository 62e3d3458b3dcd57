using System;
using System.Collections.Generic;
using System.Linq;
using Pelrivex.BatchJob.Language.Interfaces;

namespace Pelrivex.BatchJob.Language.FunctionSkeletons
{
    /// <summary>
    /// Gets a web page: the URL, and an integer variable that receives the status code; returns
    /// the body.
    /// </summary>
    public class HttpRequest : FunctionSkeleton
    {
        public HttpRequest()
        {
            this.FunctionName = "http_request";
            this.DesignName = "Http request";
            this.DesignMessage = "Get %var%, status code into %var%";
            this.DesignComment = "";
            this.Catagory = DesignCatagory.Http;
            this.ReturnType = typeof(string);

            LinkedList<FunctionSkeletonArgument> t_arguments = new LinkedList<FunctionSkeletonArgument>();

            FunctionSkeletonArgument arg;

            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(string);
            t_arguments.AddLast(arg);

            // The status code variable is passed as an IVariable, not a value.
            arg = new FunctionSkeletonArgument(this);
            arg.InputType = typeof(IVariable);
            arg.AllowedBaseTypes = new Dictionary<Type, Object>();
            arg.AllowedBaseTypes.Add(typeof(int), null);
            t_arguments.AddLast(arg);

            this.Arguments = t_arguments.ToArray<FunctionSkeletonArgument>();
        }
    }
}

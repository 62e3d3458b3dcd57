/*
 * Lists the files in the first argument's folder that match the second argument's pattern,
 * searched as the third argument's option says, and returns them as a List<string> without hidden
 * files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class ListOfFileNamesAdvanced : FuncThreeArg
    {
        public override object ExecuteCode()
        {
            return new List<string>(
                Directory.GetFiles((String)this.FirstArg, (String)this.SecondArg, (SearchOption)this.ThirdArg)
                .Where(f => (File.GetAttributes(f) & FileAttributes.Hidden) == 0));
        }
    }
}

/*
 * At run time, passes its one BatchLogger argument to Enviroment.AddAutoLog and returns null,
 * since the block yields no value.
 */
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesignerLib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class AddAutoLog : FuncSameOneArg<BatchLogger>
    {
        protected override void OnLoad(){        
        }

        public override object ExecuteCode()
        {            
            Enviroment.AddAutoLog(FirstArg);
            return null;
        }
    }
}

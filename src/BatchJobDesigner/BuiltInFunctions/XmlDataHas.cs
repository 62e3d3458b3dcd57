/*
 * Returns whether doc["datafile"][var] is non-null. Here doc is the first argument cast to
 * NamedXmlDocument, and var is the second argument cast to a string.
 */
using System;
using Pelrivex.BatchJobDesigner.Interfaces;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;
using Pelrivex.BatchJobDesigner.Lib;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
    public class XmlDataHas : FuncTwoArg
    {
        NamedXmlDocument doc;
        String var;

        protected override void InitializeFunction()
        {
            doc = (NamedXmlDocument)FirstArg;
            var = (String)SecondArg;
        }

        public override object ExecuteCode()
        {
            return doc["datafile"][var] != null;
        }
    }
}

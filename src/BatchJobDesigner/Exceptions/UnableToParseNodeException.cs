/*
 * Exception whose message names the XML node that could not be parsed, for example "Unable to
 * parse node: job".
 */
using System;
using System.Xml;

namespace Pelrivex.BatchJobDesigner.Exceptions
{
    class UnableToParseNodeException : Exception
    {
        public UnableToParseNodeException(XmlNode n)
            : base(ExceptionMsg(n))
        {

        }

        private static string ExceptionMsg(XmlNode n)
        {
            return "Unable to parse node: " + n.Name;
        }
    }
}

/*
 * Each test builds a job program as XML text and runs it with Jobs.RunMain, passing its variable
 * declarations as the second argument. It then compares everything printed, one line per PRINT,
 * with the expected text. The XML test deletes its temp file, and the HTTP test stops its listener
 * before asserting.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// String lists, string dictionaries, XML data files and HTTP requests.
    /// </summary>
    public class DataTests
    {
        [Fact]
        public void StringListsAreMadeFilledAndRead()
        {
            // GET_STRING_IN_LIST is zero-based, so index 1 of "one", "two" gives "two".
            // CREATE_STRING_LIST_VARIABLE then sets _list to a list holding "three", so index 0
            // gives "three".
            string output = Jobs.RunMain("<SET_VARIABLE><_list/><CREATE_STRING_LIST/></SET_VARIABLE>"
                + "<ADD_STRING_TO_STRING_LIST>\"one\"<_list/></ADD_STRING_TO_STRING_LIST>"
                + "<ADD_STRING_TO_STRING_LIST>\"two\"<_list/></ADD_STRING_TO_STRING_LIST>"
                + "<PRINT><GET_STRING_IN_LIST><_list/>1</GET_STRING_IN_LIST></PRINT>"
                + "<CREATE_STRING_LIST_VARIABLE><_list/><new_string>\"three\"</new_string></CREATE_STRING_LIST_VARIABLE>"
                + "<PRINT><GET_STRING_IN_LIST><_list/>0</GET_STRING_IN_LIST></PRINT>",
                "<string_list><_list/></string_list>");
            Assert.Equal("two\nthree\n", output);
        }

        [Fact]
        public void DictionaryFunctionsSetReadAndRemoveValues()
        {
            // Keys a, b and c are set and c is removed, so the size prints 2 and HAS_STRING_KEY
            // "c" prints False. The third line is the value of "b", and the keys then come out as
            // a and b, in the order they were added.
            string output = Jobs.RunMain("<SET_VARIABLE><_dict/><STRING_DICTIONARY_CREATE/></SET_VARIABLE>"
                + "<SET_VALUE_DICTIONARY><_dict/>\"a\"<!---->\"1\"</SET_VALUE_DICTIONARY>"
                + "<SET_MANY_VALUES_DICTIONARY><_dict/><key_values><CREATE_KEY_VALUE>\"b\"<!---->\"2\"</CREATE_KEY_VALUE>"
                + "<CREATE_KEY_VALUE>\"c\"<!---->\"3\"</CREATE_KEY_VALUE></key_values></SET_MANY_VALUES_DICTIONARY>"
                + "<REMOVE_KEY_VALUE><_dict/>\"c\"</REMOVE_KEY_VALUE>"
                + "<PRINT><CONVERT_INTEGER_TO_STRING><SIZE_OF_DICTIONARY><_dict/></SIZE_OF_DICTIONARY>\"\"</CONVERT_INTEGER_TO_STRING></PRINT>"
                + "<PRINT><CONVERT_BOOLEAN_TO_STRING><HAS_STRING_KEY>\"c\"<_dict/></HAS_STRING_KEY></CONVERT_BOOLEAN_TO_STRING></PRINT>"
                + "<PRINT><IS_STRING><GET_VALUE_STRING_DICTIONARY><_dict/>\"b\"</GET_VALUE_STRING_DICTIONARY></IS_STRING></PRINT>"
                + "<FOREACH_STRING_LIST><_key/><DICTIONARY_TO_STRING_LIST><_dict/></DICTIONARY_TO_STRING_LIST><do><PRINT><_key/></PRINT></do></FOREACH_STRING_LIST>",
                "<string_dictionary><_dict/></string_dictionary><string><_key/></string>");
            Assert.Equal("2\nFalse\n2\na\nb\n", output);
        }

        [Fact]
        public void XmlDataIsSavedAndReadBack()
        {
            // A fresh GUID name keeps repeated or parallel runs from sharing one file.
            string file = Path.Combine(Path.GetTempPath(), "data_" + Guid.NewGuid().ToString("N") + ".xml");
            string open = "<SET_VARIABLE><_data/><XML_DATA_OPEN>\"" + file + "\"</XML_DATA_OPEN></SET_VARIABLE>";
            // The program opens the file again after XML_DATA_SAVE, so the printed values come
            // from the saved file rather than from the document in memory.
            string output = Jobs.RunMain(open
                + "<XML_DATA_SET><_data/>\"name\"<!---->\"nightly\"</XML_DATA_SET>"
                + "<XML_DATA_ADD_LIST><_data/>\"items\"<CREATE_STRING_LIST/></XML_DATA_ADD_LIST>"
                + "<XML_DATA_ADD_TO_LIST><_data/>\"items\"<!---->\"z\"</XML_DATA_ADD_TO_LIST>"
                + "<XML_DATA_ADD_TO_LIST><_data/>\"items\"<!---->\"w\"</XML_DATA_ADD_TO_LIST>"
                + "<XML_DATA_SAVE><_data/></XML_DATA_SAVE>" + open
                + "<PRINT><XML_DATA_GET><_data/>\"name\"</XML_DATA_GET></PRINT>"
                + "<PRINT><CONVERT_BOOLEAN_TO_STRING><XML_DATA_HAS><_data/>\"name\"</XML_DATA_HAS></CONVERT_BOOLEAN_TO_STRING></PRINT>"
                + "<FOREACH_STRING_LIST><_item/><XML_DATA_GET_LIST><_data/>\"items\"</XML_DATA_GET_LIST><do><PRINT><_item/></PRINT></do></FOREACH_STRING_LIST>",
                "<xmldocument><_data/></xmldocument><string><_item/></string>");
            File.Delete(file);
            Assert.Equal("nightly\nTrue\nz\nw\n", output);
        }

        [Fact]
        public void HttpRequestsToOneHostEachGetTheirAnswer()
        {
            // Starting a listener on port 0 lets the system pick a free port. The listener is
            // stopped at once so that HttpListener can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            // The background thread answers exactly three requests and numbers the bodies 1 to 3
            // in arrival order, so the three HTTP_REQUEST steps must reach it one after another.
            // IsBackground keeps the thread from holding the process open.
            new Thread(() =>
            {
                for (int i = 1; i <= 3; i++)
                {
                    HttpListenerContext context = server.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes("answer " + i);
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();

            // HTTP_REQUEST puts the response status into _status, which is printed last as 200.
            string request = "<PRINT><HTTP_REQUEST>\"" + url + "\"<_status/></HTTP_REQUEST></PRINT>";
            string output = Jobs.RunMain(request + request + request
                + "<PRINT><CONVERT_INTEGER_TO_STRING><_status/>\"\"</CONVERT_INTEGER_TO_STRING></PRINT>",
                "<integer><_status>0</_status></integer>");
            server.Stop();
            Assert.Equal("answer 1\nanswer 2\nanswer 3\n200\n", output);
        }
    }
}

/*
 * Requests the web address given as the first argument with the default network credentials and
 * returns the response body as text, also storing the numeric status code in a variable given as
 * the second argument. InitializeFunction reads both arguments into fields that ExecuteCode and
 * the log hooks use, and auto-logging is on by default.
 */
using System;
using System.IO;
using System.Net;
using Pelrivex.BatchJobDesigner.BuiltInFunctions.BaseFunctions;

namespace Pelrivex.BatchJobDesigner.BuiltInFunctions
{
  public class HttpRequest : FuncTwoArg
  {
    private string website;
    private Variable var;
    private HttpStatusCode stacode;

    protected override bool DefaultAutLog()
    {
      return true;
    }

    public override bool CanAutoLog { get { return true; } }

    protected override void InitializeFunction()
    {
      website = (string) FirstArg;
      var = (Variable) Args[1].First;
    }

    protected override void LogBeforeAction()
    {
      logHeadline("Http connection");
      logEntry("Site: " + website);
      logEntry("Trying to connect");
    }

    protected override void LogAfterAction()
    {
      logHeadline("Website responded with status code: "+stacode);
    }

    public override object ExecuteCode()
    {
      // new Uri throws UriFormatException for a relative or malformed address.
      var builder = new UriBuilder(new Uri(website));
      var uri = builder.Uri;

      var request = (HttpWebRequest)WebRequest.Create(uri);
      request.Credentials = CredentialCache.DefaultNetworkCredentials;
      request.KeepAlive = false;

      var response = (HttpWebResponse)request.GetResponse();
      var dataReceived = "";
      var statusCode = (int)response.StatusCode;
      stacode = response.StatusCode;
      // Only a 200 response has its body read; another success code such as 204 returns an empty
      // string.
      if (statusCode == 200)
      {
        var dataStream = new StreamReader(response.GetResponseStream());
        dataReceived = dataStream.ReadToEnd();
      }

      if (var!=null)
      {
        var.CurrentValue = statusCode;
      }
      // Frees the connection for the next request to the same host.
      response.Close();

      return dataReceived;
    }
  }
}

/*
 * Holds one HTTP reply (its text, status code, request and any exception message) and turns server
 * error bodies into messages. Setting Text parses it as XML at once and clears the cached JSON,
 * which Json parses again on first use. The ReportOn methods first look for an error written in
 * the chosen server kind's format, but only on an OK status. If none is found, they treat a non-OK
 * status with any text or exception message as an error. Errors are shown in a message box when
 * asked and logged, unless the caption is null, and the return value says whether an error was
 * found either way.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace GeoEvent.Logger.Connections
{
  class HttpResponse
  {
    private string _text;

    public HttpRequest Request { get; set; }
    public HttpStatusCode StatusCode { get; set; }
    public string Exception { get; set; }
    public string Text
    {
      get { return _text; }
      set
      {
        _text = value;
        // Clearing the cache makes Json parse the new text on its next use.
        _json = null;
        if (!string.IsNullOrEmpty(_text))
        {
          try
          {
            // Text that is not XML leaves Xml null. Null or empty text skips parsing and leaves
            // Xml as it was.
            Xml = XElement.Parse(_text);
          }
          catch (Exception ex)
          {
            Common.Log.TraceException("Can't parse json response", ex);
            Xml = null;
          }
        }
      }
    }
    public XElement Xml;
    /// <summary>
    /// The text as a JSON object; an empty one when the text is no JSON object, so that callers can
    /// index it right after their error check.
    /// </summary>
    public JObject Json
    {
      get
      {
        if (_json == null)
        {
          try
          {
            // Null text is parsed as an empty string. Any text that is not a JSON object, an array
            // included, yields an empty object, which is cached as well.
            _json = JObject.Parse(_text ?? "");
          }
          catch (Exception)
          {
            _json = new JObject();
          }
        }
        return _json;
      }
    }
    private JObject _json;

    public HttpResponse(string text, HttpStatusCode statusCode, HttpRequest request)
    {
      Request = request;
      Text = text;
      StatusCode = statusCode;
      // An empty Exception counts as none in ReportOnError until a caller sets one.
      Exception = "";
    }

    public bool ReportOnAGSError(string caption, bool bShowErrorMessages)
    {
      return ReportOnError("AGS", caption, bShowErrorMessages);
    }
    public bool ReportOnGESError(string caption, bool bShowErrorMessages)
    {
      return ReportOnError("GES", caption, bShowErrorMessages);
    }
    /// <summary>
    /// ServerType is matched without regard to case: "GES" picks the status-element format, and
    /// anything else picks the AGS JSON or XML format.
    /// </summary>
    private bool ReportOnError(string ServerType, string caption, bool bShowErrorMessages)
    {
      bool bError = false;
      if (ServerType.Equals("GES", StringComparison.InvariantCultureIgnoreCase))
      {
        bError = TryParseGESError(caption, bShowErrorMessages);
      }
      else
      {
        bError = TryParseAGSError(caption, bShowErrorMessages);
      }
      if (bError)
        return true;

      // Example: status 500 with an empty Exception and Text "Not found" shows one box with the
      // text and returns true. Status 500 with both empty returns false.
      if (StatusCode != HttpStatusCode.OK)
      {
        // Both checks can fire, giving two boxes: first the exception, then the body.
        if (!string.IsNullOrEmpty(Exception))
        {
          bError = true;
          if (caption != null)
          {
            if (bShowErrorMessages)
              MessageBox.Show(Exception, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            Common.Log.Trace(caption + " - Returned HTTP status code = " + StatusCode.ToString());
          }
        }
        if (!string.IsNullOrEmpty(Text))
        {
          bError = true;
          if (caption != null)
          {
            if (bShowErrorMessages)
              MessageBox.Show(Text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            Common.Log.Trace(caption + " - Returned empty results");
          }
        }
      }
      return bError;
    }

    /// <summary>The server's own error message: shown when asked, and logged, unless the caption is null.</summary>
    private static void ShowServerError(string messageText, string caption, bool bShowErrorMessages)
    {
      if (caption != null)
      {
        if (bShowErrorMessages)
          MessageBox.Show(messageText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        Common.Log.Trace(caption + " - " + messageText);
      }
    }

    private bool TryParseAGSError(string caption, bool bShowErrorMessages)
    {
      // A non-OK reply is left to the status-code check in ReportOnError.
      if (StatusCode != HttpStatusCode.OK)
      {
        return false;
      }
      // Asked for f=json, a map server or portal answers {"error":{"message":..,"details":[..]}}.
      var jsonErrorEl = Json["error"] as JObject;
      if (jsonErrorEl != null && jsonErrorEl["message"] != null)
      {
        StringBuilder jsonText = new StringBuilder(jsonErrorEl["message"].ToString());
        // Example: message "Invalid token" with details ["Token expired"] becomes "Invalid
        // token\nToken expired". A missing details array adds nothing.
        foreach (var detail in jsonErrorEl["details"] as JArray ?? new JArray())
          jsonText.Append("\n").Append(detail.ToString());
        ShowServerError(jsonText.ToString(), caption, bShowErrorMessages);
        return true;
      }
      try
      {
        // Reached only when no JSON error was found. Text that is not XML throws and gives false.
        var xe = XElement.Parse(Text);
        var errorEl = xe.Element("error");
        if (errorEl != null)
        {
          // The message is looked up as a child of the root, next to error, while the details are
          // read from under error.
          var messageEl = xe.Element("message");
          if (messageEl != null)
          {
            StringBuilder stringBuilder = new StringBuilder();
            string messageText = "";
            string message = messageEl.Value;
            stringBuilder.Append(message.ToString());
            stringBuilder.Append("\n");
            var errorsEl = errorEl.Element("details");
            if (errorsEl != null)
            {
              foreach (var xelem in errorsEl.Elements("error"))
              {
                stringBuilder.Append(xelem.Value);
                stringBuilder.Append("\n");
              }
            }
            // Drops the newline after the last line.
            messageText += stringBuilder.ToString(0, stringBuilder.Length - 1);
            ShowServerError(messageText, caption, bShowErrorMessages);
            return true;
          }
        }
      }
      catch (Exception)
      {
        return false;
      }
      return false;

    }
    private bool TryParseGESError(string caption, bool bShowErrorMessages)
    {
      if (StatusCode != HttpStatusCode.OK)
      {
        return false;
      }
      try
      {
        var xe = XElement.Parse(Text);
        var errorEl = xe.Element("status");
        // The status must be exactly "error", case included, whereas TryParseGESError2 lowercases
        // it first.
        if (errorEl != null && "error".Equals(errorEl.Value))
        {
          var messagesEl = xe.Element("messages");
          if (messagesEl != null)
          {
            var eles = messagesEl.Elements().GetEnumerator();
            StringBuilder stringBuilder = new StringBuilder();
            while (eles.MoveNext())
            {
              var xelem = eles.Current;
              stringBuilder.Append(xelem.Value);
              stringBuilder.Append("\n");
            }
            string messageText = "";
            messageText += stringBuilder.ToString(0, stringBuilder.Length - 1);
            ShowServerError(messageText, caption, bShowErrorMessages);
            return true;
          }
        }
      }
      catch (Exception)
      {
        return false;
      }
      return false;
    }
    /// <summary>
    /// Unlike the two methods above, it ignores any caption, always titles its box "Server
    /// response", and returns true whenever the text is XML and either reports an error status or
    /// comes with an OK status code.
    /// </summary>
    private bool TryParseGESError2()
    {
      try
      {
        var xe = XElement.Parse(Text);
        if (xe != null && xe.Element("status") != null && xe.Element("status").Value.ToLower().Equals("error"))
        {
          if (xe.Element("messages") != null && xe.Element("messages").Elements("message") != null)
          {
            string msg = "";
            foreach (var msgElem in xe.Element("messages").Elements("message"))
            {
              // A newline is added only between non-empty texts, so no separator leads the
              // message.
              if (!string.IsNullOrEmpty(msg) && !string.IsNullOrEmpty(msgElem.Value))
                msg += "\n";
              msg += msgElem.Value;
            }
            MessageBox.Show(msg, "Server response");
          }
        }
        else if (StatusCode != HttpStatusCode.OK)
        {
          return false;
        }
      }
      catch (Exception)
      {
        return false;
      }
      return true;

    }
  }
}

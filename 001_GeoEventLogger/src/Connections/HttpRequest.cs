/*
 * Sends one HTTP request built from the values fixed at construction and turns every outcome into
 * an HttpResponse instead of an exception. Execute writes the body as UTF-8 when there is one,
 * then reads the reply text. An HTTP error reply keeps its status and body and adds the exception
 * message. Any other failure is logged and comes back with no text and a zero status.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace GeoEvent.Logger.Connections
{
  /// <summary>
  /// One HTTP request. Execute never throws: a failure (refused, time-out, TLS) comes back as a
  /// response with no status and the failure's message in Exception.
  /// </summary>
  class HttpRequest
  {
    public string Method { get; private set; }
    public string Uri { get; private set; }
    public string ContentType { get; private set; }
    public int TimeoutMS { get; private set; }
    public string Body { get; private set; }

    public HttpRequest(string method, string uri, string contentType, int timeoutMS, string body)
    {
      Method = method;
      Uri = uri;
      ContentType = contentType;
      TimeoutMS = timeoutMS;
      Body = body;
    }

    public HttpResponse Execute()
    {
      try
      {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Uri);
        request.Method = Method;
        request.Timeout = TimeoutMS;
        request.ReadWriteTimeout = TimeoutMS;
        request.ContentType = ContentType;
        if (Body != null)
        {
          byte[] data = Encoding.UTF8.GetBytes(Body);
          // ContentLength counts UTF-8 bytes, not characters: "é" is one character but two bytes.
          request.ContentLength = data.Length;
          using (Stream stream = request.GetRequestStream())
            stream.Write(data, 0, data.Length);
        }
        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
          return new HttpResponse(ReadText(response), response.StatusCode, this);
      }
      catch (WebException ex) when (ex.Response is HttpWebResponse)
      {
        // An error status such as 404 raises WebException yet still carries the server's reply, so
        // its body is read rather than lost.
        using (HttpWebResponse response = (HttpWebResponse)ex.Response)
        {
          HttpResponse errorResponse = new HttpResponse(ReadText(response), response.StatusCode, this);
          errorResponse.Exception = ex.Message;
          return errorResponse;
        }
      }
      catch (Exception ex)
      {
        Common.Log.TraceException("HttpRequest " + Method + " " + Uri, ex);
        // default(HttpStatusCode) is 0, which matches no named status, so callers can tell that no
        // reply arrived.
        HttpResponse failedResponse = new HttpResponse(null, default(HttpStatusCode), this);
        failedResponse.Exception = ex.Message;
        return failedResponse;
      }
    }

    private static string ReadText(HttpWebResponse response)
    {
      using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
        return reader.ReadToEnd();
    }
  }
}

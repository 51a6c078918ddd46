/*
 * Talks to an ArcGIS Server over REST to find its token endpoint and get a token.
 * GetGenerateTokenURL reads rest/info, trying https before http, and falls back to ServerBaseURL
 * plus "/tokens/". GenerateToken posts the credentials to that URL, unless a custom token is set
 * or no credentials are given, and hands the response to TakeToken. BuildRootURL gives the
 * services root.
 */
using System;
using System.Windows.Forms;

using GeoEvent.Logger.Connections;
using GeoEvent.Simulator.Common;
using GeoEvent.Simulator.Forms;

using Newtonsoft.Json.Linq;

namespace GeoEvent.Simulator.Connections
{
  public class ArcGISServerConnection : ServerConnection
  {
    #region Constructors

    public ArcGISServerConnection(LoadLayerForm layerForm, string serverBaseURL) :
      base(layerForm, serverBaseURL)
    {
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// An unreachable server, a missing authInfo or a missing tokenServicesUrl all yield the
    /// default URL rather than an exception.
    /// </summary>
    public override string GetGenerateTokenURL()
    {
      string defaultURL = ServerBaseURL + "/tokens/";
      
      string tokenURL0 = ServerBaseURL + "/rest/info?f=json";
      // An https URL stays as it is, since "https:" does not contain "http:", so for an https
      // server both attempts go to the same address.
      string httpsTokenURL0 = tokenURL0.Replace("http:", "https:");
      HttpRequest rest0 = new HttpRequest("GET", httpsTokenURL0, "application/x-www-form-urlencoded", 30000, null);
      HttpResponse info0 = rest0.Execute();

      if (info0.ReportOnAGSError("Failed to get rest info (using https)", false))
      {
        HttpRequest rest1 = new HttpRequest("GET", tokenURL0, "application/x-www-form-urlencoded", 30000, null);
        info0 = rest1.Execute();

        if (info0.ReportOnAGSError("Failed to get rest info (using http)", false))
          return defaultURL;
      }

      JToken authInfo = info0.Json["authInfo"];
      if (authInfo == null)
        return defaultURL;

      JToken tokenServicesUrl = authInfo["tokenServicesUrl"];
      JToken isTokenBasedSecurity = authInfo["isTokenBasedSecurity"];
      if (tokenServicesUrl == null)
        return defaultURL;

      return tokenServicesUrl.ToString();

    }
    #endregion

    #region Protected Methods

    protected override bool GenerateToken(bool bShowErrorMessages)
    {
      if (UseCustomToken && !string.IsNullOrEmpty(CustomToken))
        return true; // we've got one

      // The request is skipped only when both are empty; if just one is empty, a request is still
      // sent with an empty value for it.
      if (string.IsNullOrEmpty(Username) && string.IsNullOrEmpty(Password))
        return true; // no tokens required in this case

      string tokenURL = GetGenerateTokenURL();
      string httpsTokenURL = tokenURL.Replace("http:", "https:");

      string requestStr = "f=json";
      requestStr += "&username=" + Uri.EscapeDataString(Username ?? "");
      requestStr += "&password=" + Uri.EscapeDataString(Password ?? "");

      // Asks for a token tied to the caller's IP address.
      requestStr += "&client=requestip";

      HttpRequest restR0 = new HttpRequest("POST", httpsTokenURL, "application/x-www-form-urlencoded", 30000, requestStr);
      HttpResponse tokenR0 = restR0.Execute();
      
      // The credentials go over plain http only to a server that was given as http. For one given
      // as https, the https failure is the one shown.
      bool bHttpsOnly = ServerBaseURL.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
      // For an http server, a failed https attempt is not shown, because the http retry follows
      // and reports its own failure instead.
      if (tokenR0.ReportOnAGSError("Failed to Generate a Token (using https)", bShowErrorMessages && bHttpsOnly))
      {
        if (bHttpsOnly)
          return false; // no token unfortunately

        HttpRequest restR1 = new HttpRequest("POST", tokenURL, "application/x-www-form-urlencoded", 30000, requestStr);
        tokenR0 = restR1.Execute();

        if (tokenR0.ReportOnAGSError("Failed to Generate a Token (using http)", bShowErrorMessages))
          return false; // no token unfortunately
      }

      return TakeToken(tokenR0);
    }

    protected override string BuildRootURL()
    {
      string uri = ServerBaseURL;
      if (!uri.EndsWith("/"))
        uri += "/";
      uri += "rest/services";
      return uri;
    }
    #endregion
  }
}

using System;

using GeoEvent.Logger.Connections;
using GeoEvent.Simulator.Common;
using GeoEvent.Simulator.Forms;

using Newtonsoft.Json.Linq;

namespace GeoEvent.Simulator.Connections
{
  /// <summary>
  /// A portal: its token comes from the portal's token URL, and its tree is the user's content,
  /// folders by id and title, items by name, title, type and url.
  /// </summary>
  public class PortalConnection : ServerConnection
  {
    #region Constructors

    public PortalConnection(LoadLayerForm layerForm, string serverBaseURL) :
      base(layerForm, serverBaseURL)
    {
    }
    #endregion

    #region Public Methods

    public override string GetGenerateTokenURL()
    {
      return ServerBaseURL + "/sharing/rest/generateToken";
    }
    #endregion

    #region Protected Methods

    protected override bool GenerateToken(bool bShowErrorMessages)
    {
      if (UseCustomToken && !string.IsNullOrEmpty(CustomToken))
        return true; // we've got one

      if (string.IsNullOrEmpty(Username) && string.IsNullOrEmpty(Password))
        return true; // no tokens required in this case

      string requestStr = "f=json";
      requestStr += "&username=" + Uri.EscapeDataString(Username ?? "");
      requestStr += "&password=" + Uri.EscapeDataString(Password ?? "");
      requestStr += "&client=requestip";

      HttpResponse response = new HttpRequest("POST", GetGenerateTokenURL(), "application/x-www-form-urlencoded", 30000, requestStr).Execute();
      if (response.ReportOnAGSError("Failed to Generate a Portal Token", bShowErrorMessages))
        return false;

      JToken token = response.Json["token"];
      if (token == null)
        return false;
      _token = token.ToString();

      // the time that the token expires in Unix epoch time in milliseconds - timezone is UTC
      long expiresVal;
      JToken expiresToken = response.Json["expires"];
      if (expiresToken != null && long.TryParse(expiresToken.ToString(), out expiresVal))
        _tokenExpiration = Helper.UnixTimeToDateTime(expiresVal, DateTimeKind.Utc)?.ToLocalTime();
      else
        _tokenExpiration = null;
      return true;
    }

    protected override string BuildRootURL()
    {
      return ServerBaseURL + "/sharing/rest/content/users/" + Uri.EscapeDataString(Username ?? "");
    }
    #endregion
  }
}

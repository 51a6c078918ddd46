using System;

using GeoEvent.Logger.Connections;
using GeoEvent.Simulator.Forms;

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

      return TakeToken(response);
    }

    protected override string BuildRootURL()
    {
      return ServerBaseURL + "/sharing/rest/content/users/" + Uri.EscapeDataString(Username ?? "");
    }
    #endregion
  }
}

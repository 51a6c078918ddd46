// Stand-in for the map server and the portal that the Simulator reads layers from, and for the event
// server's list of GeoEvent Definitions (see StubServer.cs). It serves the point features of its data
// file, read anew on each query; it is no rebuild of either server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace EventServerStub
{
  public partial class StubServer
  {
    private const string FOLDER = "Fleet";
    private const string SERVICE = "Vehicles";
    private const double EARTH_RADIUS = 6378137.0;
    private readonly Dictionary<string, DateTime> _tokens = new Dictionary<string, DateTime>();

    private string BaseUrl { get { return "http://127.0.0.1:" + _options.HttpPort; } }

    private string RouteMapServer(Request request)
    {
      string path = request.Path.TrimEnd('/');
      if (path == "/geoevent/rest/geoeventdefinitions.json")
        return new JObject(new JProperty("geoEventDefinitions", ReadData()["definitions"])).ToString();
      // Security is always token-based here, so every listing and query below needs a token,
      // unlike ArcGIS Server, which serves unsecured services without one.
      if (path == "/arcgis/rest/info")
        return new JObject(new JProperty("authInfo", new JObject(
          new JProperty("isTokenBasedSecurity", true),
          new JProperty("tokenServicesUrl", BaseUrl + "/arcgis/tokens/generateToken")))).ToString();
      if (path == "/arcgis/tokens/generateToken" || path == "/portal/sharing/rest/generateToken")
        return GenerateToken(request).ToString();

      if (!path.StartsWith("/arcgis/rest/services") && !path.StartsWith("/portal/sharing/rest/content/users/"))
        return null;
      if (!IsValidToken(request["token"]))
        return Error(498, "Invalid token.").ToString();

      JObject data = ReadData();
      string services = "/arcgis/rest/services";
      if (path == services)
        return new JObject(new JProperty("folders", new JArray(FOLDER)),
          new JProperty("services", new JArray(Service(SERVICE)))).ToString();
      if (path == services + "/" + FOLDER)
        return new JObject(new JProperty("folders", new JArray()),
          new JProperty("services", new JArray(Service(FOLDER + "/" + SERVICE)))).ToString();
      if (path == services + "/" + SERVICE + "/FeatureServer" || path == services + "/" + FOLDER + "/" + SERVICE + "/FeatureServer")
        return new JObject(new JProperty("layers", new JArray(new JObject(new JProperty("id", 0), new JProperty("name", SERVICE))))).ToString();
      if (path.EndsWith("/" + SERVICE + "/FeatureServer/0/query"))
        return Query(data, request).ToString();

      // The portal: the user's content (its folders), then a folder's items.
      string[] parts = path.Substring("/portal/sharing/rest/content/users/".Length).Split('/');
      if (parts.Length == 1)
        return new JObject(new JProperty("username", parts[0]), new JProperty("items", new JArray()),
          new JProperty("folders", new JArray(new JObject(new JProperty("id", "f-" + FOLDER), new JProperty("title", FOLDER))))).ToString();
      if (parts.Length == 2 && parts[1] == "f-" + FOLDER)
        return new JObject(new JProperty("items", new JArray(new JObject(
          new JProperty("id", "i-" + SERVICE), new JProperty("name", SERVICE), new JProperty("title", SERVICE),
          new JProperty("type", "Feature Service"),
          new JProperty("url", BaseUrl + services + "/" + FOLDER + "/" + SERVICE + "/FeatureServer"))))).ToString();
      return null;
    }

    private static JObject Service(string name)
    {
      return new JObject(new JProperty("name", name), new JProperty("type", "FeatureServer"));
    }

    private static JObject Error(int code, string message, params string[] details)
    {
      return new JObject(new JProperty("error", new JObject(new JProperty("code", code), new JProperty("message", message), new JProperty("details", new JArray(details)))));
    }

    /// <summary>A token for a user and password of the data file, valid for an hour.</summary>
    private JObject GenerateToken(Request request)
    {
      // The expiration parameter is ignored and every token lasts one hour, unlike ArcGIS Server's
      // generateToken, which honours the requested expiration.
      bool known = ReadData()["users"].Any(u => (string)u["username"] == request["username"] && (string)u["password"] == request["password"]);
      if (!known)
        return Error(400, "Unable to generate token.", "Invalid username or password.");
      string token = Guid.NewGuid().ToString("N");
      DateTime expires = DateTime.UtcNow.AddHours(1);
      lock (_tokens)
        _tokens[token] = expires;
      return new JObject(new JProperty("token", token),
        new JProperty("expires", (long)(expires - new DateTime(1970, 1, 1)).TotalMilliseconds));
    }

    private bool IsValidToken(string token)
    {
      DateTime expires;
      lock (_tokens)
        return token != null && _tokens.TryGetValue(token, out expires) && expires > DateTime.UtcNow;
    }

    /// <summary>
    /// The layer's features: where "1=1" or "OBJECTID>n"; outSR=4326 converts the stored Web
    /// Mercator coordinates to degrees.
    /// </summary>
    private JObject Query(JObject data, Request request)
    {
      string where = request["where"] ?? "1=1";
      long above = long.MinValue;
      Match match = Regex.Match(where, @"^\s*OBJECTID\s*>\s*(-?\d+)\s*$", RegexOptions.IgnoreCase);
      if (match.Success)
        above = long.Parse(match.Groups[1].Value);
      else if (where.Replace(" ", "") != "1=1")
        return Error(400, "Unable to complete operation: where clause not supported.");

      // Only outSR 4326 is projected; any other outSR returns the stored Web Mercator coordinates
      // labelled 102100, while ArcGIS Server projects to the requested reference.
      bool wgs84 = request["outSR"] == "4326";
      var features = new JArray();
      // outFields and record limits are ignored: all attributes of every match come back, where
      // ArcGIS Server honours outFields and caps results at its maximum record count.
      foreach (JToken feature in data["features"])
      {
        if ((long)feature["attributes"]["OBJECTID"] <= above)
          continue;
        JObject copy = (JObject)feature.DeepClone();
        if (wgs84)
        {
          double x = (double)copy["geometry"]["x"], y = (double)copy["geometry"]["y"];
          copy["geometry"]["x"] = x / EARTH_RADIUS * 180.0 / Math.PI;
          copy["geometry"]["y"] = (2.0 * Math.Atan(Math.Exp(y / EARTH_RADIUS)) - Math.PI / 2.0) * 180.0 / Math.PI;
        }
        features.Add(copy);
      }
      return new JObject(new JProperty("objectIdFieldName", "OBJECTID"), new JProperty("geometryType", "esriGeometryPoint"),
        new JProperty("spatialReference", new JObject(new JProperty("wkid", wgs84 ? 4326 : 102100))),
        new JProperty("features", features));
    }
  }
}

/*
 * Reads a map server's or portal's folders, services and layers into nested dictionaries, and
 * turns the features of one layer into comma-separated event lines. Subclasses supply the token
 * request and the root URL; RequestToken clears the stored token and lets the subclass call
 * TakeToken to store a new one, and GetJson attaches the current Token to every request. Browse
 * fills Folders with FolderItems, each holding ServiceItems that hold LayerItems, and reports
 * progress to the layer form as DiscoveryState values. ImportFeatures keeps the object id field
 * name and the highest object id seen across calls, so repeated calls in poll mode return only
 * newer features until ResetObjectId.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

using GeoEvent.Logger.Connections;
using GeoEvent.Simulator.Common;
using GeoEvent.Simulator.Forms;

namespace GeoEvent.Simulator.Connections {
    /// <summary>
    /// A map server or portal that holds layers: its token, the tree of its folders, services and
    /// layers, and the features of the chosen layer as events.
    /// </summary>
    public abstract class ServerConnection {
        /// <summary>
        /// Each GET that GetJson sends waits at most this long: 30000 ms, or 30 seconds.
        /// </summary>
        private const int TIMEOUT_MS = 30000;
        /// <summary>
        /// Joins the fields of an event and the coordinates of an XYZ geometry, which is why
        /// FormatField quotes text that contains it.
        /// </summary>
        private const string FIELD_SEPARATOR = ",";

        private string _token;
        private DateTime? _tokenExpiration;
        private readonly LoadLayerForm _layerForm;
        /// <summary>
        /// The highest object id seen in poll mode; while null, the next query asks for every
        /// feature.
        /// </summary>
        private long? _lastObjectId;
        /// <summary>
        /// Defaults to OBJECTID until a query answer names objectIdFieldName; used both in the poll
        /// where clause and to read each feature's id.
        /// </summary>
        private string _objectIdField = "OBJECTID";

        public string ServerBaseURL { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool UseCustomToken { get; set; }
        public string CustomToken { get; set; }
        public string LayerUrl { get; set; }
        public LayerItem Layer { get; set; }
        /// <summary>A new source for the chosen layer on each call, so that clearing one leaves the next whole.</summary>
        public EventsSource Source {
            get {
                EventsSource source = new EventsSource();
                // Without a chosen layer the source is returned with no layer set.
                if (Layer != null)
                    source.SetLayer(Layer.Name, Layer.Id.ToString());
                return source;
            }
        }
        /// <summary>
        /// Keyed by folder display name and rebuilt by each Browse; a later folder with the same
        /// display name replaces the earlier one.
        /// </summary>
        public Dictionary<string, FolderItem> Folders { get; private set; }
        public DateTime? TokenExpiration => _tokenExpiration;

        protected ServerConnection(LoadLayerForm layerForm, string serverBaseURL) {
            _layerForm = layerForm;
            // Trailing slashes are dropped so that URLs built by appending "/" and a segment never
            // hold a double slash.
            ServerBaseURL = serverBaseURL.TrimEnd('/');
            Folders = new Dictionary<string, FolderItem>();
        }

        public abstract string GetGenerateTokenURL();
        protected abstract bool GenerateToken(bool bShowErrorMessages);
        protected abstract string BuildRootURL();

        /// <summary>The token sent with each request: the custom one when chosen, else the generated one.</summary>
        public string Token => (UseCustomToken && !string.IsNullOrEmpty(CustomToken)) ? CustomToken : _token;

        /// <summary>
        /// Token and expiry are cleared first, so a failed generation leaves no stale token behind;
        /// a chosen custom token still takes precedence in Token.
        /// </summary>
        public bool RequestToken(bool bShowErrorMessages) {
            _token = null;
            _tokenExpiration = null;
            return GenerateToken(bShowErrorMessages);
        }

        /// <summary>Takes the token and its expiry from a generateToken answer; false when it holds no token.</summary>
        private protected bool TakeToken(HttpResponse response) {
            // Without a "token" member nothing is stored, and the field keeps whatever it held
            // before, which is null after RequestToken.
            JToken token = response.Json["token"];
            if (token == null)
                return false;

            _token = token.ToString();

            //the time that the token expires in Unix epoch time in milliseconds - timezone is UTC
            DateTime? expires = null;

            JToken expiresToken = response.Json["expires"];
            string expirestr = expiresToken != null ? expiresToken.ToString() : null;
            long expiresVal;
            // A missing, empty or non-numeric "expires" leaves the expiry null rather than failing
            // the token.
            if (!string.IsNullOrEmpty(expirestr) && long.TryParse(expirestr, out expiresVal))
                expires = Helper.UnixTimeToDateTime(expiresVal, DateTimeKind.Utc);

            if (expires == null)
                _tokenExpiration = null;
            else
                _tokenExpiration = expires.Value.ToLocalTime();

            return true;
        }

        public void ResetObjectId() {
            // After this the next ImportFeatures uses "1=1" and returns every feature again.
            _lastObjectId = null;
        }

        /// <summary>GET url with f=json and the token; null, and the error reported, on failure.</summary>
        protected JObject GetJson(string url, string parameters, string caption, bool bShowErrorMessages) {
            // The query is f=json, then the caller's parameters, then the escaped token; the
            // separator before it is "&" when the URL already holds a "?".
            string query = "f=json";
            if (!string.IsNullOrEmpty(parameters))
                query += "&" + parameters;
            if (!string.IsNullOrEmpty(Token))
                query += "&token=" + Uri.EscapeDataString(Token);
            HttpResponse response = new HttpRequest("GET", url + (url.Contains("?") ? "&" : "?") + query, "application/x-www-form-urlencoded", TIMEOUT_MS, null).Execute();
            // ReportOnAGSError returns true on an error, and the caller then sees null instead of
            // a partial answer.
            if (response.ReportOnAGSError(caption, bShowErrorMessages))
                return null;
            return response.Json;
        }

        /// <summary>
        /// Reads the tree: the root's services and folders, each folder's services, each service's
        /// layers, reporting the progress of each phase to the layer form.
        /// </summary>
        public bool Browse(bool bShowErrorMessages) {
            // Clearing before the token request means a browse that fails at the token or the root
            // leaves Folders empty.
            Folders.Clear();
            if (!RequestToken(bShowErrorMessages))
                return false;

            string rootURL = BuildRootURL();
            Report("Reading " + rootURL, Phase.Folders, Step.Stay, 0);
            JObject root = GetJson(rootURL, null, "Failed to read " + rootURL, bShowErrorMessages);
            if (root == null)
                return false;

            // The root folder always comes first: a null token gives it the display name ROOT and
            // the root URL itself.
            List<FolderItem> folders = new List<FolderItem> { new FolderItem(null, rootURL, this) };
            JArray folderTokens = root["folders"] as JArray ?? new JArray();
            // The maximum counts every listed folder plus one for the root, matching one Step
            // report per folder below.
            Report("Folders", Phase.Folders, Step.Init, folderTokens.Count + 1);
            Report("Folder ROOT", Phase.Folders, Step.Step, 0);
            foreach (JToken folderToken in folderTokens) {
                FolderItem folder = new FolderItem(folderToken, rootURL, this);
                folders.Add(folder);
                Report("Folder " + folder.DisplayName, Phase.Folders, Step.Step, 0);
            }

            foreach (FolderItem folder in folders) {
                // The root's answer is reused rather than fetched twice; a folder whose read fails
                // is skipped and never enters Folders.
                JObject content = (folder.URL == rootURL) ? root : GetJson(folder.URL, null, "Failed to read " + folder.URL, bShowErrorMessages);
                if (content == null)
                    continue;
                Folders[folder.DisplayName] = folder;
                // Takes "services", or "items" when that is absent, and an empty array when
                // neither is an array.
                JArray serviceTokens = (content["services"] ?? content["items"]) as JArray ?? new JArray();
                Report("Services of " + folder.DisplayName, Phase.Services, Step.Init, serviceTokens.Count);
                foreach (JToken serviceToken in serviceTokens) {
                    Report("Service " + serviceToken["name"], Phase.Services, Step.Step, 0);
                    // Entries without a type are skipped; ServiceItem maps "Map Service" and
                    // "Feature Service" to MapServer and FeatureServer, and every other type is
                    // dropped here.
                    if (serviceToken["type"] == null)
                        continue;
                    ServiceItem service = new ServiceItem(serviceToken, folder, this);
                    if (service.Type != "MapServer" && service.Type != "FeatureServer")
                        continue;
                    // Keyed by the display name "name (type)", so two services with the same name
                    // and type leave only the later one.
                    folder.Services[service.DisplayName] = service;
                }

                foreach (ServiceItem service in folder.Services.Values) {
                    Report("Layers of " + service.DisplayName, Phase.Layers, Step.Stay, 0);
                    // Errors are not shown here: a service that cannot be read simply has no
                    // layers, and browsing goes on.
                    JObject serviceInfo = GetJson(service.URL, null, "Failed to read " + service.URL, false);
                    JArray layerTokens = serviceInfo?["layers"] as JArray ?? new JArray();
                    Report("Layers of " + service.DisplayName, Phase.Layers, Step.Init, layerTokens.Count);
                    foreach (JToken layerToken in layerTokens) {
                        LayerItem layer = new LayerItem(layerToken, service);
                        // Keyed as name plus id, for example "Roads (3)", so layers that share a
                        // name stay apart.
                        service.Layers[layer.Name + " (" + layer.Id + ")"] = layer;
                        Report("Layer " + layer.Name, Phase.Layers, Step.Step, 0);
                    }
                }
            }
            // True even when some folders or services could not be read; only the token or the
            // root read can fail the browse.
            return true;
        }

        private void Report(string text, Phase phase, Step step, int maximum) {
            // Progress is reported only when the connection was created with a form.
            if (_layerForm != null)
                _layerForm.ReportProgress(new DiscoveryState(text, phase, step, maximum));
        }

        /// <summary>
        /// Queries the layer's features; each becomes one event: the output definition name, then the
        /// input definition's fields in order, ending in "\n". In poll mode only the features above the
        /// highest object id seen since ResetObjectId. Null on failure.
        /// </summary>
        public List<string> ImportFeatures(GeoEventDefinition inputGED, string outputGEDName, bool bShowErrorMessages, bool bPollMode, bool asWGS84, bool asXYZ) {
            if (inputGED == null || string.IsNullOrEmpty(LayerUrl))
                return null;
            // A token is requested only when none is present; a chosen custom token counts as
            // present.
            if (string.IsNullOrEmpty(Token) && !RequestToken(bShowErrorMessages))
                return null;

            // The object id field is known from the first query (where 1=1), before any poll needs it.
            string where = (bPollMode && _lastObjectId.HasValue) ? _objectIdField + ">" + _lastObjectId.Value : "1=1";
            string parameters = "where=" + Uri.EscapeDataString(where) + "&outFields=*&returnGeometry=true";
            if (asWGS84)
                parameters += "&outSR=4326";
            JObject result = GetJson(LayerUrl + "/query", parameters, "Failed to query layer " + LayerUrl, bShowErrorMessages);
            if (result == null)
                return null;

            if (result["objectIdFieldName"] != null)
                _objectIdField = (string) result["objectIdFieldName"];

            List<string> events = new List<string>();
            foreach (JToken feature in result["features"] as JArray ?? new JArray()) {
                JToken attributes = feature["attributes"] ?? new JObject();
                // The output definition name comes first, then one slot per input field; an XYZ
                // geometry fills its slot with several comma-separated values.
                List<string> fields = new List<string> { outputGEDName };
                foreach (GESFieldDefinition fieldDef in inputGED.FieldDefinitions)
                    fields.Add(FormatField(fieldDef, attributes, feature["geometry"], asXYZ));
                events.Add(string.Join(FIELD_SEPARATOR, fields) + "\n");

                // Only raises the last id, and only in poll mode; a feature without an id leaves
                // it unchanged.
                long? objectId = (long?) attributes[_objectIdField];
                if (bPollMode && objectId.HasValue && (!_lastObjectId.HasValue || objectId.Value > _lastObjectId.Value))
                    _lastObjectId = objectId;
            }
            return events;
        }

        /// <summary>
        /// Geometry fields come from the feature's geometry and every other type from the attribute
        /// of the same name; a missing or null value gives an empty field.
        /// </summary>
        private static string FormatField(GESFieldDefinition fieldDef, JToken attributes, JToken geometry, bool asXYZ) {
            if (fieldDef.Type.Equals("Geometry", StringComparison.InvariantCultureIgnoreCase)) {
                if (geometry == null || geometry.Type == JTokenType.Null)
                    return "";
                if (asXYZ)
                    return string.Join(FIELD_SEPARATOR, new[] { "x", "y", "z" }.Where(axis => geometry[axis] != null).Select(axis => Text(geometry[axis])));
                // Any other geometry is written as its minified JSON, escaped and wrapped in
                // quotes, so its commas stay inside one field.
                return "\"" + Helper.EscapeString(Helper.MinifyString(geometry.ToString(), ""), "") + "\"";
            }

            JToken value = attributes[fieldDef.Name];
            if (value == null || value.Type == JTokenType.Null)
                return "";
            if (fieldDef.Type.Equals("Date", StringComparison.InvariantCultureIgnoreCase) && (value.Type == JTokenType.Integer || value.Type == JTokenType.Float)) {
                // A numeric Date value is read as Unix time in UTC and written as ISO 8601; a
                // value that cannot be converted gives an empty field.
                DateTime? time = Helper.UnixTimeToDateTime((long) value, DateTimeKind.Utc);
                return time.HasValue ? Helper.DateTimeAsISO8601(time.Value) : "";
            }

            string text = Text(value);
            // Quoting applies only when needed: "Main St, North" is escaped and quoted, while
            // "Main St" is written as is.
            if (text.Contains(FIELD_SEPARATOR) || text.Contains("\""))
                return "\"" + Helper.EscapeString(text, "") + "\"";
            return text;
        }

        /// <summary>
        /// Strings are returned unchanged; other values use the invariant culture, so 1.5 is
        /// written as "1.5" whatever the machine's culture.
        /// </summary>
        private static string Text(JToken value) {
            if (value.Type == JTokenType.String)
                return (string) value;
            return Convert.ToString(((JValue) value).Value, CultureInfo.InvariantCulture);
        }
    }

    // Folder
    public class FolderItem {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Id { get; set; }
        public string URL { get; set; }
        public string RootURL { get; set; }
        public Dictionary<string, ServiceItem> Services;
        /// <summary>
        /// A null token makes the root folder. For a portal the name is the token's title and the
        /// id extends the URL; for a server the token itself is the folder name and extends the
        /// URL. An empty name falls back to ROOT.
        /// </summary>
        public FolderItem(JToken token, string rootURL, ServerConnection connection) {
            Services = new Dictionary<string, ServiceItem>();
            Name = "";
            DisplayName = "ROOT";
            Id = "";
            URL = rootURL;
            RootURL = rootURL;
            if (token == null)
                return;

            if (connection is PortalConnection) {
                Name = (string) token["title"];
                Id = (string) token["id"];
                if (!string.IsNullOrEmpty(Id))
                    URL += "/" + Id;
            } else {
                Name = token.ToString();
                URL = rootURL;
                if (!string.IsNullOrEmpty(Name))
                    URL += "/" + Name;
            }

            if (!string.IsNullOrEmpty(Name)) {
                DisplayName = Name;
            } else {
                DisplayName = "ROOT";
            }
        }
    }

    // Service
    public class ServiceItem {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string URL { get; set; }
        public string Type { get; set; }
        public Dictionary<string, LayerItem> Layers;
        /// <summary>
        /// For a portal the name falls back to the title when "name" is missing or the text "null".
        /// Portal type labels are mapped to MapServer or FeatureServer, and the display name
        /// becomes "name (type)".
        /// </summary>
        public ServiceItem(JToken token, FolderItem folderItem, ServerConnection connection) {
            Layers = new Dictionary<string, LayerItem>();
            Name = "";
            DisplayName = "";
            URL = "";
            Type = "";
            if (token == null)
                return;

            if (connection is PortalConnection) {
                Name = (string) token["name"];
                JToken name = token["title"];
                if (name != null && (Name == null || Name == "null")) {
                    Name = (string) name;
                }
            }  else {
                Name = (string) token["name"];
            }

            Type = token["type"].ToString();
            if (Type == "Map Service") {
                Type = "MapServer";
            } else if (Type == "Feature Service") {
                Type = "FeatureServer";
            }

            DisplayName = Name;
            if (!string.IsNullOrEmpty(Type))
                DisplayName += " (" + Type + ")";

            JToken jurl = token["url"];
            if (jurl != null)
                URL = jurl.ToString();

            if (string.IsNullOrEmpty(URL))
                URL = folderItem.RootURL + "/" + Name + "/" + token["type"];
        }
    }

    // Layer
    public class LayerItem {
        public string Name { get; set; }
        public int Id { get; set; }
        public string URL { get; set; }
        public string Type { get; set; }
        public bool IsMapService => (Type == "MapServer");

        /// <summary>
        /// A missing id leaves Id at -1. The URL is the service URL plus "/" and the id, and Type
        /// is copied from the service so that IsMapService is true for layers of a MapServer.
        /// </summary>
        public LayerItem(JToken token, ServiceItem serviceItem) {
            Name = "";
            Id = -1;
            URL = "";
            Type = "";
            if (token == null)
                return;

            Name = token["name"].ToString();
            int? id = (int?) token["id"];
            if (id.HasValue)
                Id = id.Value;

            if (serviceItem != null) {
                Type = serviceItem.Type;
                if (!string.IsNullOrEmpty(serviceItem.URL))
                    URL = serviceItem.URL + "/" + Id;
            }
        }
    }
}

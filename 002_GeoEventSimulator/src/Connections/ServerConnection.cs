using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace GeoEvent.Simulator.Connections {
    // Folder
    public class FolderItem {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Id { get; set; }
        public string URL { get; set; }
        public string RootURL { get; set; }
        public Dictionary<string, ServiceItem> Services;
        /// <summary>
        /// A null token yields the root folder: empty Name and Id, display name ROOT, and the root
        /// address as URL.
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
                // Portal items are addressed by id, so URL is root plus "/" plus id; server
                // folders are addressed by name.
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
                // A portal item may hold the literal text "null" as its name; the title is used
                // then.
                if (name != null && (Name == null || Name == "null")) {
                    Name = (string) name;
                }
            }  else {
                Name = (string) token["name"];
            }

            // Portal type names are mapped to the server path segment, so the fallback URL below
            // and LayerItem.IsMapService match them.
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

            // Without a url field, the address is root, name and the unmapped type, e.g.
            // root/Roads/MapServer.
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

        public LayerItem(JToken token, ServiceItem serviceItem) {
            Name = "";
            Id = -1;
            URL = "";
            Type = "";
            if (token == null)
                return;

            Name = token["name"].ToString();
            // A missing id keeps -1, which then appears in the URL as "/-1".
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

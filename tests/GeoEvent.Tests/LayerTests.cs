/*
 * Tests the Simulator's layer source against the Stub's HTTP endpoints. It browses folders,
 * services and layers through both a server connection and a portal connection, and checks token
 * requests. It imports features as CSV event lines in the definition's field order and polls for
 * only the new features. It also loads a layer through the window's dialog and plays it to the
 * Receiver. Connect fixes the user name and lets only the password vary. Some tests rewrite the
 * Stub's data file partway through, so a later request sees the added users or features.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoEvent.Simulator.Connections;
using GeoEvent.Simulator.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GeoEvent.Tests
{
  /// <summary>The layer source against the stand-in's map server, portal and GeoEvent Definitions.</summary>
  public class LayerTests : SimulatorWindow
  {
    /// <summary>
    /// Each test instance gets its own Stub, which is disposed together with the window.
    /// </summary>
    private readonly Stub _stub = new Stub();

    public override void Dispose()
    {
      // The base class closes the window and stops the Receiver before the Stub is disposed.
      base.Dispose();
      _stub.Dispose();
    }

    private ServerConnection Connect(bool portal, string password = "simpass")
    {
      // With portal set, this builds a PortalConnection under the portal path; otherwise it builds
      // an ArcGISServerConnection under arcgis. The user is the same in both cases.
      ServerConnection connection = portal
        ? (ServerConnection)new PortalConnection(null, _stub.Url + "portal")
        : new ArcGISServerConnection(null, _stub.Url + "arcgis");
      connection.Username = "simuser";
      connection.Password = password;
      return connection;
    }

    private GeoEventDefinition Definition
    {
      // The data file is parsed again on every read, so the definition reflects the file as it
      // stands now; all imports here use the first entry under definitions.
      get { return JObject.Parse(File.ReadAllText(_stub.Options.DataFile))["definitions"][0].ToObject<GeoEventDefinition>(); }
    }

    private string LayerUrl { get { return _stub.Url + "arcgis/rest/services/Fleet/Vehicles/FeatureServer/0"; } }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void BrowsesFoldersServicesAndLayers(bool portal)
    {
      // Browse(false) runs without error boxes; for both connection kinds, the Fleet folder must
      // yield exactly one layer, Vehicles, at LayerUrl.
      ServerConnection connection = Connect(portal);
      Assert.True(connection.Browse(false));
      Assert.Contains("Fleet", connection.Folders.Keys);
      List<LayerItem> layers = connection.Folders["Fleet"].Services.Values.SelectMany(s => s.Layers.Values).ToList();
      Assert.Equal("Vehicles", layers.Single().Name);
      Assert.Equal(LayerUrl, layers.Single().URL);
    }

    [Theory]
    [InlineData(false, "Failed to Generate a Token (using http)")]
    [InlineData(true, "Failed to Generate a Portal Token")]
    public void TokenOnlyForTheRightPassword(bool portal, string caption)
    {
      // The dialog browses with its errors shown: the server's JSON error body is reported.
      ServerConnection wrong = Connect(portal, "wrong");
      // The value is nullable so the wait below can tell "not returned yet" apart from a false
      // result.
      bool? browsed = null;
      // The browse is posted rather than run, because it opens an error box that Ui.Act below must
      // close before Browse can return.
      Ui.Post(() => browsed = wrong.Browse(true));
      string[] shown = null;
      Ui.Act("MessageBoxForm", box => { shown = new[] { box.Text, Ui.Get<string>(box, "msgbox_text") }; box.Close(); });
      // The caption depends on the connection kind, while the two-line text is the same for both.
      Assert.Equal(new[] { caption, "Unable to generate token.\nInvalid username or password." }, shown);
      Assert.True(Ui.WaitFor(() => browsed == false));
      Assert.Null(wrong.Token);

      ServerConnection right = Connect(portal);
      Assert.True(right.RequestToken(false));
      Assert.NotNull(right.Token);
      // The expiry must fall an hour ahead, give or take five minutes.
      Assert.InRange((right.TokenExpiration.Value - DateTime.Now).TotalMinutes, 55, 65);

      // A password with characters that a form body must escape.
      JObject data = JObject.Parse(File.ReadAllText(_stub.Options.DataFile));
      ((JArray)data["users"]).Add(JObject.Parse("{ 'username': 'simuser', 'password': 'p&ss+w%rd' }"));
      // The same user now has a second password containing &, + and %; the token request succeeds
      // only if these characters reach the Stub intact.
      File.WriteAllText(_stub.Options.DataFile, data.ToString());
      Assert.True(Connect(portal, "p&ss+w%rd").RequestToken(false));
    }

    [Fact]
    public void ImportsFeaturesInTheDefinitionsOrder()
    {
      ServerConnection connection = Connect(false);
      connection.LayerUrl = LayerUrl;
      // Three lines come back with fields in the definition's order, the time in ISO UTC with
      // seven fractional digits, and the geometry as one quoted JSON field whose inner quotes are
      // backslash-escaped; a name containing a comma is quoted, as the next check shows.
      List<string> events = connection.ImportFeatures(Definition, "VehiclesOut", false, false, false, false);
      Assert.Equal(3, events.Count);
      Assert.Equal("VehiclesOut,1,Truck 1,42.5,2026-01-01T00:00:00.0000000Z,\"{\\\"x\\\":-13046000.0,\\\"y\\\":4036000.0,\\\"z\\\":12.5}\"\n", events[0]);
      Assert.StartsWith("VehiclesOut,2,\"Truck 2, north\",30,", events[1]);

      // With the last two flags set, the geometry arrives as three plain fields: fields 5 and 6
      // fall within the asserted degree ranges, and z stays 12.5 in field 7.
      string[] wgs84 = connection.ImportFeatures(Definition, "VehiclesOut", false, false, true, true)[0].TrimEnd('\n').Split(',');
      Assert.InRange(double.Parse(wgs84[5], CultureInfo.InvariantCulture), -118, -117);
      Assert.InRange(double.Parse(wgs84[6], CultureInfo.InvariantCulture), 34, 35);
      Assert.Equal("12.5", wgs84[7]);
    }

    [Fact]
    public void PollSendsOnlyNewFeatures()
    {
      ServerConnection connection = Connect(false);
      connection.LayerUrl = LayerUrl;
      // After a reset, the first poll returns all three features, and the second returns none
      // because nothing newer exists.
      connection.ResetObjectId();
      Assert.Equal(3, connection.ImportFeatures(Definition, "V", false, true, false, false).Count);
      Assert.Empty(connection.ImportFeatures(Definition, "V", false, true, false, false));

      JObject data = JObject.Parse(File.ReadAllText(_stub.Options.DataFile));
      ((JArray)data["features"]).Add(JObject.Parse("{ 'attributes': { 'OBJECTID': 4, 'NAME': 'Bus 4', 'SPEED': 10, 'REPORTED': 1767225700000 }, 'geometry': { 'x': 1.0, 'y': 2.0, 'z': 3.0 } }"));
      File.WriteAllText(_stub.Options.DataFile, data.ToString());
      Assert.StartsWith("V,4,Bus 4,", connection.ImportFeatures(Definition, "V", false, true, false, false).Single());
    }

    [Fact]
    public void LoadsTheChosenLayerAndPlaysIt()
    {
      Ui.Run(() =>
      {
        // With source index 1 chosen, Browse opens LoadLayerForm, which is what Ui.Act below waits
        // for.
        Get<ComboBox>("comboSource").SelectedIndex = 1;
        // The dialog reads the definitions from the event server on port 6180; here the stand-in's port.
        typeof(LoadLayerForm).GetField("_port", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
          .SetValue(Get<LoadLayerForm>("_loadLayerForm"), _stub.Options.HttpPort);
      });
      Ui.Post(() => Ui.Get<Button>(_form, "buttonBrowse").PerformClick());
      Ui.Act("LoadLayerForm", dialog =>
      {
        Ui.Get<TextBox>(dialog, "txtUrl").Text = _stub.Url + "arcgis";
        Ui.Get<TextBox>(dialog, "txtUsername").Text = "simuser";
        Ui.Get<TextBox>(dialog, "txtPassword").Text = "simpass";
        Ui.Get<Button>(dialog, "btnGetLayers").PerformClick();
        TreeView tree = Ui.Get<TreeView>(dialog, "treeLayers");
        // The tree nests folders, then services, then layers, so two SelectMany steps reach the
        // first layer node; choosing it selects the matching Vehicles definition.
        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(f => f.Nodes.Cast<TreeNode>()).SelectMany(s => s.Nodes.Cast<TreeNode>()).First();
        Assert.Equal("Vehicles", Ui.Get<ComboBox>(dialog, "comboDefinitions").Text);
        Ui.Get<Button>(dialog, "btnOK").PerformClick();
      });
      // Three events are loaded, and the time field index points at field 4, the ISO time in each
      // event line.
      Assert.True(Ui.WaitFor(() => Panel("_sbPanelLeft") == "Events: 3"));
      Assert.Equal(4, Ui.Run(() => (int)Get<NumericUpDown>("numTimeFieldIndex").Value));

      // Loaded again, the source keeps the layer's name.
      Assert.Equal("Vehicles", Panel("_sbPanelSource"));
      // The current list reference is kept so the wait below can detect it being replaced by a
      // fresh load.
      List<string> loaded = Get<List<string>>("_listMessages");
      Ui.Post(() => Ui.Get<Button>(_form, "buttonBrowse").PerformClick());
      // Only OK is pressed this time, which loads the same layer again.
      Ui.Act("LoadLayerForm", dialog => Ui.Get<Button>(dialog, "btnOK").PerformClick());
      Assert.True(Ui.WaitFor(() => Get<List<string>>("_listMessages") != loaded));
      Assert.Equal("Vehicles", Panel("_sbPanelSource"));
      // The window title ends with the layer's name and its ID.
      Assert.EndsWith(" - Vehicles (ID: 0)", Ui.Run(() => _form.Text));

      Connect(_receiver.Port);
      Ui.Run(() => Get<NumericUpDown>("numMessagesInterval").Value = 50);
      // The events are played once at 50 ms apart, and every line reaching the Receiver must lead
      // with Vehicles.
      Play();
      Assert.True(Ui.WaitFor(() => _receiver.Received.Length == 3));
      Assert.All(_receiver.Received, line => Assert.StartsWith("Vehicles,", line));
    }
  }
}

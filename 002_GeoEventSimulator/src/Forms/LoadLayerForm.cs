/*
 * Lets the user pick a point layer on a map server or portal, plus the event server's GeoEvent
 * Definition that its features are written with. On Load, the definitions are fetched over HTTP
 * from the host and port given to the constructor and listed in the combo box. Get Layers builds a
 * portal or server connection from the URL and the credentials or token, then browses it. It keeps
 * the connection in AgsConnection only when the browse succeeds, and fills a folder, service and
 * layer tree whose layer nodes carry their LayerItem as Tag. OK copies the chosen layer onto that
 * connection, sets InputGED and OutputGEDName, and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GeoEvent.Logger.Connections;
using GeoEvent.Simulator.Common;
using GeoEvent.Simulator.Connections;

using Newtonsoft.Json.Linq;

namespace GeoEvent.Simulator.Forms
{
  /// <summary>
  /// The load-layer dialog: a map server or portal, its credentials or a token, the tree of its
  /// folders, services and layers, and the event server's GeoEvent Definition that the features are
  /// written as.
  /// </summary>
  public partial class LoadLayerForm : Form
  {
    private const string DEFINITIONS_PATH = "geoevent/rest/geoeventdefinitions.json";

    private string _host;
    private int _port;

    public ServerConnection AgsConnection { get; private set; }
    public GeoEventDefinition InputGED { get; private set; }
    public string OutputGEDName { get; private set; }
    public bool AsWGS84 { get { return chkWGS84.Checked; } }
    public bool AsXYZ { get { return chkXYZ.Checked; } }

    /// <summary>
    /// Where the definition's time field lands in the written event: after the definition name
    /// that leads each event, never below 0.
    /// </summary>
    public int TimeFieldIndex
    {
      // A TimeStartFieldIndex of 2 gives 3; one of -1 gives 0, as does a null InputGED.
      get { return (InputGED == null) ? 0 : Math.Max(0, InputGED.TimeStartFieldIndex + 1); }
    }

    /// <param name="host">the event server's host, which serves the GeoEvent Definitions</param>
    /// <param name="port">its HTTP port</param>
    public LoadLayerForm(string host, int port)
    {
      InitializeComponent();
      _host = host;
      _port = port;
    }

    private void LoadLayerForm_Load(object sender, EventArgs e)
    {
      LoadDefinitions();
    }

    /// <summary>Reads the event server's GeoEvent Definitions into the definitions box.</summary>
    private void LoadDefinitions()
    {
      comboDefinitions.Items.Clear();
      string url = "http://" + _host + ":" + _port + "/" + DEFINITIONS_PATH;
      HttpResponse response = new HttpRequest("GET", url, "application/json", 30000, null).Execute();
      // When ReportOnGESError returns true the method stops and the box stays empty, since it was
      // cleared above.
      if (response.ReportOnGESError("Failed to read the GeoEvent Definitions from " + url, false))
        return;
      JArray definitions = response.Json["geoEventDefinitions"] as JArray;
      if (definitions == null)
        return;
      foreach (GeoEventDefinition definition in definitions.ToObject<List<GeoEventDefinition>>())
        comboDefinitions.Items.Add(definition);
      if (comboDefinitions.Items.Count > 0)
        comboDefinitions.SelectedIndex = 0;
    }

    /// <summary>Progress of a browse, as the connection reports it.</summary>
    public void ReportProgress(DiscoveryState state)
    {
      lblProgress.Text = state.Phase + ": " + state.Text;
      switch (state.Step)
      {
        case Step.Init:
          // A reported maximum of 0 or less becomes 1, so the bar always has a range to fill.
          progressBar.Maximum = Math.Max(1, state.Maximum);
          progressBar.Value = 0;
          break;
        case Step.Step:
          // Setting Value above Maximum throws, so extra steps stop at the end: with Maximum 3, a
          // fourth Step leaves Value at 3.
          if (progressBar.Value < progressBar.Maximum)
            progressBar.Value++;
          break;
      }
      // Refresh paints now rather than when the UI thread next handles messages, which matters
      // while a synchronous browse keeps that thread busy.
      lblProgress.Refresh();
      progressBar.Refresh();
    }

    private void btnGetLayers_Click(object sender, EventArgs e)
    {
      // Clearing first means a failed browse leaves no layer nodes, so OK cannot accept a layer
      // even though AgsConnection may still hold an earlier connection.
      treeLayers.Nodes.Clear();
      ServerConnection connection;
      if (rdPortal.Checked)
        connection = new PortalConnection(this, txtUrl.Text);
      else
        connection = new ArcGISServerConnection(this, txtUrl.Text);
      connection.Username = txtUsername.Text;
      connection.Password = txtPassword.Text;
      connection.UseCustomToken = chkToken.Checked;
      connection.CustomToken = txtToken.Text;

      // The using block disposes the WaitCursor on the early return as well as after a successful
      // browse.
      using (new WaitCursor())
      {
        if (!connection.Browse(true))
          return;
      }
      AgsConnection = connection;

      foreach (FolderItem folder in connection.Folders.Values)
      {
        TreeNode folderNode = treeLayers.Nodes.Add(folder.DisplayName);
        foreach (ServiceItem service in folder.Services.Values)
        {
          TreeNode serviceNode = folderNode.Nodes.Add(service.DisplayName);
          foreach (LayerItem layer in service.Layers.Values)
          {
            // Leaf labels read like "Vehicles (0)"; only these nodes get a Tag, so choosing a
            // folder or service node fails the check in btnOK_Click.
            TreeNode layerNode = serviceNode.Nodes.Add(layer.Name + " (" + layer.Id + ")");
            layerNode.Tag = layer;
            layerNode.ToolTipText = layer.URL;
          }
        }
      }
      treeLayers.ExpandAll();
    }

    private void comboDefinitions_SelectedIndexChanged(object sender, EventArgs e)
    {
      GeoEventDefinition definition = comboDefinitions.SelectedItem as GeoEventDefinition;
      if (definition != null)
        txtOutputName.Text = definition.Name;
    }

    private void chkToken_CheckedChanged(object sender, EventArgs e)
    {
      txtToken.Enabled = chkToken.Checked;
      txtUsername.Enabled = !chkToken.Checked || rdPortal.Checked;
      txtPassword.Enabled = !chkToken.Checked;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      LayerItem layer = (treeLayers.SelectedNode != null) ? treeLayers.SelectedNode.Tag as LayerItem : null;
      GeoEventDefinition definition = comboDefinitions.SelectedItem as GeoEventDefinition;
      if (AgsConnection == null || layer == null || definition == null)
      {
        MessageBox.Show("Choose a layer and a GeoEvent Definition.", "Load Layer", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      AgsConnection.LayerUrl = layer.URL;
      AgsConnection.Layer = layer;
      InputGED = definition;
      // An empty output name falls back to the definition's own name.
      OutputGEDName = string.IsNullOrEmpty(txtOutputName.Text) ? definition.Name : txtOutputName.Text;
      DialogResult = DialogResult.OK;
      Close();
    }
  }
}

/*
 * Drives the Logger's MainForm against the outputs the Stub lists. It covers listing TCP and UDP
 * outputs for a host and ticking one to receive what the Stub sends. It also covers splitting
 * events on the separator box, logging them to CSV with and without buffering, the message list's
 * options, and the status and connection details. Every control access goes through Ui.Run by
 * field name. Receive is the usual first step: it refreshes the list for the Stub's URL, ticks an
 * output and waits for a peer. Each test has its own Stub and window, both released in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using GeoEvent.Logger.Connections;
using GeoEvent.Logger.Forms;
using Xunit;

namespace GeoEvent.Tests
{
  /// <summary>The Logger's main window as Program opens it, driven through its controls.</summary>
  public class LoggerTests : IDisposable
  {
    private readonly Stub _stub = new Stub();
    /// <summary>
    /// The window is built and shown on the UI thread when the test instance is created, so every
    /// test starts from a freshly opened window.
    /// </summary>
    private readonly MainForm _form = Ui.Run(() => { var f = new MainForm(); f.Show(); return f; });

    public void Dispose()
    {
      Ui.Run(() => _form.Close());
      _stub.Dispose();
    }

    private T Get<T>(string name) { return Ui.Run(() => Ui.Get<T>(_form, name)); }
    private ListView Outputs { get { return Get<ListView>("lvConnections"); } }
    /// <summary>
    /// Copying to an array on the UI thread gives assertions a snapshot rather than the live list.
    /// </summary>
    private string[] Messages { get { return Ui.Run(() => Get<ListBox>("listMessages").Items.Cast<string>().ToArray()); } }
    private string Panel(string name) { return Ui.Run(() => Ui.Get<StatusBarPanel>(_form, name).Text); }

    private void Refresh(string host)
    {
      // The host text and the refresh click run in one UI call, so the list is rebuilt for exactly
      // that host.
      Ui.Run(() => { Get<ComboBox>("comboGeoEventHostName").Text = host; Get<Button>("btnRefreshOutputs").PerformClick(); });
    }

    private void Tick(string name, bool value)
    {
      // Single throws when the name is missing or listed twice, so ticking an unlisted output
      // fails here.
      Ui.Run(() => Outputs.Items.Cast<ListViewItem>().Single(i => i.Text == name).Checked = value);
    }

    /// <summary>Lists the stand-in's outputs and ticks one, then waits until it receives.</summary>
    private void Receive(string name)
    {
      Refresh(_stub.Url);
      Tick(name, true);
      // Each item's Tag holds its Connection, and a peer count above zero is taken as ready to
      // receive.
      Assert.True(Ui.WaitFor(() => ((Connection)Outputs.Items.Cast<ListViewItem>().Single(i => i.Text == name).Tag).ConnectedPeers > 0));
      // The Logger's connect to the SERVER-mode port completes before the stand-in has accepted it.
      if (name == "TCP Server Output")
        Assert.True(Ui.WaitFor(() => _stub.ServerPeerCount > 0));
    }

    [Fact]
    public void StartsWithNoEventServer()
    {
      Assert.True(Ui.Run(() => _form.Visible && _form.Icon != null));
      Assert.Empty(Ui.Run(() => Outputs.Items.Cast<ListViewItem>().ToArray()));
      Assert.Equal("localhost", Ui.Run(() => Get<ComboBox>("comboGeoEventHostName").Text));
    }

    [Fact]
    public void ListsTcpAndUdpOutputsAndEmptiesForAHostWithNoServer()
    {
      Refresh(_stub.Url);
      string[][] rows = Ui.Run(() => Outputs.Items.Cast<ListViewItem>()
        .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());
      // Each row holds name, port, mode and protocol, and the Stub's URL joins the host combo's
      // list.
      Assert.Equal(3, rows.Length);
      Assert.Contains(new[] { "TCP Server Output", _stub.Options.TcpServerPort.ToString(), "SERVER", "TCP" }, rows);
      Assert.Contains(new[] { "TCP Client Output", _stub.Options.TcpClientPort.ToString(), "CLIENT", "TCP" }, rows);
      Assert.Contains(new[] { "udp-out", _stub.Options.UdpPort.ToString(), "UNICAST", "UDP" }, rows);
      Assert.True(Ui.Run(() => Get<ComboBox>("comboGeoEventHostName").Items.Contains(_stub.Url)));

      // A host on a free port with nothing listening empties the list instead of keeping the old
      // rows.
      Refresh("http://127.0.0.1:" + Stub.FreePort() + "/");
      Assert.Empty(Ui.Run(() => Outputs.Items.Cast<ListViewItem>().ToArray()));
    }

    [Theory]
    [InlineData("TCP Server Output")]
    [InlineData("TCP Client Output")]
    [InlineData("udp-out")]
    public void ReceivesEventsOfEachKindOfOutput(string output)
    {
      Receive(output);
      // Two events in one send become two list items, each keeping its trailing newline.
      _stub.Send("a,1\nb,2\n");
      Assert.True(Ui.WaitFor(() => Messages.Length == 2));
      Assert.Equal(new[] { "a,1\n", "b,2\n" }, Messages);
      Assert.Equal("Total: 2", Panel("_sbPanelTotal"));

      // Events are split on the Event Separator box, its typed escapes turned into characters.
      Ui.Run(() => Get<TextBox>("txtEventSep").Text = @"\t");
      // The verbatim text is a backslash and a t, which becomes a tab separator; each event keeps
      // its tab, and the newline left after the last tab is not yet an event, so exactly four
      // items appear.
      _stub.Send("c\td\t\n");
      Assert.True(Ui.WaitFor(() => Messages.Length == 4));
      Assert.Equal(new[] { "c\t", "d\t" }, Messages.Skip(2));
    }

    [Fact]
    public void UntickingReleasesThePortAndTickingAgainReceives()
    {
      Receive("TCP Client Output");
      Tick("TCP Client Output", false);
      // For a CLIENT-mode output the Logger listens on the port, so once it is unticked a connect
      // there is refused.
      Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", _stub.Options.TcpClientPort).Close());

      Tick("udp-out", true);
      Tick("udp-out", false);
      // Binding the UDP port here works only if the Logger's socket on it has been closed.
      new UdpClient(new IPEndPoint(IPAddress.Loopback, _stub.Options.UdpPort)).Close();

      Tick("TCP Client Output", true);
      // The send is repeated on each poll until one gets through after the output is ticked again.
      Assert.True(Ui.WaitFor(() => { _stub.Send("again\n"); return Messages.Contains("again\n"); }));

      // A second peer's unfinished event is kept apart from the stand-in's events.
      using (var peer = new TcpClient("127.0.0.1", _stub.Options.TcpClientPort))
      {
        // The second peer sends half an event and then finishes it later; the Stub's whole event
        // must appear on its own, and "x,1" must be joined only from this peer's own bytes.
        peer.GetStream().Write(Encoding.UTF8.GetBytes("x,"), 0, 2);
        Assert.True(Ui.WaitFor(() => ((Connection)Outputs.Items.Cast<ListViewItem>().Single(i => i.Text == "TCP Client Output").Tag).ConnectedPeers == 2));
        // The pause lets the Logger read the partial bytes before the Stub's event arrives, so the
        // two really interleave.
        System.Threading.Thread.Sleep(200);
        _stub.Send("b\n");
        Assert.True(Ui.WaitFor(() => Messages.Contains("b\n")));
        peer.GetStream().Write(Encoding.UTF8.GetBytes("1\n"), 0, 2);
        Assert.True(Ui.WaitFor(() => Messages.Contains("x,1\n")));
      }
    }

    [Fact]
    public void LogsReceivedEventsToACsvFile()
    {
      Receive("TCP Server Output");
      Ui.Run(() =>
      {
        Get<TextBox>("txtLogFolder").Text = _stub.Folder;
        Get<TextBox>("txtLogName").Text = "events";
        Get<CheckBox>("chkLog").Checked = true;
      });
      _stub.Send("a,1\nb,2\n");
      Assert.True(Ui.WaitFor(() => Panel("_sbPanelLogged") == "Logged: 2"));
      Ui.Run(() => Get<CheckBox>("chkLog").Checked = false);

      // Each time the log is opened it writes one file named after txtLogName with an underscore
      // and more text; deleting it lets the next Single find only the buffered session's file.
      string file = Directory.GetFiles(_stub.Folder, "events_*.csv").Single();
      Assert.Equal("a,1\nb,2\n", File.ReadAllText(file));
      File.Delete(file);

      // Buffered events not yet flushed are written when the log closes.
      Ui.Run(() =>
      {
        // A one-hour time threshold keeps the buffer from flushing on time, so the three events
        // reach the file only when the log is closed.
        Get<NumericUpDown>("numBufferTimeThresholdSec").Value = 3600;
        Get<CheckBox>("chkBufferMessages").Checked = true;
        Get<CheckBox>("chkLog").Checked = true;
      });
      _stub.Send("c\nd\ne\n");
      // Five is the two earlier events plus these three.
      Assert.True(Ui.WaitFor(() => Panel("_sbPanelTotal") == "Total: 5"));
      Ui.Run(() => Get<CheckBox>("chkLog").Checked = false);
      Assert.Equal("c\nd\ne\n", File.ReadAllText(Directory.GetFiles(_stub.Folder, "events_*.csv").Single()));

      // Unticking Buffer leaves the status bar refreshing.
      Ui.Run(() => Get<CheckBox>("chkBufferMessages").Checked = false);
      Tick("TCP Server Output", false);
      // With buffering off, unticking the only output must still bring the status bar's peer count
      // down to 0.
      Assert.True(Ui.WaitFor(() => Panel("_sbPanelConnected") == "Connected Peers: 0"));

      // Listening on a CLIENT-mode output leaves the log open.
      Ui.Run(() => Get<CheckBox>("chkLog").Checked = true);
      Tick("TCP Client Output", true);
      // Connecting a CLIENT-mode output must not untick Log.
      Assert.True(Ui.WaitFor(() => Panel("_sbPanelConnected") == "Connected Peers: 1"));
      Assert.True(Ui.Run(() => Get<CheckBox>("chkLog").Checked));

      // A folder that cannot be made is reported, and the Log box is unticked again.
      string plain = Path.Combine(_stub.Folder, "plain");
      // A plain file where a folder is expected makes the logs folder below it impossible to
      // create.
      File.WriteAllText(plain, "");
      Ui.Run(() => Get<CheckBox>("chkLog").Checked = false);
      // This is posted because ticking Log opens an error box that Ui.Act closes.
      Ui.Post(() => { Ui.Get<TextBox>(_form, "txtLogFolder").Text = Path.Combine(plain, "logs"); Ui.Get<CheckBox>(_form, "chkLog").Checked = true; });
      string caption = null;
      Ui.Act("MessageBoxForm", box => { caption = box.Text; box.Close(); });
      Assert.Equal("Failed to create log file", caption);
      Assert.False(Ui.Run(() => Get<CheckBox>("chkLog").Checked));
    }

    [Fact]
    public void MessageListOptions()
    {
      Receive("TCP Server Output");
      // With a limit of 2, only the last two of the three events stay in the list.
      Ui.Run(() => Get<NumericUpDown>("numMaxList").Value = 2);
      _stub.Send("a\nb\nc\n");
      Assert.True(Ui.WaitFor(() => Panel("_sbPanelTotal") == "Total: 3"));
      Assert.Equal(new[] { "b\n", "c\n" }, Messages);

      // The order button reverses the list, putting the newest item first.
      Ui.Run(() => Get<Button>("btnListOrder").PerformClick());
      Assert.Equal(new[] { "c\n", "b\n" }, Messages);

      Ui.Run(() =>
      {
        Get<CheckBox>("chkIncludeMetadataInList").Checked = true;
        Get<CheckBox>("chkCalcReceivedTimeInList").Checked = true;
      });
      _stub.Send("d\n");
      // The list is newest first, so the new event replaces c at index 0.
      Assert.True(Ui.WaitFor(() => Messages[0] != "c\n"));
      // With both boxes ticked, an item reads the output name, the received time with its UTC
      // offset, and the event, separated by " - ".
      Assert.Matches(@"^TCP Server Output - \d{4}-\d\d-\d\dT\d\d:\d\d:\d\d[+-]\d\d:\d\d - d\n$", Messages[0]);

      ListBox list = Get<ListBox>("listMessages");
      // The key handler is called by name; Ctrl+A selects both items, and Ctrl+Shift+A clears the
      // selection.
      Ui.Run(() => Ui.Call(_form, "listMessages_KeyDown", list, new KeyEventArgs(Keys.Control | Keys.A)));
      Assert.Equal(2, Ui.Run(() => list.SelectedItems.Count));
      Ui.Run(() => Ui.Call(_form, "listMessages_KeyDown", list, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.A)));
      Assert.Equal(0, Ui.Run(() => list.SelectedItems.Count));

      Ui.Run(() =>
      {
        Get<Button>("btnClearList").PerformClick();
        Get<CheckBox>("chkIncludeMetadataInList").Checked = false;
        Get<CheckBox>("chkCalcReceivedTimeInList").Checked = false;
        Get<NumericUpDown>("numMaxList").Value = 50;
      });
      Assert.Empty(Messages);

      // A long message is cut; a multi-line one takes one item a line.
      _stub.Send(new string('x', 6000) + "\n");
      Assert.True(Ui.WaitFor(() => Messages.Length == 1));
      // 6000 characters are cut to the first 4999 plus " ...".
      Assert.Equal(new string('x', 4999) + " ...", Messages[0]);
      Ui.Run(() => Get<TextBox>("txtEventSep").Text = ";");
      // With ";" as the separator, the event "l1\nl2;" shows as two items, one per line, in
      // reading order and still above the older x item.
      _stub.Send("l1\nl2;\n");
      Assert.True(Ui.WaitFor(() => Messages.Length == 3));
      Assert.Equal(new[] { "l1", "l2;" }, Messages.Take(2));
    }

    [Fact]
    public void StatusBarAndConnectionInformation()
    {
      Receive("TCP Server Output");
      _stub.Send("a\n");
      Assert.True(Ui.WaitFor(() => Panel("_sbPanelTotal") == "Total: 1"));
      Ui.Run(() => Outputs.Items.Cast<ListViewItem>().Single(i => i.Text == "TCP Server Output").Selected = true);
      Assert.True(Ui.WaitFor(() => Get<TextBox>("txtName").Text == "TCP Server Output"));
      // The address box shows the endpoint followed by another in parentheses, and here both carry
      // the Stub's server port.
      Assert.Equal("127.0.0.1:" + _stub.Options.TcpServerPort + " (127.0.0.1:" + _stub.Options.TcpServerPort + ")", Ui.Run(() => Get<TextBox>("txtAddress").Text));
      Assert.Equal(new[] { "TCP", "SERVER", "1" }, Ui.Run(() => new[] { Get<TextBox>("txtProtocol").Text, Get<TextBox>("txtMode").Text, Get<TextBox>("txtConnectedPeers").Text }));
      Assert.True(Ui.WaitFor(() => Panel("_sbPanelConnected") == "Connected Peers: 1"));

      ListViewItem item = Ui.Run(() => Outputs.Items.Cast<ListViewItem>().Single(i => i.Text == "TCP Server Output"));
      // The hover handler is called directly, and the tooltip must end with the peer count.
      Ui.Run(() => Ui.Call(_form, "lvConnections_ItemMouseHover", Outputs, new ListViewItemMouseHoverEventArgs(item)));
      Assert.EndsWith(" - Connected Peers: 1", Ui.Run(() => item.ToolTipText));

      // Clearing the counter resets Total to zero.
      Ui.Run(() => Get<Button>("btnClearCounter").PerformClick());
      Assert.Equal("Total: 0", Panel("_sbPanelTotal"));
    }

    [Fact]
    public void PanelsOpacityAndAbout()
    {
      // After one click each, the log panel is shown and the connections panel hidden, with their
      // check boxes following.
      Ui.Run(() => Get<ToolStripMenuItem>("logPanelToolStripMenuItem").PerformClick());
      Assert.True(Ui.Run(() => Get<GroupBox>("groupBoxLog").Visible && Get<CheckBox>("chkShowLogPanel").Checked));
      Ui.Run(() => Get<ToolStripMenuItem>("connectionsPanelToolStripMenuItem").PerformClick());
      Assert.False(Ui.Run(() => Get<Panel>("panelOutputs").Visible || Get<CheckBox>("chkShowConnectionsPanel").Checked));

      Ui.Run(() => Get<ToolStripMenuItem>("decreaseToolStripMenuItem").PerformClick());
      // Opacity drops by 0.025 per step; two increases from 0.975 stop at 1.0.
      Assert.Equal(0.975, Ui.Run(() => _form.Opacity), 2);
      Ui.Run(() => { Get<ToolStripMenuItem>("increaseToolStripMenuItem").PerformClick(); Get<ToolStripMenuItem>("increaseToolStripMenuItem").PerformClick(); });
      Assert.Equal(1.0, Ui.Run(() => _form.Opacity), 2);

      // This is posted because About opens a dialog that Ui.Act closes.
      Ui.Post(() => Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick());
      Ui.Act("AboutForm", about => about.Close());
    }
  }
}

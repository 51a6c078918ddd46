/*
 * SimulatorWindow opens the SimulatorForm on the UI thread with a fresh temp folder and its own
 * Receiver. It gives tests helpers to reach controls by field name, write a CSV event file, load
 * it through the file dialog, connect to a port and play once. SimulatorTests checks the start
 * state, constant-rate and real-rate playing, and command-line runs of the built program under
 * mono. It also covers Save As, connect failures, stepping and the slider, and the view menus.
 * Events go from the loaded file or layer through the form to the Receiver, whose lines and times
 * are compared with the file.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using GeoEvent.Simulator.Forms;
using Xunit;

namespace GeoEvent.Tests
{
  /// <summary>The Simulator's window as Program opens it, driven through its controls.</summary>
  public abstract class SimulatorWindow : IDisposable
  {
    /// <summary>
    /// The field is internal so LayerTests, which derives from this class, can play to it.
    /// </summary>
    internal readonly Receiver _receiver = new Receiver();
    /// <summary>
    /// A GUID in the name gives each test instance its own folder.
    /// </summary>
    protected readonly string _folder = Path.Combine(Path.GetTempPath(), "geoevent-sim-" + Guid.NewGuid().ToString("N"));
    protected SimulatorForm _form;

    protected SimulatorWindow()
    {
      Directory.CreateDirectory(_folder);
      // The form is posted, so this thread can go on to close the error box while the UI thread is
      // busy.
      Ui.Post(() => { _form = new SimulatorForm(); _form.Show(); });
      // Load applies the test host's own command line (--port N --endpoint ...) positionally:
      // server "--port" cannot be reached, and its error box is closed here.
      CloseDialog("MessageBoxForm");
      Assert.True(Ui.WaitFor(() => _form != null && _form.Visible));
    }

    public virtual void Dispose()
    {
      Ui.Run(() => _form.Close());
      _receiver.Dispose();
      // A folder that is still in use is left behind rather than failing the test.
      try { Directory.Delete(_folder, true); } catch (IOException) { }
    }

    protected T Get<T>(string name) { return Ui.Run(() => Ui.Get<T>(_form, name)); }
    protected string Panel(string name) { return Ui.Run(() => Ui.Get<StatusBarPanel>(_form, name).Text); }
    protected void Click(string name) { Ui.Run(() => Ui.Get<Button>(_form, name).PerformClick()); }

    protected static void CloseDialog(string typeName)
    {
      Ui.Act(typeName, dialog => dialog.Close());
    }

    protected void Connect(int port)
    {
      Ui.Run(() =>
      {
        Get<TextBox>("textBoxServer").Text = "127.0.0.1";
        Get<TextBox>("textBoxServerPort").Text = port.ToString();
        Get<Button>("buttonConnect").PerformClick();
      });
    }

    /// <summary>A file with a header line and one event a line: id, time (gaps in ms), value.</summary>
    protected string WriteFile(params int[] gapsMS)
    {
      string file = Path.Combine(_folder, "events.csv");
      // Each gap is added before its line is built, so gaps 0, 1000 and 1000 give 00:00:00.000,
      // 00:00:01.000 and 00:00:02.000 with ids 1 to 3 and values v1 to v3; the lazy Select changes
      // time, so string.Join must be its only enumeration.
      DateTime time = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
      var lines = new[] { "id,time,value" }.Concat(gapsMS.Select((gap, i) =>
      {
        time = time.AddMilliseconds(gap);
        return (i + 1) + "," + time.ToString("yyyy-MM-ddTHH:mm:ss.fffZ") + ",v" + (i + 1);
      }));
      File.WriteAllText(file, string.Join("\n", lines) + "\n");
      return file;
    }

    /// <summary>Source File, Browse: the load-file dialog, its file and lines to skip, OK.</summary>
    protected void LoadThroughDialog(string file, int skip)
    {
      Ui.Post(() => Ui.Get<Button>(_form, "buttonBrowse").PerformClick());
      Ui.Act("LoadFileForm", form =>
      {
        var dialog = (LoadFileForm)form;
        dialog.FileName = file;
        dialog.SkipFirstLineCount = skip;
        Ui.Get<Button>(dialog, "btnOK").PerformClick();
      });
      // The wait ends once the loaded events are counted.
      Assert.True(Ui.WaitFor(() => Panel("_sbPanelLeft") != "Events: 0"));
    }

    protected void Play()
    {
      // With Continuous off, playing stops after the last event.
      Ui.Run(() => Get<CheckBox>("chkContinuous").Checked = false);
      Click("buttonPlay");
    }
  }

  public class SimulatorTests : SimulatorWindow
  {
    [Fact]
    public void StartsWithNoSource()
    {
      Assert.True(Ui.Run(() => _form.Icon != null));
      Assert.Equal(new[] { "Events: 0", "No source loaded", "Disconnected", "Sent: 0" },
        new[] { Panel("_sbPanelLeft"), Panel("_sbPanelSource"), Panel("_sbPanelConnection"), Panel("_sbPanelRight") });
    }

    [Fact]
    public void FileAtConstantRateSendsEachLineOnce()
    {
      string file = WriteFile(0, 1000, 1000);
      LoadThroughDialog(file, 1);
      Assert.Equal("Events: 3", Panel("_sbPanelLeft"));
      Connect(_receiver.Port);
      Ui.Run(() => Get<NumericUpDown>("numMessagesInterval").Value = 50);
      Play();

      Assert.True(Ui.WaitFor(() => Panel("_sbPanelRight") == "Sent: 3"));
      Assert.True(Ui.WaitFor(() => _receiver.Received.Length == 3));
      // Each data line arrives once with "\n" and without the header; after a pause nothing more
      // arrives and the play timer is off.
      Assert.Equal(File.ReadAllLines(file).Skip(1).Select(l => l + "\n"), _receiver.Received);
      System.Threading.Thread.Sleep(300);
      Assert.Equal(3, _receiver.Received.Length);
      Assert.False(Ui.Run(() => Ui.Get<Timer>(_form, "_playTimer").Enabled));
    }

    [Fact]
    public void RealRateFollowsTheTimeFieldAndCanSetTheCurrentTime()
    {
      LoadThroughDialog(WriteFile(0, 200, 800), 1);
      Connect(_receiver.Port);
      Ui.Run(() => { Get<RadioButton>("rdRealRate").Checked = true; Get<CheckBox>("chkSetCurrentTime").Checked = true; });
      Play();

      Assert.True(Ui.WaitFor(() => _receiver.Received.Length == 3));
      double gap1 = (_receiver.Times[1] - _receiver.Times[0]).TotalMilliseconds;
      double gap2 = (_receiver.Times[2] - _receiver.Times[1]).TotalMilliseconds;
      // The file's gaps are 200 ms and 800 ms, a ratio of 4, and the range 2.5 to 6.5 allows for
      // timer jitter.
      Assert.InRange(gap2 / gap1, 2.5, 6.5);
      foreach (string line in _receiver.Received)
      {
        // Set Current Time replaces field 1 with the send time, so each value must be within a
        // minute of now.
        DateTime sent = DateTime.Parse(line.Split(',')[1], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
        Assert.InRange((DateTime.UtcNow - sent).TotalSeconds, 0, 60);
      }
    }

    private Process StartSimulator(string arguments)
    {
      // The program from its own build folder, beside its config file and packages.
      string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../002_GeoEventSimulator/bin/Debug/net48/GeoEventSimulator.exe"));
      // The exe path is quoted so that spaces in it survive when mono parses its arguments.
      var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false };
      return Process.Start(start);
    }

    [Theory]
    [InlineData("server:127.0.0.1 port:{0} fileName:{1} skip:1 events:3 per:100 continuous:no play:play")]
    [InlineData("127.0.0.1 {0} {1} 1 3 100 once play")]
    public void CommandLineConnectsLoadsAndPlays(string arguments)
    {
      string file = WriteFile(0, 1000, 1000);
      using (Process simulator = StartSimulator(string.Format(arguments, _receiver.Port, file)))
      {
        try
        {
          // The limit is 30 seconds so the program has time to start.
          Assert.True(Ui.WaitFor(() => _receiver.Received.Length == 3, 30000));
          Assert.Equal(File.ReadAllLines(file).Skip(1).Select(l => l + "\n"), _receiver.Received);
        }
        finally
        {
          // The process is killed if it is still running, so it cannot outlive the test.
          if (!simulator.HasExited)
            simulator.Kill();
        }
      }
    }

    [Fact]
    public void CommandLineWithAnUnknownFileLoadsNoEvents()
    {
      string[] args = { "server:127.0.0.1", "port:" + _receiver.Port, "fileName:" + Path.Combine(_folder, "missing.csv") };
      // The private handler is called with one string array; server and port still apply, while
      // the missing file leaves no events.
      Ui.Run(() => Ui.Call(_form, "ApplyCommandLineArgumentsNew", new object[] { args }));
      Assert.Equal(new[] { "Events: 0", "No source loaded", "127.0.0.1:" + _receiver.Port },
        new[] { Panel("_sbPanelLeft"), Panel("_sbPanelSource"), Panel("_sbPanelConnection") });
    }

    [Fact]
    public void SaveAsWritesTheLoadedEventsOneALine()
    {
      string file = WriteFile(0, 1000, 1000);
      LoadThroughDialog(file, 1);
      string saved = Path.Combine(_folder, "saved.csv");
      Ui.Post(() => Ui.Get<ToolStripMenuItem>(_form, "mnuSaveAs").PerformClick());
      Ui.Act("DialogForm", dialog =>
      {
        Control[] controls = dialog.Controls.Cast<Control>().ToArray();
        // The save combo starts as "events" or as an earlier save's path, and it is set to the
        // target file.
        controls.OfType<ComboBox>().Single(c => c.Text == "events" || c.Text == saved).Text = saved;
        controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
      });
      // The saved file holds the three data lines without the header.
      Assert.True(Ui.WaitFor(() => File.Exists(saved) && File.ReadAllLines(saved).Length == 3));
      Assert.Equal(File.ReadAllLines(file).Skip(1), File.ReadAllLines(saved));
    }

    [Fact]
    public void ConnectErrorShowsABoxAndStaysDisconnected()
    {
      Ui.Post(() =>
      {
        Ui.Get<TextBox>(_form, "textBoxServer").Text = "127.0.0.1";
        // A free port has nothing listening, so connecting opens an error box.
        Ui.Get<TextBox>(_form, "textBoxServerPort").Text = Stub.FreePort().ToString();
        Ui.Get<Button>(_form, "buttonConnect").PerformClick();
      });
      CloseDialog("MessageBoxForm");
      Assert.True(Ui.WaitFor(() => Panel("_sbPanelConnection") == "Disconnected"));

      // The server stops reading, then resets the connection while sends are pending: the program
      // stays up.
      string file = Path.Combine(_folder, "large.csv");
      // 50 lines of 10,000 x's each, so sends pile up once the other side stops reading.
      File.WriteAllLines(file, Enumerable.Range(1, 50).Select(i => i + ",2026-01-01T00:00:00.000Z," + new string('x', 10000)));
      var listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      // Positionally: skip 0, 50 events, 10 ms apart, continuous, play.
      using (Process simulator = StartSimulator("127.0.0.1 " + ((IPEndPoint)listener.LocalEndpoint).Port + " " + file + " 0 50 10 true play"))
      {
        try
        {
          Assert.True(Ui.WaitFor(() => listener.Pending(), 30000));
          TcpClient server = listener.AcceptTcpClient();
          // The connection is accepted but not read for 1.5 seconds.
          System.Threading.Thread.Sleep(1500);
          // Linger on with a zero timeout makes Close send a reset instead of a normal close.
          server.Client.LingerState = new LingerOption(true, 0);
          server.Close();
          // WaitForExit returning false means the program is still running five seconds later.
          Assert.False(simulator.WaitForExit(5000));
        }
        finally
        {
          listener.Stop();
          if (!simulator.HasExited)
            simulator.Kill();
        }
      }
    }

    [Fact]
    public void StepGoToStartAndSlider()
    {
      LoadThroughDialog(WriteFile(0, 1000, 1000), 1);
      Connect(_receiver.Port);
      // Step sends event 1 and moves the slider on to 2.
      Click("buttonStep");
      Assert.True(Ui.WaitFor(() => _receiver.Received.Length == 1));
      Assert.StartsWith("1,", _receiver.Received[0]);
      Assert.Equal("Sent: 1", Panel("_sbPanelRight"));

      Func<string> current = () => Get<Label>("lblSliderCurrent").Text;
      Assert.Equal("2", Ui.Run(current));
      // Next wraps from 3 to 1, Previous wraps from 1 to 3, and Go To Start returns to 1.
      Click("buttonSliderNext");
      Assert.Equal("3", Ui.Run(current));
      Click("buttonSliderNext");
      Assert.Equal("1", Ui.Run(current));
      Click("buttonSliderPrevious");
      Assert.Equal("3", Ui.Run(current));
      Click("buttonGotoStart");
      Assert.Equal("1", Ui.Run(current));
      Assert.StartsWith("1,", Ui.Run(() => Get<TextBox>("tbSliderMessage").Text));
    }

    [Fact]
    public void ViewsAndWindowMenu()
    {
      // Compact view hides the menu and the slider; a right mouse-up, sent straight to the
      // handler, shows them again.
      Ui.Run(() => Get<ToolStripMenuItem>("compactViewToolStripMenuItem").PerformClick());
      Assert.False(Ui.Run(() => Get<MenuStrip>("_mainMenuStrip").Visible || Get<GroupBox>("grpSlider").Visible));
      Ui.Run(() => Ui.Call(_form, "SimulatorForm_MouseUp", _form, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
      Assert.True(Ui.Run(() => Get<MenuStrip>("_mainMenuStrip").Visible && Get<GroupBox>("grpSlider").Visible));

      Ui.Run(() => Get<ToolStripMenuItem>("alwaysOnTopToolStripMenuItem").PerformClick());
      Assert.True(Ui.Run(() => _form.TopMost));
      Ui.Run(() => Get<ToolStripMenuItem>("decreaseToolStripMenuItem").PerformClick());
      Assert.Equal(0.975, Ui.Run(() => _form.Opacity), 2);

      // The help and about dialogs are posted because they are closed from this thread.
      Ui.Post(() => Ui.Get<ToolStripMenuItem>(_form, "mnuCommandLineArguments").PerformClick());
      CloseDialog("HelpForm");
      Ui.Post(() => Ui.Get<ToolStripMenuItem>(_form, "mnuAbout").PerformClick());
      CloseDialog("AboutForm");
    }
  }
}

/*
 * Shows the simulator's command-line usage as fixed text in a read-only box that the user can only
 * read and close. The text covers both the positional order and the key:value names with their
 * aliases, and it is filled in once when the form is built.
 */
using System;
using System.Windows.Forms;

namespace GeoEvent.Simulator.Forms
{
  /// <summary>
  /// The command-line usage, in both forms that SimulatorForm reads: positional and key:value.
  /// </summary>
  public partial class HelpForm : Form
  {
    /// <summary>
    /// Lines end in \r\n because a multiline TextBox breaks only on CR LF. The column alignment
    /// depends on the monospaced Courier New font set for txtUsage.
    /// </summary>
    private const string USAGE =
      "Usage (positional):\r\n" +
      "  GeoEventSimulator.exe server port [file [skip [events [perMs [continuous [play|step]]]]]]\r\n" +
      "    server      host name of the event server's TCP input\r\n" +
      "    port        its port; the simulator connects as soon as it is given\r\n" +
      "    file        delimited events file to load\r\n" +
      "    skip        number of first lines to skip (header)\r\n" +
      "    events      number of events sent each time (Constant Rate)\r\n" +
      "    perMs       every how many milliseconds\r\n" +
      "    continuous  once, o, no, n, false or f: stop at the end; otherwise loop\r\n" +
      "    play|step   play, or send one batch\r\n" +
      "\r\n" +
      "Usage (key:value, any order):\r\n" +
      "  GeoEventSimulator.exe server:host port:5565 fileName:events.csv skip:1 events:1 per:1000\r\n" +
      "                        continuous:no timeField:1 setTime:yes realRateSpeed:100 play:play\r\n" +
      "    server: (serverHostName:)        port: (serverPort:)\r\n" +
      "    fileName:                        skip: (skipFirstLineCount:)\r\n" +
      "    events: (eventsCount:)           per: (perMS:)\r\n" +
      "    continuous: (continuousPlayMode:) once, o, no, n, false or f stop at the end\r\n" +
      "    timeField:  zero-based index of the time field\r\n" +
      "    setTime: (setTimeToCurrentTime:) yes, y, true or t: set the time field to the current time\r\n" +
      "    realRateSpeed:  speed in % (10 and above); switches to Real Rate\r\n" +
      "    play: (playAction:) play or step\r\n" +
      "\r\n" +
      "  /?, ? or -h: this help.";

    public HelpForm()
    {
      InitializeComponent();
      // This must follow InitializeComponent, since txtUsage is created there.
      txtUsage.Text = USAGE;
    }
  }
}

/*
 * Loads a list of delimited event strings, from a file through LoadFileForm or from a service
 * layer through ServerConnection, and sends them one at a time over a SocketConnection at a pace
 * the user picks. _listMessages, _listIntervals and _currentPosition hold the shared playback
 * state. Play connects, loads the source and starts _playTimer. Each tick calls PublishMessages,
 * which calls PublishOneMessage for each event, which calls SetNextMessageStrings, which can put
 * the current time into the time field before sending. ResetPlayTimerInterval then sets the next
 * delay for the active mode. Almost every handler ends with UpdateUI, which re-syncs the controls,
 * the slider and the code-built status bar with this state; on load, command-line arguments are
 * applied in either a positional or a key:value form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GeoEvent.Simulator.Common;
using GeoEvent.Simulator.Connections;
using GeoEvent.Simulator.Properties;

namespace GeoEvent.Simulator.Forms
{
  public partial class SimulatorForm : Form
  {
    /// <summary>
    /// Title prefix; UpdateUI appends " - " and the loaded source's display name.
    /// </summary>
    private String _formTitle = "GeoEvent Simulator";

    /// <summary>
    /// Port passed only to the layer dialog at construction; the socket port comes from
    /// textBoxServerPort instead.
    /// </summary>
    private const int DEFAULT_GEO_EVENT_URL_PORT = 6180;

    /// <summary>
    /// Taken from the layer dialog in layer mode. Poll play needs it non-null with a non-empty
    /// LayerUrl (see CanPlay), and Play resets its object id through ResetPoll.
    /// </summary>
    private ServerConnection _serverConnection;
    /// <summary>
    /// Socket the events are sent on. It is null until the first connect and null again after
    /// Disconnect, and ReCreateTransmitter replaces it on every forced connect.
    /// </summary>
    private SocketConnection _connection;

    /// <summary>
    /// Chosen by the three radio buttons; decides how many events one tick sends and how the next
    /// timer interval is computed.
    /// </summary>
    private enum PlayMode
    {
      ConstantRate, RealRate, Poll
    }

    /// <summary>
    /// Loaded events in order. _currentPosition indexes it from 0, while the slider and labels show
    /// positions from 1.
    /// </summary>
    private List<String> _listMessages;
    /// <summary>
    /// Parallel to _listMessages: entry i is the delay in ms between event i-1 and event i, and
    /// entry 0 is always 1. Only RealRate play reads it.
    /// </summary>
    private List<double> _listIntervals;
    /// <summary>
    /// Describes what is loaded; its display names appear in the title, the status bar and the save
    /// dialog's default file name.
    /// </summary>
    private EventsSource _sourceLoaded = new EventsSource();

    /// <summary>
    /// A WinForms timer, so ticks run on the UI thread. Each tick stops it and restarts it only if
    /// playback should continue.
    /// </summary>
    private Timer _playTimer;
    /// <summary>
    /// Index of the next event to send. PublishMessages and the slider buttons wrap it; after a
    /// non-looping play ends it is left equal to Count.
    /// </summary>
    private int _currentPosition;
    /// <summary>
    /// Incremented only after SendMessage returns; cleared by the clear-counters button.
    /// </summary>
    private int _totalMessagesTransmitted;
    /// <summary>
    /// True when combo index 0 ("File") is selected; picks LoadFile over LoadFeaturesFromService.
    /// </summary>
    private bool _bUsingFile = true;
    /// <summary>
    /// Starts true to match chkContinuous, which the designer checks. The checkbox handler flips
    /// this flag instead of reading the box, so the two stay in step only while they start equal.
    /// </summary>
    private bool _loop = true;
    /// <summary>
    /// When true, SetNextMessageStrings replaces the time field with the current UTC time in
    /// round-trip "o" format.
    /// </summary>
    private bool _bSetCurrentTime;
    /// <summary>
    /// Zero-based time field index mirrored from numTimeFieldIndex. Interval calculation uses it to
    /// read times, and the override uses it to replace them.
    /// </summary>
    private int _timeFieldIndex = 1;

    /// <summary>
    /// Hover tooltips for buttons and the source box. Created in SimulatorForm_Load before
    /// command-line processing, which already sets a tooltip on textBoxSource.
    /// </summary>
    private ToolTip _toolTip;
    /// <summary>
    /// Balloon that carries the current and last-sent event text; UpdateUI switches it off while
    /// the timer runs under 100 ms.
    /// </summary>
    private ToolTip _toolTipBaloon;

    /// <summary>
    /// Classic StatusBar built in CreateStatusBar; the designer's _statusStrip is hidden on load
    /// and this bar is shown instead.
    /// </summary>
    private StatusBar _statusBar;
    private StatusBarPanel _sbPanelLeft;
    private StatusBarPanel _sbPanelConnection;
    private StatusBarPanel _sbPanelSource;
    private StatusBarPanel _sbPanelRight;

    /// <summary>
    /// Time field value of the previewed event before the override, shown in tbFieldValueBefore;
    /// empty when the index is out of range.
    /// </summary>
    private String _nextMessageFieldValueBefore = "";
    /// <summary>
    /// Same field after the optional current-time override, shown in tbFieldValueAfter.
    /// </summary>
    private String _nextMessageFieldValueAfter = "";
    /// <summary>
    /// Full text of the last event sent, shown in tbLastMessageSent; emptied by the clear-counters
    /// button.
    /// </summary>
    private String _nextMessageSentFormatted = "";
    private String[] _nextMessageFields;
    /// <summary>
    /// False when some event time could not be read for the current index; shows the
    /// pbIlegalTimeField warning icon.
    /// </summary>
    private bool _bValidTimeField = true;

    /// <summary>
    /// Both dialogs are created once and reused, so their settings carry over between openings.
    /// </summary>
    private LoadLayerForm _loadLayerForm;
    private LoadFileForm _loadFileForm;
    /// <summary>
    /// Supplies the field separator, time field index and skip count used for loading and
    /// splitting. A browse replaces it with the file dialog's properties.
    /// </summary>
    private FileProperties _fileProperties;
    /// <summary>
    /// Speed multiplier from numRealRateSpeed as a percent: 100 gives 1.0 and 250 gives 2.5.
    /// Real-rate intervals are divided by it.
    /// </summary>
    private double _realRate = 1.0;

    /// <summary>
    /// Icons and bitmaps are converted from resources once in the constructor, so UpdateUI only
    /// swaps references.
    /// </summary>
    private Icon _connectedIcon;
    private Icon _disconnectedIcon;
    private Image _connectedImage;
    private Image _disconnectedImage;
    private Image _loadFileImage;
    private Image _loadLayerImage;
    private Image _clearCountersImage;

    /// <summary>
    /// Load computes it from the caption height, the interval group's height and the status bar's
    /// height plus 20. SwitchView compares the window height with it to tell which view is showing.
    /// </summary>
    private int _compactHeight = 156; // default value, gets overriden by runtime calculation

    /// <summary>
    /// Matches rdConstantRate, which the designer checks.
    /// </summary>
    private PlayMode _playMode = PlayMode.ConstantRate;
    /// <summary>
    /// Y position of grpInterval and grpPlay in the standard layout; compact view moves both to 0
    /// and standard view moves them back here.
    /// </summary>
    private int _standardLocationY;
    /// <summary>
    /// Size limits captured on load. Compact view pins the width to the standard minimum width.
    /// </summary>
    private Size _standardMinimumSize;
    private Size _standardMaximumSize;
    /// <summary>
    /// Last standard-view size. It is updated when switching to compact so the user's size can be
    /// restored later.
    /// </summary>
    private Size _standardSize;
    private Size _originalSize;

    #region constuctor

    /// <summary>
    /// InitializeComponent has to run first, because the later steps read designer controls such as
    /// textBoxServer.Text and numMessagesInterval.Value.
    /// </summary>
    public SimulatorForm()
    {
      InitializeComponent();

      Icon = Resources.Simulator;
      _fileProperties = new FileProperties();
      CreateStatusBar();

      // Places the slider labels once before the form is first laid out.
      grpSlider_Resize(null, null);
      _listMessages = new List<string>();
      _listIntervals = new List<double>();

      // The layer dialog gets the host text as it is now ("localhost" from the designer); later
      // edits to the box are not passed to it.
      _loadLayerForm = new LoadLayerForm(textBoxServer.Text, DEFAULT_GEO_EVENT_URL_PORT);
      _loadFileForm = new LoadFileForm();

      _playTimer = new Timer();
      // First interval is the constant-rate value, 1000 ms from the designer.
      _playTimer.Interval = (int)numMessagesInterval.Value;
      _playTimer.Tick += OnPlayTimerTick;

      _connectedIcon = Resources.Connected;
      _disconnectedIcon = Resources.Disconnected;
      _connectedImage = Resources.Connected.ToBitmap();
      _disconnectedImage = Resources.Disconnected.ToBitmap();
      _loadFileImage = Resources.LoadFile.ToBitmap();
      _loadLayerImage = Resources.LoadFromLayer.ToBitmap();
      _clearCountersImage = Resources.ClearCounters.ToBitmap();
    }

    /// <summary>
    /// Rebuilds _listIntervals from the times in consecutive events and returns false, without
    /// filling it, when nothing is loaded. Each gap is the time difference in ms, truncated and
    /// raised to at least 1. An unreadable time gives a 1000 ms gap and makes the result false.
    /// Example: times 10:00:00, 10:00:02.5 and 10:00:02 give [1, 2500, 1].
    /// </summary>
    private bool ReCalculateListIntervals(bool bEnableMessageBox)
    {
      _listIntervals.Clear();
      if (_listMessages.Count == 0)
        return false;
      bool ret = true;
      // Event 0 has no predecessor; 1 ms lets real-rate play send it almost at once.
      _listIntervals.Add(1);
      DateTime? startTime = GetMessageTime(0, false);
      for (int i = 1; i < _listMessages.Count; i++)
      {
        int intervalMs = 1000; // default value is 1 second
        DateTime? endTime = GetMessageTime(i, false);
        if (endTime != null)
        {
          TimeSpan? timeDiff = endTime - startTime;
          if (timeDiff != null)
          {
            // A backwards step in time gives a negative difference, which is raised to 1 ms below.
            intervalMs = (int)((TimeSpan)timeDiff).TotalMilliseconds;
            if (intervalMs < 1)
            {
              intervalMs = 1;
            }
          }
          else
            ret = false;
        }
        else
          ret = false;

        _listIntervals.Add(intervalMs);
        // endTime is carried forward even when null, so the event after an unreadable one also
        // gets the 1000 ms default.
        startTime = endTime;
      }
      if (ret == false)
      {
        GeoEvent.Simulator.Common.Log.Trace("ReCalculateListIntervals Error - Invalid Time Field Value - Make sure the 'Time Field #' is set to the correct time field index.");
        // Every caller in this form passes false, so here the problem is only traced and shown by
        // the warning icon.
        if (bEnableMessageBox)
          MessageBox.Show("Make sure the 'Time Field #' is set to the correct time field index.", "Invalid Time Field Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
      }
      return ret;
    }
    #endregion

    #region Form event handlers
    /// <summary>
    /// Tooltips are created before command-line processing, which sets tooltips. The sizes are
    /// captured after it, so they describe the layout after any arguments were applied.
    /// </summary>
    private void SimulatorForm_Load(object sender, EventArgs e)
    {
      _statusStrip.Visible = false;   // Hide the placeholder StatusStrip (borderless).
      CreateToolTips();
      // Setting the index raises SelectedIndexChanged, which selects file mode and clears any
      // loaded source.
      comboSource.SelectedIndex = 0;
      UpdateUI();
      ApplyCommandLineArguments();

      _standardLocationY = grpInterval.Location.Y;
      _standardMinimumSize = this.MinimumSize;
      _standardMaximumSize = this.MaximumSize;
      _standardSize = this.Size;
      _originalSize = this.Size;
      // Example: a 23-pixel caption, the 91-pixel interval group and a 22-pixel bar give 23 + 91 +
      // 22 + 20 = 156.
      _compactHeight = SystemInformation.CaptionHeight + grpInterval.Height + _statusBar.Height + 20;
    }

    /// <summary>
    /// Modal help. When bExitApp is true the application exits once the dialog closes; help flags
    /// and failed command lines use that path.
    /// </summary>
    private void ShowHelp(bool bExitApp)
    {
      HelpForm form = new HelpForm();
      form.ShowDialog();
      if (bExitApp)
        Application.Exit();
    }

    #region Command Line Processing

    private void ApplyCommandLineArguments()
    {
      string[] aList = Environment.GetCommandLineArgs();
      // GetCommandLineArgs includes the executable as element 0, so a count of 1 means no user
      // arguments.
      if (aList.Length > 1)  // First argument is the executable name
      {
        string[] args = new string[aList.Length - 1];
        Array.Copy(aList, 1, args, 0, aList.Length - 1);   // Strip off the executable name

        string firstArg = args[0].ToLower();
        // Matched on the lowercased first argument: "/?", "?", and anything starting with "-h" or
        // "--h", such as "-help" or "--help".
        if (firstArg.Equals("/?") || firstArg.Equals("?") || firstArg.StartsWith("-h") || firstArg.StartsWith("--h"))
        {
          ShowHelp(true);
        }
        else
        {
          // The key:value form is used only if every argument parses as one; a single plain
          // argument switches the whole line to positional.
          bool bIsNewCommmandLineFormat = isNewCommandLineArgumentsFormat(args);
          if (bIsNewCommmandLineFormat)
          {
            ApplyCommandLineArgumentsNew(args);
          }
          else
          {
            ApplyCommandLineArgumentsOld(args);
          }
        }
      }
    }

    private bool isNewCommandLineArgumentsFormat(string[] args)
    {
      foreach (String arg in args)
      {
        // ParseArg returns null for blank arguments and for those with no colon or a colon only at
        // the end.
        if (ParseArg(arg) == null)  // looks like an old command line format
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Positional order: server, port, file, skip count, event count, interval ms, repeat word,
    /// play or step. Any exception, including out-of-range values assigned to the NumericUpDown
    /// controls, is traced and ends in help followed by exit.
    /// </summary>
    private void ApplyCommandLineArgumentsOld(string[] args)
    {
      try
      {
        if (args.Length > 0)
        {
          // Server name
          textBoxServer.Text = args[0];
        }
        if (args.Length > 1)
        {
          // Port
          textBoxServerPort.Text = args[1];
          // Connects as soon as the port is known, before the file loads, so a later "play"
          // argument finds a connection.
          buttonConnect_Click(null, null);
        }
        if (args.Length > 2) // Filename
        {
          String fileName = args[2];
          _loadFileForm.FileName = fileName;   // So that the file dialog gets set
          _fileProperties.FileName = fileName;
          textBoxSource.Text = fileName;
          _toolTip.SetToolTip(textBoxSource, textBoxSource.Text);

          if (args.Length > 3)  // first line to skip count
          {
            int skipFirstLineCount = 0;
            // An unparsable skip count leaves 0.
            Int32.TryParse(args[3], out skipFirstLineCount);
            _fileProperties.SkipFirstLineCount = skipFirstLineCount;
          }
          // Forces a reload from _fileProperties even if events were already loaded.
          MakeSureSourceLoaded(true, false);
        }
        if (args.Length > 4)
        {
          // Event Cnt
          int eventCnt = 1;
          // The NumericUpDown throws for values outside its range, so for example an interval of 0
          // (minimum 1) falls to the catch and exits through help.
          if (Int32.TryParse(args[4], out eventCnt))
            numMessagesCount.Value = (decimal)eventCnt;
        }
        if (args.Length > 5)
        {
          // Event Interval (ms)
          int intervalMS = 1000;
          if (Int32.TryParse(args[5], out intervalMS))
            numMessagesInterval.Value = (decimal)intervalMS;
        }
        if (args.Length > 6)
        {
          // Play till end/continuous
          String repeatValue = args[6];
          if (repeatValue != null)
          {
            repeatValue = repeatValue.ToLower();
            // Only these words turn looping off. Any other value leaves the checkbox as the
            // designer set it, which is checked.
            if (repeatValue.Equals("once") || repeatValue.Equals("o") ||
                repeatValue.Equals("no") || repeatValue.Equals("n") ||
                repeatValue.Equals("false") || repeatValue.Equals("f"))
            {
              // Changing CheckState raises CheckedChanged, which flips _loop.
              chkContinuous.CheckState = CheckState.Unchecked;
            }
          }
        }
        if (args.Length > 7)
        {
          // Play/Step
          String playOrStep = args[7];
          if (playOrStep != null && playOrStep.ToLower().Equals("play"))
          {
            // When playback is not possible (no connection or no events), the play request is
            // skipped without a message.
            if (CanPlay())
              buttonPlay_Click(null, null);
          }
          if (playOrStep != null && playOrStep.ToLower().Equals("step"))
          {
            if (CanStep())
              buttonStep_Click(null, null);
          }
        }
        if (args.Length > 0)
          UpdateUI();
      }
      catch (Exception e)
      {
        GeoEvent.Simulator.Common.Log.TraceException("ApplyCommandLineArgumentsOld", e);
        ShowHelp(true);
      }
    }

    /// <summary>
    /// Runs two passes. The first applies every setting in argument order; then the form connects
    /// and, if a file or skip count was given, loads. The second pass runs the play action, so
    /// "play:play" works at any position. Keys are matched without case; unknown keys are ignored.
    /// </summary>
    private void ApplyCommandLineArgumentsNew(string[] args)
    {
      try
      {
        bool bNeedSettingSourceFile = false;

        // parse connection settings first
        foreach (String argStr in args)
        {
          // Never null here, because isNewCommandLineArgumentsFormat already checked that every
          // argument parses.
          Tuple<string, string> arg = ParseArg(argStr);
          switch (arg.Item1.ToLower())
          {
            case "serverhostname":
            case "server":
              textBoxServer.Text = arg.Item2;
              break;
            case "serverport":
            case "port":
              textBoxServerPort.Text = arg.Item2;
              break;

            case "filename":
              // Filename
              String fileName = arg.Item2;
              _loadFileForm.FileName = fileName;   // So that the file dialog gets set
              _fileProperties.FileName = fileName;
              textBoxSource.Text = fileName;
              _toolTip.SetToolTip(textBoxSource, textBoxSource.Text);
              bNeedSettingSourceFile = true;
              break;
            case "skipfirstlinecount":
            case "skip":
              int skipFirstLineCount = 0;
              // A non-numeric value skips this key without any error.
              if (!Int32.TryParse(arg.Item2, out skipFirstLineCount))
                break;
              _fileProperties.SkipFirstLineCount = skipFirstLineCount;
              bNeedSettingSourceFile = true;
              // The dialog's skip count is updated only for positive values; _fileProperties takes
              // any parsed value, including 0 or negatives.
              if (skipFirstLineCount > 0)
                _loadFileForm.SkipFirstLineCount = skipFirstLineCount;
              break;
            case "eventscount":
            case "events":
              int eventCnt = 1;
              if (!Int32.TryParse(arg.Item2, out eventCnt))
                break;
              numMessagesCount.Value = (decimal)eventCnt;
              break;
            case "perms":
            case "per":
              int intervalMS = 1000;
              if (!Int32.TryParse(arg.Item2, out intervalMS))
                break;
              numMessagesInterval.Value = (decimal)intervalMS;
              break;
            case "continuousplaymode":
            case "continuous":
              String repeatValue = arg.Item2;
              if (repeatValue == null)
                break;
              repeatValue = repeatValue.ToLower();
              if (repeatValue.Equals("once") || repeatValue.Equals("o") ||
                  repeatValue.Equals("no") || repeatValue.Equals("n") ||
                  repeatValue.Equals("false") || repeatValue.Equals("f"))
              {
                chkContinuous.CheckState = CheckState.Unchecked;
              }
              break;
            case "timefield":
              int timeFieldIdx = 1;
              if (!Int32.TryParse(arg.Item2, out timeFieldIdx))
                break;
              // Negative indexes are ignored. Setting the control raises ValueChanged, which
              // updates _timeFieldIndex and the intervals.
              if (timeFieldIdx >= 0)
              {
                numTimeFieldIndex.Value = (decimal)timeFieldIdx;
                _loadFileForm.TimeFieldIndex = timeFieldIdx;
                _fileProperties.TimeFieldIndex = timeFieldIdx;
              }
              break;
            case "settimetocurrenttime":
            case "settime":
              String setTimeValue = arg.Item2;
              if (setTimeValue == null)
                break;
              setTimeValue = setTimeValue.ToLower();
              // Accepts yes, y, true or t in any case; anything else leaves the box unchecked.
              if (setTimeValue.Equals("yes") || setTimeValue.Equals("y") ||
                  setTimeValue.Equals("true") || setTimeValue.Equals("t"))
              {
                chkSetCurrentTime.CheckState = CheckState.Checked;
              }
              break;
            case "realratespeed":
              int realRateValue = -1;
              // Value is a percent. Any positive value selects Real Rate, but values from 1 to 9
              // are below the control's minimum of 10 and throw, which ends in help and exit.
              if (Int32.TryParse(arg.Item2, out realRateValue))
              {
                if (realRateValue > 0)
                {
                  numRealRateSpeed.Value = (decimal)realRateValue;
                  rdRealRate.Checked = true;
                }
              }
              break;
            default:
              break;
          }
        }

        // now do actual connection
        buttonConnect_Click(null, null);

        // now set up the source file after the connection gets established
        if (bNeedSettingSourceFile)
          MakeSureSourceLoaded(true, false);

        // now let's start the "play" if required
        foreach (String argStr in args)
        {
          // Second pass, run only after connecting and loading, so CanPlay and CanStep see the
          // final state.
          Tuple<string, string> arg = ParseArg(argStr);
          switch (arg.Item1.ToLower())
          {
            case "playaction":
            case "play":
              String playOrStep = arg.Item2;
              if (playOrStep != null && playOrStep.ToLower().Equals("play"))
              {
                if (CanPlay())
                  buttonPlay_Click(null, null);
              }
              if (playOrStep != null && playOrStep.ToLower().Equals("step"))
              {
                if (CanStep())
                  buttonStep_Click(null, null);
              }
              break;
            default:
              break;
          }
        }
        if (args.Length > 0)
          UpdateUI();
      }
      catch (Exception)
      {
        // Unlike the positional form, the exception is not traced before help and exit.
        ShowHelp(true);
      }
    }

    /// <summary>
    /// Splits at the first colon only: "server:localhost" gives ("server", "localhost") and
    /// "file:C:\a.csv" gives ("file", "C:\a.csv"), while "port:" gives null.
    /// </summary>
    private Tuple<string, string> ParseArg(string arg)
    {
      if (String.IsNullOrWhiteSpace(arg))
        return null; // ex: arg is empty string
      int sep1 = arg.IndexOf(':');
      if (sep1 < 0 || sep1 >= arg.Length - 1)
        return null; // looks like an old command line format
      return Tuple.Create<string, string>(arg.Substring(0, sep1), arg.Substring(sep1 + 1));
    }
    #endregion Command Line Processing

    private void CreateToolTips()
    {
      _toolTip = new ToolTip();
      _toolTip.AutoPopDelay = 3000;
      // Both delays take the value 500 of MAX_MESSAGE_LENGTH_TO_SHOW as milliseconds.
      _toolTip.InitialDelay = MAX_MESSAGE_LENGTH_TO_SHOW;
      _toolTip.ReshowDelay = MAX_MESSAGE_LENGTH_TO_SHOW;
      _toolTip.IsBalloon = false;
      _toolTip.ShowAlways = true;

      _toolTip.SetToolTip(buttonConnect, "Click to Connect");
      _toolTip.SetToolTip(buttonBrowse, "Load File");
      _toolTip.SetToolTip(buttonGotoStart, "Go to Start");
      _toolTip.SetToolTip(buttonPlay, "Play");
      _toolTip.SetToolTip(buttonPause, "Pause");
      _toolTip.SetToolTip(buttonStep, "Step");
      _toolTip.SetToolTip(numTimeFieldIndex, "Zero-based index of the time field");
      _toolTip.SetToolTip(buttonClearCounters, "Clear sent events info");

      // Balloon text is set per control later by SetToolTipBaloon.
      _toolTipBaloon = new ToolTip();
      _toolTipBaloon.AutomaticDelay = 10;
      _toolTipBaloon.AutoPopDelay = 30000;
      _toolTipBaloon.InitialDelay = MAX_MESSAGE_LENGTH_TO_SHOW;
      _toolTipBaloon.ReshowDelay = 10;
      _toolTipBaloon.IsBalloon = true;
      _toolTipBaloon.ShowAlways = false;
    }
    #endregion Form event handlers

    #region Status bar
    /// <summary>
    /// Builds four panels in the order events, source, connection and sent. The source panel
    /// springs to fill the remaining width, and the others size to their text.
    /// </summary>
    private void CreateStatusBar()
    {
      _sbPanelLeft = new StatusBarPanel();
      _sbPanelLeft.BorderStyle = StatusBarPanelBorderStyle.Sunken;
      _sbPanelLeft.AutoSize = StatusBarPanelAutoSize.Contents;
      _sbPanelLeft.Alignment = HorizontalAlignment.Left;
      _sbPanelLeft.ToolTipText = "Number of events loaded";
      _sbPanelLeft.Text = "Events: 0";
      _sbPanelLeft.Name = "Events Panel";

      _sbPanelConnection = new StatusBarPanel();
      _sbPanelConnection.BorderStyle = StatusBarPanelBorderStyle.Sunken;
      _sbPanelConnection.AutoSize = StatusBarPanelAutoSize.Contents;
      _sbPanelConnection.Alignment = HorizontalAlignment.Left;
      _sbPanelConnection.Text = "Disconnected";
      _sbPanelConnection.Icon = Resources.Disconnected;
      // StatusBar_PanelClick matches this Name, so renaming it breaks click-to-connect on the
      // panel.
      _sbPanelConnection.Name = "Connection Panel";

      _sbPanelSource = new StatusBarPanel();
      _sbPanelSource.BorderStyle = StatusBarPanelBorderStyle.Sunken;
      _sbPanelSource.AutoSize = StatusBarPanelAutoSize.Spring;
      _sbPanelSource.Alignment = HorizontalAlignment.Center;
      _sbPanelSource.Text = "No source loaded";
      _sbPanelSource.Name = "Source Panel";

      _sbPanelRight = new StatusBarPanel();
      _sbPanelRight.BorderStyle = StatusBarPanelBorderStyle.Raised;
      _sbPanelRight.AutoSize = StatusBarPanelAutoSize.Contents;
      _sbPanelRight.Alignment = HorizontalAlignment.Left;
      _sbPanelRight.ToolTipText = "Number of events sent";
      _sbPanelRight.Text = "Sent: 0";
      _sbPanelRight.Name = "Right Panel";

      _statusBar = new StatusBar();
      _statusBar.ShowPanels = true;
      _statusBar.Panels.Add(_sbPanelLeft);
      _statusBar.Panels.Add(_sbPanelSource);
      _statusBar.Panels.Add(_sbPanelConnection);
      _statusBar.Panels.Add(_sbPanelRight);

      _statusBar.PanelClick += new StatusBarPanelClickEventHandler(this.StatusBar_PanelClick);
      _statusBar.Click += new EventHandler(this.StatusBar_Click);

      Controls.Add(_statusBar);
    }

    /// <summary>
    /// A click on the connection panel toggles the connection exactly like buttonConnect.
    /// </summary>
    private void StatusBar_PanelClick(System.Object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
    {
      StatusBarPanel statusBarPanel = e.StatusBarPanel;
      if (statusBarPanel != null)
      {
        if (statusBarPanel.Name.Equals("Connection Panel"))
          buttonConnect_Click(sender, e);
      }
    }

    private void StatusBar_Click(System.Object sender, System.EventArgs e)
    {
    }
    #endregion Status bar

    #region Connection
    /// <summary>
    /// False when no socket has been created yet; otherwise the socket's ConnectedEx.
    /// </summary>
    private bool IsConnected()
    {
      if (_connection == null)
        return false;
      return _connection.ConnectedEx;
    }

    /// <summary>
    /// Detaches the handler before disconnecting the old socket, so its disconnect event does not
    /// reach the form while the new socket is set up.
    /// </summary>
    private void ReCreateTransmitter()
    {
      if (_connection != null)
      {
        _connection.OnDisconnect -= OnDisconnect;
        _connection.Disconnect();
      }

      _connection = null;

      _connection = new SocketConnection();
      _connection.OnDisconnect += new EventHandler<ConnectionDisconnectEventArgs>(OnDisconnect);
    }

    private void OnDisconnect(object sender, ConnectionDisconnectEventArgs e)
    {
      // Raised on a socket thread: the play timer is stopped on the UI thread, where it ticks.
      if (this.InvokeRequired)
      {
        // BeginInvoke posts the call and returns at once, so the socket thread is not held up by
        // UI work.
        this.BeginInvoke(new MethodInvoker(() => { OnDisconnect(sender, e); }));
        return;
      }

      _playTimer.Stop();
      UpdateUI();
    }

    /// <summary>
    /// Stops the timer first so no tick sends on a closing socket. The handler is detached so this
    /// deliberate disconnect does not also raise OnDisconnect.
    /// </summary>
    private void Disconnect()
    {
      _playTimer.Stop();
      if (_connection != null)
      {
        _connection.OnDisconnect -= OnDisconnect;
        _connection.Disconnect();
        _connection = null;
      }
    }

    /// <summary>
    /// Without bForceReconnect a live connection is reused. A non-numeric port makes int.Parse
    /// throw, which shows the same error box. A Connect that does not throw but leaves the socket
    /// disconnected also returns false.
    /// </summary>
    private bool MakeSureConnectedToServer(bool bForceReconnect)
    {
      if (!bForceReconnect && IsConnected())
        return true;

      try
      {
        ReCreateTransmitter();
        _connection.Connect(textBoxServer.Text, int.Parse(textBoxServerPort.Text));
      }
      catch (Exception error)
      {
        MessageBox.Show("Failed to connect to " + textBoxServer.Text + ":" + textBoxServerPort.Text
                           + " - " + error.Message, "Connection Error");
        UpdateUI();
        return false;
      }
      if (!IsConnected())
      {
        UpdateUI();
        return false;
      }
      UpdateUI();
      return true;
    }

    /// <summary>
    /// Returns at once when events exist and no reload is forced. Otherwise it clears the lists,
    /// rewinds to position 0, loads, sizes the slider to the result and recomputes the intervals.
    /// The return value is the loader's result.
    /// </summary>
    private bool MakeSureSourceLoaded(bool bForceReload, bool bPollMode)
    {
      if (!bForceReload && _listMessages.Count > 0)
        return true;
      _listMessages.Clear();
      _listIntervals.Clear();
      _currentPosition = 0;
      bool bRet = false;

      using (new WaitCursor())
      {
        if (_bUsingFile)
        {
          bRet = LoadFile(_fileProperties, true);
        }
        else
        {
          bRet = LoadFeaturesFromService(bPollMode);
        }

        // The loaders replace _listMessages with new lists, so the new contents are checked here.
        if (_listMessages != null && _listMessages.Count > 0)
        {
          buttonSliderNext.Enabled = true;
          buttonSliderPrevious.Enabled = true;
          trackBarCurrentPosition.Minimum = 1;
          // The slider is 1-based: 40 events give a range of 1 to 40.
          trackBarCurrentPosition.Maximum = _listMessages.Count;
          trackBarCurrentPosition.Enabled = true;
          // Runs after every load, including each poll-mode reload on a tick.
          _bValidTimeField = ReCalculateListIntervals(false);
        }
        else
        {
          buttonSliderNext.Enabled = false;
          buttonSliderPrevious.Enabled = false;
          trackBarCurrentPosition.Minimum = 1;
          trackBarCurrentPosition.Maximum = 1;
          trackBarCurrentPosition.Enabled = false;
        }
      }
      UpdateUI();
      return bRet;
    }
    #endregion Connection

    #region UI update
    /// <summary>
    /// Poll mode needs a layer URL and a connection but no loaded events, because each tick
    /// reloads. The other modes need at least one event. Every mode needs the timer to be stopped.
    /// </summary>
    private bool CanPlay()
    {
      if(_playMode == PlayMode.Poll)
      {
        if (_serverConnection == null)
          return false;
        if (String.IsNullOrEmpty(_serverConnection.LayerUrl))
          return false;
        return (!_playTimer.Enabled && IsConnected());
      }
      return (!_playTimer.Enabled && _listMessages.Count > 0 && IsConnected());
    }

    private bool CanPause()
    {
      return (_playTimer.Enabled);
    }

    /// <summary>
    /// Ignores the mode: in poll mode with nothing loaded yet, Step stays disabled even though a
    /// tick would load.
    /// </summary>
    private bool CanStep()
    {
      return (!_playTimer.Enabled && _listMessages.Count > 0 && IsConnected());
    }

    /// <summary>
    /// A cancelled dialog leaves everything unchanged. Otherwise the dialog's settings are copied
    /// in and the source is force-reloaded.
    /// </summary>
    private void buttonBrowse_Click(object sender, EventArgs e)
    {
      if (_bUsingFile)
      {
        if (_loadFileForm.ShowDialog(this) != DialogResult.OK)
          return;

        // If the value changes, this raises numTimeFieldIndex_ValueChanged, which recomputes
        // intervals for the old list before the reload below recomputes them again.
        numTimeFieldIndex.Value = (decimal)_loadFileForm.TimeFieldIndex;
        textBoxSource.Text = _loadFileForm.FileName;
        _fileProperties = _loadFileForm.FileProperties;
        _toolTip.SetToolTip(textBoxSource, textBoxSource.Text);

        MakeSureSourceLoaded(true, false);
      }
      else
      {
        if (_loadLayerForm.ShowDialog(this) != DialogResult.OK)
          return;
        // A null connection returns early and leaves the source text as it was.
        _serverConnection = _loadLayerForm.AgsConnection;
        if (_serverConnection == null)
          return;

        numTimeFieldIndex.Value = (decimal)_loadLayerForm.TimeFieldIndex;
        textBoxSource.Text = _serverConnection.LayerUrl;
        _toolTip.SetToolTip(textBoxSource, textBoxSource.Text);

        MakeSureSourceLoaded(true, false);
      }
    }

    /// <summary>
    /// Refreshes every control, the title and the status bar from the form's state. Most handlers
    /// call it last.
    /// </summary>
    private void UpdateUI()
    {
      // A call from off the UI thread is re-posted to it, and this one returns at once.
      if (this.InvokeRequired)
      {
        // We're not in the UI thread, so we need to call BeginInvoke
        this.BeginInvoke(new MethodInvoker(() => { UpdateUI(); }));
        return;
      }

      // Below 100 ms between ticks the balloon is inactive; at 100 ms or more, or when stopped, it
      // is active.
      if (_playTimer.Enabled && _playTimer.Interval < 100)
      {
        _toolTipBaloon.Active = false;
      }
      else
      {
        _toolTipBaloon.Active = true;
      }

      this.Text = _formTitle + " - " + _sourceLoaded.GetDisplayName(false);

      bool bConnected = IsConnected();
      // Host and port are read only when connecting, so they are locked while connected.
      textBoxServer.Enabled = !bConnected;
      textBoxServerPort.Enabled = !bConnected;

      if (_bUsingFile)
      {
        buttonBrowse.Image = _loadFileImage;
        _toolTip.SetToolTip(buttonBrowse, "Load File");
      }
      else
      {
        buttonBrowse.Image = _loadLayerImage;
        _toolTip.SetToolTip(buttonBrowse, "Load Layer");
      }

      if (bConnected)
      {
        buttonConnect.Image = _connectedImage;
        _toolTip.Active = false;
        _toolTip.SetToolTip(buttonConnect, "Click to Disconnect");
        _toolTip.Active = true;
      }
      else
      {
        buttonConnect.Image = _disconnectedImage;
        _toolTip.Active = false;
        _toolTip.SetToolTip(buttonConnect, "Click to Connect");
        _toolTip.Active = true;
      }

      // Play and Pause share one location, so only one of them is visible. When neither is
      // possible, Play is shown disabled.
      bool bPlay = CanPlay();
      bool bPause = CanPause();

      buttonPlay.Enabled = bPlay;
      buttonPlay.Visible = bPlay;
      buttonPause.Enabled = bPause;
      buttonPause.Visible = bPause;
      buttonStep.Enabled = CanStep();

      if (!bPlay && !bPause)
        buttonPlay.Visible = true;

      // For example 2.5 shows "Real Rate x2.5" and 0.5 shows "Real Rate x0.5".
      if (_realRate == 1.0)
        rdRealRate.Text = "Real Rate";
      else
        rdRealRate.Text = "Real Rate x" + _realRate.ToString("0.#");

      buttonClearCounters.Image = _clearCountersImage;

      _sbPanelLeft.Text = "Events: " + _listMessages.Count.ToString();
      _sbPanelSource.Text = _sourceLoaded.GetDisplayName(true);
      _sbPanelSource.ToolTipText = _sourceLoaded.GetDisplayName(false);
      _sbPanelRight.Text = "Sent: " + _totalMessagesTransmitted.ToString();

      if (IsConnected())
      {
        _sbPanelConnection.Icon = Resources.Connected;
        _sbPanelConnection.Text = textBoxServer.Text + ":" + textBoxServerPort.Text;
        _sbPanelConnection.ToolTipText = textBoxServer.Text + ":" + textBoxServerPort.Text + " (Click to Disconnect)";
      }
      else
      {
        _sbPanelConnection.Icon = Resources.Disconnected;
        _sbPanelConnection.Text = "Disconnected";
        _sbPanelConnection.ToolTipText = "Disconnected (Click to Connect)";
      }

      if (_listMessages != null)
      {
        // Converts to 1-based. After a non-looping play ends, _currentPosition equals Count, so
        // this becomes Count+1; the label then shows END and the last event is displayed.
        int currentPosition = _currentPosition + 1;
        String currentMessage = "";
        if (_listMessages.Count == 0)
        {
          lblSliderStart.Text = "0";
          lblSliderEnd.Text = "0";
          lblSliderCurrent.Text = "0";
          _currentPosition = 0;
          // With no events everything shows 0 and the slider sits at its minimum.
          currentPosition = trackBarCurrentPosition.Minimum;
        }
        else
        {
          lblSliderStart.Text = "1";
          lblSliderEnd.Text = _listMessages.Count.ToString();
          if (currentPosition > _listMessages.Count)
          {
            lblSliderCurrent.Text = "END";
            currentPosition = _listMessages.Count;
          }
          else
          {
            lblSliderCurrent.Text = currentPosition.ToString();
          }
          currentMessage = _listMessages[currentPosition - 1]; // 1-based position, 0-indexed list
        }
        // The range check stops TrackBar.Value from throwing on an out-of-range position.
        if (currentPosition >= trackBarCurrentPosition.Minimum && currentPosition <= trackBarCurrentPosition.Maximum)
        {
          trackBarCurrentPosition.Value = currentPosition;
        }
        // Keeps about 20 tick marks: 50 events give a mark every 2, and 450 events give one every
        // 22 because of integer division.
        if (trackBarCurrentPosition.Maximum < 20)
        {
          trackBarCurrentPosition.TickFrequency = 1;
        }
        else
        {
          trackBarCurrentPosition.TickFrequency = trackBarCurrentPosition.Maximum / 20;
        }

        // Messages longer than 500 characters are cut to their first 499 characters followed by "
        // ...".
        String displayString = (currentMessage.Length <= MAX_MESSAGE_LENGTH_TO_SHOW)
                               ? currentMessage : currentMessage.Substring(0, MAX_MESSAGE_LENGTH_TO_SHOW - 1) + " ...";
        tbSliderMessage.Text = displayString;
        SetToolTipBaloon(tbSliderMessage, displayString);
      }

      grpSlider_Resize(null, null);

      // Passing false refreshes the before and after preview for the event at _currentPosition
      // without touching the last-sent text.
      SetNextMessageStrings(false);

      tbFieldValueBefore.Text = _nextMessageFieldValueBefore;
      tbFieldValueAfter.Text = _nextMessageFieldValueAfter;

      pbIlegalTimeField.Visible = !_bValidTimeField;

      String sentMessageDisplayString = (_nextMessageSentFormatted.Length <= MAX_MESSAGE_LENGTH_TO_SHOW)
                        ? _nextMessageSentFormatted : _nextMessageSentFormatted.Substring(0, MAX_MESSAGE_LENGTH_TO_SHOW - 1) + " ...";
      tbLastMessageSent.Text = sentMessageDisplayString;
      SetToolTipBaloon(tbLastMessageSent, sentMessageDisplayString);
    }

    private const int MAX_TOOL_TIP_LINE_LENGTH = 50;
    /// <summary>
    /// Breaks long captions by inserting "\n" before every 50th character: 120 characters give
    /// lines of 50, 50 and 20. Captions of 50 or fewer characters pass through unchanged.
    /// </summary>
    private void SetToolTipBaloon(Control control, string caption)
    {
      string captionToUse = caption;
      if (caption.Length > MAX_TOOL_TIP_LINE_LENGTH)
      {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < caption.Length; i++)
        {
          if (i != 0 && i % MAX_TOOL_TIP_LINE_LENGTH == 0)
          {
            sb.Append("\n");
          }
          sb.Append(caption[i]);
        }
        captionToUse = sb.ToString();
      }
      _toolTipBaloon.SetToolTip(control, captionToUse);
    }
    #endregion UI update

    #region Load Data
    /// <summary>
    /// Display cap for message text; CreateToolTips also uses the same value as a delay.
    /// </summary>
    const int MAX_MESSAGE_LENGTH_TO_SHOW = 500;

    /// <summary>
    /// The list and source name are reset before loading, so a failed load leaves no events and no
    /// source name. The -1 and keepEventSep values are passed straight to the dialog's loader.
    /// </summary>
    private bool LoadFile(FileProperties fileProperties, bool keepEventSep)
    {
      _listMessages = new List<string>();
      _sourceLoaded.Clear();

      List<string> listMessages = _loadFileForm.LoadFile(fileProperties, -1, keepEventSep);
      if (listMessages == null)
        return false;

      _listMessages = listMessages;
      _sourceLoaded.SetFilename(fileProperties.FileName);
      return true;
    }

    /// <summary>
    /// Resets the list and source the same way as LoadFile. Without a layer connection it returns
    /// false; otherwise it imports features with the dialog's current settings and takes the
    /// display source from the connection.
    /// </summary>
    private bool LoadFeaturesFromService(bool bPollMode)
    {
      _listMessages = new List<string>();
      _sourceLoaded.Clear();

      if (_serverConnection == null)
        return false;

      List<string> listMessages = _serverConnection.ImportFeatures(_loadLayerForm.InputGED, _loadLayerForm.OutputGEDName, false, bPollMode, _loadLayerForm.AsWGS84, _loadLayerForm.AsXYZ);
      if (listMessages == null)
        return false;

      _listMessages = listMessages;
      _sourceLoaded = _serverConnection.Source;
      return true;
    }
    #endregion Load Data

    #region Buttons
    /// <summary>
    /// Rewinds without stopping the timer, so a running play continues from the first event.
    /// </summary>
    private void buttonGotoStart_Click(object sender, EventArgs e)
    {
      _currentPosition = 0;
      UpdateUI();
    }

    /// <summary>
    /// Past the end it wraps to 0 when looping and otherwise stays on the last event.
    /// </summary>
    private void buttonSliderNext_Click(object sender, EventArgs e)
    {
      _currentPosition++;
      if (_currentPosition > _listMessages.Count - 1)
      {
        if (_loop)
          _currentPosition = 0;
        else
          _currentPosition = _listMessages.Count - 1;
      }
      UpdateUI();
    }

    /// <summary>
    /// Before the start it wraps to the last event when looping and otherwise stays on the first.
    /// </summary>
    private void buttonSliderPrevious_Click(object sender, EventArgs e)
    {
      _currentPosition--;
      if (_currentPosition < 0)
      {
        if (_loop)
          _currentPosition = _listMessages.Count - 1;
        else
          _currentPosition = 0;
      }
      UpdateUI();
    }

    /// <summary>
    /// Stops any running play and resets the poll object id, then connects and loads if needed
    /// (with no forced reload) and starts with the interval for the active mode.
    /// </summary>
    private void buttonPlay_Click(object sender, EventArgs e)
    {
      _playTimer.Stop();
      ResetPoll();

      if (!MakeSureConnectedToServer(false))
        return;
      if (!MakeSureSourceLoaded(false, false))
        return;

      switch (_playMode)
      {
        case PlayMode.ConstantRate:
          // Constant rate waits one full interval before the first send.
          _playTimer.Interval = (int)numMessagesInterval.Value;
          break;
        case PlayMode.RealRate:
          _playTimer.Interval = 1; // 1 ms; kick it off immediately, and the subsequent intervals will be computed in ResetPlayTimerInterval.
          break;
        case PlayMode.Poll:
          _playTimer.Interval = 1; // 1 ms; kick it off immediately, and the subsequent intervals will be computed in ResetPlayTimerInterval.
          break;
      }

      _playTimer.Start();
      UpdateUI();
    }

    private void buttonPause_Click(object sender, EventArgs e)
    {
      _playTimer.Stop();
      UpdateUI();
    }

    /// <summary>
    /// Stops the timer and makes sure of the connection and source; in poll mode this reloads the
    /// layer on every tick. It then sends one batch and restarts the timer only while
    /// PublishMessages says to continue. A failed connect or load leaves the timer stopped.
    /// </summary>
    private void OnPlayTimerTick(object sender, EventArgs e)
    {
      _playTimer.Stop();
      if (!MakeSureConnectedToServer(false))
        return;
      if (!MakeSureSourceLoaded(_playMode == PlayMode.Poll, (_playMode == PlayMode.Poll)))
        return;

      if (PublishMessages())
      {
        // Runs after the position has advanced, so real-rate play waits for the gap before the
        // next event. Example: intervals [1, 2500, 1] at 100% give 2500 ms after event 0 is sent.
        ResetPlayTimerInterval();
        _playTimer.Start();
      }
      UpdateUI();
    }

    /// <summary>
    /// Sends one batch the same way as a tick but never starts the timer.
    /// </summary>
    private void buttonStep_Click(object sender, EventArgs e)
    {
      _playTimer.Stop();
      if (!MakeSureConnectedToServer(false))
        return;
      if (!MakeSureSourceLoaded(_playMode == PlayMode.Poll, (_playMode == PlayMode.Poll)))
        return;

      PublishMessages();
      UpdateUI();
    }

    /// <summary>
    /// Returns false when there is no layer connection; Play ignores the result.
    /// </summary>
    private bool ResetPoll()
    {
      if (_serverConnection == null)
        return false;
      _serverConnection.ResetObjectId();
      return true;
    }

    /// <summary>
    /// Sends a batch from _currentPosition and returns whether play should continue. Example with
    /// constant rate, count 3, 5 events and position 3: it sends events 3 and 4, then wraps to 0
    /// and sends event 0 when looping. Without looping it returns false after event 4 and leaves
    /// the position at 5.
    /// </summary>
    private bool PublishMessages()
    {
      int cnt = 1;
      switch (_playMode)
      {
        case PlayMode.ConstantRate:
          // The designer sets no minimum on this control, so a count of 0 sends nothing in a
          // batch.
          cnt = (int)numMessagesCount.Value;
          break;
        case PlayMode.RealRate:
          cnt = 1;
          break;
        case PlayMode.Poll:
          // Poll reloads rewind to 0, so this count sends the whole layer once.
          cnt = _listMessages.Count; // push everything
          break;
      }

      for (int i = 0; i < cnt; i++)
      {
        // The result is not checked; the position advances even if sending failed.
        PublishOneMessage();

        _currentPosition++;
        if (_currentPosition > _listMessages.Count - 1)
        {
          if (_playMode == PlayMode.Poll)
          {
            _currentPosition = 0;
            // Poll play keeps going after the last event, because the next tick reloads anyway.
            return true; // keep looping indefinitely
          }
          else if (_loop)
          {
            _currentPosition = 0;
          }
          else
          {
            return false; // stop now
          }

        }
      }
      return true;
    }

    /// <summary>
    /// Builds the event text with SetNextMessageStrings(true) and sends it. Any exception is
    /// written to the trace and returns false. The counter increases only after SendMessage
    /// returns.
    /// </summary>
    private bool PublishOneMessage()
    {
      try
      {
        if (!SetNextMessageStrings(true))
          return false;
        String msg = _nextMessageSentFormatted;
        if (msg != null)
        {
          _connection.SendMessage(msg);
          _totalMessagesTransmitted++;
        }
      }
      catch (Exception error)
      {
        Trace.WriteLine(error.Message);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Reads the event at _currentPosition and splits it with the file's field separator. If the
    /// time index is inside the field range, it records the value before and after the optional
    /// override and rejoins the fields. Example: "A,B,C" with index 1 gives B before and after, or
    /// the current UTC time after when the override is on. Index 5 on that event leaves both values
    /// empty and the text unchanged. An empty or out-of-range event returns false without changing
    /// anything.
    /// </summary>
    private bool SetNextMessageStrings(bool bSetLastMessageSent)
    {
      String message = GetMessage(_currentPosition);
      if (String.IsNullOrEmpty(message))
        return false;

      _nextMessageFieldValueBefore = "";
      _nextMessageFieldValueAfter = "";

      // converts "field1, field2" to array [field1, field2]
      String[] fields = Helper.SplitMessageToFields(message, _fileProperties.FieldSeparator, false);
      if (_timeFieldIndex >= 0 && _timeFieldIndex < fields.Length)
      {
        _nextMessageFieldValueBefore = fields[_timeFieldIndex];
        if (_bSetCurrentTime)
          fields[_timeFieldIndex] = DateTime.UtcNow.ToString("o");
        _nextMessageFieldValueAfter = fields[_timeFieldIndex];

        // save original trailing whitespace
        string originalTrailingWhitespace = Helper.GetTrailingWhitespace(message);

        // recreate message with replaced time field
        message = String.Join(_fileProperties.FieldSeparator, fields);

        // restore original trailing whitespace, if any
        string newTrailingWhitespace = Helper.GetTrailingWhitespace(message);
        // Whitespace at the end (such as a line ending) that the split and join lost is put back
        // only when the rebuilt text has none, so it is never doubled.
        if (originalTrailingWhitespace.Length > 0 && newTrailingWhitespace.Length == 0)
          message += originalTrailingWhitespace;
      }

      // UpdateUI passes false, so a refresh never changes what is shown as last sent.
      if (bSetLastMessageSent)
      {
        _nextMessageSentFormatted = message;
        _nextMessageFields = fields;
      }

      return true;
    }

    #region get messages
    /// <summary>
    /// Returns null for any out-of-range position, including every position when nothing is loaded.
    /// </summary>
    private String GetMessage(int position)
    {
      if (position < 0 || position > _listMessages.Count - 1)
        return null;

      return _listMessages[position];
    }

    /// <summary>
    /// The message passed to Helper can be null when the position is out of range.
    /// </summary>
    private DateTime? GetMessageTime(int position, bool forPreview)
    {
      string message = GetMessage(position);
      return Helper.GetMessageTime(message, _fileProperties.FieldSeparator, _timeFieldIndex, forPreview);
    }
    #endregion get messages
    #endregion Buttons

    #region Ctrl change event handlers
    /// <summary>
    /// Flips the flag on every change instead of reading Checked, so it mirrors the box only while
    /// both started equal.
    /// </summary>
    private void chkContinuous_CheckedChanged(object sender, EventArgs e)
    {
      _loop = !_loop;
    }

    private void chkSetCurrentTime_CheckedChanged(object sender, EventArgs e)
    {
      _bSetCurrentTime = chkSetCurrentTime.Checked;
      UpdateUI();
    }

    /// <summary>
    /// Recomputes intervals and the warning icon for the new index. With nothing loaded the
    /// recalculation returns false, so the warning icon shows.
    /// </summary>
    private void numTimeFieldIndex_ValueChanged(object sender, EventArgs e)
    {
      _timeFieldIndex = (int)numTimeFieldIndex.Value;
      _bValidTimeField = ReCalculateListIntervals(false);
      UpdateUI();
    }

    /// <summary>
    /// The slider is 1-based and the position is 0-based, so slider value 1 means event 0.
    /// </summary>
    private void trackBarCurrentPosition_Scroll(object sender, EventArgs e)
    {
      _currentPosition = trackBarCurrentPosition.Value - 1;
      UpdateUI();
    }

    /// <summary>
    /// Clears only the sent count and last-sent text; the playback position is kept.
    /// </summary>
    private void buttonClearCounters_Click(object sender, EventArgs e)
    {
      _totalMessagesTransmitted = 0;
      _nextMessageSentFormatted = "";
      UpdateUI();
    }

    /// <summary>
    /// Stops playback and then toggles the connection. The button is disabled while the wait cursor
    /// shows, so a second click cannot start an overlapping connect.
    /// </summary>
    private void buttonConnect_Click(object sender, EventArgs e)
    {
      using (new WaitCursor())
      {
        _playTimer.Stop();
        buttonConnect.Enabled = false;
        if (IsConnected())
        {
          Disconnect();
        }
        else
        {
          MakeSureConnectedToServer(true);
        }
        UpdateUI();
        buttonConnect.Enabled = true;
      }
    }

    /// <summary>
    /// Index 0 selects file mode and any other index selects layer mode. The loaded events and
    /// source name are cleared; UpdateUI then rewinds the position because the list is empty.
    /// </summary>
    private void comboSource_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (comboSource.SelectedIndex == 0)
        _bUsingFile = true;
      else
        _bUsingFile = false;

      _listMessages.Clear();
      _sourceLoaded.Clear();
      textBoxSource.Text = "";
      _toolTip.SetToolTip(textBoxSource, textBoxSource.Text);
      UpdateUI();
    }

    /// <summary>
    /// KeyPreview is on, so the form sees Ctrl+S before the focused control. SuppressKeyPress stops
    /// the key from reaching that control.
    /// </summary>
    private void SimulatorForm_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Control && e.KeyCode == Keys.S)
      {
        SaveToFile();
        e.SuppressKeyPress = true;
      }
    }
    #endregion Ctrl change event handlers

    #region Save
    /// <summary>
    /// Returns false without a dialog when nothing is loaded. Each event is passed through
    /// Helper.NormalizeWithEOL and written with no extra separator. Any write error is shown and
    /// returns false.
    /// </summary>
    private bool SaveToFile()
    {
      if (_listMessages == null || _listMessages.Count == 0)
        return false;

      _saveFileDialog.FileName = _sourceLoaded.GetDisplayName(true);
      if (_saveFileDialog.ShowDialog(this) != DialogResult.OK)
        return false;

      try
      {
        using (StreamWriter outputFile = new StreamWriter(_saveFileDialog.FileName))
        {
          foreach (string message in _listMessages)
          {
            string normalized = Helper.NormalizeWithEOL(message);
            outputFile.Write(normalized);
          }
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, "Save To File Error");
        return false;
      }
      return true;
    }
    #endregion Save

    #region UI
    /// <summary>
    /// Each radio handler runs for the button being unchecked as well as the one being checked.
    /// Both update the enabled state, but only the checked one sets the mode and interval.
    /// </summary>
    private void rdConstantRate_CheckedChanged(object sender, EventArgs e)
    {
      chkContinuous.Enabled = rdConstantRate.Checked;
      numMessagesCount.Enabled = rdConstantRate.Checked;
      numMessagesInterval.Enabled = rdConstantRate.Checked;
      lblMessagesPer.Enabled = rdConstantRate.Checked;
      lblMS.Enabled = rdConstantRate.Checked;
      if (rdConstantRate.Checked)
      {
        _playMode = PlayMode.ConstantRate;
        // If the timer is running, it restarts at once with the new mode's interval.
        ResetPlayTimerInterval();
        UpdateUI();
      }
    }

    private void rdRealRate_CheckedChanged(object sender, EventArgs e)
    {
      chkContinuous.Enabled = rdRealRate.Checked;
      numRealRateSpeed.Enabled = rdRealRate.Checked;
      if (rdRealRate.Checked)
      {
        _playMode = PlayMode.RealRate;
        ResetPlayTimerInterval();
        UpdateUI();
      }
    }

    private void rdPollRate_CheckedChanged(object sender, EventArgs e)
    {
      // polling has no restrictions on the number of events to return; always sends everything (this is by design)
      chkContinuous.Enabled = !rdPollRate.Checked; // can't disable continuous play in poll mode (pretend it's checked)

      // polling does not support reading in real time; poll interval is by time only.
      numPollInterval.Enabled = rdPollRate.Checked;

      if (rdPollRate.Checked)
      {
        _playMode = PlayMode.Poll;
        ResetPlayTimerInterval();
        UpdateUI();
      }
    }

    /// <summary>
    /// LargeChange follows the event count, but is at least 1, so paging the slider always moves by
    /// at least one event.
    /// </summary>
    private void numMessagesCount_ValueChanged(object sender, EventArgs e)
    {
      int eventCount = (int)numMessagesCount.Value;
      if (eventCount < 1)
        eventCount = 1;
      trackBarCurrentPosition.LargeChange = eventCount;
    }

    private void numMessagesInterval_ValueChanged(object sender, EventArgs e)
    {
      ResetPlayTimerInterval();
    }

    /// <summary>
    /// Percent to multiplier: 100 gives 1.0 and 50 gives 0.5.
    /// </summary>
    private void numRealRateSpeed_ValueChanged(object sender, EventArgs e)
    {
      int val = (int)numRealRateSpeed.Value;
      _realRate = val / 100.0;
      ResetPlayTimerInterval();
      UpdateUI();
    }

    private void lblRealRateSpeed_Click(object sender, EventArgs e)
    {
      // Clicking the % label resets the speed to 100%, and ValueChanged then sets the rate to 1.0.
      numRealRateSpeed.Value = 100;
    }

    /// <summary>
    /// Stops a running timer, computes the interval for the mode and restarts the timer, so the
    /// countdown begins again from the new value. Real rate divides the gap before the current
    /// event by the speed: 2500 ms at 250% gives 1000 ms, and at 10% it gives 25000 ms. Past the
    /// end of the gap list the 1000 ms default is used. Poll turns seconds into ms: 5 gives 5000.
    /// </summary>
    private void ResetPlayTimerInterval()
    {
      bool bWasRunning = false;
      if (_playTimer.Enabled)
      {
        bWasRunning = true;
        _playTimer.Stop();
      }

      int intervalMS = 1000; // default value is 1 second
      switch (_playMode)
      {
        case PlayMode.ConstantRate:
          intervalMS = (int)numMessagesInterval.Value;
          break;
        case PlayMode.RealRate:
          if (_currentPosition < _listIntervals.Count)
            intervalMS = (int)(_listIntervals[_currentPosition] / _realRate);
          break;
        case PlayMode.Poll:
          intervalMS = 1000 * (int)numPollInterval.Value;
          break;
      }
      // Zero or negative results, such as a gap divided by a very large speed, become 1 ms.
      _playTimer.Interval = (intervalMS < 1) ? 1 : intervalMS; // # of ms, must be at least 1ms.

      if (bWasRunning)
      {
        _playTimer.Start();
      }
    }

    /// <summary>
    /// Centres the current-position label and right-aligns the end label with the slider's right
    /// edge. With the designer sizes this puts them at 372/2-13 = 173 and 356-25 = 331.
    /// </summary>
    private void grpSlider_Resize(object sender, EventArgs e)
    {
      lblSliderCurrent.Left = (grpSlider.Width / 2) - 13;
      lblSliderEnd.Left = trackBarCurrentPosition.Right - lblSliderEnd.Size.Width;
    }

    private void mnuSaveAs_Click(object sender, EventArgs e)
    {
      SaveToFile();
    }

    private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      Application.Exit();
    }

    private void compactViewToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      SwitchToCompactView();
    }

    private void standardViewToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      SwitchToStandardView();
    }

    private void alwaysOnTopToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      // Toggles always-on-top; the menu check mark mirrors the result.
      TopMost = !TopMost;
      alwaysOnTopToolStripMenuItem.Checked = TopMost;
    }

    /// <summary>
    /// Raises opacity in steps of 0.025, up to 1.0.
    /// </summary>
    private void increaseToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      double value = Opacity + 0.025;
      if (value > 1.0)
        value = 1.0;
      Opacity = value;
    }

    private void decreaseToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      // Lowers opacity in steps of 0.025, never below 0.1.
      double value = Opacity - 0.025;
      if (value < 0.1)
        value = 0.1;
      Opacity = value;
    }

    private void mnuCommandLineArguments_Click(object sender, System.EventArgs e)
    {
      ShowHelp(false);
    }

    private void mnuAbout_Click(object sender, System.EventArgs e)
    {
      AboutForm aboutForm = new AboutForm();
      aboutForm.ShowDialog();
    }

    /// <summary>
    /// A right click on the form's background returns to standard view.
    /// </summary>
    private void SimulatorForm_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        standardViewToolStripMenuItem_Click(null, null);
      }
    }

    /// <summary>
    /// Hides everything except the interval and play groups and moves both to the top. The size is
    /// fixed at the standard minimum width and _compactHeight. The current size is saved as the
    /// standard size only when the window is at least standard height, so a compact size is never
    /// stored.
    /// </summary>
    private void SwitchToCompactView()
    {
      this.SuspendLayout();
      FormBorderStyle = FormBorderStyle.FixedDialog;
      _statusBar.SizingGrip = false;
      _mainMenuStrip.Visible = false;
      grpProperties.Visible = false;
      grpSlider.Visible = false;
      grpOverrideFieldValue.Visible = false;
      grpMessage.Visible = false;
      grpInterval.Location = new System.Drawing.Point(grpInterval.Location.X, 0);
      grpPlay.Location = new System.Drawing.Point(grpPlay.Location.X, 0);
      if (Size.Height >= _standardMinimumSize.Height)
        _standardSize = Size;
      MinimumSize = new System.Drawing.Size(_standardMinimumSize.Width, _compactHeight);
      MaximumSize = new System.Drawing.Size(_standardMinimumSize.Width, _compactHeight);
      Size = new System.Drawing.Size(_standardMinimumSize.Width, _compactHeight);
      this.ResumeLayout();
    }

    /// <summary>
    /// Shows all groups again, moves the two groups back to their standard Y, and restores the size
    /// limits and the last standard size.
    /// </summary>
    private void SwitchToStandardView()
    {
      this.SuspendLayout();
      FormBorderStyle = FormBorderStyle.Sizable;
      _statusBar.SizingGrip = true;
      _mainMenuStrip.Visible = true;
      grpProperties.Visible = true;
      grpSlider.Visible = true;
      grpOverrideFieldValue.Visible = true;
      grpMessage.Visible = true;
      grpInterval.Location = new Point(grpInterval.Location.X, _standardLocationY);
      grpPlay.Location = new System.Drawing.Point(grpPlay.Location.X, _standardLocationY);
      MinimumSize = _standardMinimumSize;
      MaximumSize = _standardMaximumSize;
      Size = _standardSize;
      this.ResumeLayout();
    }

    /// <summary>
    /// A height equal to _compactHeight means compact view is showing.
    /// </summary>
    private void SwitchView()
    {
      if (Size.Height == _compactHeight)
      {
        SwitchToStandardView();
      }
      else
      {
        SwitchToCompactView();
      }
    }

    /// <summary>
    /// A maximize command or a double-click on the title bar toggles between compact and standard
    /// view instead. The message is not passed to the base class, so the window never maximizes.
    /// </summary>
    protected override void WndProc(ref Message message)
    {
      bool isMaximizeEvent = message.Msg == WM_SYSCOMMAND && ((int) message.WParam == SC_MAXIMIZE);
      bool isMaximizeByDblClick = message.Msg == WM_NCLBUTTONDBLCLK;

      if (isMaximizeEvent || isMaximizeByDblClick)
      {
        SwitchView();
        return; // don't even call the superclass's WndProc, since we don't want to Maximize or allow the double click fire
      }
      base.WndProc(ref message);
    }

    /// <summary>
    /// Win32 message and system-command codes that WndProc compares against.
    /// </summary>
    private const int WM_SYSCOMMAND = 0x112;
    private const int WM_NCLBUTTONDBLCLK = 0xA3;  // window header double click event
    private const int WM_LBUTTONDBLCLK = 0x0203;  // no title bar window header double click event
    private const int SC_MAXIMIZE = 0xF030;
    private const int SC_MINIMIZE = 0xF020;

    #endregion UI
  }
}

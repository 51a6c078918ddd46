using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;
using System.IO;

using GeoEvent.Logger.Properties;
using GeoEvent.Logger.Common;
using GeoEvent.Logger.Connections;

namespace GeoEvent.Logger.Forms
{
  public partial class MainForm : Form
  {
    #region Member Variables

    // Maximum number of characters of a message that we'll display in the message list
    private const int MAX_MESSAGE_LENGTH_TO_LIST = 5000;

    // If true we'll show an error message box if we get an error trying to connect
    bool _bShowErrorMessageOnConnectError = false;

    // The total number of messages received
    long _totalMessagesCount = 0;

    // The Connection (output) object currently selected
    Connection _selectedConnection = null;

    // Connections object pool
    Dictionary<Int32, Connection> _connectionsPool = new Dictionary<Int32, Connection>();

    #region Logging fields

    // Our log file update timer
    private Timer _logTimer = null;

    // The last time the log buffer timer fired
    private DateTime _lastLogTime;

    // Buffered messages for logging counter
    private long _logBufferCount;

    // The number of messages we've written to the log file
    private long _loggedMessagesCount;

    // The buffer which will hold messages that need to be logged
    private string _logBuffer = "";

    // The log file opaque stream object
    private StreamWriter _logOutputStream = null;

    #endregion

    // For status bar
    private StatusBar _statusBar;
    private StatusBarPanel _sbPanelConnected;
    private StatusBarPanel _sbPanelInfo;
    private StatusBarPanel _sbPanelTotal;
    private StatusBarPanel _sbPanelLogged;

    // If true we don't log events received
    private bool _bPauseLogging = false;

    // If true we calc the receive time in the list options
    bool _bCalcReceiveTimeInList = false;

    // If true we calc the receive time in the log options
    bool _bCalcReceiveTimeInLog = false;

    // If true we include connection metadata in the list
    bool _bIncludeMetadataInList = false;

    // If true we include connection metadata in the log
    bool _bIncludeMetadataInLog = false;

    bool _bListOrderDescending = false;

    // Connection event handlers
    EventHandler<ConnectionConnectEventArgs> _ehConneted;
    EventHandler<ConnectionDisconnectEventArgs> _ehDisconneted;
    EventHandler<ConnectionMessageEventArgs> _ehMessageReceived;

    // Tool tips
    private ToolTip _toolTip;
    private ToolTip _toolTipBaloon;

    // String with the current geo event host name
    String _currentHostName = "localhost";

    #endregion

    #region Construction and initialization

    public MainForm()
    {
      InitializeComponent();

      Icon = Resources.Logger;

      // Prime the host name list
      _currentHostName = "localhost";
      comboGeoEventHostName.Text = _currentHostName;
      AddCurrentGeoEventHostNameToHistory(_currentHostName);
      // _currentHostName already matches the combo text, so the SelectedIndexChanged raised here
      // makes RefreshConnectionsListView(false) return without querying. This keeps the query out
      // of the constructor, where _toolTip does not exist yet. MainForm_Load does the forced
      // query.
      comboGeoEventHostName.SelectedIndex = 0; 

      CreateMyStatusBar();

      // Set up our logging timer
      _lastLogTime = DateTime.Now;

      _logTimer = new Timer();
      _logTimer.Tick += new EventHandler(LogTimer_Tick);
      // A Windows Forms timer ticks on the UI thread, so the flush never runs at the same time as
      // UpdateUIOnObservationReceived.
      _logTimer.Interval = 1000;
      _logTimer.Enabled = true;

      CreateConnectionEventHandlers();
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
      CreateToolTips();

      // Populate outputs in list
      RefreshConnectionsListView(true);

      // Select the first one by default
      if (lvConnections.Items.Count > 0)
      {
        var item = lvConnections.Items[0];
        _selectedConnection = (Connection)item.Tag;
        // Setting Checked raises ItemCheck, which connects this output. lvConnections sorts
        // ascending by name, so item 0 is the first output by name, not the first one the server
        // returned.
        item.Checked = true; // force connection
      }

      ShowConnectionsPanel(true);
      ShowLogPanel(false);
    }

    private void CreateToolTips()
    {
      // An instance of a tooltip..
      _toolTip = new ToolTip();

      // Set up the delays for the ToolTip.
      _toolTip.AutoPopDelay = 3000;
      _toolTip.InitialDelay = 500;
      _toolTip.ReshowDelay = 500;

      // Non-Baloon style
      _toolTip.IsBalloon = false;

      // Force the ToolTip text to be displayed whether or not the form is active.
      _toolTip.ShowAlways = true;

      // Set up the ToolTip text for the Button and Checkbox.
      _toolTip.SetToolTip(chkShowLogPanel, "Toggle Log Panel");
      _toolTip.SetToolTip(chkShowConnectionsPanel, "Toggle Outputs Panel");
      _toolTip.SetToolTip(btnClearCounter, "Clear Total Messages Count Counter");

      // Baloon style
      _toolTipBaloon = new ToolTip();

      // Set up the delays for the ToolTip.
      _toolTipBaloon.AutomaticDelay = 10;
      _toolTipBaloon.AutoPopDelay = 30000;
      _toolTipBaloon.InitialDelay = 500;
      _toolTipBaloon.ReshowDelay = 10;
      _toolTipBaloon.IsBalloon = true;
      _toolTipBaloon.ShowAlways = false;
    }

    private void UpdateUI()
    {
    }

    #endregion

    #region Connections

    private bool IsConnectionInList(Connection connection, List<Connection> list)
    {
      if (connection == null || list == null) { return false; }

      foreach(Connection connection2 in list)
      {
        if (connection.Equals(connection2)) { return true; }
      }

      return false;
    }

    private bool IsConnectionInListView(Connection connection, ListView listView)
    {
      if (connection == null) { return false; }

      foreach (var li in lvConnections.Items)
      {
        Connection connection2 = (Connection)((ListViewItem)li).Tag;
        if (connection.Equals(connection2)) { return true; }
      }
      return false;
    }

    private bool StoreConnectionInPool(Connection connection)
    {
      // Only CLIENT-mode outputs are pooled. The key is the port, so a later connection on the
      // same port replaces the earlier one.
      if (connection.Output.Mode != GeoEvent.Logger.Connections.OutputMode.CLIENT) { return false; }

      Int32 port = connection.Output.Port;

      _connectionsPool[port] = connection; // overwrites previous olders

      return true;
    }

    private Connection GetConnectionFromPool(Output output)
    {
      Connection connection = null;

      // A pooled connection is reused only for the same output.
      if (_connectionsPool.TryGetValue(output.Port, out connection) && !connection.Output.Equals(output))
        connection = null;

      if (connection == null)
      {
        connection = new SocketConnection(output);
        StoreConnectionInPool(connection);
      }

      return connection;
    }

    private bool RefreshConnectionsListView(bool force)
    {
      // Get new Outputs
      String gesHostName = comboGeoEventHostName.Text;

      // If we're not forcing and the current host name hasn't changed, return...
      if (!force && gesHostName == _currentHostName)
      {
        // A host selected again from history does not trigger a new query. The Refresh button
        // passes force = true.
        return (true);
      }

      _currentHostName = gesHostName;

      List<Connection> connectionsList = QueryOutputsList(gesHostName);

      // make all existing connections invalid
      if (connectionsList == null || connectionsList.Count < 1)
      {
        // When the server returns no outputs, every listed connection is torn down and the list is
        // emptied.
        foreach (var li in lvConnections.Items)
        {
          var connection = (Connection)((ListViewItem)li).Tag;
          StoreConnectionInPool(connection);
          // Handlers are removed before Disconnect, so its DisconnectEvent does not reach this
          // form and does not stop file logging.
          UnRegisterConnection(connection);
          connection.Disconnect();
        }
        lvConnections.Items.Clear();

        return false;
      }

      // Find connections to be deleted
      List<ListViewItem> connectionsToBeDeleted = new List<ListViewItem>();
      {
        // Stale items are collected first and removed afterwards, because removing from Items
        // while enumerating it would break the loop.
        foreach (var li in lvConnections.Items)
        {
          Connection connection = (Connection)((ListViewItem)li).Tag;

          if (!IsConnectionInList(connection, connectionsList))
          {
            connectionsToBeDeleted.Add((ListViewItem)li);
          }
        }
      }

      // Delete connections that are not in the new outputs list
      foreach(var li in connectionsToBeDeleted)
      {
        Connection connection = (Connection) li.Tag;

        StoreConnectionInPool(connection);
        // Same order as above: unregister first, then disconnect.
        UnRegisterConnection(connection);
        connection.Disconnect();

        lvConnections.Items.Remove(li);
      }

      // Add new outputs to the connection list view
      {
        foreach (Connection connection2 in connectionsList)
        {
          // Matching uses Connection.Equals. An output that compares equal keeps its existing
          // item, connection and checked state. New items start unchecked and are not connected.
          if (!IsConnectionInListView(connection2, lvConnections))
          {
            ListViewItem li = new ListViewItem(
              new string[] {
                connection2.Output.Name,
                connection2.Output.Port.ToString(),
                connection2.Output.Mode.ToString(),                
                connection2.Output.Protocol.ToString().ToUpper()
              }
            );

            li.Tag = connection2;
            li.ToolTipText = connection2.ToString();
            lvConnections.Items.Add(li);

            RegisterConnection(connection2);
          }
        }
      }

      return true;
    }

    #endregion

    #region Default Status Bar

    void LogTimer_Tick(object sender, EventArgs e)
    {
      UpdateStatusBarConnected();
      UpdateUIConnectionInfo();

      // See if we have anything to flush...
      if (_logOutputStream == null || _logBuffer.Length == 0)
        return;

      var now = DateTime.Now;

      TimeSpan ts = now.Subtract(_lastLogTime);

      // A flush happens when either limit is reached. With the defaults, that is 500 buffered
      // events or 30 seconds since the last flush. The timer ticks once a second, so the time
      // limit is only as precise as one tick.
      if (_logBufferCount >= (int)numBufferCountThreshold.Value ||
          ts.TotalSeconds >= (int)numBufferTimeThresholdSec.Value)
      {
        _logOutputStream.Write(_logBuffer);

        // Clear buffer
        _logBuffer = "";
        _loggedMessagesCount += _logBufferCount;
        _logBufferCount = 0;

        // _lastLogTime moves only on a flush. After a quiet spell, the first buffered event is
        // written on the next tick.
        _lastLogTime = now;

        UpdateStatusBarLogCount();

        // The file rolls only after a whole buffer has been written. With a limit of 500 and
        // flushes of 300 events, the file rolls at 600.
        HandleMessagesPerFileLogic();
      }
    }

    private void HandleMessagesPerFileLogic()
    {
      // If we're only rolling the log file every X logged messages, check that
      // we don't need to roll the file
      if (chkNewLogFile.Checked)
      {
        // _loggedMessagesCount is reset in CloseLogFile, so this counts events in the current
        // file, not events since start.
        if (_loggedMessagesCount >= (int)numMessagesPerFile.Value)
        {
          CloseLogFile();
          OpenNewLogFile();
        }
      }
    }

    private void CreateMyStatusBar()
    {
      // Receiving Status Bar Panel: Connected Count
      _sbPanelConnected = new StatusBarPanel();
      _sbPanelConnected.BorderStyle = StatusBarPanelBorderStyle.Sunken;
      _sbPanelConnected.AutoSize = StatusBarPanelAutoSize.Contents;
      _sbPanelConnected.ToolTipText = "Total number of connected peers";
      _sbPanelConnected.Alignment = HorizontalAlignment.Left;
      _sbPanelConnected.Text = "Connected: 0";

      // General Info Status Bar Panel
      _sbPanelInfo = new StatusBarPanel();
      _sbPanelInfo.BorderStyle = StatusBarPanelBorderStyle.Sunken;
      _sbPanelInfo.AutoSize = StatusBarPanelAutoSize.Spring;
      _sbPanelInfo.ToolTipText = "General information";
      _sbPanelInfo.Alignment = HorizontalAlignment.Center;

      // Logged Count Status Bar Panel
      _sbPanelLogged = new StatusBarPanel();
      _sbPanelLogged.BorderStyle = StatusBarPanelBorderStyle.Raised;
      _sbPanelLogged.AutoSize = StatusBarPanelAutoSize.Contents;
      _sbPanelLogged.ToolTipText = "Number of events logged";
      _sbPanelLogged.Alignment = HorizontalAlignment.Left;
      _sbPanelLogged.Text = "Logged: 0";

      // Receving Status Bar Panel: Total Received 
      _sbPanelTotal = new StatusBarPanel();
      _sbPanelTotal.BorderStyle = StatusBarPanelBorderStyle.Raised;
      _sbPanelTotal.AutoSize = StatusBarPanelAutoSize.Contents;
      _sbPanelTotal.ToolTipText = "Number of events received";
      _sbPanelTotal.Alignment = HorizontalAlignment.Left;
      _sbPanelTotal.Text = "Total: 0";

      _statusBar = new StatusBar();
      _statusBar.ShowPanels = true;
      _statusBar.Panels.Add(_sbPanelConnected);
      _statusBar.Panels.Add(_sbPanelInfo);
      _statusBar.Panels.Add(_sbPanelLogged);
      _statusBar.Panels.Add(_sbPanelTotal);

      Controls.Add(_statusBar);
    }

    private void CreateConnectionEventHandlers()
    {
      _ehConneted = new EventHandler<ConnectionConnectEventArgs>(Connection_OnConnected);
      _ehDisconneted = new EventHandler<ConnectionDisconnectEventArgs>(Connection_OnDisconnected);
      _ehMessageReceived = new EventHandler<ConnectionMessageEventArgs>(Connection_OnMessage);
    }

    private Connection RegisterConnection(Connection connection)
    {
      connection.ConnectEvent += _ehConneted;
      connection.DisconnectEvent += _ehDisconneted;
      connection.MessageEvent += _ehMessageReceived;

      return (connection);
    }

    private bool UnRegisterConnection(Connection connection)
    {
      if (connection == null) { return false; }

      connection.ConnectEvent -= _ehConneted;
      connection.DisconnectEvent -= _ehDisconneted;
      connection.MessageEvent -= _ehMessageReceived;

      return true;
    }

    private void Connection_OnConnected(object obj, ConnectionConnectEventArgs args)
    {
      // A failed connect takes the disconnect path, so it also ends file logging.
      if (args.Succeeded)
      {
        UpdateUIOnConnect(args);
      }
      else
      {
        UpdateUIOnDisconnect(args);
      }
    }

    private void Connection_OnDisconnected(object obj, ConnectionDisconnectEventArgs args)
    {
      UpdateUIOnDisconnect(args);
    }

    private void Connection_OnMessage(object obj, ConnectionMessageEventArgs args)
    {
      if (args == null) {  return; }

      GeoEventMessage message = new GeoEventMessage(args);
      UpdateUIOnObservationReceived(message);
    }

    #endregion

    #region Message List

    /// <summary>
    /// Ctrl+Shift+A is tested before Ctrl+A because the Ctrl+A test also matches when Shift is
    /// held.
    /// </summary>
    private void listMessages_KeyDown(object sender, KeyEventArgs e)
    {
      // Handle ctrl + shift + A
      if (e.KeyCode == Keys.A && e.Control == true && e.Shift == true)
      {
        for (int i = 0; i < listMessages.Items.Count; i++)
          listMessages.SetSelected(i, false);
      }

      // Handle ctrl + A
      else if (e.KeyCode == Keys.A && e.Control == true)
      {
        for (int i = 0; i < listMessages.Items.Count; i++)
          listMessages.SetSelected(i, true);
      }

      // Handle ctrl + C
      else if (e.KeyCode == Keys.C && e.Control == true)
      {
        string str = "";
        foreach(string currentStr in listMessages.SelectedItems)
          str += currentStr;
          
        // Clipboard.SetText throws on empty text, so the clipboard is left alone when nothing is
        // selected.
        if (!String.IsNullOrEmpty(str))
          Clipboard.SetText(str);
      }
    }

    #endregion

    #region Connections

    private void txtEventSep_TextChanged(object sender, EventArgs e)
    {
      foreach(var li in lvConnections.Items)
      {
        Connection connection = (Connection)((ListViewItem)li).Tag;
        if (connection != null) // sanity check
        {
          // The text is passed on as typed. The default is the two characters backslash and n.
          connection.Output.EventSep = txtEventSep.Text;
        }
      }
    }

    private void btnRefreshConnections_Click(object sender, EventArgs e)
    {
      if (RefreshConnectionsListView(true))
      {
        // A host is added to history only after its refresh succeeded.
        AddCurrentGeoEventHostNameToHistory(comboGeoEventHostName.Text);
      }
    }

    private void comboGeoEventHostName_SelectedIndexChanged(object sender, EventArgs e)
    {
      RefreshConnectionsListView(false);
    }

    private void AddCurrentGeoEventHostNameToHistory(String hostName)
    {
      if (comboGeoEventHostName.Items.IndexOf(hostName) < 0)
      {
        comboGeoEventHostName.Items.Add(hostName);
      }
    }

    #endregion

    #region Log

    private void btnLogFolder_Click(object sender, EventArgs e)
    {
      if (txtLogFolder.Text.Length > 0)
        folderBrowserDialog1.SelectedPath = txtLogFolder.Text;

      if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
        txtLogFolder.Text = folderBrowserDialog1.SelectedPath;
    }

    private void btnClearList_Click(object sender, EventArgs e)
    {
      listMessages.Items.Clear();
    }

    private void chkCalcReceivedTimeInList_CheckedChanged(object sender, EventArgs e)
    {
      _bCalcReceiveTimeInList = chkCalcReceivedTimeInList.Checked;
    }

    private void chkIncludeMetadataInList_CheckedChanged(object sender, EventArgs e)
    {
      _bIncludeMetadataInList = chkIncludeMetadataInList.Checked;
    }

    private void chkCalcReceivedTimeInLog_CheckedChanged(object sender, EventArgs e)
    {
      _bCalcReceiveTimeInLog = chkCalcReceivedTimeInLog.Checked;
    }

    private void chkIncludeMetadataInLog_CheckedChanged(object sender, EventArgs e)
    {
      _bIncludeMetadataInLog = chkIncludeMetadataInLog.Checked;
    }

    private void btnListOrder_Click(object sender, EventArgs e)
    {
      // Order Button
      if (btnListOrder.Text == "Ascending")
      {
        _bListOrderDescending = true;
        btnListOrder.Text = "Descending";
      }
      else
      {
        _bListOrderDescending = false;
        btnListOrder.Text = "Ascending";
      }

      // Now "re-order" the list items...
      if (listMessages.Items == null || listMessages.Items.Count <= 1) { return; }

      LinkedList<Object> objects = new LinkedList<Object>();

      // AddFirst reverses the items, which turns the existing list around to match the new order.
      foreach(object oitem in listMessages.Items)
      {
        objects.AddFirst(oitem);
      }

      listMessages.Items.Clear();
      listMessages.Items.AddRange(objects.ToArray());
    }

    private void chkLog_CheckedChanged(object sender, EventArgs e)
    {
      if (chkLog.Checked)
      {
        // A file that cannot be opened unticks the box again, and New File stays disabled.
        btnLogNewFile.Enabled = OpenNewLogFile();
      }
      else
      {
        btnLogNewFile.Enabled = false;
        CloseLogFile();
      }
    }

    private void btnLogNewFile_Click(object sender, EventArgs e)
    {
      // Close out existing file and then roll someplace new...
      CloseLogFile();
      OpenNewLogFile();
    }

    private void btnLogPause_Click(object sender, EventArgs e)
    {
      _bPauseLogging = !_bPauseLogging;

      if (_bPauseLogging)
        btnLogPause.Text = "Resume";
      else
        btnLogPause.Text = "Pause";
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Close the log file just to maintain its integrity
      CloseLogFile();
    }

    private void btnClearCounter_Click(object sender, EventArgs e)
    {
      _totalMessagesCount = 0;
      UpdateStatusBarTotalCount();
    }

    private void txtLogFolder_TextChanged(object sender, EventArgs e)
    {
      ValidateLogFile();
    }

    private void txtLogName_TextChanged(object sender, EventArgs e)
    {
      ValidateLogFile();
    }

    private void chkBufferMessages_CheckedChanged(object sender, EventArgs e)
    {
    }

    #endregion

    #region UI Connection Info

    private void lvConnections_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateUIConnectionInfo();
    }

    private void lvConnections_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
    {
      if (e.Item != null)
      {
        Connection connection = (Connection)e.Item.Tag;
        // The tooltip is rebuilt on every hover, so it shows current RunTimeInfo instead of the
        // text set when the item was added.
        e.Item.ToolTipText = connection.RunTimeInfo;
      }
    }

    private void lvConnections_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
      if (e.Item != null)
      {
        _selectedConnection = (Connection)e.Item.Tag;
      }
    }

    private void lvConnections_ItemChecked(object sender, ItemCheckEventArgs e)
    {
      var item = lvConnections.Items[e.Index];
      var connection = (Connection) item.Tag;
      if (connection == null) { return; } // sanity check

      // ItemCheck runs before the change, so CurrentValue is the old state: an unchecked item is
      // about to become checked and connects, and a checked one is about to be cleared and
      // disconnects.
      if (e.CurrentValue == CheckState.Unchecked)
      {
        Connect(connection, false);
      }
      else if (e.CurrentValue == CheckState.Checked)
      {
        Disconnect(connection);
      }
    }

    private void lvConnections_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
    }

    #endregion

    #region UI Updates

    private void UpdateUIOnConnect(ConnectionEventArgs args)
    {
      if (InvokeRequired) // UI Thread != Background Thread
      {
        // Connection events arrive on background threads. BeginInvoke queues the same call on the
        // UI thread without blocking the sender.
        BeginInvoke(new MethodInvoker(() => UpdateUIOnConnect(args)));
        return; // we're done...
      }

      UpdateStatusBarCounts(args.Connection); 

      _bShowErrorMessageOnConnectError = false;
    }

    private void UpdateUIOnDisconnect(ConnectionEventArgs args)
    {
      if (InvokeRequired) // UI Thread != Background Thread
      {
        BeginInvoke(new MethodInvoker(() => UpdateUIOnDisconnect(args)));
        return; // we're done...
      }

      // Make sure the "Log to file" checkbox is unchecked if the connection fails...
      chkLog.Checked = false;
      // Any disconnect or failed connect, from any output, ends file logging for all of them. Once
      // the checkbox handler has closed the stream, this call does nothing.
      CloseLogFile();

      //NOTE: We only want to show failed connection attempts...
      if (!String.IsNullOrEmpty(args.Message) && _bShowErrorMessageOnConnectError)
      {
        _bShowErrorMessageOnConnectError = false;
        MessageBox.Show(args.Message, args.Connection.Output.Name + " Connection Error");
      }
    }

    private void UpdateUIOnObservationReceived(GeoEventMessage loggedObservation)
    {
      if (InvokeRequired) // UI Thread != Background Thread
      {
        BeginInvoke(new MethodInvoker(() => UpdateUIOnObservationReceived(loggedObservation)));
        return; // we're done...
      }

      Helper.TraceCurrentThreadInfo("Update UI Main");

      // Do the Total outside of the bounds of the pause button, so that it just continues to
      // count, whether or not we're paused.
      _totalMessagesCount++;
      UpdateStatusBarTotalCount();

      // Write to the log file if we're logging...
      if (chkLog.Checked && _logOutputStream != null && !_bPauseLogging)
      {
        String str = loggedObservation.Message;

        if (_bCalcReceiveTimeInLog)
        {
          str = AsIso8601(loggedObservation.ReceivedTime) + " - " + str;
        }

        if (_bIncludeMetadataInLog)
        {
          // This is applied after the time prefix, so the output name comes first: "Name - <time>
          // - message".
          str = loggedObservation.Output.Name + " - " + str;
        }

        if (chkBufferMessages.Checked)
        {
          // Buffered text is only counted here. It reaches the file on a timer tick once a
          // threshold is met.
          _logBuffer += str;
          _logBufferCount++;
        }
        else
        {
          // Write to the log file right away...
          _logOutputStream.Write(str);
          _loggedMessagesCount++;
          UpdateStatusBarLogCount();

          HandleMessagesPerFileLogic();
        }
      }

      // Handle observation for the list screen...
      if (chkListMessages.Checked == true)
      {
        String str = loggedObservation.Message;

        if (_bCalcReceiveTimeInList)
        {
          str = AsIso8601(loggedObservation.ReceivedTime) + " - " + str;
        }

        if (_bIncludeMetadataInList)
        {
          str = loggedObservation.Output.Name + " - " + str;
        }

        // If a message has multiple lines, display each on their own line...
        String[] messages = str.Split('\n');

        // A message counts as multi-line only when the text after the first '\n' is non-empty.
        // "abc\n" stays one item with its trailing newline.
        if (messages != null && messages.Length > 1 && !String.IsNullOrEmpty(messages[1]))
        {
          // Push the lines into the list view...
          if (_bListOrderDescending)
          {
            for (int i = 0; i < messages.Length; i++)
            {
              // Inserting at 0, 1, 2 keeps the lines of one message in their own order at the top
              // of the list.
              listMessages.Items.Insert(i, messages[i]);
            }
          }
          else
          {
            listMessages.Items.AddRange((Object[])messages);
          }
        }
        else
        {
          // If a message is really, really long, we'll truncate it or it makes the display really hard to manage...
          string strInput = str;
          if (strInput.Length > MAX_MESSAGE_LENGTH_TO_LIST)
          {
            // The result is 4999 characters plus " ...", which makes 5003 characters.
            strInput = strInput.Substring(0, MAX_MESSAGE_LENGTH_TO_LIST - 1) + " ...";
          }

          if (_bListOrderDescending)
          {
            listMessages.Items.Insert(0, strInput);
          }
          else
          {
            listMessages.Items.Add(strInput);
          }
        }

        // Finally, regardless of whether we posted messages singly or as multiples of one, make sure we don't exceed the maximum list limit...
        int nCount;

        nCount = listMessages.Items.Count;

        // The oldest item is removed: the bottom one when descending, the top one when ascending.
        if ((decimal)nCount > numMaxList.Value)
        {
          if (_bListOrderDescending)
          {
            // The selection is cleared first when the selected item is the one about to be
            // removed.
            if (listMessages.SelectedIndex == (nCount - 1))
              listMessages.ClearSelected();

            listMessages.Items.RemoveAt(nCount - 1);
          }
          else
          {
            if (listMessages.SelectedIndex == 0)
              listMessages.ClearSelected();

            listMessages.Items.RemoveAt(0);
          }
        }
      }
    }

    private void UpdateStatusBarCounts(Connection connection)
    {
      UpdateStatusBarTotalCount();
      UpdateStatusBarLogCount();
      UpdateStatusBarConnected();
    }

    private void UpdateStatusBarTotalCount()
    {
      _sbPanelTotal.Text = "Total: " + _totalMessagesCount.ToString();
    }

    private void UpdateStatusBarLogCount()
    {
      _sbPanelLogged.Text = "Logged: " + _loggedMessagesCount.ToString();
    }

    private void UpdateUIConnectionInfo()
    {
      if (_selectedConnection != null)
      {
        var output = _selectedConnection.Output;
        txtName.Text = output.Name;
        txtAddress.Text = _selectedConnection.DisplayAddress;
        txtProtocol.Text = output.Protocol.ToString().ToUpper();
        txtMode.Text = output.Mode.ToString();
        txtConnectedPeers.Text = _selectedConnection.ConnectedPeers.ToString();
      }
    }

    private void UpdateStatusBarConnected()
    {
      Int32 ConnectCount = 0;
      foreach(var li in lvConnections.Items)
      {
        var item = (ListViewItem) li;
        var connection = (Connection) item.Tag;

        if (item.Checked)
        {
          // Only checked items count toward the total of connected peers.
          ConnectCount += connection.ConnectedPeers;
        }
      }

      _sbPanelConnected.Text = "Connected Peers: " + ConnectCount;
    }

    #endregion

    #region Connection Handling

    private void Connect(Connection connection, bool bShowErrorMessageOnConnectError)
    {
      // The flag is read by UpdateUIOnDisconnect and cleared after one message box, or after a
      // successful connect.
      _bShowErrorMessageOnConnectError = bShowErrorMessageOnConnectError;

      if (connection != null)
      {
        connection.Connect();
      }
    }

    private void Disconnect(Connection connection)
    {
      // A disconnect the user asked for should not produce an error box.
      _bShowErrorMessageOnConnectError = false;

      if (connection != null)
      {
        connection.Disconnect();
      }
    }

    #endregion

    #region Log Handling

    private Boolean OpenNewLogFile()
    {
      // If we're not already logging, start new output...
      if (_logOutputStream == null)
      {
        try
        {
          // See if output directory exists and if not create it...
          DirectoryInfo di = new DirectoryInfo(txtLogFolder.Text);
          // Missing folders are created, including intermediate ones.
          if (di.Exists == false)
            di.Create();

          // Create a timestamp and add it to file name
          String outputTimestamp =
            DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");

          // Create an output stream...
          FileInfo fi = new FileInfo(txtLogFolder.Text + "/" +
                                     txtLogName.Text + "_" + outputTimestamp + ".csv");
          // StreamWriter(path) creates the file, or overwrites one with the same name. Names
          // differ only by a timestamp to the second, such as events_<yyyy-MM-dd_HH-mm-ss>.csv.
          _logOutputStream = new StreamWriter(fi.FullName);

          // Disable logging "additive" controls  
          EnableLogSettingsControls(false);

          // Display logging status...
          _sbPanelInfo.Text = "Logging to file: " + fi.FullName;
          UpdateStatusBarLogCount();
        }
        catch (Exception exc)
        {
          // On failure the stream stays null: the user is told, and the Log box is unticked.
          Console.WriteLine("Failed to create log file: {0}", exc.ToString());
          MessageBox.Show(exc.Message, "Failed to create log file");
          chkLog.Checked = false;

          return false;
        }
      }

      return true;
    }

    private void CloseLogFile()
    {
      // If we're logging, close out the stream...
      if (_logOutputStream != null)
      {
        // Make sure remaining data in buffer gets written and flushed...
        _logOutputStream.Write(_logBuffer);
        _logBuffer = "";
        _logBufferCount = 0;
        _logOutputStream.Flush();
        _logOutputStream.Close();
        // A null stream is the "not logging" state that OpenNewLogFile and the message handler
        // both test.
        _logOutputStream = null;

        // Enable logging "additive" controls
        EnableLogSettingsControls(true);

        // Reset the logged count
        _loggedMessagesCount = 0;

        // Display logging status...
        _sbPanelInfo.Text = "Log file closed";
        UpdateStatusBarLogCount();
      }
    }

    private void EnableLogSettingsControls(Boolean enable)
    {
      lblLogFolder.Enabled = enable;
      lblLogName.Enabled = enable;
      txtLogFolder.Enabled = enable;
      txtLogName.Enabled = enable;
      btnLogFolder.Enabled = enable;
    }

    private Boolean ValidateLogFile()
    {
      Boolean bSuccess = false;

      // Logging can be switched on only when both the folder and the name are non-empty. chkLog
      // starts disabled.
      if (txtLogFolder.Text.Length > 0 && txtLogName.Text.Length > 0)
      {
        bSuccess = true;
      }

      // Enable/disable the "start logging" checkbox
      chkLog.Enabled = bSuccess;

      return bSuccess;
    }

    #endregion

    #region Helper Functions

    private String AsIso8601(DateTime time)
    {
      // 'T' is copied literally, and zzz appends the local UTC offset, for example "-05:00".
      return (time.ToString("yyyy-MM-ddTHH:mm:sszzz"));
    }

    private Uri toUri(String uriString)
    {
      Uri uri = null;
      Uri.TryCreate(uriString, UriKind.Absolute, out uri);
      return uri;
    }

    private String toHost(String uriString)
    {
      Uri uri = toUri(uriString);
      if (uri != null && !String.IsNullOrWhiteSpace(uri.Host))
      {
        return uri.Host;
      }

      return uriString; // as is
    }

    private String QueryOutputsXml(String uri, Int32 timeoutMS)
    {
      // https requests ask for application/xml; all others ask for text/xml.
      String contentType = (uri.StartsWith("https")) ? "application/xml" : "text/xml";
      HttpRequest request = new HttpRequest("GET", uri, contentType, timeoutMS, null);
      HttpResponse response = request.Execute();
      // A true result is treated as failure, which lets the caller move on to the next URI.
      if (response.ReportOnGESError("WARNING: Get GeoEvent Server Outputs Error with URI '" + uri + "'", false))
      {
        return null;
      }

      return response.Text;
    }

    /// <summary>
    /// Get a list of all the Outputs from the given host using the Server Admin API
    /// </summary>
    /// <returns>A list of Outputs</returns>
    private List<Connection> QueryOutputsList(string gesHostOrUri)
    {
      List<Connection> list = new List<Connection>();

      try
      {
        List<Uri> uriList = new List<Uri>();
        String path = "geoevent/rest/outputs.xml";

        Uri hostUri = toUri(gesHostOrUri);
        if (hostUri != null)
        {
          String pathSep = (hostUri.AbsoluteUri.EndsWith("/")) ? "" : "/";
          Uri requestedUri = new Uri(hostUri.AbsoluteUri + pathSep + path);
          uriList.Add(requestedUri);
        }

        String addr = toHost(gesHostOrUri);
        // Fallbacks are tried after any absolute URI the user typed: http 6180, https 6143, then
        // http 6280, all on the same host.
        uriList.Add(toUri("http://" + addr + ":6180/" + path));
        uriList.Add(toUri("https://" + addr + ":6143/" + path));
        uriList.Add(toUri("http://" + addr + ":6280/" + path));

        String xmlContent = null;

        // The first URI that answers wins, and hostUri becomes that URI. Its host is then used to
        // replace loopback hosts below.
        foreach (var uri in uriList)
        {
          if (uri != null && !String.IsNullOrWhiteSpace(uri.AbsoluteUri))
          {
            // Each attempt may wait up to 30000 ms. If all four URIs fail, that is about 4 × 30 s
            // = 120 s before the list comes back.
            xmlContent = QueryOutputsXml(uri.AbsoluteUri, 30000);
            if (xmlContent != null)
            {
              hostUri = uri;
              _toolTip.SetToolTip(comboGeoEventHostName, "Listing connections from: [" + uri.AbsoluteUri + "]");
              break;
            }
          }
        }

        if (xmlContent == null)
        {
          _toolTip.SetToolTip(comboGeoEventHostName, "No connections returned from: [" + gesHostOrUri + "]");
          return list;
        }

        // Select all outputs
        IEnumerable<XElement> outputs = XElement.Parse(xmlContent).Descendants("output");
        if (outputs == null)
        {
          return null;
        }

        // Iterate over each output
        using (var output_enumerator = outputs.GetEnumerator())
        {
          while (output_enumerator.MoveNext())
          {
            Output output = new Output();

            XElement cur_output = output_enumerator.Current;

            // Get the transport of the output
            XElement transport = cur_output.Element("transport");
            string sTransport = transport.Attribute("uri").Value;
            // Only outbound TCP and UDP transports are kept. Any other output is skipped and gets
            // no list entry.
            if (sTransport.Contains("transport.outbound/TCP/"))
            {
              output.Protocol = ProtocolType.Tcp;
            }
            else
            if (sTransport.Contains("transport.outbound/UDP/"))
            {
              output.Protocol = ProtocolType.Udp;
            }
            else // unknown output...
            {
              continue;
            }

            // Get all properties that make up a transport config
            using (var prop_enumerator = transport.Element("properties").Descendants("property").GetEnumerator())
            {
              // Iterate over each property to retrieve host, port and broadcast
              while (prop_enumerator.MoveNext())
              {
                XElement cur_prop = prop_enumerator.Current;

                // Get the name of the current property...
                string name = cur_prop.Attribute("name").Value;
                string str = cur_prop.Value;
                int nValue;

                // A port that does not parse as an integer is ignored, and Output.Port keeps its
                // prior value.
                if (name.Equals("port") && Int32.TryParse(str, out nValue))
                {
                  output.Port = nValue;
                }

                if (name.Equals("host"))
                {
                  output.Host = str;
                }

                if (name.Equals("mode"))
                {
                  output.SetMode(str);
                }

                // Both mode and broadcast call SetMode, so whichever property comes later in the
                // XML decides the mode.
                if (name.Equals("broadcast"))
                {
                  if ("true" == str)
                  {
                    output.SetMode("BROADCAST");
                  }
                  else
                  {
                    output.SetMode("UNICAST");
                  }
                }
              }  
            }

            if (output.Host.ToLower().Equals("localhost") || output.Host.Equals("127.0.0.1"))
            {
              output.Host = hostUri.Host;
            }

            // Get the name and label
            output.Name = cur_output.Attribute("name").Value;
            // When a label is present, it replaces the name shown in the list.
            if (cur_output.Attribute("label") != null)
              output.Name = cur_output.Attribute("label").Value;

            Connection connection = GetConnectionFromPool(output);

            list.Add(connection);
          }
        }
      }
      catch(Exception e)
      {
        // Any parse error ends the loop. The outputs gathered before it are still returned.
        Helper.TraceCurrentThreadInfo(e.Message);
      }

      return list;
    }

    #endregion

    #region Code for Menu Items
    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Application.Exit();
    }

    private void increaseToolStripMenuItem_Click(object sender, EventArgs e)
    {
      double opacity = this.Opacity + 0.025;
      // The step is 0.025. Going from 1.0 down to the 0.10 floor takes 36 decreases.
      if (opacity > 1.0) { opacity = 1.0; }
      this.Opacity = opacity;
    }

    private void decreaseToolStripMenuItem_Click(object sender, EventArgs e)
    {
      double opacity = this.Opacity - 0.025;
      if (opacity < 0.10) { opacity = 0.10; }
      this.Opacity = opacity;
    }

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      AboutForm aboutForm = new AboutForm();
      aboutForm.ShowDialog();
    }

    private void connectionsPanelToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ShowConnectionsPanel(!connectionsPanelToolStripMenuItem.Checked);
    }

    private void logPanelToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ShowLogPanel(!(logPanelToolStripMenuItem.Checked));
    }

    private void chkShowConnectionsPanel_Click(object sender, EventArgs e)
    {
      ShowConnectionsPanel(chkShowConnectionsPanel.Checked);
    }

    private void chkShowLogPanel_Click(object sender, EventArgs e)
    {
      ShowLogPanel(chkShowLogPanel.Checked);
    }

    private void ShowConnectionsPanel(Boolean show)
    {
      panelOutputs.Visible = show;
      splitter.Visible = show;

      // The checkbox and the menu item are set together so they always show the same state.
      chkShowConnectionsPanel.Checked = show;
      connectionsPanelToolStripMenuItem.Checked = show;
    }

    private void ShowLogPanel(Boolean show)
    {
      groupBoxLog.Visible = show;

      chkShowLogPanel.Checked = show;
      logPanelToolStripMenuItem.Checked = show;
    }
    #endregion
  }
}

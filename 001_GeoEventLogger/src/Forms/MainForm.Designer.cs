namespace GeoEvent.Logger.Forms
{
  partial class MainForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panelOutputs;
    private System.Windows.Forms.GroupBox grpConnections;
    private System.Windows.Forms.Button btnRefreshOutputs;
    private System.Windows.Forms.GroupBox groupBoxList;
    private System.Windows.Forms.ListBox listMessages;
    private System.Windows.Forms.Splitter splitter;
    private System.Windows.Forms.GroupBox groupBoxLog;
    private System.Windows.Forms.NumericUpDown numMaxList;
    private System.Windows.Forms.CheckBox chkListMessages;
    private System.Windows.Forms.TextBox txtLogFolder;
    private System.Windows.Forms.Button btnLogFolder;
    private System.Windows.Forms.CheckBox chkLog;
    private System.Windows.Forms.Label lblLogMessages;
    private System.Windows.Forms.NumericUpDown numMessagesPerFile;
    private System.Windows.Forms.CheckBox chkNewLogFile;
    private System.Windows.Forms.Button btnClearList;
    private System.Windows.Forms.Label lblLogFolder;
    private System.Windows.Forms.Label lblLogName;
    private System.Windows.Forms.TextBox txtLogName;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    private System.Windows.Forms.Button btnLogPause;
    private System.Windows.Forms.Button btnLogNewFile;
    private System.Windows.Forms.Button btnClearCounter;
    private System.Windows.Forms.CheckBox chkCalcReceivedTimeInList;
    private System.Windows.Forms.Button btnListOrder;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.NumericUpDown numBufferTimeThresholdSec;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.NumericUpDown numBufferCountThreshold;
    private System.Windows.Forms.CheckBox chkBufferMessages;
    private System.Windows.Forms.CheckBox chkCalcReceivedTimeInLog;
    private System.Windows.Forms.GroupBox groupBoxTop;
    private System.Windows.Forms.CheckBox chkShowConnectionsPanel;
    private System.Windows.Forms.CheckBox chkShowLogPanel;
    private System.Windows.Forms.Panel panelMain;
    private System.Windows.Forms.Label lblEOM;
    private System.Windows.Forms.TextBox txtEventSep;
    private System.Windows.Forms.ListView lvConnections;
    private System.Windows.Forms.ColumnHeader OutputName;
    private System.Windows.Forms.ColumnHeader OutputPort;
    private System.Windows.Forms.ColumnHeader OutputProtocol;
    private System.Windows.Forms.ColumnHeader OutputMode;
    private System.Windows.Forms.CheckBox chkIncludeMetadataInList;
    private System.Windows.Forms.CheckBox chkIncludeMetadataInLog;
    private System.Windows.Forms.GroupBox grpConnection;
    private System.Windows.Forms.TextBox txtAddress;
    private System.Windows.Forms.Label lblAddress;
    private System.Windows.Forms.Label lblProtocol;
    private System.Windows.Forms.TextBox txtProtocol;
    private System.Windows.Forms.Label lblMode;
    private System.Windows.Forms.TextBox txtMode;
    private System.Windows.Forms.Label lblConnectedPeers;
    private System.Windows.Forms.TextBox txtConnectedPeers;
    private System.Windows.Forms.TextBox txtName;
    private System.Windows.Forms.Label lblName;
    private System.Windows.Forms.MenuStrip _mainMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem connectionsPanelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem logPanelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem opacityToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem increaseToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem decreaseToolStripMenuItem;
    private System.Windows.Forms.ComboBox comboGeoEventHostName;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.panelOutputs = new System.Windows.Forms.Panel();
      this.grpConnection = new System.Windows.Forms.GroupBox();
      this.txtName = new System.Windows.Forms.TextBox();
      this.lblName = new System.Windows.Forms.Label();
      this.lblConnectedPeers = new System.Windows.Forms.Label();
      this.txtConnectedPeers = new System.Windows.Forms.TextBox();
      this.lblMode = new System.Windows.Forms.Label();
      this.txtMode = new System.Windows.Forms.TextBox();
      this.lblProtocol = new System.Windows.Forms.Label();
      this.txtProtocol = new System.Windows.Forms.TextBox();
      this.txtAddress = new System.Windows.Forms.TextBox();
      this.lblAddress = new System.Windows.Forms.Label();
      this.grpConnections = new System.Windows.Forms.GroupBox();
      this.comboGeoEventHostName = new System.Windows.Forms.ComboBox();
      this.lvConnections = new System.Windows.Forms.ListView();
      this.OutputName = new System.Windows.Forms.ColumnHeader();
      this.OutputPort = new System.Windows.Forms.ColumnHeader();
      this.OutputMode = new System.Windows.Forms.ColumnHeader();
      this.OutputProtocol = new System.Windows.Forms.ColumnHeader();
      this.btnRefreshOutputs = new System.Windows.Forms.Button();
      this.btnClearCounter = new System.Windows.Forms.Button();
      this.panelMain = new System.Windows.Forms.Panel();
      this.groupBoxList = new System.Windows.Forms.GroupBox();
      this.chkIncludeMetadataInList = new System.Windows.Forms.CheckBox();
      this.btnListOrder = new System.Windows.Forms.Button();
      this.chkCalcReceivedTimeInList = new System.Windows.Forms.CheckBox();
      this.btnClearList = new System.Windows.Forms.Button();
      this.numMaxList = new System.Windows.Forms.NumericUpDown();
      this.chkListMessages = new System.Windows.Forms.CheckBox();
      this.listMessages = new System.Windows.Forms.ListBox();
      this.groupBoxTop = new System.Windows.Forms.GroupBox();
      this.chkShowLogPanel = new System.Windows.Forms.CheckBox();
      this.chkShowConnectionsPanel = new System.Windows.Forms.CheckBox();
      this.txtEventSep = new System.Windows.Forms.TextBox();
      this.lblEOM = new System.Windows.Forms.Label();
      this.groupBoxLog = new System.Windows.Forms.GroupBox();
      this.chkIncludeMetadataInLog = new System.Windows.Forms.CheckBox();
      this.lblLogFolder = new System.Windows.Forms.Label();
      this.chkCalcReceivedTimeInLog = new System.Windows.Forms.CheckBox();
      this.lblLogName = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.txtLogFolder = new System.Windows.Forms.TextBox();
      this.txtLogName = new System.Windows.Forms.TextBox();
      this.numBufferTimeThresholdSec = new System.Windows.Forms.NumericUpDown();
      this.btnLogFolder = new System.Windows.Forms.Button();
      this.label5 = new System.Windows.Forms.Label();
      this.numBufferCountThreshold = new System.Windows.Forms.NumericUpDown();
      this.chkBufferMessages = new System.Windows.Forms.CheckBox();
      this.btnLogNewFile = new System.Windows.Forms.Button();
      this.btnLogPause = new System.Windows.Forms.Button();
      this.chkLog = new System.Windows.Forms.CheckBox();
      this.chkNewLogFile = new System.Windows.Forms.CheckBox();
      this.numMessagesPerFile = new System.Windows.Forms.NumericUpDown();
      this.lblLogMessages = new System.Windows.Forms.Label();
      this.splitter = new System.Windows.Forms.Splitter();
      this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      this._mainMenuStrip = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.connectionsPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.logPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.opacityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.increaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.decreaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.panelOutputs.SuspendLayout();
      this.grpConnection.SuspendLayout();
      this.grpConnections.SuspendLayout();
      this.panelMain.SuspendLayout();
      this.groupBoxList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numMaxList)).BeginInit();
      this.groupBoxTop.SuspendLayout();
      this.groupBoxLog.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numBufferTimeThresholdSec)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numBufferCountThreshold)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMessagesPerFile)).BeginInit();
      this._mainMenuStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelOutputs
      // 
      this.panelOutputs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelOutputs.Controls.Add(this.grpConnection);
      this.panelOutputs.Controls.Add(this.grpConnections);
      this.panelOutputs.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelOutputs.Location = new System.Drawing.Point(0, 24);
      this.panelOutputs.Name = "panelOutputs";
      this.panelOutputs.Size = new System.Drawing.Size(340, 432);
      this.panelOutputs.TabIndex = 3;
      // 
      // grpConnection
      // 
      this.grpConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpConnection.Controls.Add(this.txtName);
      this.grpConnection.Controls.Add(this.lblName);
      this.grpConnection.Controls.Add(this.lblConnectedPeers);
      this.grpConnection.Controls.Add(this.txtConnectedPeers);
      this.grpConnection.Controls.Add(this.lblMode);
      this.grpConnection.Controls.Add(this.txtMode);
      this.grpConnection.Controls.Add(this.lblProtocol);
      this.grpConnection.Controls.Add(this.txtProtocol);
      this.grpConnection.Controls.Add(this.txtAddress);
      this.grpConnection.Controls.Add(this.lblAddress);
      this.grpConnection.Location = new System.Drawing.Point(4, 279);
      this.grpConnection.Name = "grpConnection";
      this.grpConnection.Size = new System.Drawing.Size(329, 146);
      this.grpConnection.TabIndex = 3;
      this.grpConnection.TabStop = false;
      this.grpConnection.Text = "Connection Information";
      // 
      // txtName
      // 
      this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtName.Location = new System.Drawing.Point(105, 15);
      this.txtName.Name = "txtName";
      this.txtName.ReadOnly = true;
      this.txtName.Size = new System.Drawing.Size(215, 20);
      this.txtName.TabIndex = 16;
      // 
      // lblName
      // 
      this.lblName.AutoSize = true;
      this.lblName.Location = new System.Drawing.Point(8, 18);
      this.lblName.Name = "lblName";
      this.lblName.Size = new System.Drawing.Size(38, 13);
      this.lblName.TabIndex = 15;
      this.lblName.Text = "Name:";
      // 
      // lblConnectedPeers
      // 
      this.lblConnectedPeers.AutoSize = true;
      this.lblConnectedPeers.Location = new System.Drawing.Point(8, 122);
      this.lblConnectedPeers.Name = "lblConnectedPeers";
      this.lblConnectedPeers.Size = new System.Drawing.Size(92, 13);
      this.lblConnectedPeers.TabIndex = 14;
      this.lblConnectedPeers.Text = "Connected Peers:";
      // 
      // txtConnectedPeers
      // 
      this.txtConnectedPeers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtConnectedPeers.Location = new System.Drawing.Point(105, 119);
      this.txtConnectedPeers.Name = "txtConnectedPeers";
      this.txtConnectedPeers.ReadOnly = true;
      this.txtConnectedPeers.Size = new System.Drawing.Size(215, 20);
      this.txtConnectedPeers.TabIndex = 13;
      // 
      // lblMode
      // 
      this.lblMode.AutoSize = true;
      this.lblMode.Location = new System.Drawing.Point(8, 95);
      this.lblMode.Name = "lblMode";
      this.lblMode.Size = new System.Drawing.Size(37, 13);
      this.lblMode.TabIndex = 12;
      this.lblMode.Text = "Mode:";
      // 
      // txtMode
      // 
      this.txtMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMode.Location = new System.Drawing.Point(105, 93);
      this.txtMode.Name = "txtMode";
      this.txtMode.ReadOnly = true;
      this.txtMode.Size = new System.Drawing.Size(215, 20);
      this.txtMode.TabIndex = 11;
      // 
      // lblProtocol
      // 
      this.lblProtocol.AutoSize = true;
      this.lblProtocol.Location = new System.Drawing.Point(8, 72);
      this.lblProtocol.Name = "lblProtocol";
      this.lblProtocol.Size = new System.Drawing.Size(49, 13);
      this.lblProtocol.TabIndex = 10;
      this.lblProtocol.Text = "Protocol:";
      // 
      // txtProtocol
      // 
      this.txtProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtProtocol.Location = new System.Drawing.Point(105, 67);
      this.txtProtocol.Name = "txtProtocol";
      this.txtProtocol.ReadOnly = true;
      this.txtProtocol.Size = new System.Drawing.Size(215, 20);
      this.txtProtocol.TabIndex = 9;
      // 
      // txtAddress
      // 
      this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtAddress.Location = new System.Drawing.Point(105, 41);
      this.txtAddress.Name = "txtAddress";
      this.txtAddress.ReadOnly = true;
      this.txtAddress.Size = new System.Drawing.Size(215, 20);
      this.txtAddress.TabIndex = 8;
      // 
      // lblAddress
      // 
      this.lblAddress.AutoSize = true;
      this.lblAddress.Location = new System.Drawing.Point(8, 44);
      this.lblAddress.Name = "lblAddress";
      this.lblAddress.Size = new System.Drawing.Size(48, 13);
      this.lblAddress.TabIndex = 7;
      this.lblAddress.Text = "Address:";
      // 
      // grpConnections
      // 
      this.grpConnections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpConnections.Controls.Add(this.comboGeoEventHostName);
      this.grpConnections.Controls.Add(this.lvConnections);
      this.grpConnections.Controls.Add(this.btnRefreshOutputs);
      this.grpConnections.Location = new System.Drawing.Point(3, 3);
      this.grpConnections.Name = "grpConnections";
      this.grpConnections.Size = new System.Drawing.Size(329, 270);
      this.grpConnections.TabIndex = 2;
      this.grpConnections.TabStop = false;
      this.grpConnections.Text = "Connections";
      // 
      // comboGeoEventHostName
      // 
      this.comboGeoEventHostName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.comboGeoEventHostName.FormattingEnabled = true;
      this.comboGeoEventHostName.Location = new System.Drawing.Point(7, 19);
      this.comboGeoEventHostName.Name = "comboGeoEventHostName";
      this.comboGeoEventHostName.Size = new System.Drawing.Size(246, 21);
      this.comboGeoEventHostName.TabIndex = 4;
      this.comboGeoEventHostName.Text = "localhost";
      this.comboGeoEventHostName.SelectedIndexChanged += new System.EventHandler(this.comboGeoEventHostName_SelectedIndexChanged);
      // 
      // lvConnections
      // 
      this.lvConnections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvConnections.CheckBoxes = true;
      this.lvConnections.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.OutputName,
            this.OutputPort,
            this.OutputMode,
            this.OutputProtocol});
      this.lvConnections.FullRowSelect = true;
      this.lvConnections.Location = new System.Drawing.Point(7, 45);
      this.lvConnections.Name = "lvConnections";
      this.lvConnections.ShowItemToolTips = true;
      this.lvConnections.Size = new System.Drawing.Size(313, 219);
      this.lvConnections.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvConnections.TabIndex = 3;
      this.lvConnections.UseCompatibleStateImageBehavior = false;
      this.lvConnections.View = System.Windows.Forms.View.Details;
      this.lvConnections.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvConnections_ItemChecked);
      this.lvConnections.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvConnections_ItemChecked);
      this.lvConnections.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.lvConnections_ItemMouseHover);
      this.lvConnections.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvConnections_ItemSelectionChanged);
      this.lvConnections.SelectedIndexChanged += new System.EventHandler(this.lvConnections_SelectedIndexChanged);
      // 
      // OutputName
      // 
      this.OutputName.Text = "Name";
      this.OutputName.Width = 121;
      // 
      // OutputPort
      // 
      this.OutputPort.Text = "Port";
      this.OutputPort.Width = 48;
      // 
      // OutputMode
      // 
      this.OutputMode.Text = "Mode";
      this.OutputMode.Width = 80;
      // 
      // OutputProtocol
      // 
      this.OutputProtocol.Text = "Protocol";
      // 
      // btnRefreshOutputs
      // 
      this.btnRefreshOutputs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnRefreshOutputs.Location = new System.Drawing.Point(259, 19);
      this.btnRefreshOutputs.Name = "btnRefreshOutputs";
      this.btnRefreshOutputs.Size = new System.Drawing.Size(61, 21);
      this.btnRefreshOutputs.TabIndex = 1;
      this.btnRefreshOutputs.Text = "Refresh";
      this.btnRefreshOutputs.UseVisualStyleBackColor = true;
      this.btnRefreshOutputs.Click += new System.EventHandler(this.btnRefreshConnections_Click);
      // 
      // btnClearCounter
      // 
      this.btnClearCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClearCounter.Location = new System.Drawing.Point(638, 14);
      this.btnClearCounter.Name = "btnClearCounter";
      this.btnClearCounter.Size = new System.Drawing.Size(80, 22);
      this.btnClearCounter.TabIndex = 18;
      this.btnClearCounter.Text = "Clear Counter";
      this.btnClearCounter.UseVisualStyleBackColor = true;
      this.btnClearCounter.Click += new System.EventHandler(this.btnClearCounter_Click);
      // 
      // panelMain
      // 
      this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelMain.Controls.Add(this.groupBoxList);
      this.panelMain.Controls.Add(this.groupBoxTop);
      this.panelMain.Controls.Add(this.groupBoxLog);
      this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMain.Location = new System.Drawing.Point(340, 24);
      this.panelMain.Name = "panelMain";
      this.panelMain.Padding = new System.Windows.Forms.Padding(9, 0, 3, 3);
      this.panelMain.Size = new System.Drawing.Size(747, 432);
      this.panelMain.TabIndex = 4;
      // 
      // groupBoxList
      // 
      this.groupBoxList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.groupBoxList.Controls.Add(this.chkIncludeMetadataInList);
      this.groupBoxList.Controls.Add(this.btnListOrder);
      this.groupBoxList.Controls.Add(this.chkCalcReceivedTimeInList);
      this.groupBoxList.Controls.Add(this.btnClearList);
      this.groupBoxList.Controls.Add(this.numMaxList);
      this.groupBoxList.Controls.Add(this.chkListMessages);
      this.groupBoxList.Controls.Add(this.listMessages);
      this.groupBoxList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxList.Location = new System.Drawing.Point(9, 42);
      this.groupBoxList.Name = "groupBoxList";
      this.groupBoxList.Size = new System.Drawing.Size(731, 225);
      this.groupBoxList.TabIndex = 4;
      this.groupBoxList.TabStop = false;
      this.groupBoxList.Text = "List GeoEvents";
      // 
      // chkIncludeMetadataInList
      // 
      this.chkIncludeMetadataInList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkIncludeMetadataInList.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkIncludeMetadataInList.Location = new System.Drawing.Point(335, 12);
      this.chkIncludeMetadataInList.Name = "chkIncludeMetadataInList";
      this.chkIncludeMetadataInList.Size = new System.Drawing.Size(106, 22);
      this.chkIncludeMetadataInList.TabIndex = 22;
      this.chkIncludeMetadataInList.Text = "Add connection info";
      this.chkIncludeMetadataInList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.chkIncludeMetadataInList.UseVisualStyleBackColor = true;
      this.chkIncludeMetadataInList.CheckedChanged += new System.EventHandler(this.chkIncludeMetadataInList_CheckedChanged);
      // 
      // btnListOrder
      // 
      this.btnListOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnListOrder.Location = new System.Drawing.Point(581, 12);
      this.btnListOrder.Name = "btnListOrder";
      this.btnListOrder.Size = new System.Drawing.Size(73, 22);
      this.btnListOrder.TabIndex = 21;
      this.btnListOrder.Text = "Ascending";
      this.btnListOrder.UseVisualStyleBackColor = true;
      this.btnListOrder.Click += new System.EventHandler(this.btnListOrder_Click);
      // 
      // chkCalcReceivedTimeInList
      // 
      this.chkCalcReceivedTimeInList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkCalcReceivedTimeInList.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkCalcReceivedTimeInList.Location = new System.Drawing.Point(447, 12);
      this.chkCalcReceivedTimeInList.Name = "chkCalcReceivedTimeInList";
      this.chkCalcReceivedTimeInList.Size = new System.Drawing.Size(128, 22);
      this.chkCalcReceivedTimeInList.TabIndex = 19;
      this.chkCalcReceivedTimeInList.Text = "Add received time info";
      this.chkCalcReceivedTimeInList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.chkCalcReceivedTimeInList.UseVisualStyleBackColor = true;
      this.chkCalcReceivedTimeInList.CheckedChanged += new System.EventHandler(this.chkCalcReceivedTimeInList_CheckedChanged);
      // 
      // btnClearList
      // 
      this.btnClearList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClearList.Location = new System.Drawing.Point(660, 12);
      this.btnClearList.Name = "btnClearList";
      this.btnClearList.Size = new System.Drawing.Size(59, 22);
      this.btnClearList.TabIndex = 14;
      this.btnClearList.Text = "Clear";
      this.btnClearList.UseVisualStyleBackColor = true;
      this.btnClearList.Click += new System.EventHandler(this.btnClearList_Click);
      // 
      // numMaxList
      // 
      this.numMaxList.Location = new System.Drawing.Point(73, 16);
      this.numMaxList.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
      this.numMaxList.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numMaxList.Name = "numMaxList";
      this.numMaxList.Size = new System.Drawing.Size(55, 20);
      this.numMaxList.TabIndex = 13;
      this.numMaxList.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numMaxList.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
      // 
      // chkListMessages
      // 
      this.chkListMessages.AutoSize = true;
      this.chkListMessages.Checked = true;
      this.chkListMessages.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkListMessages.Location = new System.Drawing.Point(11, 17);
      this.chkListMessages.Name = "chkListMessages";
      this.chkListMessages.Size = new System.Drawing.Size(61, 17);
      this.chkListMessages.TabIndex = 12;
      this.chkListMessages.Text = "List last";
      this.chkListMessages.UseVisualStyleBackColor = true;
      // 
      // listMessages
      // 
      this.listMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listMessages.FormattingEnabled = true;
      this.listMessages.HorizontalScrollbar = true;
      this.listMessages.IntegralHeight = false;
      this.listMessages.Location = new System.Drawing.Point(11, 42);
      this.listMessages.Name = "listMessages";
      this.listMessages.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.listMessages.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.listMessages.Size = new System.Drawing.Size(710, 177);
      this.listMessages.TabIndex = 11;
      this.listMessages.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listMessages_KeyDown);
      // 
      // groupBoxTop
      // 
      this.groupBoxTop.Controls.Add(this.chkShowLogPanel);
      this.groupBoxTop.Controls.Add(this.chkShowConnectionsPanel);
      this.groupBoxTop.Controls.Add(this.btnClearCounter);
      this.groupBoxTop.Controls.Add(this.txtEventSep);
      this.groupBoxTop.Controls.Add(this.lblEOM);
      this.groupBoxTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.groupBoxTop.Location = new System.Drawing.Point(9, 0);
      this.groupBoxTop.Name = "groupBoxTop";
      this.groupBoxTop.Size = new System.Drawing.Size(731, 42);
      this.groupBoxTop.TabIndex = 13;
      this.groupBoxTop.TabStop = false;
      // 
      // chkShowLogPanel
      // 
      this.chkShowLogPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkShowLogPanel.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkShowLogPanel.Location = new System.Drawing.Point(587, 14);
      this.chkShowLogPanel.Name = "chkShowLogPanel";
      this.chkShowLogPanel.Size = new System.Drawing.Size(45, 22);
      this.chkShowLogPanel.TabIndex = 20;
      this.chkShowLogPanel.Text = "Log";
      this.chkShowLogPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.chkShowLogPanel.UseVisualStyleBackColor = true;
      this.chkShowLogPanel.Click += new System.EventHandler(this.chkShowLogPanel_Click);
      // 
      // chkShowConnectionsPanel
      // 
      this.chkShowConnectionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkShowConnectionsPanel.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkShowConnectionsPanel.Location = new System.Drawing.Point(502, 14);
      this.chkShowConnectionsPanel.Name = "chkShowConnectionsPanel";
      this.chkShowConnectionsPanel.Size = new System.Drawing.Size(79, 22);
      this.chkShowConnectionsPanel.TabIndex = 19;
      this.chkShowConnectionsPanel.Text = "Connection";
      this.chkShowConnectionsPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.chkShowConnectionsPanel.UseVisualStyleBackColor = true;
      this.chkShowConnectionsPanel.Click += new System.EventHandler(this.chkShowConnectionsPanel_Click);
      // 
      // txtEventSep
      // 
      this.txtEventSep.Location = new System.Drawing.Point(102, 16);
      this.txtEventSep.Name = "txtEventSep";
      this.txtEventSep.Size = new System.Drawing.Size(43, 20);
      this.txtEventSep.TabIndex = 7;
      this.txtEventSep.Text = "\\n";
      this.txtEventSep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtEventSep.TextChanged += new System.EventHandler(this.txtEventSep_TextChanged);
      // 
      // lblEOM
      // 
      this.lblEOM.AutoSize = true;
      this.lblEOM.Location = new System.Drawing.Point(9, 19);
      this.lblEOM.Name = "lblEOM";
      this.lblEOM.Size = new System.Drawing.Size(87, 13);
      this.lblEOM.TabIndex = 6;
      this.lblEOM.Text = "Event Separator:";
      // 
      // groupBoxLog
      // 
      this.groupBoxLog.Controls.Add(this.chkIncludeMetadataInLog);
      this.groupBoxLog.Controls.Add(this.lblLogFolder);
      this.groupBoxLog.Controls.Add(this.chkCalcReceivedTimeInLog);
      this.groupBoxLog.Controls.Add(this.lblLogName);
      this.groupBoxLog.Controls.Add(this.label6);
      this.groupBoxLog.Controls.Add(this.txtLogFolder);
      this.groupBoxLog.Controls.Add(this.txtLogName);
      this.groupBoxLog.Controls.Add(this.numBufferTimeThresholdSec);
      this.groupBoxLog.Controls.Add(this.btnLogFolder);
      this.groupBoxLog.Controls.Add(this.label5);
      this.groupBoxLog.Controls.Add(this.numBufferCountThreshold);
      this.groupBoxLog.Controls.Add(this.chkBufferMessages);
      this.groupBoxLog.Controls.Add(this.btnLogNewFile);
      this.groupBoxLog.Controls.Add(this.btnLogPause);
      this.groupBoxLog.Controls.Add(this.chkLog);
      this.groupBoxLog.Controls.Add(this.chkNewLogFile);
      this.groupBoxLog.Controls.Add(this.numMessagesPerFile);
      this.groupBoxLog.Controls.Add(this.lblLogMessages);
      this.groupBoxLog.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.groupBoxLog.Location = new System.Drawing.Point(9, 267);
      this.groupBoxLog.Name = "groupBoxLog";
      this.groupBoxLog.Size = new System.Drawing.Size(731, 158);
      this.groupBoxLog.TabIndex = 12;
      this.groupBoxLog.TabStop = false;
      this.groupBoxLog.Text = "Log GeoEvents";
      // 
      // chkIncludeMetadataInLog
      // 
      this.chkIncludeMetadataInLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkIncludeMetadataInLog.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkIncludeMetadataInLog.Location = new System.Drawing.Point(271, 14);
      this.chkIncludeMetadataInLog.Name = "chkIncludeMetadataInLog";
      this.chkIncludeMetadataInLog.Size = new System.Drawing.Size(110, 22);
      this.chkIncludeMetadataInLog.TabIndex = 28;
      this.chkIncludeMetadataInLog.Text = "Add connection info";
      this.chkIncludeMetadataInLog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.chkIncludeMetadataInLog.UseVisualStyleBackColor = true;
      this.chkIncludeMetadataInLog.CheckedChanged += new System.EventHandler(this.chkIncludeMetadataInLog_CheckedChanged);
      // 
      // lblLogFolder
      // 
      this.lblLogFolder.AutoSize = true;
      this.lblLogFolder.Location = new System.Drawing.Point(11, 45);
      this.lblLogFolder.Name = "lblLogFolder";
      this.lblLogFolder.Size = new System.Drawing.Size(39, 13);
      this.lblLogFolder.TabIndex = 16;
      this.lblLogFolder.Text = "Folder:";
      // 
      // chkCalcReceivedTimeInLog
      // 
      this.chkCalcReceivedTimeInLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkCalcReceivedTimeInLog.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkCalcReceivedTimeInLog.Location = new System.Drawing.Point(387, 14);
      this.chkCalcReceivedTimeInLog.Name = "chkCalcReceivedTimeInLog";
      this.chkCalcReceivedTimeInLog.Size = new System.Drawing.Size(128, 22);
      this.chkCalcReceivedTimeInLog.TabIndex = 27;
      this.chkCalcReceivedTimeInLog.Text = "Add received time info";
      this.chkCalcReceivedTimeInLog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.chkCalcReceivedTimeInLog.UseVisualStyleBackColor = true;
      this.chkCalcReceivedTimeInLog.CheckedChanged += new System.EventHandler(this.chkCalcReceivedTimeInLog_CheckedChanged);
      // 
      // lblLogName
      // 
      this.lblLogName.AutoSize = true;
      this.lblLogName.Location = new System.Drawing.Point(11, 71);
      this.lblLogName.Name = "lblLogName";
      this.lblLogName.Size = new System.Drawing.Size(38, 13);
      this.lblLogName.TabIndex = 18;
      this.lblLogName.Text = "Name:";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(374, 127);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(47, 13);
      this.label6.TabIndex = 26;
      this.label6.Text = "seconds";
      // 
      // txtLogFolder
      // 
      this.txtLogFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLogFolder.Location = new System.Drawing.Point(54, 42);
      this.txtLogFolder.Name = "txtLogFolder";
      this.txtLogFolder.Size = new System.Drawing.Size(638, 20);
      this.txtLogFolder.TabIndex = 2;
      this.txtLogFolder.TextChanged += new System.EventHandler(this.txtLogFolder_TextChanged);
      // 
      // txtLogName
      // 
      this.txtLogName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLogName.Location = new System.Drawing.Point(54, 68);
      this.txtLogName.Name = "txtLogName";
      this.txtLogName.Size = new System.Drawing.Size(638, 20);
      this.txtLogName.TabIndex = 17;
      this.txtLogName.TextChanged += new System.EventHandler(this.txtLogName_TextChanged);
      // 
      // numBufferTimeThresholdSec
      // 
      this.numBufferTimeThresholdSec.Location = new System.Drawing.Point(311, 125);
      this.numBufferTimeThresholdSec.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
      this.numBufferTimeThresholdSec.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numBufferTimeThresholdSec.Name = "numBufferTimeThresholdSec";
      this.numBufferTimeThresholdSec.Size = new System.Drawing.Size(57, 20);
      this.numBufferTimeThresholdSec.TabIndex = 25;
      this.numBufferTimeThresholdSec.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
      // 
      // btnLogFolder
      // 
      this.btnLogFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnLogFolder.Location = new System.Drawing.Point(698, 42);
      this.btnLogFolder.Name = "btnLogFolder";
      this.btnLogFolder.Size = new System.Drawing.Size(27, 20);
      this.btnLogFolder.TabIndex = 1;
      this.btnLogFolder.Text = "...";
      this.btnLogFolder.UseVisualStyleBackColor = true;
      this.btnLogFolder.Click += new System.EventHandler(this.btnLogFolder_Click);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(195, 127);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(110, 13);
      this.label5.TabIndex = 24;
      this.label5.Text = "events, OR Buffer for:";
      // 
      // numBufferCountThreshold
      // 
      this.numBufferCountThreshold.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.numBufferCountThreshold.Location = new System.Drawing.Point(113, 125);
      this.numBufferCountThreshold.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
      this.numBufferCountThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numBufferCountThreshold.Name = "numBufferCountThreshold";
      this.numBufferCountThreshold.Size = new System.Drawing.Size(76, 20);
      this.numBufferCountThreshold.TabIndex = 23;
      this.numBufferCountThreshold.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
      // 
      // chkBufferMessages
      // 
      this.chkBufferMessages.AutoSize = true;
      this.chkBufferMessages.Location = new System.Drawing.Point(11, 126);
      this.chkBufferMessages.Name = "chkBufferMessages";
      this.chkBufferMessages.Size = new System.Drawing.Size(57, 17);
      this.chkBufferMessages.TabIndex = 22;
      this.chkBufferMessages.Text = "Buffer:";
      this.chkBufferMessages.UseVisualStyleBackColor = true;
      this.chkBufferMessages.CheckedChanged += new System.EventHandler(this.chkBufferMessages_CheckedChanged);
      // 
      // btnLogNewFile
      // 
      this.btnLogNewFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnLogNewFile.Enabled = false;
      this.btnLogNewFile.Location = new System.Drawing.Point(521, 14);
      this.btnLogNewFile.Name = "btnLogNewFile";
      this.btnLogNewFile.Size = new System.Drawing.Size(99, 22);
      this.btnLogNewFile.TabIndex = 21;
      this.btnLogNewFile.Text = "New File";
      this.btnLogNewFile.UseVisualStyleBackColor = true;
      this.btnLogNewFile.Click += new System.EventHandler(this.btnLogNewFile_Click);
      // 
      // btnLogPause
      // 
      this.btnLogPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnLogPause.Location = new System.Drawing.Point(626, 14);
      this.btnLogPause.Name = "btnLogPause";
      this.btnLogPause.Size = new System.Drawing.Size(99, 22);
      this.btnLogPause.TabIndex = 20;
      this.btnLogPause.Text = "Pause";
      this.btnLogPause.UseVisualStyleBackColor = true;
      this.btnLogPause.Click += new System.EventHandler(this.btnLogPause_Click);
      // 
      // chkLog
      // 
      this.chkLog.AutoSize = true;
      this.chkLog.Enabled = false;
      this.chkLog.Location = new System.Drawing.Point(11, 19);
      this.chkLog.Name = "chkLog";
      this.chkLog.Size = new System.Drawing.Size(101, 17);
      this.chkLog.TabIndex = 3;
      this.chkLog.Text = "Log to CSV files";
      this.chkLog.UseVisualStyleBackColor = true;
      this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
      // 
      // chkNewLogFile
      // 
      this.chkNewLogFile.AutoSize = true;
      this.chkNewLogFile.Location = new System.Drawing.Point(11, 100);
      this.chkNewLogFile.Name = "chkNewLogFile";
      this.chkNewLogFile.Size = new System.Drawing.Size(96, 17);
      this.chkNewLogFile.TabIndex = 4;
      this.chkNewLogFile.Text = "New file every:";
      this.chkNewLogFile.UseVisualStyleBackColor = true;
      // 
      // numMessagesPerFile
      // 
      this.numMessagesPerFile.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.numMessagesPerFile.Location = new System.Drawing.Point(113, 99);
      this.numMessagesPerFile.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
      this.numMessagesPerFile.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numMessagesPerFile.Name = "numMessagesPerFile";
      this.numMessagesPerFile.Size = new System.Drawing.Size(76, 20);
      this.numMessagesPerFile.TabIndex = 14;
      this.numMessagesPerFile.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
      // 
      // lblLogMessages
      // 
      this.lblLogMessages.AutoSize = true;
      this.lblLogMessages.Location = new System.Drawing.Point(195, 101);
      this.lblLogMessages.Name = "lblLogMessages";
      this.lblLogMessages.Size = new System.Drawing.Size(39, 13);
      this.lblLogMessages.TabIndex = 15;
      this.lblLogMessages.Text = "events";
      // 
      // splitter
      // 
      this.splitter.BackColor = System.Drawing.SystemColors.ControlLight;
      this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.splitter.Location = new System.Drawing.Point(340, 24);
      this.splitter.Name = "splitter";
      this.splitter.Size = new System.Drawing.Size(7, 432);
      this.splitter.TabIndex = 5;
      this.splitter.TabStop = false;
      // 
      // _mainMenuStrip
      // 
      this._mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
      this._mainMenuStrip.Location = new System.Drawing.Point(0, 0);
      this._mainMenuStrip.Name = "_mainMenuStrip";
      this._mainMenuStrip.Size = new System.Drawing.Size(1087, 24);
      this._mainMenuStrip.TabIndex = 6;
      this._mainMenuStrip.Text = "menuStrip1";
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.fileToolStripMenuItem.Text = "&File";
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
      this.exitToolStripMenuItem.Text = "E&xit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // viewToolStripMenuItem
      // 
      this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionsPanelToolStripMenuItem,
            this.logPanelToolStripMenuItem});
      this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
      this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      this.viewToolStripMenuItem.Text = "&View";
      // 
      // connectionsPanelToolStripMenuItem
      // 
      this.connectionsPanelToolStripMenuItem.Checked = true;
      this.connectionsPanelToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.connectionsPanelToolStripMenuItem.Name = "connectionsPanelToolStripMenuItem";
      this.connectionsPanelToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
      this.connectionsPanelToolStripMenuItem.Text = "&Connections Panel";
      this.connectionsPanelToolStripMenuItem.Click += new System.EventHandler(this.connectionsPanelToolStripMenuItem_Click);
      // 
      // logPanelToolStripMenuItem
      // 
      this.logPanelToolStripMenuItem.Name = "logPanelToolStripMenuItem";
      this.logPanelToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
      this.logPanelToolStripMenuItem.Text = "&Log Panel";
      this.logPanelToolStripMenuItem.Click += new System.EventHandler(this.logPanelToolStripMenuItem_Click);
      // 
      // windowToolStripMenuItem
      // 
      this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opacityToolStripMenuItem});
      this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
      this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
      this.windowToolStripMenuItem.Text = "&Window";
      // 
      // opacityToolStripMenuItem
      // 
      this.opacityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.increaseToolStripMenuItem,
            this.decreaseToolStripMenuItem});
      this.opacityToolStripMenuItem.Name = "opacityToolStripMenuItem";
      this.opacityToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
      this.opacityToolStripMenuItem.Text = "&Opacity";
      // 
      // increaseToolStripMenuItem
      // 
      this.increaseToolStripMenuItem.Name = "increaseToolStripMenuItem";
      this.increaseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control))))));
      this.increaseToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
      this.increaseToolStripMenuItem.Text = "&Increase";
      this.increaseToolStripMenuItem.Click += new System.EventHandler(this.increaseToolStripMenuItem_Click);
      // 
      // decreaseToolStripMenuItem
      // 
      this.decreaseToolStripMenuItem.Name = "decreaseToolStripMenuItem";
      this.decreaseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.decreaseToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
      this.decreaseToolStripMenuItem.Text = "&Decrease";
      this.decreaseToolStripMenuItem.Click += new System.EventHandler(this.decreaseToolStripMenuItem_Click);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      this.helpToolStripMenuItem.Text = "&Help";
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
      this.aboutToolStripMenuItem.Text = "&About";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1087, 456);
      this.Controls.Add(this.splitter);
      this.Controls.Add(this.panelMain);
      this.Controls.Add(this.panelOutputs);
      this.Controls.Add(this._mainMenuStrip);
      this.MainMenuStrip = this._mainMenuStrip;
      this.Name = "MainForm";
      this.Text = "GeoEvent Logger";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.panelOutputs.ResumeLayout(false);
      this.grpConnection.ResumeLayout(false);
      this.grpConnection.PerformLayout();
      this.grpConnections.ResumeLayout(false);
      this.panelMain.ResumeLayout(false);
      this.groupBoxList.ResumeLayout(false);
      this.groupBoxList.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numMaxList)).EndInit();
      this.groupBoxTop.ResumeLayout(false);
      this.groupBoxTop.PerformLayout();
      this.groupBoxLog.ResumeLayout(false);
      this.groupBoxLog.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numBufferTimeThresholdSec)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numBufferCountThreshold)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMessagesPerFile)).EndInit();
      this._mainMenuStrip.ResumeLayout(false);
      this._mainMenuStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}

namespace GeoEvent.Simulator.Forms
{
  partial class SimulatorForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulatorForm));
      this.labelServerName = new System.Windows.Forms.Label();
      this.textBoxServer = new System.Windows.Forms.TextBox();
      this.textBoxServerPort = new System.Windows.Forms.TextBox();
      this.textBoxSource = new System.Windows.Forms.TextBox();
      this.numMessagesCount = new System.Windows.Forms.NumericUpDown();
      this.lblMessagesPer = new System.Windows.Forms.Label();
      this.numMessagesInterval = new System.Windows.Forms.NumericUpDown();
      this.lblMS = new System.Windows.Forms.Label();
      this.grpInterval = new System.Windows.Forms.GroupBox();
      this.numPollInterval = new System.Windows.Forms.NumericUpDown();
      this.lblPollRateSpeed = new System.Windows.Forms.Label();
      this.rdPollRate = new System.Windows.Forms.RadioButton();
      this.lblRealRateSpeed = new System.Windows.Forms.Label();
      this.numRealRateSpeed = new System.Windows.Forms.NumericUpDown();
      this.rdRealRate = new System.Windows.Forms.RadioButton();
      this.rdConstantRate = new System.Windows.Forms.RadioButton();
      this.buttonBrowse = new System.Windows.Forms.Button();
      this.chkSetCurrentTime = new System.Windows.Forms.CheckBox();
      this.buttonStep = new System.Windows.Forms.Button();
      this.chkContinuous = new System.Windows.Forms.CheckBox();
      this.buttonPause = new System.Windows.Forms.Button();
      this.buttonPlay = new System.Windows.Forms.Button();
      this.buttonGotoStart = new System.Windows.Forms.Button();
      this.grpPlay = new System.Windows.Forms.GroupBox();
      this.numTimeFieldIndex = new System.Windows.Forms.NumericUpDown();
      this.grpProperties = new System.Windows.Forms.GroupBox();
      this.comboSource = new System.Windows.Forms.ComboBox();
      this.buttonConnect = new System.Windows.Forms.Button();
      this.buttonClearCounters = new System.Windows.Forms.Button();
      this.trackBarCurrentPosition = new System.Windows.Forms.TrackBar();
      this.grpSlider = new System.Windows.Forms.GroupBox();
      this.tbSliderMessage = new System.Windows.Forms.TextBox();
      this.buttonSliderNext = new System.Windows.Forms.Button();
      this.buttonSliderPrevious = new System.Windows.Forms.Button();
      this.lblSliderCurrent = new System.Windows.Forms.Label();
      this.lblSliderEnd = new System.Windows.Forms.Label();
      this.lblSliderStart = new System.Windows.Forms.Label();
      this.tbFieldValueBefore = new System.Windows.Forms.TextBox();
      this.grpOverrideFieldValue = new System.Windows.Forms.GroupBox();
      this.pbIlegalTimeField = new System.Windows.Forms.PictureBox();
      this.label3 = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.tbFieldValueAfter = new System.Windows.Forms.TextBox();
      this.tbLastMessageSent = new System.Windows.Forms.TextBox();
      this.grpMessage = new System.Windows.Forms.GroupBox();
      this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this._statusStrip = new System.Windows.Forms.StatusStrip();
      this._mainMenuStrip = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.standardViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.compactViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.opacityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.increaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.decreaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuCommandLineArguments = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.numMessagesCount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMessagesInterval)).BeginInit();
      this.grpInterval.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numPollInterval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numRealRateSpeed)).BeginInit();
      this.grpPlay.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numTimeFieldIndex)).BeginInit();
      this.grpProperties.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarCurrentPosition)).BeginInit();
      this.grpSlider.SuspendLayout();
      this.grpOverrideFieldValue.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbIlegalTimeField)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.grpMessage.SuspendLayout();
      this._mainMenuStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelServerName
      // 
      this.labelServerName.AutoSize = true;
      this.labelServerName.Location = new System.Drawing.Point(6, 18);
      this.labelServerName.Name = "labelServerName";
      this.labelServerName.Size = new System.Drawing.Size(41, 13);
      this.labelServerName.TabIndex = 5;
      this.labelServerName.Text = "Server:";
      // 
      // textBoxServer
      // 
      this.textBoxServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxServer.Location = new System.Drawing.Point(72, 15);
      this.textBoxServer.Name = "textBoxServer";
      this.textBoxServer.Size = new System.Drawing.Size(203, 20);
      this.textBoxServer.TabIndex = 0;
      this.textBoxServer.Text = "localhost";
      // 
      // textBoxServerPort
      // 
      this.textBoxServerPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxServerPort.Location = new System.Drawing.Point(281, 15);
      this.textBoxServerPort.Name = "textBoxServerPort";
      this.textBoxServerPort.Size = new System.Drawing.Size(55, 20);
      this.textBoxServerPort.TabIndex = 1;
      this.textBoxServerPort.Text = "5565";
      this.textBoxServerPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // textBoxSource
      // 
      this.textBoxSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxSource.Location = new System.Drawing.Point(72, 43);
      this.textBoxSource.Name = "textBoxSource";
      this.textBoxSource.ReadOnly = true;
      this.textBoxSource.Size = new System.Drawing.Size(264, 20);
      this.textBoxSource.TabIndex = 2;
      // 
      // numMessagesCount
      // 
      this.numMessagesCount.Location = new System.Drawing.Point(24, 17);
      this.numMessagesCount.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
      this.numMessagesCount.Name = "numMessagesCount";
      this.numMessagesCount.Size = new System.Drawing.Size(48, 20);
      this.numMessagesCount.TabIndex = 4;
      this.numMessagesCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numMessagesCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
      this.numMessagesCount.ValueChanged += new System.EventHandler(this.numMessagesCount_ValueChanged);
      // 
      // lblMessagesPer
      // 
      this.lblMessagesPer.AutoSize = true;
      this.lblMessagesPer.Location = new System.Drawing.Point(80, 20);
      this.lblMessagesPer.Name = "lblMessagesPer";
      this.lblMessagesPer.Size = new System.Drawing.Size(59, 13);
      this.lblMessagesPer.TabIndex = 3;
      this.lblMessagesPer.Text = "Events Per";
      // 
      // numMessagesInterval
      // 
      this.numMessagesInterval.Increment = new decimal(new int[] { 500, 0, 0, 0 });
      this.numMessagesInterval.Location = new System.Drawing.Point(149, 17);
      this.numMessagesInterval.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
      this.numMessagesInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.numMessagesInterval.Name = "numMessagesInterval";
      this.numMessagesInterval.Size = new System.Drawing.Size(64, 20);
      this.numMessagesInterval.TabIndex = 3;
      this.numMessagesInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numMessagesInterval.Value = new decimal(new int[] { 1000, 0, 0, 0 });
      this.numMessagesInterval.ValueChanged += new System.EventHandler(this.numMessagesInterval_ValueChanged);
      // 
      // lblMS
      // 
      this.lblMS.AutoSize = true;
      this.lblMS.Location = new System.Drawing.Point(213, 19);
      this.lblMS.Name = "lblMS";
      this.lblMS.Size = new System.Drawing.Size(20, 13);
      this.lblMS.TabIndex = 2;
      this.lblMS.Text = "ms";
      // 
      // grpInterval
      // 
      this.grpInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.grpInterval.Controls.Add(this.numPollInterval);
      this.grpInterval.Controls.Add(this.lblPollRateSpeed);
      this.grpInterval.Controls.Add(this.rdPollRate);
      this.grpInterval.Controls.Add(this.lblRealRateSpeed);
      this.grpInterval.Controls.Add(this.numRealRateSpeed);
      this.grpInterval.Controls.Add(this.rdRealRate);
      this.grpInterval.Controls.Add(this.numMessagesCount);
      this.grpInterval.Controls.Add(this.numMessagesInterval);
      this.grpInterval.Controls.Add(this.rdConstantRate);
      this.grpInterval.Controls.Add(this.lblMS);
      this.grpInterval.Controls.Add(this.lblMessagesPer);
      this.grpInterval.Location = new System.Drawing.Point(5, 103);
      this.grpInterval.Name = "grpInterval";
      this.grpInterval.Size = new System.Drawing.Size(235, 91);
      this.grpInterval.TabIndex = 9;
      this.grpInterval.TabStop = false;
      // 
      // numPollInterval
      // 
      this.numPollInterval.Enabled = false;
      this.numPollInterval.Location = new System.Drawing.Point(149, 66);
      this.numPollInterval.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
      this.numPollInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.numPollInterval.Name = "numPollInterval";
      this.numPollInterval.Size = new System.Drawing.Size(64, 20);
      this.numPollInterval.TabIndex = 11;
      this.numPollInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numPollInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
      // 
      // lblPollRateSpeed
      // 
      this.lblPollRateSpeed.AutoSize = true;
      this.lblPollRateSpeed.Location = new System.Drawing.Point(213, 68);
      this.lblPollRateSpeed.Name = "lblPollRateSpeed";
      this.lblPollRateSpeed.Size = new System.Drawing.Size(12, 13);
      this.lblPollRateSpeed.TabIndex = 10;
      this.lblPollRateSpeed.Text = "s";
      // 
      // rdPollRate
      // 
      this.rdPollRate.AutoSize = true;
      this.rdPollRate.Location = new System.Drawing.Point(5, 66);
      this.rdPollRate.Name = "rdPollRate";
      this.rdPollRate.Size = new System.Drawing.Size(72, 17);
      this.rdPollRate.TabIndex = 9;
      this.rdPollRate.Text = "Poll Every";
      this.rdPollRate.UseVisualStyleBackColor = true;
      this.rdPollRate.CheckedChanged += new System.EventHandler(this.rdPollRate_CheckedChanged);
      // 
      // lblRealRateSpeed
      // 
      this.lblRealRateSpeed.AutoSize = true;
      this.lblRealRateSpeed.Location = new System.Drawing.Point(213, 45);
      this.lblRealRateSpeed.Name = "lblRealRateSpeed";
      this.lblRealRateSpeed.Size = new System.Drawing.Size(15, 13);
      this.lblRealRateSpeed.TabIndex = 8;
      this.lblRealRateSpeed.Text = "%";
      this.lblRealRateSpeed.Click += new System.EventHandler(this.lblRealRateSpeed_Click);
      // 
      // numRealRateSpeed
      // 
      this.numRealRateSpeed.Enabled = false;
      this.numRealRateSpeed.Increment = new decimal(new int[] { 10, 0, 0, 0 });
      this.numRealRateSpeed.Location = new System.Drawing.Point(149, 43);
      this.numRealRateSpeed.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
      this.numRealRateSpeed.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
      this.numRealRateSpeed.Name = "numRealRateSpeed";
      this.numRealRateSpeed.Size = new System.Drawing.Size(64, 20);
      this.numRealRateSpeed.TabIndex = 7;
      this.numRealRateSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numRealRateSpeed.Value = new decimal(new int[] { 100, 0, 0, 0 });
      this.numRealRateSpeed.ValueChanged += new System.EventHandler(this.numRealRateSpeed_ValueChanged);
      // 
      // rdRealRate
      // 
      this.rdRealRate.AutoSize = true;
      this.rdRealRate.Location = new System.Drawing.Point(5, 43);
      this.rdRealRate.Name = "rdRealRate";
      this.rdRealRate.Size = new System.Drawing.Size(73, 17);
      this.rdRealRate.TabIndex = 6;
      this.rdRealRate.Text = "Real Rate";
      this.rdRealRate.UseVisualStyleBackColor = true;
      this.rdRealRate.CheckedChanged += new System.EventHandler(this.rdRealRate_CheckedChanged);
      // 
      // rdConstantRate
      // 
      this.rdConstantRate.AutoSize = true;
      this.rdConstantRate.Checked = true;
      this.rdConstantRate.Location = new System.Drawing.Point(5, 19);
      this.rdConstantRate.Name = "rdConstantRate";
      this.rdConstantRate.Size = new System.Drawing.Size(14, 13);
      this.rdConstantRate.TabIndex = 5;
      this.rdConstantRate.TabStop = true;
      this.rdConstantRate.UseVisualStyleBackColor = true;
      this.rdConstantRate.CheckedChanged += new System.EventHandler(this.rdConstantRate_CheckedChanged);
      // 
      // buttonBrowse
      // 
      this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonBrowse.Location = new System.Drawing.Point(340, 40);
      this.buttonBrowse.Name = "buttonBrowse";
      this.buttonBrowse.Size = new System.Drawing.Size(25, 25);
      this.buttonBrowse.TabIndex = 10;
      this.buttonBrowse.UseVisualStyleBackColor = true;
      this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
      // 
      // chkSetCurrentTime
      // 
      this.chkSetCurrentTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkSetCurrentTime.AutoSize = true;
      this.chkSetCurrentTime.Location = new System.Drawing.Point(220, 17);
      this.chkSetCurrentTime.Name = "chkSetCurrentTime";
      this.chkSetCurrentTime.Size = new System.Drawing.Size(146, 17);
      this.chkSetCurrentTime.TabIndex = 12;
      this.chkSetCurrentTime.Text = "Set value to Current Time";
      this.chkSetCurrentTime.UseVisualStyleBackColor = true;
      this.chkSetCurrentTime.CheckedChanged += new System.EventHandler(this.chkSetCurrentTime_CheckedChanged);
      // 
      // buttonStep
      // 
      this.buttonStep.Enabled = false;
      this.buttonStep.Image = ((System.Drawing.Image)(resources.GetObject("buttonStep.Image")));
      this.buttonStep.Location = new System.Drawing.Point(90, 14);
      this.buttonStep.Name = "buttonStep";
      this.buttonStep.Size = new System.Drawing.Size(35, 31);
      this.buttonStep.TabIndex = 0;
      this.buttonStep.UseVisualStyleBackColor = true;
      this.buttonStep.Click += new System.EventHandler(this.buttonStep_Click);
      // 
      // chkContinuous
      // 
      this.chkContinuous.AutoSize = true;
      this.chkContinuous.Checked = true;
      this.chkContinuous.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkContinuous.Location = new System.Drawing.Point(6, 68);
      this.chkContinuous.Name = "chkContinuous";
      this.chkContinuous.Size = new System.Drawing.Size(106, 17);
      this.chkContinuous.TabIndex = 11;
      this.chkContinuous.Text = "Continuous Loop";
      this.chkContinuous.UseVisualStyleBackColor = true;
      this.chkContinuous.CheckedChanged += new System.EventHandler(this.chkContinuous_CheckedChanged);
      // 
      // buttonPause
      // 
      this.buttonPause.Enabled = false;
      this.buttonPause.Image = ((System.Drawing.Image)(resources.GetObject("buttonPause.Image")));
      this.buttonPause.Location = new System.Drawing.Point(48, 14);
      this.buttonPause.Name = "buttonPause";
      this.buttonPause.Size = new System.Drawing.Size(35, 31);
      this.buttonPause.TabIndex = 0;
      this.buttonPause.UseVisualStyleBackColor = true;
      this.buttonPause.Visible = false;
      this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
      // 
      // buttonPlay
      // 
      this.buttonPlay.Enabled = false;
      this.buttonPlay.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlay.Image")));
      this.buttonPlay.Location = new System.Drawing.Point(48, 14);
      this.buttonPlay.Name = "buttonPlay";
      this.buttonPlay.Size = new System.Drawing.Size(35, 31);
      this.buttonPlay.TabIndex = 0;
      this.buttonPlay.UseVisualStyleBackColor = true;
      this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
      // 
      // buttonGotoStart
      // 
      this.buttonGotoStart.Image = ((System.Drawing.Image)(resources.GetObject("buttonGotoStart.Image")));
      this.buttonGotoStart.Location = new System.Drawing.Point(6, 14);
      this.buttonGotoStart.Name = "buttonGotoStart";
      this.buttonGotoStart.Size = new System.Drawing.Size(35, 31);
      this.buttonGotoStart.TabIndex = 0;
      this.buttonGotoStart.UseVisualStyleBackColor = true;
      this.buttonGotoStart.Click += new System.EventHandler(this.buttonGotoStart_Click);
      // 
      // grpPlay
      // 
      this.grpPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.grpPlay.Controls.Add(this.buttonGotoStart);
      this.grpPlay.Controls.Add(this.buttonPlay);
      this.grpPlay.Controls.Add(this.buttonPause);
      this.grpPlay.Controls.Add(this.chkContinuous);
      this.grpPlay.Controls.Add(this.buttonStep);
      this.grpPlay.Location = new System.Drawing.Point(247, 103);
      this.grpPlay.Name = "grpPlay";
      this.grpPlay.Size = new System.Drawing.Size(130, 91);
      this.grpPlay.TabIndex = 13;
      this.grpPlay.TabStop = false;
      // 
      // numTimeFieldIndex
      // 
      this.numTimeFieldIndex.Location = new System.Drawing.Point(78, 16);
      this.numTimeFieldIndex.Name = "numTimeFieldIndex";
      this.numTimeFieldIndex.Size = new System.Drawing.Size(52, 20);
      this.numTimeFieldIndex.TabIndex = 14;
      this.numTimeFieldIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numTimeFieldIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
      this.numTimeFieldIndex.ValueChanged += new System.EventHandler(this.numTimeFieldIndex_ValueChanged);
      // 
      // grpProperties
      // 
      this.grpProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.grpProperties.Controls.Add(this.comboSource);
      this.grpProperties.Controls.Add(this.textBoxServer);
      this.grpProperties.Controls.Add(this.textBoxSource);
      this.grpProperties.Controls.Add(this.buttonConnect);
      this.grpProperties.Controls.Add(this.textBoxServerPort);
      this.grpProperties.Controls.Add(this.labelServerName);
      this.grpProperties.Controls.Add(this.buttonBrowse);
      this.grpProperties.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.grpProperties.Location = new System.Drawing.Point(5, 26);
      this.grpProperties.Name = "grpProperties";
      this.grpProperties.Size = new System.Drawing.Size(372, 71);
      this.grpProperties.TabIndex = 18;
      this.grpProperties.TabStop = false;
      // 
      // comboSource
      // 
      this.comboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboSource.FormattingEnabled = true;
      this.comboSource.Items.AddRange(new object[] {
            "File",
            "Layer"});
      this.comboSource.Location = new System.Drawing.Point(6, 42);
      this.comboSource.Name = "comboSource";
      this.comboSource.Size = new System.Drawing.Size(56, 21);
      this.comboSource.TabIndex = 26;
      this.comboSource.SelectedIndexChanged += new System.EventHandler(this.comboSource_SelectedIndexChanged);
      // 
      // buttonConnect
      // 
      this.buttonConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonConnect.Location = new System.Drawing.Point(340, 12);
      this.buttonConnect.Name = "buttonConnect";
      this.buttonConnect.Size = new System.Drawing.Size(25, 25);
      this.buttonConnect.TabIndex = 11;
      this.buttonConnect.UseVisualStyleBackColor = true;
      this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
      // 
      // buttonClearCounters
      // 
      this.buttonClearCounters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonClearCounters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.buttonClearCounters.Location = new System.Drawing.Point(342, 12);
      this.buttonClearCounters.Name = "buttonClearCounters";
      this.buttonClearCounters.Size = new System.Drawing.Size(25, 20);
      this.buttonClearCounters.TabIndex = 22;
      this.buttonClearCounters.UseVisualStyleBackColor = true;
      this.buttonClearCounters.Click += new System.EventHandler(this.buttonClearCounters_Click);
      // 
      // trackBarCurrentPosition
      // 
      this.trackBarCurrentPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.trackBarCurrentPosition.AutoSize = false;
      this.trackBarCurrentPosition.Enabled = false;
      this.trackBarCurrentPosition.LargeChange = 1;
      this.trackBarCurrentPosition.Location = new System.Drawing.Point(14, 41);
      this.trackBarCurrentPosition.Minimum = 1;
      this.trackBarCurrentPosition.Name = "trackBarCurrentPosition";
      this.trackBarCurrentPosition.Size = new System.Drawing.Size(342, 35);
      this.trackBarCurrentPosition.TabIndex = 20;
      this.trackBarCurrentPosition.Value = 1;
      this.trackBarCurrentPosition.Scroll += new System.EventHandler(this.trackBarCurrentPosition_Scroll);
      // 
      // grpSlider
      // 
      this.grpSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.grpSlider.Controls.Add(this.tbSliderMessage);
      this.grpSlider.Controls.Add(this.buttonSliderNext);
      this.grpSlider.Controls.Add(this.buttonSliderPrevious);
      this.grpSlider.Controls.Add(this.lblSliderCurrent);
      this.grpSlider.Controls.Add(this.lblSliderEnd);
      this.grpSlider.Controls.Add(this.lblSliderStart);
      this.grpSlider.Controls.Add(this.trackBarCurrentPosition);
      this.grpSlider.Location = new System.Drawing.Point(5, 200);
      this.grpSlider.Name = "grpSlider";
      this.grpSlider.Size = new System.Drawing.Size(372, 81);
      this.grpSlider.TabIndex = 21;
      this.grpSlider.TabStop = false;
      this.grpSlider.Resize += new System.EventHandler(this.grpSlider_Resize);
      // 
      // tbSliderMessage
      // 
      this.tbSliderMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbSliderMessage.Location = new System.Drawing.Point(5, 15);
      this.tbSliderMessage.Multiline = true;
      this.tbSliderMessage.Name = "tbSliderMessage";
      this.tbSliderMessage.ReadOnly = true;
      this.tbSliderMessage.Size = new System.Drawing.Size(362, 20);
      this.tbSliderMessage.TabIndex = 26;
      // 
      // buttonSliderNext
      // 
      this.buttonSliderNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonSliderNext.Enabled = false;
      this.buttonSliderNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonSliderNext.Image")));
      this.buttonSliderNext.Location = new System.Drawing.Point(353, 42);
      this.buttonSliderNext.Name = "buttonSliderNext";
      this.buttonSliderNext.Size = new System.Drawing.Size(14, 16);
      this.buttonSliderNext.TabIndex = 24;
      this.buttonSliderNext.UseVisualStyleBackColor = true;
      this.buttonSliderNext.Click += new System.EventHandler(this.buttonSliderNext_Click);
      // 
      // buttonSliderPrevious
      // 
      this.buttonSliderPrevious.Enabled = false;
      this.buttonSliderPrevious.Image = ((System.Drawing.Image)(resources.GetObject("buttonSliderPrevious.Image")));
      this.buttonSliderPrevious.Location = new System.Drawing.Point(5, 42);
      this.buttonSliderPrevious.Name = "buttonSliderPrevious";
      this.buttonSliderPrevious.Size = new System.Drawing.Size(14, 16);
      this.buttonSliderPrevious.TabIndex = 25;
      this.buttonSliderPrevious.UseVisualStyleBackColor = true;
      this.buttonSliderPrevious.Click += new System.EventHandler(this.buttonSliderPrevious_Click);
      // 
      // lblSliderCurrent
      // 
      this.lblSliderCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.lblSliderCurrent.AutoSize = true;
      this.lblSliderCurrent.Location = new System.Drawing.Point(173, 63);
      this.lblSliderCurrent.Name = "lblSliderCurrent";
      this.lblSliderCurrent.Size = new System.Drawing.Size(13, 13);
      this.lblSliderCurrent.TabIndex = 23;
      this.lblSliderCurrent.Text = "?";
      this.lblSliderCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblSliderEnd
      // 
      this.lblSliderEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblSliderEnd.AutoSize = true;
      this.lblSliderEnd.Location = new System.Drawing.Point(335, 63);
      this.lblSliderEnd.Name = "lblSliderEnd";
      this.lblSliderEnd.Size = new System.Drawing.Size(25, 13);
      this.lblSliderEnd.TabIndex = 22;
      this.lblSliderEnd.Text = "???";
      this.lblSliderEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblSliderStart
      // 
      this.lblSliderStart.AutoSize = true;
      this.lblSliderStart.Location = new System.Drawing.Point(21, 63);
      this.lblSliderStart.Name = "lblSliderStart";
      this.lblSliderStart.Size = new System.Drawing.Size(13, 13);
      this.lblSliderStart.TabIndex = 21;
      this.lblSliderStart.Text = "?";
      this.lblSliderStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tbFieldValueBefore
      // 
      this.tbFieldValueBefore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbFieldValueBefore.Location = new System.Drawing.Point(5, 42);
      this.tbFieldValueBefore.Name = "tbFieldValueBefore";
      this.tbFieldValueBefore.ReadOnly = true;
      this.tbFieldValueBefore.Size = new System.Drawing.Size(172, 20);
      this.tbFieldValueBefore.TabIndex = 16;
      // 
      // grpOverrideFieldValue
      // 
      this.grpOverrideFieldValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.grpOverrideFieldValue.Controls.Add(this.pbIlegalTimeField);
      this.grpOverrideFieldValue.Controls.Add(this.label3);
      this.grpOverrideFieldValue.Controls.Add(this.pictureBox1);
      this.grpOverrideFieldValue.Controls.Add(this.tbFieldValueAfter);
      this.grpOverrideFieldValue.Controls.Add(this.chkSetCurrentTime);
      this.grpOverrideFieldValue.Controls.Add(this.numTimeFieldIndex);
      this.grpOverrideFieldValue.Controls.Add(this.tbFieldValueBefore);
      this.grpOverrideFieldValue.Location = new System.Drawing.Point(5, 287);
      this.grpOverrideFieldValue.Name = "grpOverrideFieldValue";
      this.grpOverrideFieldValue.Size = new System.Drawing.Size(372, 68);
      this.grpOverrideFieldValue.TabIndex = 23;
      this.grpOverrideFieldValue.TabStop = false;
      // 
      // pbIlegalTimeField
      // 
      this.pbIlegalTimeField.ErrorImage = null;
      this.pbIlegalTimeField.Image = ((System.Drawing.Image)(resources.GetObject("pbIlegalTimeField.Image")));
      this.pbIlegalTimeField.InitialImage = null;
      this.pbIlegalTimeField.Location = new System.Drawing.Point(131, 18);
      this.pbIlegalTimeField.Name = "pbIlegalTimeField";
      this.pbIlegalTimeField.Size = new System.Drawing.Size(16, 16);
      this.pbIlegalTimeField.TabIndex = 20;
      this.pbIlegalTimeField.TabStop = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(7, 18);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(65, 13);
      this.label3.TabIndex = 19;
      this.label3.Text = "Time Field #";
      // 
      // pictureBox1
      // 
      this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(178, 44);
      this.pictureBox1.MaximumSize = new System.Drawing.Size(16, 16);
      this.pictureBox1.MinimumSize = new System.Drawing.Size(16, 16);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(16, 16);
      this.pictureBox1.TabIndex = 18;
      this.pictureBox1.TabStop = false;
      // 
      // tbFieldValueAfter
      // 
      this.tbFieldValueAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tbFieldValueAfter.Location = new System.Drawing.Point(196, 42);
      this.tbFieldValueAfter.Name = "tbFieldValueAfter";
      this.tbFieldValueAfter.ReadOnly = true;
      this.tbFieldValueAfter.Size = new System.Drawing.Size(171, 20);
      this.tbFieldValueAfter.TabIndex = 17;
      // 
      // tbLastMessageSent
      // 
      this.tbLastMessageSent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbLastMessageSent.Location = new System.Drawing.Point(5, 12);
      this.tbLastMessageSent.Multiline = true;
      this.tbLastMessageSent.Name = "tbLastMessageSent";
      this.tbLastMessageSent.ReadOnly = true;
      this.tbLastMessageSent.Size = new System.Drawing.Size(331, 20);
      this.tbLastMessageSent.TabIndex = 24;
      // 
      // grpMessage
      // 
      this.grpMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.grpMessage.Controls.Add(this.tbLastMessageSent);
      this.grpMessage.Controls.Add(this.buttonClearCounters);
      this.grpMessage.Location = new System.Drawing.Point(5, 361);
      this.grpMessage.Name = "grpMessage";
      this.grpMessage.Size = new System.Drawing.Size(372, 38);
      this.grpMessage.TabIndex = 25;
      this.grpMessage.TabStop = false;
      // 
      // _saveFileDialog
      // 
      this._saveFileDialog.Filter = "CSV files|*.csv|Text files|*.txt|All files|*.*";
      this._saveFileDialog.RestoreDirectory = true;
      this._saveFileDialog.Title = "Save To File";
      // 
      // _statusStrip
      // 
      this._statusStrip.Location = new System.Drawing.Point(0, 404);
      this._statusStrip.Name = "_statusStrip";
      this._statusStrip.Size = new System.Drawing.Size(384, 22);
      this._statusStrip.TabIndex = 26;
      this._statusStrip.Text = "_statusStrip";
      // 
      // _mainMenuStrip
      // 
      this._mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
      this._mainMenuStrip.Location = new System.Drawing.Point(0, 0);
      this._mainMenuStrip.Name = "_mainMenuStrip";
      this._mainMenuStrip.Size = new System.Drawing.Size(384, 24);
      this._mainMenuStrip.Stretch = false;
      this._mainMenuStrip.TabIndex = 27;
      this._mainMenuStrip.Text = "_mainMenuStrip";
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSaveAs,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.fileToolStripMenuItem.Text = "&File";
      // 
      // mnuSaveAs
      // 
      this.mnuSaveAs.Name = "mnuSaveAs";
      this.mnuSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
      this.mnuSaveAs.Size = new System.Drawing.Size(154, 22);
      this.mnuSaveAs.Text = "&Save As";
      this.mnuSaveAs.Click += new System.EventHandler(this.mnuSaveAs_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(151, 6);
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
      this.exitToolStripMenuItem.Text = "E&xit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // windowToolStripMenuItem
      // 
      this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardViewToolStripMenuItem,
            this.compactViewToolStripMenuItem,
            this.alwaysOnTopToolStripMenuItem,
            this.opacityToolStripMenuItem});
      this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
      this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
      this.windowToolStripMenuItem.Text = "&Window";
      // 
      // standardViewToolStripMenuItem
      // 
      this.standardViewToolStripMenuItem.Name = "standardViewToolStripMenuItem";
      this.standardViewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.S)));
      this.standardViewToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
      this.standardViewToolStripMenuItem.Text = "Stan&dard View";
      this.standardViewToolStripMenuItem.Click += new System.EventHandler(this.standardViewToolStripMenuItem_Click);
      // 
      // compactViewToolStripMenuItem
      // 
      this.compactViewToolStripMenuItem.Name = "compactViewToolStripMenuItem";
      this.compactViewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.C)));
      this.compactViewToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
      this.compactViewToolStripMenuItem.Text = "&Compact View";
      this.compactViewToolStripMenuItem.Click += new System.EventHandler(this.compactViewToolStripMenuItem_Click);
      // 
      // opacityToolStripMenuItem
      // 
      this.opacityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.increaseToolStripMenuItem,
            this.decreaseToolStripMenuItem});
      this.opacityToolStripMenuItem.Name = "opacityToolStripMenuItem";
      this.opacityToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
      this.opacityToolStripMenuItem.Text = "&Opacity";
      // 
      // increaseToolStripMenuItem
      // 
      this.increaseToolStripMenuItem.Name = "increaseToolStripMenuItem";
      this.increaseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Up)));
      this.increaseToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
      this.increaseToolStripMenuItem.Text = "&Increase";
      this.increaseToolStripMenuItem.Click += new System.EventHandler(this.increaseToolStripMenuItem_Click);
      // 
      // decreaseToolStripMenuItem
      // 
      this.decreaseToolStripMenuItem.Name = "decreaseToolStripMenuItem";
      this.decreaseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Down)));
      this.decreaseToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
      this.decreaseToolStripMenuItem.Text = "&Decrease";
      this.decreaseToolStripMenuItem.Click += new System.EventHandler(this.decreaseToolStripMenuItem_Click);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCommandLineArguments,
            this.mnuAbout});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
      this.helpToolStripMenuItem.Text = "&Help";
      // 
      // mnuCommandLineArguments
      // 
      this.mnuCommandLineArguments.Name = "mnuCommandLineArguments";
      this.mnuCommandLineArguments.Size = new System.Drawing.Size(218, 22);
      this.mnuCommandLineArguments.Text = "Command &Line Arguments";
      this.mnuCommandLineArguments.Click += new System.EventHandler(this.mnuCommandLineArguments_Click);
      // 
      // mnuAbout
      // 
      this.mnuAbout.Name = "mnuAbout";
      this.mnuAbout.Size = new System.Drawing.Size(218, 22);
      this.mnuAbout.Text = "&About";
      this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
      // 
      // alwaysOnTopToolStripMenuItem
      // 
      this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
      this.alwaysOnTopToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.T)));
      this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
      this.alwaysOnTopToolStripMenuItem.Text = "Always on &Top";
      this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
      // 
      // SimulatorForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(384, 426);
      this.Controls.Add(this._statusStrip);
      this.Controls.Add(this._mainMenuStrip);
      this.Controls.Add(this.grpProperties);
      this.Controls.Add(this.grpPlay);
      this.Controls.Add(this.grpInterval);
      this.Controls.Add(this.grpSlider);
      this.Controls.Add(this.grpOverrideFieldValue);
      this.Controls.Add(this.grpMessage);
      this.KeyPreview = true;
      this.MainMenuStrip = this._mainMenuStrip;
      this.MaximumSize = new System.Drawing.Size(10000, 465);
      this.MinimumSize = new System.Drawing.Size(400, 465);
      this.Name = "SimulatorForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "GeoEvent Simulator";
      this.Load += new System.EventHandler(this.SimulatorForm_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SimulatorForm_KeyDown);
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SimulatorForm_MouseUp);
      ((System.ComponentModel.ISupportInitialize)(this.numMessagesCount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMessagesInterval)).EndInit();
      this.grpInterval.ResumeLayout(false);
      this.grpInterval.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numPollInterval)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numRealRateSpeed)).EndInit();
      this.grpPlay.ResumeLayout(false);
      this.grpPlay.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numTimeFieldIndex)).EndInit();
      this.grpProperties.ResumeLayout(false);
      this.grpProperties.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarCurrentPosition)).EndInit();
      this.grpSlider.ResumeLayout(false);
      this.grpSlider.PerformLayout();
      this.grpOverrideFieldValue.ResumeLayout(false);
      this.grpOverrideFieldValue.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbIlegalTimeField)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.grpMessage.ResumeLayout(false);
      this.grpMessage.PerformLayout();
      this._mainMenuStrip.ResumeLayout(false);
      this._mainMenuStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label labelServerName;
    private System.Windows.Forms.TextBox textBoxServer;
    private System.Windows.Forms.TextBox textBoxServerPort;
    private System.Windows.Forms.TextBox textBoxSource;
    private System.Windows.Forms.NumericUpDown numMessagesCount;
    private System.Windows.Forms.Label lblMessagesPer;
    private System.Windows.Forms.NumericUpDown numMessagesInterval;
    private System.Windows.Forms.Label lblMS;
    private System.Windows.Forms.GroupBox grpInterval;
    private System.Windows.Forms.Button buttonBrowse;
    private System.Windows.Forms.CheckBox chkSetCurrentTime;
    private System.Windows.Forms.Button buttonStep;
    private System.Windows.Forms.CheckBox chkContinuous;
    private System.Windows.Forms.Button buttonPause;
    private System.Windows.Forms.Button buttonPlay;
    private System.Windows.Forms.Button buttonGotoStart;
    private System.Windows.Forms.GroupBox grpPlay;
    private System.Windows.Forms.NumericUpDown numTimeFieldIndex;
    private System.Windows.Forms.GroupBox grpProperties;
    private System.Windows.Forms.TrackBar trackBarCurrentPosition;
    private System.Windows.Forms.GroupBox grpSlider;
    private System.Windows.Forms.Label lblSliderCurrent;
    private System.Windows.Forms.Label lblSliderEnd;
    private System.Windows.Forms.Label lblSliderStart;
    private System.Windows.Forms.Button buttonClearCounters;
    private System.Windows.Forms.TextBox tbFieldValueBefore;
    private System.Windows.Forms.GroupBox grpOverrideFieldValue;
    private System.Windows.Forms.TextBox tbFieldValueAfter;
    private System.Windows.Forms.TextBox tbLastMessageSent;
    private System.Windows.Forms.Button buttonConnect;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Button buttonSliderPrevious;
    private System.Windows.Forms.Button buttonSliderNext;
    private System.Windows.Forms.GroupBox grpMessage;
    private System.Windows.Forms.TextBox tbSliderMessage;
    private System.Windows.Forms.ComboBox comboSource;
    private System.Windows.Forms.SaveFileDialog _saveFileDialog;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.RadioButton rdRealRate;
    private System.Windows.Forms.RadioButton rdConstantRate;
    private System.Windows.Forms.StatusStrip _statusStrip;
    private System.Windows.Forms.PictureBox pbIlegalTimeField;
    private System.Windows.Forms.Label lblRealRateSpeed;
    private System.Windows.Forms.NumericUpDown numRealRateSpeed;
    private System.Windows.Forms.NumericUpDown numPollInterval;
    private System.Windows.Forms.Label lblPollRateSpeed;
    private System.Windows.Forms.RadioButton rdPollRate;
    private System.Windows.Forms.MenuStrip _mainMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mnuAbout;
    private System.Windows.Forms.ToolStripMenuItem mnuCommandLineArguments;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem standardViewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem compactViewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem opacityToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem increaseToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem decreaseToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
  }
}

namespace GeoEvent.Simulator.Forms
{
  partial class LoadLayerForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label lblUrl;
    private System.Windows.Forms.TextBox txtUrl;
    private System.Windows.Forms.RadioButton rdServer;
    private System.Windows.Forms.RadioButton rdPortal;
    private System.Windows.Forms.Label lblUsername;
    private System.Windows.Forms.TextBox txtUsername;
    private System.Windows.Forms.Label lblPassword;
    private System.Windows.Forms.TextBox txtPassword;
    private System.Windows.Forms.CheckBox chkToken;
    private System.Windows.Forms.TextBox txtToken;
    private System.Windows.Forms.Button btnGetLayers;
    private System.Windows.Forms.TreeView treeLayers;
    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.Label lblProgress;
    private System.Windows.Forms.Label lblDefinition;
    private System.Windows.Forms.ComboBox comboDefinitions;
    private System.Windows.Forms.Label lblOutputName;
    private System.Windows.Forms.TextBox txtOutputName;
    private System.Windows.Forms.CheckBox chkWGS84;
    private System.Windows.Forms.CheckBox chkXYZ;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;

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
      this.lblUrl = new System.Windows.Forms.Label();
      this.txtUrl = new System.Windows.Forms.TextBox();
      this.rdServer = new System.Windows.Forms.RadioButton();
      this.rdPortal = new System.Windows.Forms.RadioButton();
      this.lblUsername = new System.Windows.Forms.Label();
      this.txtUsername = new System.Windows.Forms.TextBox();
      this.lblPassword = new System.Windows.Forms.Label();
      this.txtPassword = new System.Windows.Forms.TextBox();
      this.chkToken = new System.Windows.Forms.CheckBox();
      this.txtToken = new System.Windows.Forms.TextBox();
      this.btnGetLayers = new System.Windows.Forms.Button();
      this.treeLayers = new System.Windows.Forms.TreeView();
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.lblProgress = new System.Windows.Forms.Label();
      this.lblDefinition = new System.Windows.Forms.Label();
      this.comboDefinitions = new System.Windows.Forms.ComboBox();
      this.lblOutputName = new System.Windows.Forms.Label();
      this.txtOutputName = new System.Windows.Forms.TextBox();
      this.chkWGS84 = new System.Windows.Forms.CheckBox();
      this.chkXYZ = new System.Windows.Forms.CheckBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblUrl
      // 
      this.lblUrl.Location = new System.Drawing.Point(12, 15);
      this.lblUrl.Name = "lblUrl";
      this.lblUrl.Size = new System.Drawing.Size(60, 13);
      this.lblUrl.TabIndex = 0;
      this.lblUrl.Text = "URL:";
      this.lblUrl.AutoSize = true;
      // 
      // txtUrl
      // 
      this.txtUrl.Location = new System.Drawing.Point(100, 12);
      this.txtUrl.Name = "txtUrl";
      this.txtUrl.Size = new System.Drawing.Size(360, 20);
      this.txtUrl.TabIndex = 1;
      this.txtUrl.Text = "http://localhost:6080/arcgis";
      // 
      // rdServer
      // 
      this.rdServer.Location = new System.Drawing.Point(470, 13);
      this.rdServer.Name = "rdServer";
      this.rdServer.Size = new System.Drawing.Size(60, 17);
      this.rdServer.TabIndex = 2;
      this.rdServer.Text = "Server";
      this.rdServer.Checked = true;
      this.rdServer.AutoSize = true;
      // 
      // rdPortal
      // 
      this.rdPortal.Location = new System.Drawing.Point(540, 13);
      this.rdPortal.Name = "rdPortal";
      this.rdPortal.Size = new System.Drawing.Size(60, 17);
      this.rdPortal.TabIndex = 3;
      this.rdPortal.Text = "Portal";
      this.rdPortal.AutoSize = true;
      // 
      // lblUsername
      // 
      this.lblUsername.Location = new System.Drawing.Point(12, 41);
      this.lblUsername.Name = "lblUsername";
      this.lblUsername.Size = new System.Drawing.Size(60, 13);
      this.lblUsername.TabIndex = 4;
      this.lblUsername.Text = "User name:";
      this.lblUsername.AutoSize = true;
      // 
      // txtUsername
      // 
      this.txtUsername.Location = new System.Drawing.Point(100, 38);
      this.txtUsername.Name = "txtUsername";
      this.txtUsername.Size = new System.Drawing.Size(150, 20);
      this.txtUsername.TabIndex = 5;
      // 
      // lblPassword
      // 
      this.lblPassword.Location = new System.Drawing.Point(260, 41);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(60, 13);
      this.lblPassword.TabIndex = 6;
      this.lblPassword.Text = "Password:";
      this.lblPassword.AutoSize = true;
      // 
      // txtPassword
      // 
      this.txtPassword.Location = new System.Drawing.Point(325, 38);
      this.txtPassword.Name = "txtPassword";
      this.txtPassword.Size = new System.Drawing.Size(135, 20);
      this.txtPassword.TabIndex = 7;
      this.txtPassword.UseSystemPasswordChar = true;
      // 
      // chkToken
      // 
      this.chkToken.Location = new System.Drawing.Point(12, 66);
      this.chkToken.Name = "chkToken";
      this.chkToken.Size = new System.Drawing.Size(80, 17);
      this.chkToken.TabIndex = 8;
      this.chkToken.Text = "Token:";
      this.chkToken.AutoSize = true;
      this.chkToken.CheckedChanged += new System.EventHandler(this.chkToken_CheckedChanged);
      // 
      // txtToken
      // 
      this.txtToken.Location = new System.Drawing.Point(100, 64);
      this.txtToken.Name = "txtToken";
      this.txtToken.Size = new System.Drawing.Size(360, 20);
      this.txtToken.TabIndex = 9;
      this.txtToken.Enabled = false;
      // 
      // btnGetLayers
      // 
      this.btnGetLayers.Location = new System.Drawing.Point(470, 62);
      this.btnGetLayers.Name = "btnGetLayers";
      this.btnGetLayers.Size = new System.Drawing.Size(130, 23);
      this.btnGetLayers.TabIndex = 10;
      this.btnGetLayers.Text = "Get Layers";
      this.btnGetLayers.UseVisualStyleBackColor = true;
      this.btnGetLayers.Click += new System.EventHandler(this.btnGetLayers_Click);
      // 
      // treeLayers
      // 
      this.treeLayers.Location = new System.Drawing.Point(15, 92);
      this.treeLayers.Name = "treeLayers";
      this.treeLayers.Size = new System.Drawing.Size(585, 200);
      this.treeLayers.TabIndex = 11;
      this.treeLayers.ShowNodeToolTips = true;
      this.treeLayers.HideSelection = false;
      // 
      // progressBar
      // 
      this.progressBar.Location = new System.Drawing.Point(15, 298);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(200, 15);
      this.progressBar.TabIndex = 12;
      // 
      // lblProgress
      // 
      this.lblProgress.Location = new System.Drawing.Point(225, 299);
      this.lblProgress.Name = "lblProgress";
      this.lblProgress.Size = new System.Drawing.Size(375, 13);
      this.lblProgress.TabIndex = 13;
      this.lblProgress.AutoEllipsis = true;
      // 
      // lblDefinition
      // 
      this.lblDefinition.Location = new System.Drawing.Point(12, 325);
      this.lblDefinition.Name = "lblDefinition";
      this.lblDefinition.Size = new System.Drawing.Size(90, 13);
      this.lblDefinition.TabIndex = 14;
      this.lblDefinition.Text = "GeoEvent Definition:";
      this.lblDefinition.AutoSize = true;
      // 
      // comboDefinitions
      // 
      this.comboDefinitions.Location = new System.Drawing.Point(125, 322);
      this.comboDefinitions.Name = "comboDefinitions";
      this.comboDefinitions.Size = new System.Drawing.Size(200, 21);
      this.comboDefinitions.TabIndex = 15;
      this.comboDefinitions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboDefinitions.DisplayMember = "Name";
      this.comboDefinitions.SelectedIndexChanged += new System.EventHandler(this.comboDefinitions_SelectedIndexChanged);
      // 
      // lblOutputName
      // 
      this.lblOutputName.Location = new System.Drawing.Point(335, 325);
      this.lblOutputName.Name = "lblOutputName";
      this.lblOutputName.Size = new System.Drawing.Size(80, 13);
      this.lblOutputName.TabIndex = 16;
      this.lblOutputName.Text = "Output name:";
      this.lblOutputName.AutoSize = true;
      // 
      // txtOutputName
      // 
      this.txtOutputName.Location = new System.Drawing.Point(420, 322);
      this.txtOutputName.Name = "txtOutputName";
      this.txtOutputName.Size = new System.Drawing.Size(180, 20);
      this.txtOutputName.TabIndex = 17;
      // 
      // chkWGS84
      // 
      this.chkWGS84.Location = new System.Drawing.Point(15, 352);
      this.chkWGS84.Name = "chkWGS84";
      this.chkWGS84.Size = new System.Drawing.Size(80, 17);
      this.chkWGS84.TabIndex = 18;
      this.chkWGS84.Text = "As WGS84";
      this.chkWGS84.AutoSize = true;
      // 
      // chkXYZ
      // 
      this.chkXYZ.Location = new System.Drawing.Point(110, 352);
      this.chkXYZ.Name = "chkXYZ";
      this.chkXYZ.Size = new System.Drawing.Size(80, 17);
      this.chkXYZ.TabIndex = 19;
      this.chkXYZ.Text = "As X,Y,Z";
      this.chkXYZ.AutoSize = true;
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(444, 380);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 20;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(525, 380);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 21;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // LoadLayerForm
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(612, 415);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.chkXYZ);
      this.Controls.Add(this.chkWGS84);
      this.Controls.Add(this.txtOutputName);
      this.Controls.Add(this.lblOutputName);
      this.Controls.Add(this.comboDefinitions);
      this.Controls.Add(this.lblDefinition);
      this.Controls.Add(this.lblProgress);
      this.Controls.Add(this.progressBar);
      this.Controls.Add(this.treeLayers);
      this.Controls.Add(this.btnGetLayers);
      this.Controls.Add(this.txtToken);
      this.Controls.Add(this.chkToken);
      this.Controls.Add(this.txtPassword);
      this.Controls.Add(this.lblPassword);
      this.Controls.Add(this.txtUsername);
      this.Controls.Add(this.lblUsername);
      this.Controls.Add(this.rdPortal);
      this.Controls.Add(this.rdServer);
      this.Controls.Add(this.txtUrl);
      this.Controls.Add(this.lblUrl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LoadLayerForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Load Layer";
      this.Load += new System.EventHandler(this.LoadLayerForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}

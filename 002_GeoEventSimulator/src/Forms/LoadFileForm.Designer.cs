namespace GeoEvent.Simulator.Forms
{
  partial class LoadFileForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label lblFile;
    private System.Windows.Forms.TextBox txtFileName;
    private System.Windows.Forms.Button btnBrowse;
    private System.Windows.Forms.Label lblSeparator;
    private System.Windows.Forms.TextBox txtSeparator;
    private System.Windows.Forms.Label lblSkip;
    private System.Windows.Forms.NumericUpDown numSkip;
    private System.Windows.Forms.Label lblTimeField;
    private System.Windows.Forms.NumericUpDown numTimeField;
    private System.Windows.Forms.ListView lvPreview;
    private System.Windows.Forms.Label lblTimeStatus;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.OpenFileDialog openFileDialog;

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
      this.lblFile = new System.Windows.Forms.Label();
      this.txtFileName = new System.Windows.Forms.TextBox();
      this.btnBrowse = new System.Windows.Forms.Button();
      this.lblSeparator = new System.Windows.Forms.Label();
      this.txtSeparator = new System.Windows.Forms.TextBox();
      this.lblSkip = new System.Windows.Forms.Label();
      this.numSkip = new System.Windows.Forms.NumericUpDown();
      this.lblTimeField = new System.Windows.Forms.Label();
      this.numTimeField = new System.Windows.Forms.NumericUpDown();
      this.lvPreview = new System.Windows.Forms.ListView();
      this.lblTimeStatus = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      ((System.ComponentModel.ISupportInitialize)(this.numSkip)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numTimeField)).BeginInit();
      this.SuspendLayout();
      // 
      // lblFile
      // 
      this.lblFile.AutoSize = true;
      this.lblFile.Location = new System.Drawing.Point(12, 15);
      this.lblFile.Name = "lblFile";
      this.lblFile.Size = new System.Drawing.Size(26, 13);
      this.lblFile.TabIndex = 0;
      this.lblFile.Text = "File:";
      // 
      // txtFileName
      // 
      this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFileName.Location = new System.Drawing.Point(100, 12);
      this.txtFileName.Name = "txtFileName";
      this.txtFileName.Size = new System.Drawing.Size(440, 20);
      this.txtFileName.TabIndex = 1;
      this.txtFileName.TextChanged += new System.EventHandler(this.Preview_Changed);
      // 
      // btnBrowse
      // 
      this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnBrowse.Location = new System.Drawing.Point(546, 10);
      this.btnBrowse.Name = "btnBrowse";
      this.btnBrowse.Size = new System.Drawing.Size(75, 23);
      this.btnBrowse.TabIndex = 2;
      this.btnBrowse.Text = "Browse...";
      this.btnBrowse.UseVisualStyleBackColor = true;
      this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
      // 
      // lblSeparator
      // 
      this.lblSeparator.AutoSize = true;
      this.lblSeparator.Location = new System.Drawing.Point(12, 44);
      this.lblSeparator.Name = "lblSeparator";
      this.lblSeparator.Size = new System.Drawing.Size(82, 13);
      this.lblSeparator.TabIndex = 3;
      this.lblSeparator.Text = "Field Separator:";
      // 
      // txtSeparator
      // 
      this.txtSeparator.Location = new System.Drawing.Point(100, 41);
      this.txtSeparator.Name = "txtSeparator";
      this.txtSeparator.Size = new System.Drawing.Size(40, 20);
      this.txtSeparator.TabIndex = 4;
      this.txtSeparator.Text = ",";
      this.txtSeparator.TextChanged += new System.EventHandler(this.Preview_Changed);
      // 
      // lblSkip
      // 
      this.lblSkip.AutoSize = true;
      this.lblSkip.Location = new System.Drawing.Point(160, 44);
      this.lblSkip.Name = "lblSkip";
      this.lblSkip.Size = new System.Drawing.Size(69, 13);
      this.lblSkip.TabIndex = 5;
      this.lblSkip.Text = "Lines to skip:";
      // 
      // numSkip
      // 
      this.numSkip.Location = new System.Drawing.Point(235, 41);
      this.numSkip.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numSkip.Name = "numSkip";
      this.numSkip.Size = new System.Drawing.Size(60, 20);
      this.numSkip.TabIndex = 6;
      this.numSkip.ValueChanged += new System.EventHandler(this.Preview_Changed);
      // 
      // lblTimeField
      // 
      this.lblTimeField.AutoSize = true;
      this.lblTimeField.Location = new System.Drawing.Point(315, 44);
      this.lblTimeField.Name = "lblTimeField";
      this.lblTimeField.Size = new System.Drawing.Size(72, 13);
      this.lblTimeField.TabIndex = 7;
      this.lblTimeField.Text = "Time Field #:";
      // 
      // numTimeField
      // 
      this.numTimeField.Location = new System.Drawing.Point(393, 41);
      this.numTimeField.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numTimeField.Name = "numTimeField";
      this.numTimeField.Size = new System.Drawing.Size(60, 20);
      this.numTimeField.TabIndex = 8;
      this.numTimeField.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numTimeField.ValueChanged += new System.EventHandler(this.Preview_Changed);
      // 
      // lvPreview
      // 
      this.lvPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvPreview.FullRowSelect = true;
      this.lvPreview.GridLines = true;
      this.lvPreview.Location = new System.Drawing.Point(15, 72);
      this.lvPreview.Name = "lvPreview";
      this.lvPreview.Size = new System.Drawing.Size(606, 220);
      this.lvPreview.TabIndex = 9;
      this.lvPreview.UseCompatibleStateImageBehavior = false;
      this.lvPreview.View = System.Windows.Forms.View.Details;
      // 
      // lblTimeStatus
      // 
      this.lblTimeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblTimeStatus.AutoSize = true;
      this.lblTimeStatus.Location = new System.Drawing.Point(12, 305);
      this.lblTimeStatus.Name = "lblTimeStatus";
      this.lblTimeStatus.Size = new System.Drawing.Size(0, 13);
      this.lblTimeStatus.TabIndex = 10;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(465, 300);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 11;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(546, 300);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 12;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // openFileDialog
      // 
      this.openFileDialog.Filter = "Delimited files (*.csv;*.txt)|*.csv;*.txt|All files (*.*)|*.*";
      // 
      // LoadFileForm
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(633, 335);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lblTimeStatus);
      this.Controls.Add(this.lvPreview);
      this.Controls.Add(this.numTimeField);
      this.Controls.Add(this.lblTimeField);
      this.Controls.Add(this.numSkip);
      this.Controls.Add(this.lblSkip);
      this.Controls.Add(this.txtSeparator);
      this.Controls.Add(this.lblSeparator);
      this.Controls.Add(this.btnBrowse);
      this.Controls.Add(this.txtFileName);
      this.Controls.Add(this.lblFile);
      this.MinimizeBox = false;
      this.Name = "LoadFileForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Load File";
      ((System.ComponentModel.ISupportInitialize)(this.numSkip)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numTimeField)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}

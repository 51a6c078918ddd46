namespace GeoEvent.Simulator.Forms
{
  partial class HelpForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TextBox txtUsage;
    private System.Windows.Forms.Button btnOK;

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
      this.txtUsage = new System.Windows.Forms.TextBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // txtUsage
      // 
      this.txtUsage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUsage.Font = new System.Drawing.Font("Courier New", 8.25F);
      this.txtUsage.Location = new System.Drawing.Point(12, 12);
      this.txtUsage.Multiline = true;
      this.txtUsage.Name = "txtUsage";
      this.txtUsage.ReadOnly = true;
      this.txtUsage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.txtUsage.Size = new System.Drawing.Size(660, 360);
      this.txtUsage.TabIndex = 0;
      this.txtUsage.WordWrap = false;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(597, 382);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      // 
      // HelpForm
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnOK;
      this.ClientSize = new System.Drawing.Size(684, 417);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.txtUsage);
      this.MinimizeBox = false;
      this.Name = "HelpForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Command Line Arguments";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}

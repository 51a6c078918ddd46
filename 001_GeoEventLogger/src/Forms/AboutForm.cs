using System;
using System.Windows.Forms;

namespace GeoEvent
{
  /// <summary>
  /// Help > About of both programs: the running program's name and version.
  /// </summary>
  public partial class AboutForm : Form
  {
    public AboutForm()
    {
      InitializeComponent();

      Text = "About " + Application.ProductName;
      lblProductName.Text = Application.ProductName;
      lblVersion.Text = "Version " + Application.ProductVersion;
    }
  }
}

using System.Windows.Forms;
using GeoEvent.Logger.Forms;
using Xunit;

namespace GeoEvent.Tests
{
  public class LoggerTests
  {
    [Fact]
    public void StartsWithNoEventServer()
    {
      MainForm form = Ui.Run(() => { var f = new MainForm(); f.Show(); return f; });
      try
      {
        Assert.True(Ui.Run(() => form.Visible && form.Icon != null));
        Assert.Equal(0, Ui.Run(() => Ui.Get<ListView>(form, "lvConnections").Items.Count));
        Assert.Equal("localhost", Ui.Run(() => Ui.Get<ComboBox>(form, "comboGeoEventHostName").Text));
      }
      finally
      {
        Ui.Run(() => form.Close());
      }
    }
  }
}

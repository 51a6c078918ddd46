using System;
using System.Windows.Forms;

using GeoEvent.Simulator.Forms;

namespace GeoEvent.Simulator
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application. SimulatorForm applies the command line in its Load.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new SimulatorForm());
    }
  }
}

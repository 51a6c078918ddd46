// Stand-in for the event server that the Logger and the Simulator talk to: started by hand for a
// try (see the README) and by the tests. It is no rebuild of the real server.
using System;
using System.Threading;

namespace EventServerStub
{
  static class Program
  {
    /// <summary>
    /// Arguments (all optional): --http 6180 --input 5565 --tcp-server 5575 --tcp-client 5576
    /// --udp 5577 --data stub-data.json. Stops on Ctrl+C, or on Enter when run from a terminal.
    /// </summary>
    static int Main(string[] args)
    {
      StubOptions options;
      try
      {
        options = StubOptions.Parse(args);
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine(ex.Message);
        Console.Error.WriteLine("usage: EventServerStub.exe [--http N] [--input N] [--tcp-server N] [--tcp-client N] [--udp N] [--data FILE]");
        return 2;
      }

      using (var stub = new StubServer(options))
      {
        stub.Start();
        Console.WriteLine("Event server stand-in: http://127.0.0.1:{0}/, input on TCP {1}, outputs TCP {2} (server), TCP {3} (client), UDP {4}; data {5}",
          options.HttpPort, options.InputPort, options.TcpServerPort, options.TcpClientPort, options.UdpPort, options.DataFile);
        Console.WriteLine("Press Enter or Ctrl+C to stop.");

        var stop = new ManualResetEvent(false);
        Console.CancelKeyPress += (o, e) => { e.Cancel = true; stop.Set(); };
        if (!Console.IsInputRedirected)
          new Thread(() => { Console.ReadLine(); stop.Set(); }) { IsBackground = true }.Start();
        stop.WaitOne();
      }
      return 0;
    }
  }
}

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using EventServerStub;

namespace GeoEvent.Tests
{
  /// <summary>The stand-in server from stubs/, started on free ports with its own copy of the data file.</summary>
  sealed class Stub : IDisposable
  {
    public readonly StubOptions Options = new StubOptions();
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "geoevent-tests-" + Guid.NewGuid().ToString("N"));
    private readonly StubServer _server;

    public Stub()
    {
      Directory.CreateDirectory(Folder);
      File.Copy(Options.DataFile, Path.Combine(Folder, "stub-data.json"));
      Options.DataFile = Path.Combine(Folder, "stub-data.json");
      // A port found free may be taken before the stand-in binds it: then other ports are tried.
      for (int attempt = 1; ; attempt++)
      {
        Options.HttpPort = FreePort();
        Options.InputPort = FreePort();
        Options.TcpServerPort = FreePort();
        Options.TcpClientPort = FreePort();
        Options.UdpPort = FreePort();
        _server = new StubServer(Options);
        try
        {
          _server.Start();
          return;
        }
        catch (SocketException) when (attempt < 5)
        {
          _server.Dispose();
        }
      }
    }

    public int ServerPeerCount { get { return _server.ServerPeerCount; } }

    public string Url { get { return "http://127.0.0.1:" + Options.HttpPort + "/"; } }

    public static int FreePort()
    {
      var listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      int port = ((IPEndPoint)listener.LocalEndpoint).Port;
      listener.Stop();
      return port;
    }

    /// <summary>Writes the events into the input port, as a plain TCP client would.</summary>
    public void Send(string text)
    {
      using (var client = new TcpClient("127.0.0.1", Options.InputPort))
      {
        byte[] data = Encoding.UTF8.GetBytes(text);
        client.GetStream().Write(data, 0, data.Length);
      }
    }

    public void Dispose()
    {
      _server.Dispose();
      try { Directory.Delete(Folder, true); } catch (IOException) { }
    }
  }
}

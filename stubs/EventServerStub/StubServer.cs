// Stand-in for the event server: serves the list of its outputs over HTTP and relays each event that
// arrives on its TCP input to those outputs (TCP in SERVER and CLIENT mode, UDP). A plain stand-in
// for tries and tests; it is no rebuild of the real server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace EventServerStub
{
  public class StubOptions
  {
    public int HttpPort = 6180;
    public int InputPort = 5565;
    public int TcpServerPort = 5575;
    public int TcpClientPort = 5576;
    public int UdpPort = 5577;
    public string DataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stub-data.json");

    public static StubOptions Parse(string[] args)
    {
      var options = new StubOptions();
      for (int i = 0; i < args.Length; i++)
      {
        string name = args[i];
        if (i + 1 >= args.Length)
          throw new ArgumentException("missing value for " + name);
        string value = args[++i];
        switch (name)
        {
          case "--http": options.HttpPort = int.Parse(value); break;
          case "--input": options.InputPort = int.Parse(value); break;
          case "--tcp-server": options.TcpServerPort = int.Parse(value); break;
          case "--tcp-client": options.TcpClientPort = int.Parse(value); break;
          case "--udp": options.UdpPort = int.Parse(value); break;
          case "--data": options.DataFile = Path.GetFullPath(value); break;
          default: throw new ArgumentException("unknown argument " + name);
        }
      }
      return options;
    }
  }

  public partial class StubServer : IDisposable
  {
    private readonly StubOptions _options;
    private readonly List<TcpListener> _listeners = new List<TcpListener>();
    private readonly List<TcpClient> _serverPeers = new List<TcpClient>();
    private readonly UdpClient _udp = new UdpClient();
    private TcpClient _clientOutput;
    private Timer _clientRetry;
    private volatile bool _stopped;

    /// <summary>Peers connected to the SERVER-mode output: an event reaches only those it has accepted.</summary>
    public int ServerPeerCount
    {
      get { lock (_serverPeers) return _serverPeers.Count; }
    }

    public StubServer(StubOptions options)
    {
      _options = options;
    }

    public void Start()
    {
      Listen(_options.HttpPort, ServeHttp);
      Listen(_options.InputPort, ReadEvents);
      Listen(_options.TcpServerPort, client => { lock (_serverPeers) _serverPeers.Add(client); });
      // The CLIENT-mode output connects to whoever listens on its port, and keeps trying.
      _clientRetry = new Timer(o => { lock (_udp) EnsureClientOutput(); }, null, 0, 500);
    }

    public void Dispose()
    {
      _stopped = true;
      if (_clientRetry != null)
        _clientRetry.Dispose();
      foreach (TcpListener listener in _listeners)
        listener.Stop();
      lock (_serverPeers)
      {
        foreach (TcpClient peer in _serverPeers)
          peer.Close();
        _serverPeers.Clear();
      }
      lock (_udp)
      {
        if (_clientOutput != null)
          _clientOutput.Close();
        _udp.Close();
      }
    }

    /// <summary>The JSON data file, read anew on each use, so edits show on the next query.</summary>
    private JObject ReadData()
    {
      return JObject.Parse(File.ReadAllText(_options.DataFile));
    }

    private void Listen(int port, Action<TcpClient> onClient)
    {
      // Listeners bind only to the loopback address, so clients on other hosts cannot connect,
      // unlike GeoEvent Server, which accepts remote connections.
      var listener = new TcpListener(IPAddress.Loopback, port);
      listener.Start();
      _listeners.Add(listener);
      new Thread(() =>
      {
        while (!_stopped)
        {
          TcpClient client;
          try { client = listener.AcceptTcpClient(); }
          catch (Exception) { return; }
          new Thread(() => onClient(client)) { IsBackground = true }.Start();
        }
      }) { IsBackground = true }.Start();
    }

    #region Event relay

    /// <summary>Reads the events of one input client: each ends in "\n".</summary>
    private void ReadEvents(TcpClient client)
    {
      using (client)
      using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
      {
        var buffer = new StringBuilder();
        int c;
        try
        {
          while ((c = reader.Read()) >= 0)
          {
            buffer.Append((char)c);
            if (c == '\n')
            {
              // Each line is relayed unchanged to every output, with no adapter, definition or
              // GeoEvent Service in between, unlike GeoEvent Server, where GeoEvent Services
              // decide which outputs receive an input's events.
              Relay(buffer.ToString());
              buffer.Clear();
            }
          }
        }
        catch (IOException)
        {
        }
      }
    }

    /// <summary>Writes one event to every output: SERVER-mode peers, the CLIENT-mode address, UDP.</summary>
    public void Relay(string ev)
    {
      byte[] data = Encoding.UTF8.GetBytes(ev);
      lock (_serverPeers)
      {
        foreach (TcpClient peer in _serverPeers.ToList())
        {
          if (!Write(peer, data))
          {
            peer.Close();
            _serverPeers.Remove(peer);
          }
        }
      }
      lock (_udp)
      {
        if (EnsureClientOutput() && !Write(_clientOutput, data))
        {
          _clientOutput.Close();
          _clientOutput = null;
        }
        _udp.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, _options.UdpPort));
      }
    }

    private bool EnsureClientOutput()
    {
      if (_stopped)
        return false;
      if (_clientOutput != null && !IsClosed(_clientOutput))
        return true;
      if (_clientOutput != null)
        _clientOutput.Close();
      _clientOutput = null;
      try
      {
        _clientOutput = new TcpClient();
        _clientOutput.Connect(IPAddress.Loopback, _options.TcpClientPort);
        return true;
      }
      catch (SocketException)
      {
        _clientOutput.Close();
        _clientOutput = null;
        return false;
      }
    }

    /// <summary>A peer that closed its end reads as readable with nothing to read.</summary>
    private static bool IsClosed(TcpClient client)
    {
      try
      {
        return !client.Connected || (client.Client.Poll(0, SelectMode.SelectRead) && client.Client.Available == 0);
      }
      catch (Exception)
      {
        return true;
      }
    }

    private static bool Write(TcpClient client, byte[] data)
    {
      if (IsClosed(client))
        return false;
      try
      {
        client.GetStream().Write(data, 0, data.Length);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    #endregion

    #region HTTP

    private class Request
    {
      public string Method;
      public string Path;
      public Dictionary<string, string> Parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

      public string this[string name]
      {
        get { string value; return Parameters.TryGetValue(name, out value) ? value : null; }
      }
    }

    /// <summary>One HTTP/1.1 request a connection: request line, headers, form or query parameters.</summary>
    private void ServeHttp(TcpClient client)
    {
      using (client)
      {
        try
        {
          NetworkStream stream = client.GetStream();
          string head = ReadHead(stream);
          string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
          string[] requestLine = lines[0].Split(' ');
          var request = new Request { Method = requestLine[0] };
          string target = requestLine[1];
          int q = target.IndexOf('?');
          request.Path = Uri.UnescapeDataString(q < 0 ? target : target.Substring(0, q));
          if (q >= 0)
            AddParameters(request, target.Substring(q + 1));

          int length = lines.Skip(1).Where(l => l.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
            .Select(l => int.Parse(l.Substring(15).Trim())).FirstOrDefault();
          if (length > 0)
          {
            byte[] body = new byte[length];
            int read = 0;
            while (read < length)
            {
              int n = stream.Read(body, read, length - read);
              if (n <= 0) break;
              read += n;
            }
            AddParameters(request, Encoding.UTF8.GetString(body, 0, read));
          }

          int status = 200;
          string contentType;
          string text = Route(request, ref status, out contentType);
          byte[] content = Encoding.UTF8.GetBytes(text);
          string header = string.Format(CultureInfo.InvariantCulture,
            "HTTP/1.1 {0} {1}\r\nContent-Type: {2}; charset=utf-8\r\nContent-Length: {3}\r\nConnection: close\r\n\r\n",
            status, status == 200 ? "OK" : "Not Found", contentType, content.Length);
          byte[] headerBytes = Encoding.ASCII.GetBytes(header);
          stream.Write(headerBytes, 0, headerBytes.Length);
          stream.Write(content, 0, content.Length);
        }
        catch (Exception ex)
        {
          Console.Error.WriteLine("HTTP: " + ex.Message);
        }
      }
    }

    private static string ReadHead(NetworkStream stream)
    {
      var head = new List<byte>();
      while (head.Count < 65536)
      {
        int b = stream.ReadByte();
        if (b < 0) break;
        // Plain HTTP only: a TLS handshake is refused at once, so that an https attempt fails fast.
        if (head.Count == 0 && b == 0x16)
          throw new IOException("TLS is not served");
        head.Add((byte)b);
        int n = head.Count;
        if (n >= 4 && head[n - 4] == '\r' && head[n - 3] == '\n' && head[n - 2] == '\r' && head[n - 1] == '\n')
          break;
      }
      return Encoding.ASCII.GetString(head.ToArray());
    }

    private static void AddParameters(Request request, string query)
    {
      foreach (string pair in query.Split('&'))
      {
        if (pair.Length == 0) continue;
        int eq = pair.IndexOf('=');
        string name = Uri.UnescapeDataString((eq < 0 ? pair : pair.Substring(0, eq)).Replace('+', ' '));
        string value = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
        request.Parameters[name] = value;
      }
    }

    private string Route(Request request, ref int status, out string contentType)
    {
      contentType = "text/xml";
      if (request.Path == "/geoevent/rest/outputs.xml")
        return OutputsXml().ToString();

      string json = RouteMapServer(request);
      if (json != null)
      {
        contentType = "application/json";
        return json;
      }
      status = 404;
      contentType = "text/plain";
      return "Not found: " + request.Path;
    }

    /// <summary>
    /// The outputs as the Logger reads them, from the outputs that this stand-in serves. Names and
    /// labels come from the data file; the kind "other" stands for a transport the Logger skips.
    /// </summary>
    private XElement OutputsXml()
    {
      var outputs = new XElement("outputs");
      foreach (JToken output in ReadData()["outputs"])
      {
        string kind = (string)output["kind"];
        XElement properties;
        string transport;
        switch (kind)
        {
          case "tcp-server":
            transport = "TCP";
            properties = Properties("localhost", _options.TcpServerPort, new XElement("property", new XAttribute("name", "mode"), "SERVER"));
            break;
          case "tcp-client":
            transport = "TCP";
            properties = Properties("localhost", _options.TcpClientPort, new XElement("property", new XAttribute("name", "mode"), "CLIENT"));
            break;
          case "udp":
            transport = "UDP";
            properties = Properties("localhost", _options.UdpPort, new XElement("property", new XAttribute("name", "broadcast"), "false"));
            break;
          default:
            transport = "HTTP";
            properties = new XElement("properties");
            break;
        }
        var element = new XElement("output", new XAttribute("name", (string)output["name"]),
          new XElement("transport", new XAttribute("uri", "stub.transport.outbound/" + transport + "/1.0"), properties));
        if (output["label"] != null)
          element.Add(new XAttribute("label", (string)output["label"]));
        outputs.Add(element);
      }
      return outputs;
    }

    private static XElement Properties(string host, int port, XElement mode)
    {
      return new XElement("properties",
        new XElement("property", new XAttribute("name", "host"), host),
        new XElement("property", new XAttribute("name", "port"), port),
        mode);
    }

    #endregion
  }
}

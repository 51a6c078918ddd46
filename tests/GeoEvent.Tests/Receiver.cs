/*
 * Accepts TCP connections on a loopback port chosen by the system. It records each
 * newline-terminated line, with its arrival time, into two parallel lists shared by all the reader
 * threads. A background thread accepts clients and starts one background reader per client, and
 * Received returns a snapshot taken under the lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GeoEvent.Tests
{
  /// <summary>A TCP listener in place of the event server's input: the lines it receives, with their arrival times.</summary>
  sealed class Receiver : IDisposable
  {
    /// <summary>
    /// Port 0 lets the system pick the port, which Port reads back.
    /// </summary>
    private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
    public readonly List<string> Lines = new List<string>();
    public readonly List<DateTime> Times = new List<DateTime>();

    public Receiver()
    {
      _listener.Start();
      new Thread(() =>
      {
        try
        {
          // The loop ends only when Stop in Dispose makes AcceptTcpClient throw, and the catch
          // swallows that exception.
          while (true)
          {
            TcpClient client = _listener.AcceptTcpClient();
            new Thread(() => Read(client)) { IsBackground = true }.Start();
          }
        }
        catch (Exception) { }
      }) { IsBackground = true }.Start();
    }

    public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

    public string[] Received { get { lock (Lines) return Lines.ToArray(); } }

    private void Read(TcpClient client)
    {
      using (client)
      using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
      {
        var line = new StringBuilder();
        int c;
        try
        {
          // Characters are read one at a time, and a line is recorded with its newline only once
          // "\n" arrives; a partial line left at close is dropped.
          while ((c = reader.Read()) >= 0)
          {
            line.Append((char)c);
            if (c != '\n') continue;
            // Both lists are appended under one lock, so Times[i] is the arrival time of Lines[i].
            lock (Lines) { Lines.Add(line.ToString()); Times.Add(DateTime.Now); }
            line.Clear();
          }
        }
        catch (IOException) { }
      }
    }

    public void Dispose()
    {
      _listener.Stop();
    }
  }
}

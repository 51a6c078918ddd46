/*
 * Keeps a socket link for a logger output and turns received bytes into separator-ended event
 * strings that are raised as events. Connection holds the connect-request flag, the three events
 * and the Output settings, and SocketConnection builds a TCP or UDP socket from those settings.
 * For TCP in OutputMode.CLIENT it binds, listens and accepts peers on a background worker; for
 * other TCP modes it connects out; for UDP it binds and reads datagrams. Each socket's read loop
 * re-arms itself from ReceiveCallback under _closingLock, and a 3-second WinForms timer retries
 * the TCP CLIENT setup while a connect is requested. Connect must come before any read, since
 * IsConnected for UDP and TCP CLIENT reports the request flag.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using System.Collections.Generic;

namespace GeoEvent.Logger.Connections
{
  abstract class Connection
  {
    /// <summary>
    /// Set by Connect and cleared by Disconnect. For UDP and TCP CLIENT it is what IsConnected
    /// reports, and ReceiveCallback raises messages only while it is true.
    /// </summary>
    protected bool _bConnectRequested;

    public abstract bool IsConnected { get; }
    public abstract int ConnectedPeers { get; }
    public abstract string DisplayAddress { get; }
    /// <summary>
    /// Output's text followed by ConnectedPeers, so in TCP CLIENT mode the number is the count of
    /// accepted sockets still connected.
    /// </summary>
    public string RunTimeInfo { get { return ToString() + " - Connected Peers: " + ConnectedPeers.ToString(); } }

    public abstract void Connect();
    public abstract void Disconnect();

    public event EventHandler<ConnectionMessageEventArgs> MessageEvent;
    public event EventHandler<ConnectionConnectEventArgs> ConnectEvent;
    public event EventHandler<ConnectionDisconnectEventArgs> DisconnectEvent;

    public Output Output { get; set; }
    public Connection(Output output)
    {
      Output = output;
    }

    /// <summary>
    /// All three Fire methods trace handler exceptions instead of throwing them back into the
    /// socket callbacks that call them. With no subscriber the event is null, and the resulting
    /// exception is traced the same way.
    /// </summary>
    protected void FireMessageEvent(ConnectionMessageEventArgs args)
    {
      try
      {
        MessageEvent.Invoke(this, args);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
    }
    protected void FireConnectEvent(ConnectionConnectEventArgs args)
    {
      try
      {
        ConnectEvent.Invoke(this, args);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
    }
    protected void FireDisconnectEvent(ConnectionDisconnectEventArgs args)
    {
      try
      {
        DisconnectEvent.Invoke(this, args);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
    }
  }

  class SocketConnection : Connection
  {
    /// <summary>
    /// The local endpoint bound or listened on, or the remote endpoint connected to in non-CLIENT
    /// TCP; null until ConnectInternal resolves it.
    /// </summary>
    private IPEndPoint _ipEndPoint;
    /// <summary>
    /// Replaced on every ConnectInternal and set to null by DisconnectInternal, so callbacks that
    /// read it may find null.
    /// </summary>
    private Socket _socket;
    /// <summary>
    /// Held by DisconnectInternal and by the receive and send callbacks, so sockets are not closed
    /// while a callback holds it, and those callbacks run one at a time.
    /// </summary>
    private object _closingLock;

    /// <summary>
    /// Peers accepted in TCP CLIENT mode. The list is also its own lock in AcceptCallback,
    /// ConnectedPeers and DisconnectInternal.
    /// </summary>
    private List<Socket> _clientConnections;
    /// <summary>
    /// A WinForms timer raises Tick through the message loop of the thread that created it, so
    /// retries run on that thread.
    /// </summary>
    private System.Windows.Forms.Timer _connectTimer;
    /// <summary>
    /// Only non-CLIENT TCP asks the socket itself. For UDP and TCP CLIENT, any existing socket
    /// counts as connected once a connect is requested, even before Bind or Listen succeed.
    /// </summary>
    public override bool IsConnected
    {
      get
      {
        if (_socket == null) return false;

        if (_socket.ProtocolType == ProtocolType.Udp)
        {
          // for UDP we just say we are connected
          return _bConnectRequested;
        }
        else if (_socket.ProtocolType == ProtocolType.Tcp)
        {
          if (Output.Mode == OutputMode.CLIENT)
          {
            return _bConnectRequested;
          }
          else
          {
            return _socket.Connected;
          }
        }
        return _socket.Connected;
      }
    }
    /// <summary>
    /// In TCP CLIENT mode, counts accepted peers whose socket still reports Connected; otherwise it
    /// is a fixed 1 while connected. For example, three accepted peers, one of which has dropped,
    /// give 2.
    /// </summary>
    public override int ConnectedPeers
    {
      get
      {
        if (!IsConnected) return 0;

        if (_socket.ProtocolType == ProtocolType.Udp)
        {
          return 1;
        }
        else if (_socket.ProtocolType == ProtocolType.Tcp)
        {
          if (Output.Mode == OutputMode.CLIENT)
          {
            int count = 0;
            // Clients are added on the accepting thread under the same lock.
            lock (_clientConnections)
            {
              foreach(Socket s in _clientConnections)
              {
                if(s.Connected)
                  count++;
              }            
            }
            return count;
          }
          else 
          {
            return 1;
          }
        }
        return 1;
      }
    }
    public override string DisplayAddress
    {
      get
      {
        // The configured host and port; after a connect attempt, the resolved address follows in
        // parentheses, with the port taken from Output rather than from the endpoint.
        string hostPort = string.Format("{0}:{1}", Output.Host, Output.Port);
        if (_ipEndPoint != null)
        {
          hostPort = string.Format("{0} ({1}:{2})", hostPort, _ipEndPoint.Address, Output.Port);
        }
        return hostPort;
      }
    }

    public SocketConnection(Output output)
      : base(output)
    {

      _ipEndPoint = null;
      _socket = null;
      _clientConnections = new List<Socket>();
      _closingLock = new object();

      _connectTimer = new Timer();
      _connectTimer.Tick += ConnectTimer_Tick;
      // Ticks every 3000 ms. It stays disabled until Connect, and Disconnect disables it again.
      _connectTimer.Interval = 3000;
      _connectTimer.Enabled = false;
    }

    /// <summary>
    /// Two connections are equal when their Output settings are equal, and GetHashCode follows
    /// Output so the two agree in hashed collections.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null) return false;
      SocketConnection socket = obj as SocketConnection;
      if (socket == null) return false;
      else return Equals(socket);
    }
    public bool Equals(SocketConnection other)
    {
      if (other == null) return false;
      return Output.Equals(other.Output);
    }
    public override int GetHashCode()
    {
      return Output.GetHashCode();
    }

    private void ConnectTimer_Tick(object sender, EventArgs e)
    {
      if(Output.Protocol != ProtocolType.Tcp || Output.Mode != OutputMode.CLIENT)
        return;
      // In this mode IsConnected reports the request flag whenever a socket exists, so with a
      // connect requested the retry runs only while _socket is null.
      if (_bConnectRequested && !IsConnected)
      {
        // this will only work for the client
        ConnectInternal();
      }
    }

    public override void Connect()
    {
      Common.Helper.TraceCurrentThreadInfo("Connect");
      // Set before ConnectInternal because the UDP branch calls BeginReceive, which returns at
      // once unless IsConnected, and for UDP IsConnected is this flag.
      _bConnectRequested = true;
      ConnectInternal();
      _connectTimer.Enabled = true;
    }
    private IPEndPoint ResolveIPEndPoint(string host, int port)
    {
      IPEndPoint ipEndPoint = null;

      // Each IPv4 address becomes a candidate and the last one listed wins; with no IPv4 address
      // the result is null. A DNS failure throws out of here into ConnectInternal's catch.
      IPAddress[] addresses = Dns.GetHostEntry(host).AddressList;
      foreach (IPAddress address in addresses)
      {
        if (address.AddressFamily == AddressFamily.InterNetwork)
        {
          try
          {
            // A port outside the valid range throws here; the error is traced and the previous
            // candidate kept.
            ipEndPoint = new IPEndPoint(address, port);
          }
          catch (Exception ex)
          {
            Common.Helper.TraceCurrentThreadInfo(ex.Message);
          }
        }
      }
      return ipEndPoint;
    }
    private void ConnectInternal()
    {
      try
      {
        // Closes any accepted peers and the old socket first, so each attempt, including a timer
        // retry, starts on a fresh socket.
        DisconnectInternal();
        
        if (Output.Protocol == ProtocolType.Tcp)
        {
          _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, Output.Protocol);
          // Disabled linger lets Close return without waiting. ReuseAddress lets a reconnect bind
          // the same port again.
          _socket.LingerState = new LingerOption(false, 0);
          _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        }
        else if (Output.Protocol == ProtocolType.Udp)
        {
          _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, Output.Protocol);
        }
        else
        {
          // Any other protocol leaves _socket null, so IsConnected stays false.
          return;
        }

        _ipEndPoint = null;

        // In TCP CLIENT mode the resolved host is the local address the listener binds to; in
        // other TCP modes it is the peer to connect to.
        if (Output.Mode == OutputMode.CLIENT && Output.Protocol == ProtocolType.Tcp)
        {
          _ipEndPoint = ResolveIPEndPoint(Output.Host, Output.Port);
        }
        else if (Output.Mode == OutputMode.BROADCAST )
        {
          // BROADCAST binds to every local IPv4 address on the port.
          _ipEndPoint = new IPEndPoint(IPAddress.Any, Output.Port);
        }
        else
        {
          _ipEndPoint = ResolveIPEndPoint(Output.Host, Output.Port);
        }

        // bind ip address for listening
        if(Output.Protocol == ProtocolType.Tcp)
        {
          if (Output.Mode == OutputMode.CLIENT)
          {
            Common.Helper.TraceCurrentThreadInfo("TCP Server Listen Main");
            // Bind and Listen run on a worker thread, off the thread that called Connect or ticked
            // the timer.
            BackgroundWorker serverListenWorker = new BackgroundWorker();
            
            serverListenWorker.DoWork += (o, args) =>
            {
              Common.Helper.TraceCurrentThreadInfo("TCP Server Worker");

              try
              {
                // A Bind failure is only traced; Listen then decides whether the worker succeeds.
                _socket.Bind(_ipEndPoint);
              }
              catch (Exception ex)
              {
                Common.Helper.TraceCurrentThreadInfo(ex.Message + ", - " + _ipEndPoint?.ToString());
              }
              try
              {
                _socket.Listen(100);
              }
              catch (Exception ex)
              {
                Common.Helper.TraceCurrentThreadInfo(ex.Message + ", - " + _ipEndPoint?.ToString());
                return;
              }
              // AcceptCallback re-arms itself, so this single call starts a loop that accepts each
              // later peer.
              _socket.BeginAccept(AcceptCallback, _socket);
              args.Result = true;
            };

            serverListenWorker.RunWorkerCompleted += (o, args1) =>
            {
              // A worker that got to accepting sets its result: only one that did not raises the
              // disconnect event.
              if (args1.Error == null && args1.Result != null)
                return;
              // Reached when Listen failed or the worker threw, so handlers learn the listener is
              // down while the connect request stays set.
              ConnectionDisconnectEventArgs disconnectArgs = new ConnectionDisconnectEventArgs(this, true, null);
              FireDisconnectEvent(disconnectArgs);

            };

            serverListenWorker.RunWorkerAsync();
          }
          else 
          {
            // ConnectCallback completes the connect and starts reading. A null endpoint from a
            // failed resolve throws here into the outer catch.
            _socket.BeginConnect(_ipEndPoint, ConnectCallback, _socket);
          }
        }
        else if (Output.Protocol == ProtocolType.Udp)
        {
          try
          {
            // A Bind failure is traced, but reading is still begun.
            _socket.Bind(_ipEndPoint);          
          }
          catch (Exception ex)
          {
            Common.Helper.TraceCurrentThreadInfo(ex.Message);
          }
          try
          {
            BeginReceive();
            // UDP has no handshake, so the connect event is raised as soon as the first read is
            // begun.
            FireConnectEvent(new ConnectionConnectEventArgs(this, true, null));
          }
          catch (Exception ex)
          {
            Common.Helper.TraceCurrentThreadInfo(ex.Message);
          }
        }
      }
      catch (Exception ex)
      {
        Common.Helper.TraceCurrentThreadInfo(ex.Message);
      }
    }
    public override void Disconnect()
    {
      // The flag and the timer are cleared before the sockets close, so no later tick reopens the
      // connection.
      _bConnectRequested = false;
      _connectTimer.Enabled = false;
      DisconnectInternal();
      ConnectionDisconnectEventArgs args = new ConnectionDisconnectEventArgs(this, true, null);
      // Raised once for the connection as a whole, in addition to one from DisconnetCallBack for
      // each connected peer.
      FireDisconnectEvent(args);
    }
    public void DisconnectInternal()
    {
      try
      {
        // Taking _closingLock waits for any running receive or send callback to finish. The lock
        // order here is _closingLock, then _clientConnections.
        lock(_closingLock)
        {
          lock (_clientConnections)
          {
            foreach (var socket in _clientConnections)
            {
              DisconnectSocket(socket);
            }
            _clientConnections.Clear();
          }

          // Closing the connection's own socket releases its port, so a new Connect binds it anew.
          CloseSocket(_socket);
          _socket = null;
        }
      }
      catch (Exception ex)
      {
        Common.Helper.TraceCurrentThreadInfo(ex.Message);
      }
    }
    private void DisconnectSocket(Socket socket)
    {
      if (socket == null) return;

      try
      {
        if (socket.Connected)
        {
          // reuseSocket is true. DisconnetCallBack then closes the socket and reports it.
          socket.BeginDisconnect(true, DisconnetCallBack, socket);
        }
      }
      catch (Exception ex)
      {
        Common.Helper.TraceCurrentThreadInfo(ex.Message);
        try
        {
          // If the disconnect cannot be begun, the socket is closed directly.
          CloseSocket(socket);
        }
        catch (Exception ex1)
        {
          Common.Helper.TraceCurrentThreadInfo(ex1.Message);
        }
      }
    }
    private void DisconnetCallBack(IAsyncResult result)
    {
      Socket client = (Socket)result.AsyncState;
      try
      {
        // Each peer closed this way raises its own disconnect event. A failure raises one with
        // success false and the exception text.
        CloseSocket(client);
        ConnectionDisconnectEventArgs args = new ConnectionDisconnectEventArgs(this, true, null);
        FireDisconnectEvent(args);
      }
      catch (Exception ex)
      {
        Common.Helper.TraceCurrentThreadInfo(ex.Message);
        ConnectionDisconnectEventArgs args = new ConnectionDisconnectEventArgs(this, false, ex.Message);
        FireDisconnectEvent(args);
      }
    }
    private void CloseSocket(Socket socket)
    {
      if (socket == null) return;

      try
      {
        // Each step has its own try, so when Shutdown throws on a socket that is not connected,
        // such as a listener or an unconnected UDP socket, Close and Dispose still run.
        socket.Shutdown(SocketShutdown.Both);
      }
      catch (Exception ex)
      {
        Common.Helper.TraceCurrentThreadInfo(ex.Message);
      }
      try
      {
        socket.Close();
      }
      catch (Exception ex)
      {
        Common.Helper.TraceCurrentThreadInfo(ex.Message);
      }
      try
      {
        socket.Dispose();
      }
      catch (Exception ex)
      {
        Common.Helper.TraceCurrentThreadInfo(ex.Message);
      }
      GC.Collect();
    }

    #region receive and sending
    private void BeginReceive()
    {
      // Runs for the main socket only, after a UDP bind or a finished TCP connect; accepted peers
      // start their loops in AcceptCallback.
      if (!IsConnected) return;

      try
      {
        // A new receive state starts empty, so no partial event is left from an earlier connection.
        ClientReceiveState state = new ClientReceiveState(_socket);
        if (Output.Protocol == ProtocolType.Udp)
        {
          // The endpoint is passed by ref, so it is first copied into a local of type EndPoint.
          EndPoint endPoint = _ipEndPoint;
          _socket.BeginReceiveFrom(state._buffer, 0, state._buffer.Length, SocketFlags.None, ref endPoint, ReceiveCallback, state);
        }
        else
        {
          _socket.BeginReceive(state._buffer, 0, state._buffer.Length, SocketFlags.None, ReceiveCallback, state);
        }
      }
      catch (Exception ex)
      {
        Common.Helper.TraceCurrentThreadInfo(ex.Message);
      }
    }

    public void Send(byte[] writeBuffer)
    {
      if (!IsConnected) return;

      try
      {
        // Sends the whole buffer on the main socket only. A failure to begin is ignored, and
        // SendCallback ends the send.
        _socket.BeginSend(writeBuffer, 0, writeBuffer.Length, SocketFlags.None, SendCallback, _socket);
      }
      catch (Exception)
      {
      }
    }
    #endregion

    #region callbacks
    public void AcceptCallback(IAsyncResult ar)
    {
      try
      {
        // The next accept is begun before this one is ended, so a failing peer does not stop the
        // loop. Once DisconnectInternal has closed the listener or set _socket to null, this
        // throws, the catch traces it and the loop ends.
        _socket.BeginAccept(AcceptCallback, _socket);

        Socket listener = (Socket)ar.AsyncState;
        Socket client = listener.EndAccept(ar);

        Common.Helper.TraceCurrentThreadInfo(string.Format("Accept Callback - server socket handle: {0}, client socket handle: {1}", listener.Handle, client.Handle));
        lock (_clientConnections)
          _clientConnections.Add(client);

        // Each peer gets its own receive state, so its partial events and decoder stay apart from
        // every other peer's.
        ClientReceiveState state = new ClientReceiveState(client);
        client.BeginReceive(state._buffer, 0, state._buffer.Length, SocketFlags.None, ReceiveCallback, state);
      }
      catch (Exception ex)
      {
        Common.Helper.TraceCurrentThreadInfo(ex.Message);
      }
    }
    private void ConnectCallback(IAsyncResult result)
    {
      Socket socket = (Socket)result.AsyncState;
      try
      {
        socket.EndConnect(result);

        BeginReceive();
        ConnectionConnectEventArgs args = new ConnectionConnectEventArgs(this, true, null);
        FireConnectEvent(args);
      }
      catch (Exception ex)
      {
        // A failure reports success false with the exception text. Nothing retries here, since the
        // timer acts only for TCP CLIENT.
        ConnectionConnectEventArgs args = new ConnectionConnectEventArgs(this, false, ex.Message);
        FireConnectEvent(args);
      }
    }
    /// <summary>
    /// Each receive loop, one per accepted client plus the main socket, keeps its partial event in
    /// its own ClientReceiveState, so the events of two peers never mix. The lock runs one callback
    /// at a time.
    /// </summary>
    private void ReceiveCallback(IAsyncResult result)
    {
      lock (_closingLock)
      {
        Common.Helper.TraceCurrentThreadInfo("Receive Callback");
        ClientReceiveState receiveState = (ClientReceiveState)result.AsyncState;
        int readCount = 0;
        try
        {
          // A UDP read is begun with BeginReceiveFrom, so it ends with EndReceiveFrom.
          EndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
          readCount = (receiveState._socket.ProtocolType == ProtocolType.Udp)
            ? receiveState._socket.EndReceiveFrom(result, ref remoteEndPoint)
            : receiveState._socket.EndReceive(result);
          // A read of 0 bytes means the peer closed its side. That socket is closed, the
          // disconnect is reported, and its loop is not re-armed.
          if (readCount == 0)
          {
            receiveState._socket.Close();
            ConnectionDisconnectEventArgs args = new ConnectionDisconnectEventArgs(this, true, null);
            FireDisconnectEvent(args);
            return;
          }
          if (readCount > ClientReceiveState.BUFFER_SIZE)
          {
            // Lands in the catch below like any other read error.
            throw new Exception("Not enough space for Read");
          }
          else
          {
            // The decoder keeps the first bytes of a character that the next read completes.
            char[] chars = new char[Encoding.UTF8.GetMaxCharCount(readCount)];
            int charCount = receiveState._decoder.GetChars(receiveState._buffer, 0, readCount, chars, 0);
            receiveState._accumulatedStringBuffer.Append(chars, 0, charCount);
            // Each pass cuts off one event ending in Output.EventSep and keeps the rest. For
            // example, with EventSep "\n" and "a\nb\nc" accumulated, it raises "a\n" then "b\n"
            // and leaves "c" for the next read; each raised text keeps its separator.
            while (receiveState._accumulatedStringBuffer.Length > 0)
            {
              string buffer = receiveState._accumulatedStringBuffer.ToString();
              int separatorIndex = buffer.IndexOf(Output.EventSep);
              if (separatorIndex == -1)
                break;
              string feature = buffer.Substring(0, separatorIndex + Output.EventSep.Length);
              buffer = buffer.Substring(separatorIndex + Output.EventSep.Length);
              receiveState._accumulatedStringBuffer = new StringBuilder(buffer);

              // Events read after Disconnect are still cut from the buffer but are not raised.
              if (_bConnectRequested)
              {
                ConnectionMessageEventArgs args = new ConnectionMessageEventArgs(this, feature);
                FireMessageEvent(args);
              }
            }

            if (receiveState._socket != null)
            {
              // The next read gets a fresh array, while the decoder and the accumulated text carry
              // over.
              receiveState.reAllocateBuffer();
              try
              {
                if (receiveState._socket.ProtocolType == ProtocolType.Udp)
                {
                  EndPoint endPoint = _ipEndPoint;
                  receiveState._socket.BeginReceiveFrom(receiveState._buffer, 0, receiveState._buffer.Length,
                    SocketFlags.None, ref endPoint, ReceiveCallback, receiveState);
                }
                else
                  receiveState._socket.BeginReceive(receiveState._buffer, 0, receiveState._buffer.Length,
                    SocketFlags.None, ReceiveCallback, receiveState);
              }
              catch (Exception ex1)
              {
                Common.Helper.TraceCurrentThreadInfo(ex1.Message);
              }
            }
          }
        }
        catch (Exception)
        {
          // Any failure above ends here, including EndReceive on a closed socket. A socket that is
          // still connected gets another read through plain BeginReceive; otherwise the disconnect
          // is reported and the loop stops.
          if (receiveState._socket.Connected)
          {
            try
            {
              receiveState._socket.BeginReceive(receiveState._buffer, 0, receiveState._buffer.Length,
                SocketFlags.None, ReceiveCallback, receiveState);
            }
            catch (Exception)
            {
              ConnectionDisconnectEventArgs args = new ConnectionDisconnectEventArgs(this, true, "Server Socket Close");
              FireDisconnectEvent(args);
            }
          }
          else
          {
            ConnectionDisconnectEventArgs args = new ConnectionDisconnectEventArgs(this, true, "Server Socket Close");
            FireDisconnectEvent(args);
          }
        }
      }
    }
    private void SendCallback(IAsyncResult result)
    {
      lock (_closingLock)
      {
        Socket client = (Socket)result.AsyncState;
        // Nothing is ended or reported for a socket that closed before the send completed.
        if (!client.Connected)
          return;
        try
        {
          client.EndSend(result);
        }
        catch (Exception)
        {
        }
      }
    }
    #endregion

    public override string ToString()
    {
      return Output.ToString();
    }

    #region ClientReceiveState
    /// <summary>
    /// Per-socket receive state passed as AsyncState. An event longer than 1024 bytes arrives over
    /// several reads and is joined again in the socket's accumulation buffer.
    /// </summary>
    class ClientReceiveState
    {
      /// <summary>
      /// Each read asks for at most this many bytes.
      /// </summary>
      public const int BUFFER_SIZE = 1024;

      public Socket _socket;
      public byte[] _buffer;
      public StringBuilder _accumulatedStringBuffer;
      public Decoder _decoder;

      public ClientReceiveState(Socket socket)
      {
        _socket = socket;
        _buffer = new byte[BUFFER_SIZE];
        _accumulatedStringBuffer = new StringBuilder();
        _decoder = Encoding.UTF8.GetDecoder();
      }
      /// <summary>
      /// Gives the next read its own array. ReceiveCallback does not use the returned length.
      /// </summary>
      public int reAllocateBuffer()
      {
        _buffer = new byte[BUFFER_SIZE];
        return _buffer.Length;
      }
    }
    #endregion
  }
}

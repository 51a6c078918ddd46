/*
 * Holds one TCP client connection for sending UTF-8 text. Connect drops any earlier connection,
 * opens a new one and starts a chain of asynchronous reads. Their bytes are not used; the chain
 * only notices when the server closes. A zero-byte read, a failed read restart or a failed send
 * calls Disconnect and raises OnDisconnect with a reason.
 */
using System;
using System.Net.Sockets;
using System.Diagnostics;
using System.Text;

namespace GeoEvent.Simulator.Connections
{
  internal class SocketConnection
  {
    #region Private Properties
    /// <summary>
    /// Bytes asked for per asynchronous read; each read gets a fresh buffer of this size.
    /// </summary>
    const int BUFFER_SIZE = 1024;

    TcpClient _tcpClient;

    #endregion

    #region Public Events

    public event EventHandler<ConnectionDisconnectEventArgs> OnDisconnect;
    #endregion

    #region Public Methods

    public void Connect(string serverName, int port)
    {
      Disconnect();
      // This constructor connects synchronously, so a failure to connect throws to the caller
      // instead of raising OnDisconnect.
      _tcpClient = new TcpClient(serverName, port);
      Read();
    }

    public void Disconnect()
    {
      // Can be called repeatedly; clearing the field makes Connected return false afterwards.
      if (_tcpClient != null)
        _tcpClient.Close();
      _tcpClient = null;
    }

    private bool Read()
    {
      if (!Connected)
        return false;

      NetworkStream stream = _tcpClient.GetStream();
      if (!stream.CanRead)
        return false;

      byte[] buffer = new byte[BUFFER_SIZE];
      // The stream is passed as state so OnRead can end this read even after Disconnect has
      // cleared or replaced the field.
      stream.BeginRead(buffer, 0, buffer.Length, new AsyncCallback(OnRead), stream);

      return true;
    }

    private void OnRead(IAsyncResult result)
    {
      NetworkStream netStream = (NetworkStream)result.AsyncState;
      try
      {
        //If we got no data, we close out the connection and return
        if (netStream.EndRead(result) == 0)
        {
          Trace.WriteLine("0 Bytes Read");
          Disconnect();
          ConnectionDisconnectEventArgs disconnectEventArgs = new ConnectionDisconnectEventArgs("Disconnected - 0 Bytes Read");
          if (OnDisconnect != null)
            OnDisconnect(this, disconnectEventArgs);
          return;
        }

        //We got some data, so we just keep reading for more.
        Read();
      }
      catch (Exception ex)
      {
        Trace.WriteLine("OnRead exception - " + ex.Message);
        // A new read is tried only while the client still reports connected; if starting it
        // throws, or the client is no longer connected, the connection is closed and the reason
        // reported.
        if (Connected)
          try
          {
            Read();
            return;
          }
          catch (Exception exception)
          {
            Disconnect();
            ConnectionDisconnectEventArgs disconnectEventArgs = new ConnectionDisconnectEventArgs("Disconnected - " + exception.Message);
            if (OnDisconnect != null)
              OnDisconnect(this, disconnectEventArgs);
          }
        else
        {
          Disconnect();
          ConnectionDisconnectEventArgs disconnectEventArgs = new ConnectionDisconnectEventArgs("Disconnected - Server Socket Closed");
          if (OnDisconnect != null)
            OnDisconnect(this, disconnectEventArgs);
        }
      }
    }
    #endregion

    #region Public Properties

    public bool Connected
    {
      get
      {
        if (_tcpClient == null)
          return false;
        return _tcpClient.Connected;
      }
    }

    //This avoids the scenario where the other end of the connection
    //disconnects and Connected still returns true because the client
    //does not know that the connection has been terminated.
    public bool ConnectedEx
    {
      get
      {
        if (!Connected)
          return false;

        try
        {
          // Poll with SelectRead is true when data is waiting or the peer has closed, so a true
          // poll with nothing available means closed; the one-microsecond wait keeps the check
          // almost immediate.
          return !_tcpClient.Client.Poll(1, SelectMode.SelectRead) || _tcpClient.Client.Available != 0;
        }
        catch (Exception ex)
        {
          Trace.WriteLine("ConnectedEx exception - "+ ex.Message);
          return false;
        }
      }
    }

    //Send a message via TCP.
    public bool SendMessage(string message)
    {
      // Needs an earlier Connect. True only means the write was started; a failed write is
      // reported later through OnDisconnect.
      NetworkStream stream = _tcpClient.GetStream();
      if (stream.CanWrite)
      {
        byte[] data = Encoding.UTF8.GetBytes(message);
        stream.BeginWrite(data, 0, data.Length, new AsyncCallback(WriteCallback), stream);
        return true;
      }
      else
        return false;
    }

    private void WriteCallback(IAsyncResult ret)
    {
      NetworkStream stream = (NetworkStream)ret.AsyncState;
      try
      {
        stream.EndWrite(ret);
      }
      catch (Exception ex)
      {
        // A failed send (the server closed or reset the connection) ends it like a failed read.
        Disconnect();
        ConnectionDisconnectEventArgs disconnectEventArgs = new ConnectionDisconnectEventArgs("Disconnected - " + ex.Message);
        if (OnDisconnect != null)
          OnDisconnect(this, disconnectEventArgs);
      }
    }
    #endregion
  }
}

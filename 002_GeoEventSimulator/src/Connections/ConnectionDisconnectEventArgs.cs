/*
 * Carries the text saying why a SocketConnection ended, which OnDisconnect handlers receive.
 */
using System;

namespace GeoEvent.Simulator.Connections
{
  internal class ConnectionDisconnectEventArgs : EventArgs
  {
    #region Public Properties

    public string Message { get; private set; }
    #endregion

    #region Constructor

    public ConnectionDisconnectEventArgs(string message)
    {
      Message = message;
    }
    #endregion
  }
}

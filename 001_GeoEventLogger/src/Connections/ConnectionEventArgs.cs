using System;
using System.Linq;

namespace GeoEvent.Logger.Connections
{
    /// <summary>
    /// Base class for any events coming from a connection.
    /// </summary>
    class ConnectionEventArgs : EventArgs
    {
        /// <summary>
        /// The connection that raised the event, set once when the event is created.
        /// </summary>
        public Connection Connection { get; private set; }

        /// <summary>
        /// Descriptive text, or for message events the received payload.
        /// </summary>
        public String Message { get; private set; }

        public ConnectionEventArgs(Connection connection, String message)
        {
            this.Connection = connection;
            this.Message = message;
        }
    }

    /// <summary>
    /// Event arguments type for notifying that a connection connect request has been processed.
    /// </summary>
    class ConnectionConnectEventArgs : ConnectionEventArgs
    {
        /// <summary>
        /// True if the connect request was successfully processed.
        /// </summary>
        public bool Succeeded { get; private set; }

        /// <summary>
        /// Succeeded reports whether the connect request worked; Message can carry the reason.
        /// </summary>
        public ConnectionConnectEventArgs(Connection connection, bool succeeded, String message)
            : base(connection, message)
        {
            this.Succeeded = succeeded;
        }
    }

    /// <summary>
    /// Event arguments type for notifying that a connection disconnect request 
    /// has been processed.
    /// </summary>
    class ConnectionDisconnectEventArgs : ConnectionEventArgs
    {
        /// <summary>
        /// True if the disconnect request was successfully processed.
        /// </summary>
        public bool Succeeded { get; private set; }

        /// <summary>
        /// Succeeded reports whether the disconnect request worked; Message can carry the reason.
        /// </summary>
        public ConnectionDisconnectEventArgs(Connection connection, bool succeeded, String message)
            : base(connection, message)
        {
            this.Succeeded = succeeded;
        }
    }

    /// <summary>
    /// Event arguments type for notifying that a message has arrived from a connection.
    /// </summary>
    class ConnectionMessageEventArgs : ConnectionEventArgs
    {
        /// <summary>
        /// Carries one received message; GeoEventMessage reads Message and Connection.Output from
        /// it.
        /// </summary>
        public ConnectionMessageEventArgs(Connection connection, String message)
            : base(connection, message)
        {
        }
    }
}

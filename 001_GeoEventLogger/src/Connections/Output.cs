using System;
using System.Net.Sockets;

namespace GeoEvent.Logger.Connections
{
    enum OutputMode
    {
        SERVER,
        CLIENT,
        UNICAST,
        BROADCAST,
        MULTICAST
    }
    /// <summary>
    /// Contains configuration information available to all subclasses.
    /// </summary>
    class Output
    {
        private const string DEFAULT_NAME = "default";
        private const int DEFAULT_PORT = 5575;
        private const OutputMode DEFAULT_MODE = OutputMode.SERVER;
        private const string DEFAULT_HOST = "localhost";
        private const ProtocolType DEFAULT_PROTOCOL = ProtocolType.Tcp;
        /// <summary>
        /// Holds a backslash followed by n, the escape as a user would type it; the EventSep setter
        /// turns it into a line feed.
        /// </summary>
        private const string DEFAULT_EOM = "\\n";

        /// <summary>
        /// The friendly name of this configuration.
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// The network port number.
        /// </summary>
        public Int32 Port { get; set; }

        /// <summary>
        /// The output mode.
        /// </summary>
        public OutputMode Mode { get; set; }

        /// <summary>
        /// The host to listen on when in server mode. The host to connect to,
        /// when in client mode.
        /// </summary>
        public String Host { get; set; }

        /// <summary>
        /// The network protocol.
        /// </summary>
        public ProtocolType Protocol { get; set; }

        private String _eventSep = "\n";
        /// <summary>
        /// The event(message) seperator
        /// </summary>
        public String EventSep {
            get { return _eventSep; }
            // The setter turns the typed escape sequences \n, \r and \t into the real control
            // characters, so a separator entered as text such as "\r\n" is stored as a carriage
            // return plus line feed.
            set { // handle special characters
                // A null or empty separator falls back to a single line feed, so EventSep is never
                // empty.
                if (String.IsNullOrEmpty(value))
                    _eventSep = "\n"; // default symbol
                else
                    _eventSep = value
                        .Replace(DEFAULT_EOM, "\n")
                        .Replace(@"\r", "\r")
                        .Replace(@"\t", "\t");
            }
        }

        public Output() {
            Name = DEFAULT_NAME;
            Port = DEFAULT_PORT;
            Mode = DEFAULT_MODE;
            Host = DEFAULT_HOST;
            Protocol = DEFAULT_PROTOCOL;
            // Goes through the EventSep setter, so the escape text becomes a real line feed.
            EventSep = DEFAULT_EOM;
        }

        /// <summary>
        /// The eom argument goes through the EventSep setter, like the text of the separator box.
        /// </summary>
        public Output(String name, Int32 port, OutputMode mode, String host, ProtocolType protocol, String eom = "\\n") {
            this.Name = name;
            this.Port = port;
            this.Mode = mode;
            this.Host = host;
            this.Protocol = protocol;
            this.EventSep = eom;
        }

        /// <summary>
        /// Mode is parsed by name without regard to case, so "client" and "CLIENT" both work; an
        /// unknown name throws ArgumentException.
        /// </summary>
        public Output(String name, Int32 port, String mode, String host, ProtocolType protocol, String eom = "\\n")
        {
            this.Name = name;
            this.Port = port;
            this.Mode = this.ToMode(mode);
            this.Host = host;
            this.Protocol = protocol;
            this.EventSep = eom;
        }

        /// <summary>
        /// Copies every setting. EventSep is copied as stored, its escapes already turned into
        /// characters.
        /// </summary>
        public Output(Output other) {
            this.Name = other.Name;
            this.Port = other.Port;
            this.Mode = other.Mode;
            this.Host = other.Host;
            this.Protocol = other.Protocol;
            this._eventSep = other._eventSep;
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }

            Output o = obj as Output;
            if ((System.Object)o == null) {
                return false;
            }

            return this.Equals(o);
        }

        public bool Equals(Output other) {
            if ((object)other == null) {
                return false;
            }

            // Compares everything but EventSep and throws NullReferenceException if this Name or
            // Host is null.
            return (this.Name.Equals(other.Name)) && (this.Port.Equals(other.Port)) && (this.Mode.Equals(other.Mode)) && (this.Host.Equals(other.Host)) && (this.Protocol.Equals(other.Protocol));
        }

        /// <summary>
        /// Hashes only Name, which matches Equals because equal outputs share a name; a null Name
        /// throws here.
        /// </summary>
        public override int GetHashCode() {
            return this.Name.GetHashCode();
        }

        public void SetMode(String mode)
        {
            this.Mode = this.ToMode(mode);
        }

        private OutputMode ToMode(String mode) {
            return (OutputMode)Enum.Parse(typeof(OutputMode), mode, true);
        }

        public override string ToString() {
            // Example: "default - localhost:5575 - TCP:SERVER".
            return String.Format("{0} - {1}:{2} - {3}:{4}", this.Name, this.Host, this.Port, this.Protocol.ToString().ToUpper(), this.Mode);
        }
    }
}

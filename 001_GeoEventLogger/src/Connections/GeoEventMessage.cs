using System;

namespace GeoEvent.Logger.Connections
{
    /// <summary>
    /// Helper record that packs a connection message together with a time stamp.
    /// The timestamp is used to calculate if a timeout has occured for this message.
    /// </summary>
    class GeoEventMessage
    {
        public String Message;
        public DateTime ReceivedTime;
        public Output Output;

        public GeoEventMessage(ConnectionMessageEventArgs args)
        {
            // Windows line endings are turned into line feeds so that stored messages use a single
            // newline style.
            this.Message = args.Message.Replace("\r\n", "\n");
            this.ReceivedTime = DateTime.Now;
            this.Output = args.Connection.Output;
        }

        public TimeSpan CalculateTimeDelta()
        {
            // Subtracts the current time from the arrival time, so the result is zero or negative
            // and grows in size as the message ages.
            return this.ReceivedTime.Subtract(DateTime.Now);
        }

    }
}

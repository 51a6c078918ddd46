/*
 * Declares the Phase and Step enumerations for the connections namespace.
 */
using System.Windows.Forms;
using System.Net.Sockets;
using GeoEvent.Simulator.Common;

namespace GeoEvent.Simulator.Connections
{
    public enum Phase { Folders, Services, Layers };
    public enum Step { Init, Stay, Step };
}

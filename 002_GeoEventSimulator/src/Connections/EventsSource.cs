using System.Linq;

namespace GeoEvent.Simulator.Connections
{
    /// <summary>
    /// The EventsSource has the properties needed to describe a data source
    /// for replaying prerecorded events.
    /// </summary>
    public class EventsSource
    {
        private bool _bUsingFile;            // using a file or a layer from server
        private string _name;                // name of the file or of the server layer to use for the events source.
        private string _id;                  // or feature service ID when it is known; otherwise null.

        /// <summary>
        /// Create a new events source and initialize to no file or layer loaded.
        /// </summary>
        internal EventsSource()
        {
            Clear();
        }

        /// <summary>
        /// Clear the events source to no file or layer loaded.
        /// </summary>
        internal void Clear()
        {
            // The cleared state counts as a file source, so GetDisplayName runs the placeholder
            // through the path functions; it has no separator or dot, so it comes back unchanged.
            _bUsingFile = true;
            _name = "No source loaded";
            _id = null;
        }

        /// <summary>
        /// Set an event source data file to use for the events source.
        /// </summary>
        /// <param name="filename"></param>
        internal void SetFilename(string filename)
        {
            // Starting from the cleared state leaves nothing of the previous source behind.
            Clear();
            _bUsingFile = true;
            _name = filename;
            _id = null;
         }

        /// <summary>
        /// Set an event source data layer to use for the events source.
        /// </summary>
        /// <param name="name">the layer name.</param>
        /// <param name="id">the layer ID, null if not available.</param>
        internal void SetLayer(string name, string id)
        {
            Clear();
            _bUsingFile = false;
            _name = name;
            _id = id;
        }

        // return the simple display name (last component of the filename path).
        internal string GetDisplayName(bool bShort)
        {
            if (_bUsingFile)
            {
                if (bShort)
                {
                    // Drops folder and extension: "C:\data\run.csv" gives "run", while the long
                    // form below gives "run.csv".
                    return System.IO.Path.GetFileNameWithoutExtension(_name);
                } else
                {
                    return System.IO.Path.GetFileName(_name);
                }
            } else
            {
                // The short form never shows the ID; the long form adds it only when known, e.g.
                // layer "Roads" with ID "3" gives "Roads (ID: 3)".
                if (_id == null || bShort)
                {
                    return _name;
                } else
                {
                    return _name + " (ID: " + _id + ")";
                }
            }
        }
    }
}

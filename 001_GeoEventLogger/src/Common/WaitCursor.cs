using System;
using System.Windows.Forms;


namespace GeoEvent.Logger.Common
{
    /// <summary>
    /// A class that handles the Cursor.
    /// Set it as a using resource to display a WaitCursor while the resource is in use.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private Cursor _previousCursor;

        /// <summary>
        /// Sets the Cursor to WaitCursor
        /// </summary>
        public WaitCursor()
        {
            // The current cursor is saved so Dispose can restore it even if it was not the
            // default.
            _previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Resets the Cursor to the default Cursor
        /// </summary>
        public void Dispose()
        {
            // Puts back the saved cursor; a using block makes this run even when an exception is
            // thrown.
            Cursor.Current = _previousCursor;
        }
    }
}

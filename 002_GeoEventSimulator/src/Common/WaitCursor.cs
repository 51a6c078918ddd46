using System;
using System.Windows.Forms;

namespace GeoEvent.Simulator.Common
{
    // A using-able class to set the cursor to waiting, then restore it again when done
    public class WaitCursor : IDisposable
    {
        private Cursor _previousCursor;

        /// <summary>
        /// Dispose puts back the cursor captured here. Nested instances restore in reverse order.
        /// </summary>
        public WaitCursor()
        {
            _previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = _previousCursor;
        }
    }
}

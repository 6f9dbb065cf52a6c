/*
 * List view with double buffering switched on, so repaints flicker less.
 */
using System.Windows.Forms;

namespace AttributesEditor
{
    internal sealed class ListViewEx: ListView
    {
        public ListViewEx()
	 {
	     DoubleBuffered = true;
	 }
    }
}

/*
 * List row that also carries the AttributeItem it shows, next to the column texts given to the
 * base constructor.
 */
using System.Windows.Forms;

namespace AttributesEditor
{
    internal sealed class ListViewItemEx : ListViewItem
    {
        private AttributeItem attributeItem;

        public ListViewItemEx(string[] items) : base(items)
        {
        }

        public AttributeItem AttributeItem
        {
            get { return attributeItem; }
            set { attributeItem = value; }
        }
    }
}

/*
 * Tool-strip text box that stretches over the width left by the other visible items, and shares
 * that width equally when several such boxes are present. The width is worked out again on each
 * preferred-size query, while the height comes from the base.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AttributesEditor
{
    internal sealed class ToolStripSpringTextBox : ToolStripTextBox
    {
        public override Size GetPreferredSize(Size constrainingSize)
        {
            // On the overflow menu or on a vertical strip there is no spare row width to fill, so
            // the default size is used.
            if (IsOnOverflow || Owner.Orientation == Orientation.Vertical)
            {
                return DefaultSize;
            }

            int iWidth = Owner.DisplayRectangle.Width; // Get width of container control

            // Subtract width of the overflow button
            if (Owner.OverflowButton.Visible) {
                iWidth -= (Owner.OverflowButton.Width + Owner.OverflowButton.Margin.Horizontal);
            }

            int iSpringCount = 0;

            foreach (ToolStripItem item in Owner.Items) // Find springs
            {
                if (item.IsOnOverflow) continue;

                // Spring boxes give up only their margins; every other item gives up its full
                // width plus margins.
                if (item is ToolStripSpringTextBox) {
                    iSpringCount++;
                    iWidth -= item.Margin.Horizontal;
                } else {
                    iWidth -= (item.Width + item.Margin.Horizontal);
                }
            }

            if (iSpringCount > 1) { // If more than one, then divide the remaining width
                  // For example, 400 pixels left with two springs gives each box 200.
                  iWidth /= iSpringCount;
              }

            // The leftover width can go negative when other items fill the strip.
            if (iWidth < DefaultSize.Width) { // Prevent getting too small
                  iWidth = DefaultSize.Width;
              }

            Size sz = base.GetPreferredSize(constrainingSize);
            sz.Width = iWidth;
            return sz;
        }
    }
}

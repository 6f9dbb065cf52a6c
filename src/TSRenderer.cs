/*
 * Professional tool-strip renderer that paints no strip background or border. It draws the
 * overflow button itself, using toolbar visual-style states where visual styles are supported.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace AttributesEditor
{
    internal sealed class TSRenderer : ToolStripProfessionalRenderer
    {
        public TSRenderer()
        {
            RoundedEdges = false;
        }

        /// <summary>
        /// Left empty so the base gradient is not painted and the parent's background shows
        /// through.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderOverflowButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // One pixel is taken off the width and height so that DrawRectangle's outline stays
            // inside the item.
            Rectangle r = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1);

            // Hover is found by testing the live mouse position in screen coordinates, because the
            // event carries no hover state.
            if (e.ToolStrip.RectangleToScreen(e.Item.Bounds).Contains(Control.MousePosition))
            {
                if (VisualStyleRenderer.IsSupported)
                {
                    // The left button held over the item gives the pressed look; otherwise the hot
                    // look is used.
                    if (Control.MouseButtons == MouseButtons.Left)
                    {
                        new VisualStyleRenderer(VisualStyleElement.ToolBar.Button.Pressed).DrawBackground(e.Graphics, r);
                    }
                    else
                    {
                        new VisualStyleRenderer(VisualStyleElement.ToolBar.Button.Hot).DrawBackground(e.Graphics, r);
                    }
                }
                else
                {
                    // Without visual styles, a highlight outline marks the hover.
                    e.Graphics.DrawRectangle(SystemPens.Highlight, r);
                }
            }

            // The right-pointing arrow is drawn whether or not the button is hovered.
            DrawArrow(new ToolStripArrowRenderEventArgs(e.Graphics, e.Item, r, SystemColors.ControlText, ArrowDirection.Right));
        }
    }
}

/*
 * Tests moving between folders in the main form: Backspace in the list, back and forward history,
 * the address box, the folder browse dialog, and the mouse hook's handling of side buttons.
 * Address reads the toolbar text box, which shows the folder currently listed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AttributesEditor.Tests
{
    public class NavigationTests
    {
        private static string Address(Driver d)
        {
            return d.Get<ToolStripTextBox>("toolStripTextBox_Address").Text;
        }

        [Fact]
        public void OneBackspaceInTheListGoesUpOneLevel()
        {
            using (var d = new Driver())
            {
                // Starts in sub so that one step up lands on the fixture root.
                d.Start(Path.Combine(d.Dir, "sub"));
                d.List.Focus();
                d.Key(Keys.Back);
                Assert.Equal(d.Dir, Address(d));
            }
        }

        [Fact]
        public void SubfolderBackAndForward()
        {
            using (var d = new Driver())
            {
                d.Start();
                d.Select("sub");
                // Activating a folder row opens that folder. sub is empty in the fixture, so the
                // list clears.
                d.Call("listViewFolder_ItemActivate", d.List, EventArgs.Empty);
                Assert.Equal(Path.Combine(d.Dir, "sub"), Address(d));
                Assert.Empty(d.List.Items);
                d.Get<ToolStripButton>("toolStripButton_GoBack").PerformClick();
                Assert.Equal(d.Dir, Address(d));
                // Back at the first folder the history has nothing earlier, so Back is disabled
                // while Forward now leads to sub.
                Assert.False(d.Get<ToolStripButton>("toolStripButton_GoBack").Enabled);
                d.Get<ToolStripButton>("toolStripButton_GoForward").PerformClick();
                Assert.Equal(Path.Combine(d.Dir, "sub"), Address(d));
                Assert.True(d.Get<ToolStripButton>("toolStripButton_GoBack").Enabled);
                Assert.False(d.Get<ToolStripButton>("toolStripButton_GoForward").Enabled);
            }
        }

        [Fact]
        public void AddressBarGoesToAFolderAndSaysWhenItIsMissing()
        {
            using (var d = new Driver())
            {
                d.Start();
                var address = d.Get<ToolStripTextBox>("toolStripTextBox_Address");
                address.Text = Path.Combine(d.Dir, "sub");
                // A carriage return in the address box navigates, and the title carries the folder
                // after its fixed prefix.
                d.Call("toolStripTextBoxAddress_KeyPress", address, new KeyPressEventArgs('\r'));
                Assert.Equal(Path.Combine(d.Dir, "sub"), d.Form.Text.Substring("Attributes Editor - ".Length));

                string missing = Path.Combine(d.Dir, "missing");
                address.Text = missing;
                var message = d.AnswerMessage();
                d.Get<ToolStripButton>("toolStripButton_Go").PerformClick();
                // For a folder that does not exist, a message quotes the path. AnswerMessage
                // captures its text.
                Assert.Equal("\"" + missing + "\" was not found.", message());
            }
        }

        [Fact]
        public void BrowsingListsTheChosenFolder()
        {
            using (var d = new Driver())
            {
                d.Start();
                d.Answer(f =>
                {
                    var tree = f.Controls.OfType<TreeView>().Single();
                    // Picks the Personal node under the dialog's first root. The expected address
                    // is that special folder's path.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Personal");
                    f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                d.Get<Button>("buttonBrowseFolder").PerformClick();
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Address(d));
                Assert.True(d.Get<ToolStripButton>("toolStripButton_GoBack").Enabled);
            }
        }

        [Fact]
        public void SideButtonIsTakenOnPressAndPassedOnRelease()
        {
            using (var d = new Driver())
            {
                d.Start();
                // A side-button press returns 1, which keeps it from further handling. The release
                // returns zero and is passed on.
                Assert.Equal((IntPtr)1, d.Call("MouseProc", 0, (IntPtr)0x020B, IntPtr.Zero)); // WM_XBUTTONDOWN
                Assert.Equal(IntPtr.Zero, d.Call("MouseProc", 0, (IntPtr)0x020C, IntPtr.Zero)); // WM_XBUTTONUP
            }
        }
    }
}

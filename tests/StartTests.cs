/*
 * Tests what the form lists when started with a folder or a file as its argument.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AttributesEditor.Tests
{
    public class StartTests
    {
        [Fact]
        public void FolderArgumentListsItsItems()
        {
            using (var d = new Driver())
            {
                d.Start();
                Assert.EndsWith(d.Dir, d.Form.Text);
                // The names are sorted before comparing, because this test does not fix the list
                // order.
                Assert.Equal(new[] { "a.txt", "b.log", "c.txt", "sub" }, d.List.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));
                var a = d.Row("a.txt");
                Assert.Equal("", a.SubItems[1].Text);
                // The time shows to milliseconds as yyyy/MM/dd HH:mm:ss.fff, and the attribute
                // column is empty for a plain file.
                Assert.Equal("2024/01/02 03:04:05.123", a.SubItems[2].Text);
                Assert.Equal("TXT File", a.SubItems[4].Text);
                Assert.Equal("File folder", d.Row("sub").SubItems[4].Text);
                Assert.Equal("0/4", d.Counter);
            }
        }

        [Fact]
        public void FileArgumentListsItsFolderWithTheFileSelected()
        {
            using (var d = new Driver())
            {
                d.Start(Path.Combine(d.Dir, "b.log"));
                Assert.EndsWith(d.Dir, d.Form.Text);
                // The title and list show the file's parent folder, with only that file selected.
                Assert.Equal("b.log", d.List.SelectedItems.Cast<ListViewItem>().Single().Text);
            }
        }
    }
}

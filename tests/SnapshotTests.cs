/*
 * Tests saving the listed values to a snapshot file and loading them back. Imported values that
 * differ from disk show as edits. A snapshot of another folder, or an unreadable one, is refused
 * with a message and changes nothing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AttributesEditor.Tests
{
    public class SnapshotTests
    {
        [Fact]
        public void ImportShowsTheExportedValuesAsEdits()
        {
            using (var d = new Driver())
            {
                d.Start();
                // The save dialog is answered with the snapshot path before ExportSnapshot opens
                // it.
                d.Answer(f => Driver.Choose(f, d.Snapshot, "Save"));
                d.Call("ExportSnapshot");
                var before = d.Item("a.txt").DateModified;
                File.SetLastWriteTime(Path.Combine(d.Dir, "a.txt"), new DateTime(2022, 2, 2));
                // Go relists the folder, so a.txt's row takes the new disk time.
                d.Get<ToolStripButton>("toolStripButton_Go").PerformClick();

                d.Answer(f => Driver.Choose(f, d.Snapshot, "Open"));
                d.Call("ImportSnapshot");
                // Import brings back the exported time, which now differs from disk, so a.txt
                // counts as one edit.
                Assert.Equal(before, d.Item("a.txt").DateModified);
                Assert.Equal(Color.MistyRose, d.Row("a.txt").SubItems[2].BackColor);
                Assert.Equal("1/4", d.Counter);
            }
        }

        [Fact]
        public void AnotherFoldersOrAnUnreadableSnapshotIsRefused()
        {
            using (var d = new Driver())
            {
                d.Start(Path.Combine(d.Dir, "sub"));
                d.Answer(f => Driver.Choose(f, d.Snapshot, "Save"));
                d.Call("ExportSnapshot");
                d.Get<ToolStripButton>("toolStripButton_UpOneLevel").PerformClick();

                d.Answer(f => Driver.Choose(f, d.Snapshot, "Open"));
                var message = d.AnswerMessage();
                d.Call("ImportSnapshot");
                Assert.Equal("The snapshot is of another folder.", message());

                // An unclosed XML fragment, so reading fails and nothing is imported (0/4).
                File.WriteAllText(d.Snapshot, "<AttributesTable><Path>");
                d.Answer(f => Driver.Choose(f, d.Snapshot, "Open"));
                message = d.AnswerMessage();
                d.Call("ImportSnapshot");
                Assert.Equal("The snapshot could not be read.", message());
                Assert.Equal("0/4", d.Counter);
            }
        }
    }
}

/*
 * Drives the main form over a temporary folder fixture to test editing. Selecting rows loads the
 * pickers and attribute boxes, and edits colour cells and rows and raise the counter. Apply writes
 * the edits to disk, Undo brings back first-listed values, Batch spaces out times, and column
 * clicks sort the list. Counter reads as edited rows over all four items, for example 1/4 after
 * one change.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AttributesEditor.Tests
{
    public class EditTests
    {
        /// <summary>
        /// The tests expect this to be a.txt's original modified time. Its 1234560 extra ticks are
        /// 123.456 ms, shown as 123.456 in the millisecond box and as .123 in the list.
        /// </summary>
        private static readonly DateTime A_TIME = new DateTime(2024, 1, 2, 3, 4, 5).AddTicks(1234560);

        [Fact]
        public void SelectingRowsFillsThePickersAndTheBoxes()
        {
            using (var d = new Driver())
            {
                File.SetAttributes(Path.Combine(d.Dir, "a.txt"), FileAttributes.ReadOnly);
                d.Start();
                var boxes = d.Get<CheckedListBox>("checkedListBox_Attributes");
                d.Select("a.txt");
                Assert.Equal(A_TIME.AddTicks(-4560), d.Get<DateTimePicker>("dateTimePicker_Modified").Value.AddTicks(-4560));
                Assert.Equal(123.456m, d.Get<NumericUpDown>("nud_ModifiedMilliSecond").Value);
                // Item 1 is the read-only attribute, and a.txt was made ReadOnly above, so it is
                // checked and the attribute column shows R.
                Assert.Equal(CheckState.Checked, boxes.GetItemCheckState(1));
                Assert.Equal("R", d.Row("a.txt").SubItems[1].Text);

                d.Select("a.txt", "b.log");
                // With a.txt read-only and b.log not, the mixed selection makes box 1
                // Indeterminate. Item 0 is clear on both files, so it stays Unchecked.
                Assert.Equal(CheckState.Indeterminate, boxes.GetItemCheckState(1));
                Assert.Equal(CheckState.Unchecked, boxes.GetItemCheckState(0));
                Assert.Equal("2 items selected", d.Get<ToolStripStatusLabel>("toolStripStatusLabel_ItemPath").Text);
            }
        }

        [Fact]
        public void TickingReadOnlyMarksTheRowUntilItIsClearedAgain()
        {
            using (var d = new Driver())
            {
                d.Start();
                var boxes = d.Get<CheckedListBox>("checkedListBox_Attributes");
                d.Select("b.log");
                boxes.SetItemChecked(1, true);
                var row = d.Row("b.log");
                Assert.Equal("R", row.SubItems[1].Text);
                Assert.Equal(Color.MistyRose, row.SubItems[1].BackColor);
                Assert.Equal(Color.Honeydew, row.BackColor);
                Assert.Equal("1/4", d.Counter);

                boxes.SetItemChecked(1, false);
                // Unticking returns b.log to its on-disk state, so the R mark and the counted edit
                // go away.
                Assert.Equal("", row.SubItems[1].Text);
                Assert.Equal("0/4", d.Counter);
            }
        }

        [Fact]
        public void PickerAndMillisecondsSetTheModifiedTime()
        {
            using (var d = new Driver())
            {
                d.Start();
                d.Select("a.txt");
                d.Get<DateTimePicker>("dateTimePicker_Modified").Value = new DateTime(2020, 5, 6, 7, 8, 9);
                // The date and whole seconds come from the picker, while the .123 left from the
                // millisecond box still shows.
                Assert.Equal("2020/05/06 07:08:09.123", d.Row("a.txt").SubItems[2].Text);
                d.Get<NumericUpDown>("nud_ModifiedMilliSecond").Value = 5.5m;
                // 5.5 ms becomes 5 ms plus 5000 ticks (0.5 ms), and the list truncates this to
                // .005.
                Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 9, 5).AddTicks(5000), d.Item("a.txt").DateModified);
                Assert.Equal("2020/05/06 07:08:09.005", d.Row("a.txt").SubItems[2].Text);
                Assert.Equal(Color.MistyRose, d.Row("a.txt").SubItems[2].BackColor);
                Assert.Equal("1/4", d.Counter);
            }
        }

        /// <summary>Makes b.log ReadOnly and sets a.txt's modified time, then saves.</summary>
        private static DateTime EditAndSave(Driver d)
        {
            // 7 ms plus 8000 ticks is 7.8 ms, which matches the box value set below, so the saved
            // time should equal this exactly.
            var time = new DateTime(2021, 2, 3, 4, 5, 6, 7).AddTicks(8000);
            d.Select("b.log");
            d.Get<CheckedListBox>("checkedListBox_Attributes").SetItemChecked(1, true);
            d.Select("a.txt");
            d.Get<DateTimePicker>("dateTimePicker_Modified").Value = time;
            d.Get<NumericUpDown>("nud_ModifiedMilliSecond").Value = 7.8m;
            d.Get<Button>("buttonApply").PerformClick();
            return time;
        }

        [Fact]
        public void SaveWritesTheEditsToDisk()
        {
            using (var d = new Driver())
            {
                File.SetAttributes(Path.Combine(d.Dir, "a.txt"), FileAttributes.ReadOnly);
                d.Start();
                var time = EditAndSave(d);
                Assert.Equal(FileAttributes.ReadOnly, File.GetAttributes(Path.Combine(d.Dir, "b.log")) & FileAttributes.ReadOnly);
                // a.txt's times were edited, not its attributes: it stays ReadOnly.
                Assert.Equal(FileAttributes.ReadOnly, File.GetAttributes(Path.Combine(d.Dir, "a.txt")) & FileAttributes.ReadOnly);
                Assert.Equal(time, File.GetLastWriteTime(Path.Combine(d.Dir, "a.txt")));
                Assert.Equal("2 items editing complete.", d.Get<ToolStripStatusLabel>("toolStripStatusLabel_ItemPath").Text);
                // After Apply the disk matches every row, so nothing counts as edited and the cell
                // goes back to the window colour.
                Assert.Equal("0/4", d.Counter);
                Assert.Equal(SystemColors.Window, d.Row("a.txt").SubItems[2].BackColor);
            }
        }

        [Fact]
        public void UndoAllAfterSaveBringsBackTheFirstValuesAsEdits()
        {
            using (var d = new Driver())
            {
                d.Start();
                EditAndSave(d);
                Assert.True(d.Get<ToolStripButton>("toolStripButton_Undo").Enabled);
                d.Get<ToolStripButton>("toolStripButton_Undo").PerformClick();
                // Undo restores the times from the first listing. Since the disk now holds the
                // saved values, both a.txt and b.log count as edits again (2/4).
                Assert.Equal(A_TIME, d.Item("a.txt").DateModified);
                Assert.Equal("", d.Row("b.log").SubItems[1].Text);
                Assert.Equal(Color.MistyRose, d.Row("a.txt").SubItems[2].BackColor);
                Assert.Equal(Color.Honeydew, d.Row("b.log").BackColor);
                Assert.Equal("2/4", d.Counter);
            }
        }

        [Fact]
        public void BatchGivesEachLaterSelectedRowOneMoreInterval()
        {
            using (var d = new Driver())
            {
                d.Start();
                d.Select("a.txt", "b.log", "c.txt");
                var rows = d.List.SelectedItems.Cast<ListViewItem>().ToArray();
                var times = rows.Select(r => d.Item(r.Text).DateModified).ToArray();
                var batch = d.Get<ToolStripButton>("toolStripButton_Batch");

                // Answer is registered before the click that opens the dialog. Cancelling leaves
                // every time unchanged.
                d.Answer(f => f.CancelButton.PerformClick());
                batch.PerformClick();
                Assert.Equal(times, rows.Select(r => d.Item(r.Text).DateModified));

                d.Answer(f => f.AcceptButton.PerformClick());
                batch.PerformClick();
                // With the dialog accepted as it opened, each later selected row gets one more
                // second after the first row's time. The first row keeps its time, so only two
                // rows count as edits.
                Assert.Equal(new[] { times[0], times[0].AddSeconds(1), times[0].AddSeconds(2) }, rows.Select(r => d.Item(r.Text).DateModified));
                Assert.Equal("2/4", d.Counter);
                d.Get<Button>("buttonApply").PerformClick();
                Assert.Equal(times[0].AddSeconds(2), File.GetLastWriteTime(Path.Combine(d.Dir, rows[2].Text)));
            }
        }

        [Fact]
        public void ColumnClicksSortByDateAndFlipTheOrder()
        {
            using (var d = new Driver())
            {
                d.Start();
                // Column 2 holds the modified time. The expected order implies the fixture's times
                // rise from a.txt to sub, and a second click on the same column reverses it.
                d.Call("listViewFolder_ColumnClick", d.List, new ColumnClickEventArgs(2));
                Assert.Equal(new[] { "a.txt", "b.log", "c.txt", "sub" }, d.List.Items.Cast<ListViewItem>().Select(i => i.Text));
                d.Call("listViewFolder_ColumnClick", d.List, new ColumnClickEventArgs(2));
                Assert.Equal(new[] { "sub", "c.txt", "b.log", "a.txt" }, d.List.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }
    }
}

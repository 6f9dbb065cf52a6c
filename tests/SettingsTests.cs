/*
 * Tests that window size and column widths survive closing and restarting, and that UI texts
 * follow the thread's UI culture.
 */
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AttributesEditor.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void BoundsAndColumnWidthsAreKeptAfterClose()
        {
            using (var d = new Driver())
            {
                d.Start();
                d.Form.Bounds = new Rectangle(40, 30, 700, 500);
                d.Get<ColumnHeader>("columnHeader1").Width = 222;
                // Close must dispose the form, so the size and width checked below come from a
                // fresh start.
                d.Get<Button>("buttonClose").PerformClick();
                Assert.True(d.Form.IsDisposed);

                d.Start();
                // Mono centres the window again after Load (StartPosition), so only the size is compared.
                Assert.Equal(new Size(700, 500), d.Form.Size);
                Assert.Equal(222, d.Get<ColumnHeader>("columnHeader1").Width);
            }
        }

        [Fact]
        public void TextsAreJapaneseUnderJaJpAndEnglishOtherwise()
        {
            // The culture is saved here and put back in finally, so later tests on this thread
            // keep their own.
            var culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (var d = new Driver())
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                    d.Start();
                    // Item 1 is the read-only attribute. Under ja-JP, it and the Close button take
                    // their Japanese texts.
                    Assert.Equal("読み取り専用", d.Get<CheckedListBox>("checkedListBox_Attributes").Items[1]);
                    Assert.Equal("終了", d.Get<Button>("buttonClose").Text);
                    // The form is disposed so that the next Start builds a new one under en-US.
                    d.Form.Dispose();

                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    d.Start();
                    Assert.Equal("Read-only", d.Get<CheckedListBox>("checkedListBox_Attributes").Items[1]);
                    Assert.Equal("Close", d.Get<Button>("buttonClose").Text);
                    Assert.Equal("Type", d.Get<ColumnHeader>("columnHeader5").Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}

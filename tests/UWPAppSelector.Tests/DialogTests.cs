/*
 * Drives the selector dialog in this process against the sample packages, checking which listed
 * app a saved choice checks and what SelectAppText holds after Save or Escape. Open polls because
 * the list fills only after Show returns.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace UWPAppSelector.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// A saved choice in the form SelectAppText uses: the app id, a bar, then the display name.
        /// </summary>
        const string Paint = "Fabrikam.Paint_wn9km9v5nsj30!Paint|Fabrikam Paint";

        // Shows the dialog as a caller does and waits until the package store's apps are listed.
        static (UWPAppSelectorDialog, ListView, Button) Open(string selectAppText)
        {
            Environment.SetEnvironmentVariable("UWP_PACKAGE_ROOT", LaunchTests.Sample);
            UWPAppSelectorDialog dialog = new UWPAppSelectorDialog();
            dialog.SelectAppText = selectAppText;
            dialog.Show();
            ListView list = dialog.Controls.OfType<ListView>().Single();
            // DoEvents runs pending window messages so the listing can finish on this thread;
            // after 10 seconds the loop stops and the asserts see an empty list.
            for (DateTime end = DateTime.Now.AddSeconds(10); list.Items.Count == 0 && DateTime.Now < end;)
            {
                Application.DoEvents();
            }
            return (dialog, list, dialog.Controls.OfType<Button>().Single());
        }

        [Fact]
        public void DialogListsTheAppsAndSavesTheOneChecked()
        {
            var (dialog, list, save) = Open(Paint);
            Assert.Equal(new[] { "Contoso Notes", "Quick Note", "Fabrikam Paint" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
            // Only the third item is checked, because its id and name match the text given to
            // Open.
            Assert.Equal(new[] { 2 }, list.CheckedIndices.Cast<int>());

            // Checking another item leaves only that one checked.
            list.Items[1].Checked = true;
            Assert.Equal(new[] { 1 }, list.CheckedIndices.Cast<int>());

            save.PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("Contoso.Notes_h91ms92gdsmmt!QuickNote|Quick Note", dialog.SelectAppText);
        }

        [Fact]
        public void SaveWithNothingCheckedGivesEmptyAndEscapeKeepsTheChoice()
        {
            // An id that is in no package checks nothing, so Save stores an empty string.
            var (dialog, list, save) = Open("Unknown_0!App|Unknown");
            Assert.Empty(list.CheckedIndices);
            save.PerformClick();
            Assert.Equal("", dialog.SelectAppText);

            (dialog, list, _) = Open(Paint);
            // Escape pressed in the list, as Windows Forms hands a key to the focused control.
            Message key = Message.Create(list.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
            // WndProc is protected, so reflection calls it on the list as if the key had come from
            // Windows.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { key });
            Assert.False(dialog.Visible);
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(Paint, dialog.SelectAppText);
        }
    }
}

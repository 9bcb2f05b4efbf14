/*
 * Checks Melvevio.Util's page-heap switch, which writes flag values into w3wp.exe's Image File
 * Execution Options registry key, and its ListGroup helper, which drives an IntegralUI ListView
 * together with add and delete buttons. The ListGroup test has to follow the steps in order: add,
 * edit, save, clear the selection, then remove. The form hooks BeforeSelect and AfterSelect to the
 * group the way a host form would. A comparer that leaves item order alone is checked too.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using LidorSystems.IntegralUI;
using Melvevio.Util;
using Microsoft.Win32;
using Xunit;
using ListView = LidorSystems.IntegralUI.Lists.ListView;
using ListViewColumn = LidorSystems.IntegralUI.Lists.ListViewColumn;
using ListViewItem = LidorSystems.IntegralUI.Lists.ListViewItem;

namespace httpZip.Tests
{
    // Melvevio.Util: the page-heap switch for w3wp.exe and the ListGroup editing helper.
    public class MelvevioUtilTests
    {
        const string Ifeo = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Image File Execution Options\w3wp.exe";

        [Fact]
        public void PageHeapsToggleOnThenOff()
        {
            // Passing false means a missing key raises no error, so the test starts from no key
            // either way.
            Registry.LocalMachine.DeleteSubKeyTree(Ifeo, false);
            // Diagnostics.Instance is shared, so PageHeaps and its Enabled flag come from that one
            // instance.
            var ph = Diagnostics.Instance.PageHeaps;
            string err;

            ph.Toggle(true, out err);
            Assert.Equal("", err);
            Assert.True(ph.Enabled);
            using (var k = Registry.LocalMachine.OpenSubKey(Ifeo))
            {
                Assert.Equal("0x2000000", k.GetValue("GlobalFlag"));
                Assert.Equal("0x3", k.GetValue("PageHeapFlags"));
                Assert.Equal(1, k.GetValue("VerifierFlags"));
            }

            ph.Toggle(false, out err);
            Assert.Equal("", err);
            Assert.False(ph.Enabled);

            // Bits already in GlobalFlag are kept; turning off twice reports the missing value.
            using (var k = Registry.LocalMachine.OpenSubKey(Ifeo, true))
                k.SetValue("GlobalFlag", "0x10");
            ph.Toggle(true, out err);
            // Enabling ORs the page-heap bit into the existing value: 0x10 | 0x2000000 =
            // 0x2000010.
            Assert.Equal("0x2000010", Registry.LocalMachine.OpenSubKey(Ifeo).GetValue("GlobalFlag"));
            ph.Toggle(false, out err);
            ph.Toggle(false, out err);
            // The first disable removed the values, so the second one reports an error that starts
            // with "Error disabling".
            Assert.StartsWith("Error disabling", err);
        }

        [Fact]
        public void NoSortComparerKeepsTheOrderTheItemsCameIn()
        {
            ArrayList items = new ArrayList();
            foreach (string text in new[] { "e", "b", "d", "a", "c" })
                items.Add(new ListViewItem(text));
            // Sorting with this comparer leaves e, b, d, a, c in the order they were added.
            items.Sort(new NoSortComparer());
            Assert.Equal(new[] { "e", "b", "d", "a", "c" }, items.Cast<ListViewItem>().Select(i => i.Text));
        }

        // A one-column list with text box editors, wired as httpZipForm wires its list groups.
        class TextList : ListGroup
        {
            /// <summary>
            /// The width array gives the one column an editor MaxLength of 20. "Item" is the base
            /// text for new rows.
            /// </summary>
            public TextList(ListView lv, Button add, Button del) : base(new[] { 20 }, "Item", null, lv, add, del) { }
        }

        [Fact]
        public void ListGroupAddEditSaveRemove()
        {
            using (var form = new Form())
            {
                var lv = new ListView { Width = 300, Height = 200 };
                lv.Columns.Add(new ListViewColumn { Width = 200 });
                Button add = new Button(), del = new Button();
                form.Controls.AddRange(new Control[] { lv, add, del });
                var group = new TextList(lv, add, del);
                // A false return from BeforeSelect cancels the selection change.
                lv.BeforeSelect += (s, e) => { if (!group.BeforeSelect()) e.Cancel = true; };
                lv.AfterSelect += (s, e) => group.AfterSelect();
                int changed = 0;
                group.ItemChanged += () => ++changed;
                form.Show();

                // Add opens the new row's editor over its cell.
                group.AddItem(new[] { " Item " }, true, true);
                var item = lv.Items[0];
                Assert.Same(item, lv.SelectedItem);
                Assert.Equal("Item", item.Text);
                var editor = (TextBox)item.SubItems[0].Control;
                Assert.True(editor.Visible);
                Assert.Same(lv, editor.Parent);
                // The editor is a child of the list and sits exactly over the first cell's bounds.
                Assert.Equal(item.SubItems[0].Bounds.Location, editor.Location);
                Assert.Equal(20, editor.MaxLength);
                // Add stays disabled while an edit is open.
                Assert.False(add.Enabled);
                Assert.Equal("Item1", group.GetUniqueItemText());

                // Saving hides the editor and commits its text to the row.
                editor.Text = "www.example.org";
                // Saving fires ItemChanged exactly once and turns both buttons back on.
                Assert.True(group.SaveEdit());
                Assert.False(editor.Visible);
                Assert.Equal("www.example.org", item.Text);
                Assert.Equal("www.example.org", item.SubItems[0].Text);
                Assert.Equal(1, changed);
                Assert.True(add.Enabled && del.Enabled);

                // A click below the last row clears the selection; Delete then removes nothing.
                group.HandleClick(new MouseEventArgs(MouseButtons.Left, 1, 5, 190, 0));
                Assert.Null(lv.SelectedItem);
                Assert.False(del.Enabled);
                // With nothing selected, the call removes no row.
                group.RemoveSelected();
                Assert.Single(lv.Items);

                item.Selected = true;
                // With the row selected again, the call answers true and the list ends empty.
                Assert.True(group.RemoveSelected());
                Assert.Empty(lv.Items);
            }
        }
    }
}

/*
 * Manages an IntegralUI ListView whose cells are edited in place by hidden per-column controls,
 * together with an enable checkbox and add/delete buttons. AddItem builds one hidden control per
 * column and tags it with its column index. BeforeSelect records the mouse position and commits
 * any open edit. AfterSelect or ShowControl then reveals the control under the mouse, but only on
 * an item that was already selected. SaveEdit verifies the text and hides the control. Hiding
 * fires VisibleChanged, which copies the control text into the selected item and raises
 * ItemChanged. SortComparer and NoSortComparer supply ordering for sorting the list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using LidorSystems.IntegralUI.Collections;
using ListView = LidorSystems.IntegralUI.Lists.ListView;
using ListViewItem = LidorSystems.IntegralUI.Lists.ListViewItem;
using ListViewSubItem = LidorSystems.IntegralUI.Lists.ListViewSubItem;

namespace Melvevio.Util
{
    /// <summary>
    /// Comparer used for sorting ListViewItem objects in a ListView
    /// </summary>
    public class SortComparer : IComparer
    {
        /// <summary>
        /// Uses String.Compare on the items' Text, so the order is culture-sensitive. The casts
        /// throw if either operand is not a ListViewItem.
        /// </summary>
        public int Compare(object x, object y)
        {
            // Compare the first columns of two list view items
            // to decide which of them should appear first
            return String.Compare(((ListViewItem)x).Text, ((ListViewItem)y).Text);
        }
    }

    /// <summary>
    /// Comparer used when no sorting is supposed to happen
    /// </summary>
    public class NoSortComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // On object operands != compares references. Two distinct items also give 0: neither
            // goes before the other, so a stable sort leaves the items in the order they came in.
            if (x != y)
            {
                // Items are definitely not the same:
                // still neither comes first.
                return 0;
            }

            // Items are the same:
            // Do not change their mutual order.
            return 0;
        }
    }

    /// <summary>
    /// Convenient for managing ListViews
    /// </summary>
    public class ListGroup
    {
        // Event related
        public delegate void ItemChangedHandler();
        /// <summary>
        /// Raised after a hidden edit control's text has been written back into the selected item.
        /// </summary>
        public event ItemChangedHandler ItemChanged;

        // Used when list view items are added
        public bool badded;
        /// <summary>
        /// True only while HandleClick commits an edit, so HideControl then leaves the delete
        /// button disabled.
        /// </summary>
        protected bool handleOutsideClick;
        /// <summary>
        /// Mouse position in list client coordinates, taken in BeforeSelect. ShowControl(false)
        /// uses it to choose the column to edit.
        /// </summary>
        private Point mousePosition;

        protected bool itemTextVerified;
        protected int[] maxLengths;
        protected string defaultItemText;

        protected CheckBox en;
        protected Button add;
        protected Button delete;
        protected ListView listView;

        /// <summary>
        /// The item that was selected at the last ShowControl or SetControlText call. An editor
        /// opens only if the selection still equals it, and a null value means nothing is being
        /// edited.
        /// </summary>
        protected ListViewItem lastItem;

        /// <summary>
        /// When false, AfterSelect never opens an editor.
        /// </summary>
        public bool bPartialEnable = true;

        public ListGroup(int[] maxLengths, string defaultItemText, CheckBox en, ListView listView,
            Button add, Button delete)
        {
            this.maxLengths = maxLengths;
            this.defaultItemText = defaultItemText;
            this.en = en;
            this.listView = listView;
            this.add = add;
            this.delete = delete;
        }

        /// <summary>
        /// Kept as a private wrapper that calls SaveEdit.
        /// </summary>
        private void tb_Save() {
            SaveEdit();
        }

        /// <summary>
        /// Escape commits through SaveEdit just as Enter does, so an invalid entry keeps the
        /// control open either way.
        /// </summary>
        protected void control_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender is Control)
            {
                // Enter, escape
                if (e.KeyValue == 13 || e.KeyValue == 27)
                    SaveEdit();
            }
        }

        /// <summary>
        /// Acts only when the control becomes hidden. The column index comes from Tag, which
        /// AddItem sets. The raw control text is written, not the result of PreVerifyItemText.
        /// </summary>
        protected void control_VisibleChanged(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                Control control = (Control)sender;
                if (!control.Visible)
                {
                    UpdateSelected((int)control.Tag, control.Text);
                    if (ItemChanged != null)
                        ItemChanged();
                }
            }
        }

        /// <summary>
        /// Because foundControl starts true and is never changed, the mouse-position checks are
        /// skipped, and the first subitem's control is shown with ctext placed in it and selected.
        /// Add and delete are disabled while that control is open.
        /// </summary>
        public virtual void SetControlText(string ctext)
        {
            bool foundControl = true;

            if (lastItem != null && lastItem == listView.SelectedItem)
            {
                Control toShow = null;

                // Find which column controls we can show
                foreach (ListViewSubItem subItem in lastItem.SubItems)
                {
                    if (!foundControl)
                    {
                        if (mousePosition.X <= subItem.Bounds.X)
                            continue;
                        if (mousePosition.X > (subItem.Bounds.X + subItem.Bounds.Width))
                            continue;
                    }

                    subItem.ShowControl = subItem.Control.Visible = true;
                    toShow = subItem.Control;

                    break;
                }

                // If we can focus a control, do it
                if (toShow != null)
                {
                    toShow.Focus();
                    if (toShow is TextBox)
                    {
                        TextBox tb = (TextBox)toShow;
                        tb.Text = ctext;
                        tb.SelectAll();
                    }

                    add.Enabled = delete.Enabled = false;
                }
            }
            else
                add.Enabled = delete.Enabled = true;

            lastItem = listView.SelectedItem;
        }

        public virtual void AddItem(string[] columnData, bool select)
        {
            AddItem(columnData, select, false, -1);
        }

        public virtual void AddItem(string[] columnData, bool select, bool startEdit)
        {
            AddItem(columnData, select, startEdit, -1);
        }

        public virtual void AddItem(string[] columnData, bool select,
            bool startEdit, int index)
        {
            ListViewItem item = null;
            ListViewSubItem subItem = null;

            // Rows whose column count differs from the list's are dropped silently. Each string is
            // trimmed in place, so the caller's array is changed.
            if (columnData.Length == listView.Columns.Count)
            {
                for (int i = 0; i < columnData.Length; ++i)
                {
                    // Trim whitespace from ends of each item
                    columnData[i] = columnData[i].Trim();

                    // Create a control
                    Control control = CreateControl(i);
                    control.Visible = false;
                    control.Text = columnData[i];
                    control.Width = GetColumnWidth(i);
                    control.Tag = i;

                    // Create a sub item
                    subItem = new ListViewSubItem(columnData[i]);
                    // Every column, including column 0, gets a subitem. This keeps SubItems[col]
                    // aligned with the Tag index that UpdateSelected uses.
                    subItem.Control = control;
                    subItem.ShowControl = false;
                    control.VisibleChanged += new EventHandler(control_VisibleChanged);

                    // Create the list view item for the first column item
                    if (i == 0)
                        item = new ListViewItem(columnData[i]);

                    // Add the sub item to the list view item
                    item.SubItems.Add(subItem);
                }

                // Add the item to the list
                if(index != -1)
                    listView.Items.Insert(index, item);
                else
                    listView.Items.Add(item);

                // ClearSelected resets lastItem, so no editor is open when the new item becomes
                // selected. With startEdit, ShowControl(true) targets the first column.
                if (select) {
                    // Ensure we are on the newly added item
                    badded = true;
                    ClearSelected();

                    item.EnsureVisible();
                    item.Selected = true;

                    if (startEdit)
                        ShowControl(true);
                }
            }
        }

        /// <summary>
        /// Replaces all items. Each string becomes a one-column row, so the rows are only added
        /// when the list has exactly one column. Redraw is suspended for the batch.
        /// </summary>
        public void AddItems(System.Collections.Generic.List<string> columnData)
        {
            listView.SuspendUpdate();
            listView.Items.Clear();

            foreach (string s in columnData)
                AddItem(new string[] { s }, false);
            
            listView.ResumeUpdate();
        }

        public void AddItems(System.Collections.Generic.List<string[]> columnData)
        {
            listView.SuspendUpdate();
            listView.Items.Clear();

            foreach (string[] s in columnData)
                AddItem(s, false);

            listView.ResumeUpdate();
        }

        /// <summary>
        /// The default accepts all text. An override that returns true must also override
        /// BadSubItemText, which must return at least two strings: the message and then the
        /// caption.
        /// </summary>
        protected virtual bool BadSubItem(int col, string text)
        {
            return false;
        }

        protected virtual string[] BadSubItemText(int col, string text)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A false return means the pending edit failed verification and its control has been
        /// refocused.
        /// </summary>
        public virtual bool BeforeSelect()
        {
            mousePosition = listView.PointToClient(Control.MousePosition);
            return SaveEdit();
        }

        public virtual void AfterSelect()
        {
            string modifier = Control.ModifierKeys.ToString();
            if (!bPartialEnable)
                return;
            // A selection made while Shift or Control (or both, "Shift, Control") is held opens no
            // editor.
            if ((!modifier.Contains("Shift") && !modifier.Contains("Control")) && Selected())
                ShowControl(false);
        }

        /// <summary>
        /// Also clears lastItem, so the next click on an item only selects it and does not open an
        /// editor.
        /// </summary>
        protected virtual void ClearSelected()
        {
            lastItem = null;
            listView.FocusedItem = null;
            foreach (ListViewItem lvi in listView.Items)
            {
                lvi.Selected = false;
            }
            delete.Enabled = false;
        }

        protected virtual Control CreateControl(int col)
        {
            // Default to a textbox
            TextBox tb = new TextBox();
            // maxLengths needs an entry for every column, or this indexing throws.
            tb.MaxLength = maxLengths[col];

            return tb;
        }

        /// <summary>
        /// The first visible subitem control is taken as the open editor. ShowControl reveals only
        /// one at a time.
        /// </summary>
        protected Control GetEditControl()
        {
            if (lastItem == null)
                return null;

            foreach (ListViewSubItem lvsi in lastItem.SubItems)
            {
                if (lvsi.Control.Visible)
                    return lvsi.Control;
            }

            return null;
        }

        protected bool Editing()
        {
            if (lastItem == null)
                return false;

            foreach (ListViewSubItem lvsi in lastItem.SubItems)
            {
                if (lvsi.Control.Visible)
                    return true;
            }

            return false;
        }

        public virtual void Enable(bool en)
        {
            this.en.Enabled = en;
            // The list and add button are usable only when the caller enables them and the
            // checkbox is checked. Delete additionally needs a selected item.
            listView.Enabled = add.Enabled = en && this.en.Checked;
            delete.Enabled = en && this.en.Checked && listView.SelectedItem != null;
        }

        protected int GetColumnWidth(int col)
        {
            return listView.Columns[col].Width;
        }

        protected int GetMaxLength(int col)
        {
            return maxLengths[col];
        }

        /// <summary>
        /// Appends the smallest free number to defaultItemText, comparing case-sensitively against
        /// the first-column Text. For example, with "Item" and "Item1" present, it tries "Item",
        /// then "1", then "2", and returns "Item2". The loop ends because the list is finite.
        /// </summary>
        public virtual string GetUniqueItemText()
        {
            // The default item text from the derived class
            string text = defaultItemText;

            // Get the next number
            string num = "";

            while (true)
            {
                int i;
                for (i = 0; i < listView.Items.Count; ++i)
                {
                    if (listView.Items[i].Text == text + num)
                        break;
                }

                if (i == listView.Items.Count)
                    break;
                else
                {
                    if (num == "")
                        num = "1";
                    else
                        num = (int.Parse(num) + 1).ToString();
                }
            }

            return text + num;
        }

        public void HandleClick(MouseEventArgs mouseEvent)
        {
            // Ignore if list is empty
            if (listView.Items == null || listView.Items.Count == 0)
                return;

            // Get the bounding rectangle of the last item
            Rectangle rect = listView.Items[listView.Items.Count - 1].Bounds;

            // Only clicks below the last item's bottom edge count as outside; X is not checked.
            // Selection is cleared only if the pending edit saved.
            if (mouseEvent.Y > (rect.Y + rect.Height))
            {
                handleOutsideClick = true;

                if (SaveEdit())
                    ClearSelected();

                handleOutsideClick = false;
            }
        }

        protected virtual void HideControl()
        {
            if (Editing())
            {
                listView.SuspendUpdate();

                // Hiding each control fires control_VisibleChanged, which writes the text back and
                // raises ItemChanged.
                foreach (ListViewSubItem lvsi in lastItem.SubItems)
                    lvsi.ShowControl = lvsi.Control.Visible = false;

                add.Enabled = true;
                delete.Enabled = (!handleOutsideClick);

                listView.Focus();
                listView.ResumeUpdate();
            }
        }

        /// <summary>
        /// The selected item is skipped, so leaving an item's own text unchanged does not count as
        /// a duplicate.
        /// </summary>
        public bool ItemTextExists(string itemText)
        {
            foreach (ListViewItem lvi in listView.Items) {
                if (itemText == lvi.Text && lvi != listView.SelectedItem)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A hook for adjusting the text before verification. Its result is used only for checking.
        /// </summary>
        protected virtual string PreVerifyItemText(Control control)
        {
            return control.Text;
        }

        public bool RemoveSelected()
        {
            // Remove selected item
            if (Selected())
            {
                listView.SuspendUpdate();

                // The count is taken before removing. Index 0 is always removed because the
                // selected collection shrinks after each removal. In SelectionMode.One the loop
                // stops after one pass.
                int count = listView.SelectedItems.Count;
                for (int i = 0; i < count; ++i)
                {
                    listView.Items.Remove(listView.SelectedItems[0]);

                    // Only actually removed the first item if the ListView
                    // is not set for multiselection
                    if (listView.SelectionMode == SelectionMode.One)
                        break;
                }

                listView.ResumeUpdate();

                // Disable delete button
                delete.Enabled = false;

                // Ensure we know edits have occurred
                lastItem = null;

                return true;
            }

            return false;
        }

        protected void UpdateSelected(int col, string text)
        {
            if (listView.SelectedItem != null)
            {
                // Set the text of the first item
                if (col == 0)
                    listView.SelectedItem.Text = text;

                // Set the subitem text
                listView.SelectedItem.SubItems[col].Text = text;
            }
        }

        /// <summary>
        /// Returns true if an item in the list is selected.
        /// </summary>
        protected bool Selected()
        {
            return (listView.SelectedItems != null && listView.SelectedItems.Count > 0);
        }

        /// <summary>
        /// Save any edit that may have been made
        /// </summary>
        public bool SaveEdit()
        {
            // With no open editor there is nothing to check, so the method reports success. On
            // failed verification the control stays visible and focused.
            Control control = GetEditControl();

            if (control != null)
            {
                int col = (int)control.Tag;
                string text = PreVerifyItemText(control);

                // Verify the text
                if (!VerifyItemText(col, text))
                {
                    control.Focus();
                    return false;
                }

                // We updated the sub item, so hide the control
                HideControl();
            }

            return true;
        }

        protected virtual void ShowControl(bool showFirst)
        {
            // With showFirst false, a subitem is chosen only if the mouse X lies after its left
            // edge and at or before its right edge. For example, with bounds X=100 and width 50,
            // an X of 120 matches and an X of 100 is skipped. If no subitem matches, nothing is
            // shown and add and delete stay as they were.
            if (lastItem != null && lastItem == listView.SelectedItem)
            {
                Control toShow = null;

                // Find which column controls we can show
                foreach (ListViewSubItem subItem in lastItem.SubItems)
                {
                    if (!showFirst)
                    {
                        if (mousePosition.X <= subItem.Bounds.X)
                            continue;
                        if (mousePosition.X > (subItem.Bounds.X + subItem.Bounds.Width))
                            continue;
                    }

                    subItem.ShowControl = subItem.Control.Visible = true;
                    toShow = subItem.Control;

                    break;
                }


                // If we can focus a control, do it
                if (toShow != null)
                {
                    toShow.Focus();
                    if (toShow is TextBox)
                    {
                        TextBox tb = (TextBox)toShow;
                        tb.SelectAll();
                    }
                    
                    add.Enabled = delete.Enabled = false;
                }
            }
            else
                add.Enabled = delete.Enabled = true;

            lastItem = listView.SelectedItem;

            // After an add-and-select, the list is scrolled a fixed 25 units down once, and then
            // the flag is cleared.
            if (badded) {
                badded = false;
                
                Point p = listView.GetScrollPos();
                p.Y += 25;
                listView.SetScrollPos(p);
            }
        }

        protected virtual bool VerifyItemText(int col, string text)
        {
            if (BadSubItem(col, text))
            {
                string[] badItemText = BadSubItemText(col, text);

                // Shows element 0 as the text and element 1 as the caption, with a stop icon.
                MessageBox.Show(badItemText[0], badItemText[1], MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // Incorrect value
                return false;
            }

            return true;
        }

        protected int Count
        {
            get { return listView.Items.Count; }
        }
    }
}

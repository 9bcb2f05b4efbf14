/*
 * Keeps an editable tree-list view where every row cell carries its own hidden edit control.
 * InitializeData must run first, since every other member reads the view, the per-column limits
 * and the buttons it stores. AddItem builds flat rows, while AddNodes drives Addnode to build
 * parent rows with child rows from nested string lists, through the shared Pnode and PnodeChld
 * cursor. An edit ends through SaveEdit, which checks the visible control's text with
 * VerifyItemText and then hides the controls. Hiding fires control_VisibleChanged, which raises
 * ItemChanged. ShowControl, ClearSelected, BadSubItem and CreateImage are empty or default here,
 * and subclasses may override them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using LidorSystems.IntegralUI.Lists;
using Melvevio.Controls;

namespace httpZip
{
    public class TreeGroup
    {
        /// <summary>
        /// Handler type for ItemChanged, which is raised each time an edit control becomes hidden,
        /// that is, after an edit is committed.
        /// </summary>
        public delegate void ItemChangedHandler();
        /// <summary>
        /// when a subitem changes
        /// </summary>
        public event ItemChangedHandler ItemChanged;

        /// <summary>
        /// When true, HideControl leaves the delete button disabled instead of re-enabling it.
        /// </summary>
        protected bool handleOutsideClick;
        private Point mousePosition;
        protected bool itemTextVerified;
        /// <summary>
        /// Indexed by column in CreateControl, so it needs at least as many entries as the view has
        /// columns.
        /// </summary>
        protected int[] maxLengths;
        protected string defaultItemText;
        protected CheckBox EnableCheckBox;
        protected Button add;
        protected Button delete;
        protected TreeListView TreelistView;
        /// <summary>
        /// Node whose subitem controls Editing and GetEditControl inspect; while it is null, no
        /// edit counts as in progress.
        /// </summary>
        protected TreeListViewNode lastNode;
        /// <summary>
        /// Cursor shared by AddNodes and Addnode: Addnode attaches subitems to PnodeChld when it is
        /// set, otherwise to Pnode.
        /// </summary>
        protected TreeListViewNode Pnode=null;
        protected TreeListViewNode PnodeChld=null;

        public virtual void InitializeData(TreeListView TreeView, int[] maxLengths, string defaultItemText, CheckBox en,
            Button add, Button delete)
        {
            this.TreelistView = TreeView;
            this.maxLengths = maxLengths;
            this.defaultItemText = defaultItemText;
            this.EnableCheckBox = en;
            this.add = add;
            this.delete = delete;
        }

        private void tb_Save()
        {
            //save changes!
            SaveEdit();
        }

        /// <summary>
        /// Enter and Escape both try to save the current edit; Escape does not discard the typed
        /// text.
        /// </summary>
        protected void control_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender is Control)
            {
                //handle special keys    enter:13  escape:27
                if (e.KeyValue == 13 || e.KeyValue == 27)
                {
                    SaveEdit();
                }
            }
        }

        protected void control_VisibleChanged(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                //the visible changed, it should only change when item is done editing
                Control c = (Control)sender;
                // A control turns invisible only when HideControl ends an edit, so this is the
                // point where the text is committed and listeners are told.
                if (!c.Visible)
                {
                    //isn't visible, time to commit text
                    UpdateSelected((int)c.Tag, c.Text);

                    //edition has occured, notify
                    if (ItemChanged != null)
                    {
                        ItemChanged();
                    }
                }
            }
        }

        protected void UpdateSelected(int col, string text)
        {
        }

        public void HandleClick(MouseEventArgs mouseEvent)
        {
        }

        public virtual bool BeforeSelect()
        {
            // The cursor position is captured in view client coordinates before any save attempt.
            mousePosition = TreelistView.PointToClient(Control.MousePosition);
            // Passes on SaveEdit's result, which is false when the open edit fails verification.
            return SaveEdit();
        }
        public virtual void AfterSelect()
        {
            // ModifierKeys renders as flag names such as "Shift, Control"; with either key held, a
            // multi-selection is assumed and no editor opens.
            string str = Control.ModifierKeys.ToString();
            if (!str.Contains("Shift") && !str.Contains("Control"))
            {

                if (Selected())
                {
                    //selected single node, show edit control
                    ShowControl(false);
                }
            }
        }
        protected virtual void ClearSelected()
        {
        }
        public virtual void AddItem(string[] columnData, bool select)
        {
            AddItem(columnData, select, false, -1);
        }
        public virtual void AddItem(string[] columnData, bool select, bool startEdit)
        {
            AddItem(columnData, select, startEdit, -1);
        }
        public virtual void AddItem(string[] columnData, bool select, bool startEdit, int index) 
        {
            TreeListViewNode tvNode = null;
            TreeListViewSubItem tvSubitem = null;
            // A row whose value count differs from the column count is silently not added.
            if (columnData.Length == TreelistView.Columns.Count)
            {
                for (int i = 0; i < columnData.Length; i++)
                {
                    // Trim whitespace from ends of each item
                    columnData[i] = columnData[i].Trim();
                    // Each column gets its own hidden control, tagged with its column index, which
                    // SaveEdit and control_VisibleChanged cast back to int.
                    Control control = CreateControl(i);
                    control.Visible = false;
                    control.Text = columnData[i];
                    control.Width = GetColumnWidth(i);
                    control.Tag = i;
                    tvSubitem = new TreeListViewSubItem(columnData[i]);
                    tvSubitem.Control = control;
                    tvSubitem.ShowControl = false;
                    control.VisibleChanged += new EventHandler(control_VisibleChanged);

                    // The first column creates the node and every column, the first one included,
                    // is then added to it as a subitem.
                    if (i == 0)
                    {
                        tvNode = new TreeListViewNode(columnData[i]);
                    }
                    tvNode.SubItems.Add(tvSubitem);
                }

                // An index of -1 appends; any other value inserts at that position.
                if (index != -1)
                    TreelistView.Nodes.Insert(index, tvNode);
                else
                    TreelistView.Nodes.Add(tvNode);

                if (select)
                {
                    ClearSelected();
                    tvNode.Selected = true;
                    if (startEdit)
                        ShowControl(true);
                }
            }
        }

        public virtual TreeListViewSubItem Addnode(string nodestr,bool bparent,bool bchld,int col) 
        {
            TreeListViewSubItem tvSubitem = null;
            TreeListViewNode tvNode = null;
            // bparent starts a new top-level node, and bchld adds a child under the current Pnode,
            // so bchld needs a Pnode from an earlier call.
            if (bparent)
            {
                Pnode = new TreeListViewNode(nodestr);
                TreelistView.Nodes.Add(Pnode);
            }
            if (bchld)
            {
                PnodeChld = new TreeListViewNode(nodestr);
                Pnode.Nodes.Add(PnodeChld);
            }

            tvNode = PnodeChld == null ? Pnode : PnodeChld;
            tvSubitem = new TreeListViewSubItem(nodestr);
            // Text columns get a hidden edit control; Image columns read nodestr as an index into
            // CreateImage's collection; other content types keep only the text.
            switch (TreelistView.Columns[col].ContentType)
            {
                case ColumnContentType.Text:
                    Control control = CreateControl(col);
                    control.Visible = false;
                    control.Text = nodestr;
                    control.Width = GetColumnWidth(col);
                    control.Tag = col;
                    tvSubitem.Control = control;
                    control.VisibleChanged += new EventHandler(control_VisibleChanged);
                    break;
                case ColumnContentType.Image:
                    ImageList.ImageCollection icons = CreateImage();
                    // Convert.ToInt32 throws a FormatException for non-numeric text, and the base
                    // CreateImage returns null, so image columns need an override.
                    tvSubitem.ImageIndex = Convert.ToInt32(nodestr);
                    tvSubitem.Image = icons[tvSubitem.ImageIndex];
                    break;
                default:
                    break;
            }

            tvSubitem.ShowControl = false;
            tvNode.SubItems.Add(tvSubitem); 

            return tvSubitem;
        }

        public virtual void AddNodes(List<List<string[]>> columnData)
        {
            TreeListViewSubItem tvSubitem = null;
            // Updates are suspended for the batch, and the existing nodes are cleared, so AddNodes
            // replaces the whole content.
            TreelistView.SuspendUpdate();
            TreelistView.Nodes.Clear();
            string colValue = null;

            // Each inner list is one group: element 0 is the parent row and any further elements
            // are its child rows.
            foreach (List<string[]> NodeWizData in columnData)
            {
                // Reset so the parent row's Addnode calls attach to a fresh parent, not to the
                // previous group's nodes.
                Pnode = PnodeChld = null;
                for (int count = 0; count < NodeWizData.Count; count++)
                {
                    colValue = "";
                    if (count == 0)
                    {
                        int PnodeCount;
                        // Only column 0 creates the node; tvSubitem keeps that first subitem so
                        // the leftover values can be stored on it.
                        for (PnodeCount = 0; PnodeCount < NodeWizData[count].Length & PnodeCount < TreelistView.Columns.Count; PnodeCount++)//first check for number of node count in treelistview
                        {
                            if (PnodeCount == 0)
                                tvSubitem = Addnode(NodeWizData[count][PnodeCount], PnodeCount == 0 ? true : false, false, PnodeCount);
                            else
                                Addnode(NodeWizData[count][PnodeCount], PnodeCount == 0 ? true : false, false, PnodeCount);
                        }


                        // Values beyond the column count are joined with commas into the first
                        // subitem's Tag; with two columns, {"a","b","x","y"} gives cells a and b
                        // and the Tag "x,y".
                        for (; PnodeCount < NodeWizData[count].Length; PnodeCount++)
                        {
                            colValue += NodeWizData[count][PnodeCount];
                            if ((PnodeCount + 1) < NodeWizData[count].Length)
                            {
                                colValue += ",";
                            }
                        }
                        tvSubitem.Tag = colValue.Clone();
                        continue;
                    }

                    // Child rows use the same scheme, with column 0 creating a child node under
                    // the group's parent.
                    int PnodeChldCount;
                    for (PnodeChldCount = 0; PnodeChldCount < NodeWizData[count].Length & PnodeChldCount < TreelistView.Columns.Count; PnodeChldCount++)//first check for number of node count in treelistview
                    {
                        if (PnodeChldCount == 0)
                            tvSubitem = Addnode(NodeWizData[count][PnodeChldCount], false, PnodeChldCount == 0 ? true : false, PnodeChldCount);
                        else
                            Addnode(NodeWizData[count][PnodeChldCount], false, PnodeChldCount == 0 ? true : false, PnodeChldCount);
                    }


                    for (; PnodeChldCount < NodeWizData[count].Length; PnodeChldCount++)
                    {
                        colValue += NodeWizData[count][PnodeChldCount];
                        if ((PnodeChldCount + 1) < NodeWizData[count].Length)
                        {
                            colValue += ",";
                        }
                    }
                    tvSubitem.Tag = colValue.Clone();
                    // Cleared after each child row, so later Addnode calls without bchld attach to
                    // the parent again.
                    PnodeChld = null;
                }
            }
            TreelistView.ResumeUpdate();
        }
        protected virtual bool BadSubItem(int col, string text)
        {
            return false;
        }
        protected virtual string[] BadSubItemText(int col, string text)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Hides every subitem control of lastNode; the control that was visible changes state and
        /// so triggers control_VisibleChanged.
        /// </summary>
        protected virtual void HideControl()
        {
            if (Editing())
            {
                TreelistView.SuspendUpdate();
                foreach (ListViewSubItem subitem in lastNode.SubItems)
                {
                    subitem.ShowControl = false;
                    subitem.Control.Visible = false;
                }

                add.Enabled = true;
                delete.Enabled = handleOutsideClick ? false : true;
                TreelistView.Focus();
                TreelistView.ResumeUpdate();
            }
        }
        protected virtual string PreVerifyItemText(Control control)
        {
            return control.Text;
        }

        protected virtual ImageList.ImageCollection CreateImage()
        {
            return null;
        }

        protected virtual Control CreateControl(int col)
        {
            // The text box's Save event routes to tb_Save and so into SaveEdit, the same path as
            // Enter or Escape.
            SilentTextBox temp = new SilentTextBox();
            temp.MaxLength = maxLengths[col];
            temp.Save += new SilentTextBox.SaveHandler(tb_Save);
            return temp;
        }

        /// <summary>
        /// Returns the first visible control in lastNode, which is the control currently being
        /// edited.
        /// </summary>
        protected Control GetEditControl()
        {
            if (lastNode == null) return null;
            foreach (ListViewSubItem subitem in lastNode.SubItems)
            {
                if (subitem.Control.Visible)
                    return subitem.Control;
            }
            return null;
        }

        protected bool Selected()
        {
            return (TreelistView.SelectedNode != null);
        }
        protected bool Editing()
        {
            if (lastNode == null) return false;
            foreach (ListViewSubItem subitem in lastNode.SubItems)
            {
                if (subitem.Control.Visible)
                    return true;
            }
            return false;
        }

        protected int GetColumnWidth(int col)
        {
            return TreelistView.Columns[col].Width;
        }
        /// <summary>
        /// Returns true when nothing is being edited or the edit passed and was hidden; on failure,
        /// focus returns to the control and the edit stays open.
        /// </summary>
        public bool SaveEdit()
        {
            Control control = GetEditControl();
            if (control != null)
            {
                int verifyCol = (int)control.Tag;
                string verifyText = PreVerifyItemText(control);

                if (!VerifyItemText(verifyCol, verifyText))
                {
                    control.Focus();
                    return false;
                }

                //ok, kill edit control
                HideControl();
            }
            return true;
        }
        /// <summary>
        /// Fails only when BadSubItem reports bad text; an override of BadSubItem then needs
        /// BadSubItemText returning at least a message and a caption, as the base one throws
        /// NotSupportedException.
        /// </summary>
        protected virtual bool VerifyItemText(int col, string text)
        {
            if (BadSubItem(col, text))
            {
                string[] display = BadSubItemText(col, text);
                MessageBox.Show(display[0], display[1], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        protected virtual void ShowControl(bool showFirst)
        {
        }
    }
}

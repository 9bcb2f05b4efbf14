// Stand-in for LidorSystems.IntegralUI.Lists' data objects: columns (ListViewColumn,
// TreeListViewColumn), rows (ListViewItem, TreeListViewNode) and cells (ListViewSubItem,
// TreeListViewSubItem), with the enums the callers set on columns. Sub-item n is shown in column n.
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Collections;

namespace LidorSystems.IntegralUI.Lists
{
    public enum ColumnContentType { Normal, Text, String, Image, TreeList, TwoState }
    public enum ColumnFixedType { None, Left, Right }
    public enum ContentControlVisibility { FocusedOnly, Editor }

    public class ListViewColumn
    {
        internal ListControlBase owner;
        private string headerText = "";
        private int width = 100;

        public string HeaderText { get { return headerText; } set { headerText = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public ColumnContentType ContentType { get; set; }
        public ContentControlVisibility ContentControlVisibility { get; set; }
        public int ContentSpacing { get; set; }
        public string FooterText { get; set; }
        public ColumnFixedType Fixed { get; set; }
        public bool Selected { get; set; }

        /// <summary>The column's strip over the whole list, header and rows, in client coordinates.</summary>
        public Rectangle Bounds { get { return owner == null ? Rectangle.Empty : owner.ColumnBounds(this); } }

        private void Changed() { if (owner != null) owner.ContentChanged(); }
    }

    public class TreeListViewColumn : ListViewColumn { }

    public class ListViewSubItem
    {
        internal ListRow row;
        private string text;
        private Image image;
        private Control control;
        private bool showControl;

        public ListViewSubItem() : this("") { }
        public ListViewSubItem(string text) { this.text = text; }

        public string Text { get { return text; } set { text = value; UpdateParent(); } }
        public object Tag { get; set; }
        public int ImageIndex { get; set; }
        public Image Image { get { return image; } set { image = value; UpdateParent(); } }
        public Control Control { get { return control; } set { control = value; Place(); } }

        /// <summary>When set, Control is placed over this cell in the list.</summary>
        public bool ShowControl { get { return showControl; } set { showControl = value; Place(); } }

        public Rectangle Bounds
        {
            get
            {
                ListControlBase owner = row == null ? null : row.Owner;
                return owner == null ? Rectangle.Empty : owner.CellBounds(this);
            }
        }

        public void UpdateParent()
        {
            if (row != null && row.Owner != null)
                row.Owner.ContentChanged();
        }

        private void Place()
        {
            if (row != null && row.Owner != null)
                row.Owner.PlaceControl(this);
        }
    }

    public class TreeListViewSubItem : ListViewSubItem
    {
        public TreeListViewSubItem() { }
        public TreeListViewSubItem(string text) : base(text) { }
    }

    /// <summary>What items and nodes share: text, tag, cells, selection and place in the list.</summary>
    public abstract class ListRow
    {
        private string text;
        internal bool pendingSelect;

        protected ListRow(string text) { this.text = text; }

        internal abstract ListControlBase Owner { get; }
        internal abstract int CellCount { get; }
        internal abstract ListViewSubItem Cell(int index);

        public string Text { get { return text; } set { text = value; if (Owner != null) Owner.ContentChanged(); } }
        public object Tag { get; set; }

        /// <summary>Selecting raises the list's BeforeSelect/AfterSelect; a row not yet in a list is
        /// selected when it joins one.</summary>
        public bool Selected
        {
            get { return Owner != null ? Owner.IsSelected(this) : pendingSelect; }
            set
            {
                if (Owner == null)
                    pendingSelect = value;
                else if (value)
                    Owner.SelectRow(this, true);
                else
                    Owner.DeselectRow(this);
            }
        }

        public Rectangle Bounds { get { return Owner == null ? Rectangle.Empty : Owner.RowBounds(this); } }

        public void EnsureVisible()
        {
            if (Owner != null)
                Owner.EnsureVisible(this);
        }

        internal void Joined()
        {
            for (int i = 0; i < CellCount; ++i)
                if (Cell(i).ShowControl)
                    Owner.PlaceControl(Cell(i));
            if (pendingSelect)
            {
                pendingSelect = false;
                Owner.SelectRow(this, true);
            }
        }
    }

    public class ListViewItem : ListRow
    {
        internal ListView list;
        private ObjectCollection<ListViewSubItem> subItems = new ObjectCollection<ListViewSubItem>();

        public ListViewItem(string text) : base(text)
        {
            subItems.Attached = s => { s.row = this; if (list != null) list.ContentChanged(); };
            subItems.Detached = s => { s.row = null; if (list != null) list.ContentChanged(); };
        }

        public ObjectCollection<ListViewSubItem> SubItems { get { return subItems; } }

        internal override ListControlBase Owner { get { return list; } }
        internal override int CellCount { get { return subItems.Count; } }
        internal override ListViewSubItem Cell(int index) { return subItems[index]; }
    }

    public class TreeListViewNode : ListRow
    {
        internal TreeListView tree;
        private TreeListViewNode parent;
        private ObjectCollection<TreeListViewNode> nodes = new ObjectCollection<TreeListViewNode>();
        private ObjectCollection<TreeListViewSubItem> subItems = new ObjectCollection<TreeListViewSubItem>();
        private bool expanded;

        public TreeListViewNode(string text) : base(text)
        {
            ImageIndex = SelectedImageIndex = -1;
            CanSelect = true;
            nodes.Attached = n => { n.parent = this; n.SetTree(tree); if (tree != null) tree.ContentChanged(); };
            nodes.Detached = n => { n.parent = null; if (tree != null) tree.NodeLeft(n); n.SetTree(null); };
            subItems.Attached = s => { s.row = this; if (tree != null) tree.ContentChanged(); };
            subItems.Detached = s => { s.row = null; if (tree != null) tree.ContentChanged(); };
        }

        public ObjectCollection<TreeListViewNode> Nodes { get { return nodes; } }
        public ObjectCollection<TreeListViewSubItem> SubItems { get { return subItems; } }
        public TreeListViewNode Parent { get { return parent; } }
        public int ImageIndex { get; set; }
        public int SelectedImageIndex { get; set; }
        public bool CanSelect { get; set; }
        internal bool IsExpanded { get { return expanded; } }

        /// <summary>Takes the node out of its parent node or tree.</summary>
        public void Remove()
        {
            if (parent != null)
                parent.Nodes.Remove(this);
            else if (tree != null)
                tree.Nodes.Remove(this);
        }

        public void Expand() { expanded = true; if (tree != null) tree.ContentChanged(); }
        internal void Toggle() { expanded = !expanded; if (tree != null) tree.ContentChanged(); }

        internal int Level { get { return parent == null ? 0 : parent.Level + 1; } }

        internal void SetTree(TreeListView t)
        {
            tree = t;
            foreach (TreeListViewNode n in nodes)
                n.SetTree(t);
            if (t != null)
                Joined();
        }

        internal override ListControlBase Owner { get { return tree; } }
        internal override int CellCount { get { return subItems.Count; } }
        internal override ListViewSubItem Cell(int index) { return subItems[index]; }
    }
}

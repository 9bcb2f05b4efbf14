// Stand-in for LidorSystems.IntegralUI.Lists.TreeListView: nodes in a tree under columns; a node's
// children show when it is expanded (the +/- box or a double click toggles). See ListControlBase
// for drawing, selection and editors.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Collections;
using LidorSystems.IntegralUI.Lists.Style;

namespace LidorSystems.IntegralUI.Lists
{
    public class TreeListView : ListControlBase
    {
        private readonly ObjectCollection<TreeListViewColumn> columns = new ObjectCollection<TreeListViewColumn>();
        private readonly ObjectCollection<TreeListViewNode> nodes = new ObjectCollection<TreeListViewNode>();

        public TreeListView()
        {
            ImageIndex = SelectedImageIndex = -1;
            columns.Attached = c => { c.owner = this; ContentChanged(); };
            columns.Detached = c => { c.owner = null; ContentChanged(); };
            nodes.Attached = n => { n.SetTree(this); ContentChanged(); };
            nodes.Detached = n => { NodeLeft(n); n.SetTree(null); };
        }

        public ObjectCollection<TreeListViewColumn> Columns { get { return columns; } }
        public ObjectCollection<TreeListViewNode> Nodes { get { return nodes; } }
        public TreeListViewNode SelectedNode { get { return Current as TreeListViewNode; } }

        /// <summary>Images for nodes that have none of their own.</summary>
        public int ImageIndex { get; set; }
        public int SelectedImageIndex { get; set; }
        public ListItemFormatStyle NodeFormatStyle { get; set; }

        /// <summary>The first node, level by level from the top, whose text is the given text; null when none.</summary>
        public TreeListViewNode FindNode(string text)
        {
            List<TreeListViewNode> level = new List<TreeListViewNode>(nodes);
            while (level.Count > 0)
            {
                List<TreeListViewNode> next = new List<TreeListViewNode>();
                foreach (TreeListViewNode n in level)
                {
                    if (n.Text == text)
                        return n;
                    next.AddRange(n.Nodes);
                }
                level = next;
            }
            return null;
        }

        internal void NodeLeft(TreeListViewNode node)
        {
            foreach (TreeListViewNode n in node.Nodes)
                NodeLeft(n);
            if (IsSelected(node))
                DeselectRow(node);
            ContentChanged();
        }

        internal override int ColumnCount { get { return columns.Count; } }
        internal override ListViewColumn ColumnAt(int index) { return columns[index]; }

        internal override List<ListRow> ShownRows()
        {
            List<ListRow> rows = new List<ListRow>();
            AddShown(nodes, rows);
            return rows;
        }

        private static void AddShown(IEnumerable<TreeListViewNode> list, List<ListRow> rows)
        {
            foreach (TreeListViewNode n in list)
            {
                rows.Add(n);
                if (n.IsExpanded)
                    AddShown(n.Nodes, rows);
            }
        }

        internal override IEnumerable<ListRow> AllRows()
        {
            List<ListRow> rows = new List<ListRow>();
            AddAll(nodes, rows);
            return rows;
        }

        private static void AddAll(IEnumerable<TreeListViewNode> list, List<ListRow> rows)
        {
            foreach (TreeListViewNode n in list)
            {
                rows.Add(n);
                AddAll(n.Nodes, rows);
            }
        }

        internal override int IndentOf(ListRow row) { return ((TreeListViewNode)row).Level * 16; }
        internal override bool Selectable(ListRow row) { return ((TreeListViewNode)row).CanSelect; }

        internal override Image RowImage(ListRow row, bool isSelected)
        {
            TreeListViewNode n = (TreeListViewNode)row;
            int index = isSelected ? n.SelectedImageIndex : n.ImageIndex;
            if (index < 0)
                index = isSelected ? SelectedImageIndex : ImageIndex;
            return ImageList != null && index >= 0 && index < ImageList.Images.Count ? ImageList.Images[index] : null;
        }

        internal override void DrawRowGlyph(Graphics g, ListRow row, Rectangle r)
        {
            TreeListViewNode n = (TreeListViewNode)row;
            if (n.Nodes.Count == 0)
                return;
            Rectangle box = new Rectangle(r.X + 1, r.Y + (r.Height - 9) / 2, 8, 8);
            g.DrawRectangle(SystemPens.ControlDark, box);
            g.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.X + 6, box.Y + 4);
            if (!n.IsExpanded)
                g.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Y + 6);
        }

        internal override bool ClickGlyph(ListRow row, Point p)
        {
            TreeListViewNode n = (TreeListViewNode)row;
            int x = IndentOf(row);
            if (n.Nodes.Count == 0 || p.X < x || p.X > x + 12 || (columns.Count > 0 && p.X > columns[0].Width))
                return false;
            n.Toggle();
            return true;
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
            TreeListViewNode n = SelectedNode;
            if (n != null && n.Nodes.Count > 0)
                n.Toggle();
        }
    }
}

// Stand-in for LidorSystems.IntegralUI.Lists.ListView: a flat list of items under columns (see
// ListControlBase for drawing, selection and editors).
using System.Collections.Generic;
using System.Drawing;
using LidorSystems.IntegralUI.Collections;
using LidorSystems.IntegralUI.Lists.Style;

namespace LidorSystems.IntegralUI.Lists
{
    public class ListView : ListControlBase
    {
        private readonly ObjectCollection<ListViewColumn> columns = new ObjectCollection<ListViewColumn>();
        private readonly ObjectCollection<ListViewItem> items = new ObjectCollection<ListViewItem>();

        public ListView()
        {
            columns.Attached = c => { c.owner = this; ContentChanged(); };
            columns.Detached = c => { c.owner = null; ContentChanged(); };
            items.Attached = i => { i.list = this; ContentChanged(); i.Joined(); };
            items.Detached = i => { if (IsSelected(i)) DeselectRow(i); i.list = null; ContentChanged(); };
        }

        public ObjectCollection<ListViewColumn> Columns { get { return columns; } }
        public ObjectCollection<ListViewItem> Items { get { return items; } }

        public ListViewItem SelectedItem { get { return Current as ListViewItem; } }

        /// <summary>The selected items in list order (empty when none).</summary>
        public List<ListViewItem> SelectedItems
        {
            get { return SelectedRows().ConvertAll(r => (ListViewItem)r); }
        }

        /// <summary>Setting null clears the selection.</summary>
        public ListViewItem FocusedItem
        {
            get { return SelectedItem; }
            set
            {
                if (value == null)
                    foreach (ListViewItem i in SelectedItems)
                        DeselectRow(i);
                else
                    SelectRow(value, false);
            }
        }

        public ListColumnFormatStyle ColumnFormatStyle { get; set; }
        public ListViewGroupFormatStyle GroupFormatStyle { get; set; }
        public ListViewGroupColorStyle HoverGroupStyle { get; set; }
        public ListViewGroupColorStyle NormalGroupStyle { get; set; }
        public ListItemFormatStyle ItemFormatStyle { get; set; }

        public Point GetScrollPos() { return new Point(0, scrollY); }
        public void SetScrollPos(Point p) { ScrollTo(p.Y); }

        internal override int ColumnCount { get { return columns.Count; } }
        internal override ListViewColumn ColumnAt(int index) { return columns[index]; }
        internal override List<ListRow> ShownRows() { return new List<ListRow>(items); }
        internal override IEnumerable<ListRow> AllRows() { return items; }
    }
}

// Stand-in for the drawing, selection and editing core that LidorSystems.IntegralUI's ListView and
// TreeListView share: rows under a header of columns, drawn plainly; a click or arrow key selects
// (BeforeSelect can cancel, AfterSelect follows); Click arrives as MouseEventArgs; a sub-item's
// Control is placed over its cell while ShowControl is set.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LidorSystems.IntegralUI.Lists
{
    public abstract class ListControlBase : Control, ISupportInitialize
    {
        private readonly List<ListRow> selected = new List<ListRow>();
        private ListRow current;
        private int updateLock;
        private bool doubled;
        internal int scrollY;

        public event ObjectCancelEventHandler BeforeSelect;
        public event ObjectEventHandler AfterSelect;

        protected ListControlBase()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            // Click is raised from OnMouseUp with the mouse arguments.
            SetStyle(ControlStyles.StandardClick, false);
            BackColor = SystemColors.Window;
            Header = true;
            Footer = true;
            SelectionMode = SelectionMode.One;
        }

        public bool Header { get; set; }
        public bool Footer { get; set; }
        public bool UseTheme { get; set; }
        public bool LabelEdit { get; set; }
        public ImageList ImageList { get; set; }
        public SelectionMode SelectionMode { get; set; }

        public void BeginInit() { ++updateLock; }
        public void EndInit() { ResumeUpdate(); }

        public void SuspendUpdate() { ++updateLock; }

        public void ResumeUpdate()
        {
            if (updateLock > 0)
                --updateLock;
            ContentChanged();
        }

        public void UpdateLayout() { ContentChanged(); }

        // ---- what the list and the tree provide ----
        internal abstract int ColumnCount { get; }
        internal abstract ListViewColumn ColumnAt(int index);
        /// <summary>Rows as shown, top to bottom.</summary>
        internal abstract List<ListRow> ShownRows();
        internal virtual int IndentOf(ListRow row) { return 0; }
        internal virtual bool Selectable(ListRow row) { return true; }
        internal virtual void DrawRowGlyph(Graphics g, ListRow row, Rectangle cell) { }
        internal virtual bool ClickGlyph(ListRow row, Point p) { return false; }
        internal virtual Image RowImage(ListRow row, bool isSelected) { return null; }

        // ---- geometry ----
        internal int RowHeight { get { return Font.Height + 8; } }
        internal int HeaderHeight { get { return Header ? Font.Height + 6 : 0; } }

        private int ColumnX(int index)
        {
            int x = 0;
            for (int i = 0; i < index; ++i)
                x += ColumnAt(i).Width;
            return x;
        }

        private int ColumnWidth(int index)
        {
            return ColumnCount == 0 ? ClientSize.Width : ColumnAt(index).Width;
        }

        internal Rectangle ColumnBounds(ListViewColumn column)
        {
            for (int i = 0; i < ColumnCount; ++i)
                if (ColumnAt(i) == column)
                    return new Rectangle(ColumnX(i), 0, column.Width, ClientSize.Height);
            return Rectangle.Empty;
        }

        internal Rectangle RowBounds(ListRow row)
        {
            int index = ShownRows().IndexOf(row);
            if (index < 0)
                return Rectangle.Empty;
            int width = Math.Max(ClientSize.Width, ColumnX(ColumnCount));
            return new Rectangle(0, HeaderHeight + index * RowHeight - scrollY, width, RowHeight);
        }

        internal Rectangle CellBounds(ListViewSubItem subItem)
        {
            ListRow row = subItem.row;
            Rectangle r = RowBounds(row);
            if (r.IsEmpty)
                return r;
            for (int i = 0; i < row.CellCount; ++i)
                if (row.Cell(i) == subItem)
                    return i < Math.Max(ColumnCount, 1) ? new Rectangle(ColumnX(i), r.Y, ColumnWidth(i), r.Height) : Rectangle.Empty;
            return Rectangle.Empty;
        }

        private ListRow RowAt(int y)
        {
            if (y < HeaderHeight)
                return null;
            int index = (y - HeaderHeight + scrollY) / RowHeight;
            List<ListRow> rows = ShownRows();
            return index < rows.Count ? rows[index] : null;
        }

        internal void ScrollTo(int y)
        {
            int max = Math.Max(0, ShownRows().Count * RowHeight - (ClientSize.Height - HeaderHeight));
            scrollY = Math.Max(0, Math.Min(y, max));
            ContentChanged();
        }

        internal void EnsureVisible(ListRow row)
        {
            for (TreeListViewNode n = (row as TreeListViewNode) != null ? ((TreeListViewNode)row).Parent : null; n != null; n = n.Parent)
                if (!n.IsExpanded)
                    n.Expand();
            int index = ShownRows().IndexOf(row);
            if (index < 0)
                return;
            int top = index * RowHeight, view = ClientSize.Height - HeaderHeight;
            if (top < scrollY)
                ScrollTo(top);
            else if (top + RowHeight > scrollY + view)
                ScrollTo(top + RowHeight - view);
        }

        // ---- selection ----
        internal bool IsSelected(ListRow row) { return selected.Contains(row); }
        internal ListRow Current { get { return current; } }

        internal List<ListRow> SelectedRows()
        {
            List<ListRow> list = new List<ListRow>();
            foreach (ListRow r in AllRows())
                if (selected.Contains(r))
                    list.Add(r);
            return list;
        }

        internal abstract IEnumerable<ListRow> AllRows();

        /// <summary>keep adds the row to the selection when several may be selected.</summary>
        internal void SelectRow(ListRow row, bool keep)
        {
            ObjectCancelEventArgs before = new ObjectCancelEventArgs(row);
            if (BeforeSelect != null)
                BeforeSelect(this, before);
            if (before.Cancel)
                return;
            if (!keep || SelectionMode == SelectionMode.One || SelectionMode == SelectionMode.None)
                selected.Clear();
            if (!selected.Contains(row))
                selected.Add(row);
            current = row;
            ContentChanged();
            if (AfterSelect != null)
                AfterSelect(this, new ObjectEventArgs(row));
        }

        internal void DeselectRow(ListRow row)
        {
            selected.Remove(row);
            if (current == row)
                current = selected.Count > 0 ? selected[selected.Count - 1] : null;
            ContentChanged();
        }

        // ---- editors and drawing ----
        internal void PlaceControl(ListViewSubItem subItem)
        {
            Control c = subItem.Control;
            if (c == null || !subItem.ShowControl)
                return;
            if (c.Parent != this)
                Controls.Add(c);
            Rectangle r = CellBounds(subItem);
            if (!r.IsEmpty)
                c.SetBounds(r.X, r.Y, r.Width, r.Height);
            c.BringToFront();
        }

        internal void ContentChanged()
        {
            if (updateLock > 0)
                return;
            foreach (ListRow row in AllRows())
                for (int i = 0; i < row.CellCount; ++i)
                    if (row.Cell(i).ShowControl)
                        PlaceControl(row.Cell(i));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int columns = Math.Max(ColumnCount, 1);
            int y = HeaderHeight - scrollY;
            foreach (ListRow row in ShownRows())
            {
                if (y + RowHeight > HeaderHeight && y < ClientSize.Height)
                {
                    bool isSel = selected.Contains(row);
                    Rectangle rowRect = new Rectangle(0, y, ClientSize.Width, RowHeight);
                    if (isSel)
                        g.FillRectangle(SystemBrushes.Highlight, rowRect);
                    Color fore = isSel ? SystemColors.HighlightText : ForeColor;
                    for (int c = 0; c < columns; ++c)
                    {
                        Rectangle cell = new Rectangle(ColumnX(c), y, ColumnWidth(c), RowHeight);
                        ListViewSubItem sub = c < row.CellCount ? row.Cell(c) : null;
                        string text = c == 0 ? row.Text : (sub != null ? sub.Text : null);
                        Image image = sub != null ? sub.Image : null;
                        if (c == 0)
                        {
                            int indent = IndentOf(row);
                            DrawRowGlyph(g, row, new Rectangle(cell.X + indent, y, 12, RowHeight));
                            cell = new Rectangle(cell.X + indent + 14, y, Math.Max(0, cell.Width - indent - 14), RowHeight);
                            image = RowImage(row, isSel) ?? image;
                        }
                        if (image != null)
                        {
                            int size = Math.Min(16, RowHeight - 2);
                            g.DrawImage(image, cell.X + 1, y + (RowHeight - size) / 2, size, size);
                            cell = new Rectangle(cell.X + size + 3, y, Math.Max(0, cell.Width - size - 3), RowHeight);
                        }
                        if (!string.IsNullOrEmpty(text))
                            TextRenderer.DrawText(g, text, Font, cell, fore,
                                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    }
                }
                y += RowHeight;
            }
            if (Header)
            {
                for (int c = 0; c < ColumnCount; ++c)
                {
                    Rectangle h = new Rectangle(ColumnX(c), 0, ColumnWidth(c), HeaderHeight);
                    g.FillRectangle(SystemBrushes.Control, h);
                    g.DrawRectangle(SystemPens.ControlDark, h.X, h.Y, h.Width - 1, h.Height - 1);
                    TextRenderer.DrawText(g, ColumnAt(c).HeaderText, Font, h, SystemColors.ControlText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
            ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        // ---- input ----
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            ListRow row = RowAt(e.Y);
            bool glyph = row != null && ClickGlyph(row, e.Location);
            if (row != null && !glyph && Selectable(row))
            {
                bool multi = SelectionMode == SelectionMode.MultiExtended || SelectionMode == SelectionMode.MultiSimple;
                if (multi && (ModifierKeys & Keys.Control) != 0 && selected.Contains(row))
                    DeselectRow(row);
                else
                    SelectRow(row, multi && (ModifierKeys & (Keys.Control | Keys.Shift)) != 0);
            }
            // Standard clicks are off, so the double click is raised here, in place of the second Click.
            doubled = e.Clicks == 2 && !glyph;
            if (doubled)
                OnDoubleClick(EventArgs.Empty);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (ClientRectangle.Contains(e.Location) && !doubled)
                OnClick(new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollTo(scrollY - Math.Sign(e.Delta) * 3 * RowHeight);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
                return;
            List<ListRow> rows = ShownRows();
            int index = rows.IndexOf(current) + (e.KeyCode == Keys.Up ? -1 : 1);
            while (index >= 0 && index < rows.Count && !Selectable(rows[index]))
                index += e.KeyCode == Keys.Up ? -1 : 1;
            if (index >= 0 && index < rows.Count)
            {
                SelectRow(rows[index], false);
                EnsureVisible(rows[index]);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ContentChanged();
        }
    }
}

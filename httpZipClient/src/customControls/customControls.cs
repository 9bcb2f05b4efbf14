using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace customControls
{
    /// <summary>
    /// Holds the editor control for one cell and its kind; stored in the subitem Tag and read back
    /// when editing starts.
    /// </summary>
    public class ListViewitemData
    {
        public controltype ctype;
        public Control _control;
    }

    /// <summary>
    /// ListView whose cells can be edited with a combo box, a text box or an IP control that is
    /// placed over the cell.
    /// </summary>
    public class CustListView : ListView
    {
        ///Storage Area
        private ListViewItem li;
        private int X;
        private int Y;
        private string subItemText;
        private int subItemSelected;
        /// <summary>
        /// Backing delegate for datachanged; raised with null event args whenever an editor closes.
        /// </summary>
        private EventHandler datachangedHandler;
        private ComboBox g_cmbBox;
        private TextBox g_editBox;
        private IPAddressCtrl g_ip;

        ///Public Area
        public event EventHandler datachanged
        {
            add { datachangedHandler += value; }
            remove { datachangedHandler -= value; }
        }
        /// <summary>
        /// Editing is allowed only while this is true; when false, double click and key commits are
        /// ignored.
        /// </summary>
        private bool semiDisabled = true;
        /// <summary>
        /// GetSet whether the control is manipulateble 
        /// </summary>
        public bool SemiDisabled
        {
            get { return semiDisabled; }
            set{ semiDisabled = value;}
        }
        /// <summary>
        /// Get the index of curretly selected item
        /// </summary>
        public int getIndexSelected
        {
            // Column index of the cell last hit by a double click, 0 until then.
            get{return subItemSelected;}
        }

        /// <summary>
		/// Constructor
		/// </summary>
		public CustListView() : base()
		{

			//Bind the events.
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SMKMouseDown);
			// MouseDown records the item and position that the DoubleClick handler then uses.
			this.DoubleClick +=new System.EventHandler(this.SMKDoubleClick);
		
		}

        /// <summary>
        /// for creating simple edit box,combobox ,IP control
        /// </summary>
        /// <param name="col">column index</param>
        /// <returns></returns>
		protected virtual Control CreateControl(int col,controltype ctype)
		{
			//Declare all control
			TextBox txtBox;
            ComboBox cmbBox;
            IPAddressCtrl ipAddressTextBox;

			// Each editor starts hidden at 0,0; ShowControl moves it over the cell and shows it.
			if (controltype.cmbBox_type == ctype)
			{
				cmbBox=new ComboBox();
                cmbBox.Location= new Point(0, 0);
				cmbBox.Font=new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				cmbBox.BackColor=System.Drawing.Color.LightYellow;
				cmbBox.DropDownStyle=ComboBoxStyle.DropDownList;
				
                cmbBox.Hide();
                
                
                cmbBox.SelectedIndexChanged+=new EventHandler(this.CmbSelected);
                cmbBox.LostFocus+=new EventHandler(this.CmbFocusOver);
                cmbBox.KeyPress+=new KeyPressEventHandler(this.CmbKeyPress);
                return cmbBox;

			}
			else if (controltype.editbox__type == ctype)
			{
				
				txtBox=new TextBox();
                txtBox.Location= new Point(0, 0); 
				txtBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				txtBox.BackColor=System.Drawing.Color.LightYellow;
				txtBox.BorderStyle=BorderStyle.Fixed3D;
				
                txtBox.Hide();
				txtBox.Text="";
				
                txtBox.KeyPress+= new KeyPressEventHandler(this.EditOver);
				txtBox.LostFocus+= new EventHandler(this.FocusOver);
                return txtBox;
			}
            else if(controltype.ipAddress_type == ctype)
            {
				  ipAddressTextBox=new IPAddressCtrl();
				  ipAddressTextBox.Location= new Point(0, 0);
                ipAddressTextBox.Name = "ipAddressTextBox";
				  ipAddressTextBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
				  ipAddressTextBox.BackColor=System.Drawing.Color.LightYellow;
				  ipAddressTextBox.Hide();
				
                  ipAddressTextBox.KeyPress+= new KeyPressEventHandler(this.ipAddressOver);
				  ipAddressTextBox.LostFocus+= new EventHandler(this.ipAddressFocusOver);
                  return ipAddressTextBox;
            }
            // Returns null for any other type, and AddItem would then fail on the null control.
            return null;
		}

        /// <summary>
        /// widht of particular column
        /// </summary>
        /// <param name="col">column index</param>
        /// <returns></returns>
		protected int GetColumnWidth(int col)
		{
			return Columns[col].Width;
		}

        /// <summary>
        /// Function to add data into the items of custlist view
        /// </summary>
        /// <param name="columnData">containing the headers of all the columns</param>
        /// <param name="select">indicating whether column is selected or not</param>
        /// <param name="startEdit">indicating the starting of editing purpose</param>
        /// <param name="index">index value</param>
        /// <param name="ctype">type of the control of that column</param>
		public virtual void AddItem(string[] columnData, bool select, bool startEdit, int index,controltype[] ctype)
		{
			ListViewItem lvItem=null;
			ListViewItem.ListViewSubItem lvSubItem=null;
			if (columnData.Length==Columns.Count)
			{
				for (int i=0; i<columnData.Length; i++)
				{
                    // Entries are trimmed in place, so the caller's array changes too.
                    columnData[i] = columnData[i].Trim();
                    Control destCtrl = CreateControl(i,ctype[i]);
					destCtrl.Visible=false;
					destCtrl.Text = columnData[i];
					destCtrl.Width = GetColumnWidth(i);
					destCtrl.Tag=i;

					if (i==0)
					{
						lvItem = new ListViewItem(columnData[i]);
						// The first column uses the item's own first subitem instead of a new one.
						lvSubItem = lvItem.SubItems[0];
					}
					else
					{
						lvSubItem = new ListViewItem.ListViewSubItem();
					}
					// A combo box cell is filled with the choices "1" to "9".
					if (ctype[i] == controltype.cmbBox_type)
					for(int k=1;k<10;k++)
						((ComboBox)destCtrl).Items.Add(k.ToString());
					ListViewitemData g=new ListViewitemData() ;
					g._control=destCtrl;
					g.ctype=ctype[i];
					lvSubItem.Text = columnData[i];
					lvSubItem.Tag=g;
					if(i!=0)
					lvItem.SubItems.Add(lvSubItem);
				}
			}
			// An index of -1 appends the row; any other value inserts it at that position.
			if (index != -1)
				Items.Insert(index, lvItem);
			else
				Items.Add(lvItem);

			// Selecting makes this row the current item, and startEdit opens the editor of the
			// column that was last selected.
			if (select)
			{
				li = lvItem;
                if (startEdit==true)
				this.ShowControl();
			}
		}

        /// <summary>
        /// sets the text of the selected sub item
        /// </summary>
        /// <param name="str"></param>
        public virtual void setitemvalue(string str)
        {
            // Both accessors need li set and subItemSelected within range of its subitems.
            li.SubItems[subItemSelected].Text = str;
        }

        /// <summary>
        /// gets the text of the selected sub item
        /// </summary>
        /// <returns></returns>
        public virtual string getitemvalue()
        {
            return li.SubItems[subItemSelected].Text;
        }

        /// <summary>
        ///for the cmbbox keypress events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbKeyPress(object sender,KeyPressEventArgs e)
        {

            // Enter or Escape (27) closes the combo box; the value is already stored on each
            // selection change.
            if (e.KeyChar == '\r' || e.KeyChar == 27)
            {
                g_cmbBox.Hide();
                if (datachangedHandler!=null)
                    datachangedHandler(this, null);
            }
        }

        /// <summary>
        /// if in event if combobox value is selected  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbSelected(object sender, EventArgs e)
        {
            // Selection changes are written back only while editing is allowed.
            if (!semiDisabled)
                return;
            int selIndex=g_cmbBox.SelectedIndex;
            if (selIndex >= 0)
            {
                string sItemText = g_cmbBox.Items[selIndex].ToString();
                li.SubItems[subItemSelected].Text = sItemText;
            }
        }

        /// <summary>
        /// for lost focus events applicable for combobox 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbFocusOver(object sender, EventArgs e)
        {
            g_cmbBox.Hide();
            if (datachangedHandler!=null)
                   datachangedHandler(this, null);
        }

        /// <summary>
        /// for key events of edit box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditOver(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!semiDisabled)
                return;
            // Enter commits the text; Escape (27) puts the cell's text back and closes, so the
            // commit on LostFocus stores it unchanged.
            if (e.KeyChar == '\r') 
            {
                li.SubItems[subItemSelected].Text = g_editBox.Text;
                g_editBox.Hide();
                if (datachangedHandler!=null)
                   datachangedHandler(this, null);
            }

            if (e.KeyChar == 27)
            {
                g_editBox.Text = subItemText;
                g_editBox.Hide();
                if (datachangedHandler!=null)
                    datachangedHandler(this, null);

            }
        }

        /// <summary>
        /// if lost focus applicable for edit box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FocusOver(object sender, EventArgs e)
        {
            // Losing focus always commits the text, even when editing is turned off.
            li.SubItems[subItemSelected].Text = g_editBox.Text;
            g_editBox.Hide();
            if (datachangedHandler!=null)
            datachangedHandler(this, null);
        }

        /// <summary>
        /// for key events of Ip addres control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ipAddressOver(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!semiDisabled)
                return;
            if (e.KeyChar == '\r')
            {
                li.SubItems[subItemSelected].Text = g_ip.Text;
                g_ip.Hide();
                if (datachangedHandler!=null)
                     datachangedHandler(this, null);
            }

            if (e.KeyChar == 27)
            {
                g_ip.Text = subItemText;
                g_ip.Hide();
                if (datachangedHandler!=null)
                    datachangedHandler(this, null);
            }
        }

        /// <summary>
        /// if lost focus on IP Address control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ipAddressFocusOver(object sender, EventArgs e)
        {
            // Losing focus commits the IP text in the same way as the text box.
            li.SubItems[subItemSelected].Text = g_ip.Text;
            g_ip.Hide();
            if (datachangedHandler!=null)
            datachangedHandler(this, null);
        }

        /// <summary>
        /// Displays the control
        /// </summary>
        protected virtual void ShowControl()
    {
            //storage area
            int Xindent = 0;
            // The width is taken from column 0 whichever column is being edited.
            int subItemWidth=Columns[0].Width;
            ListViewitemData crData=new ListViewitemData();
           
       
            li.EnsureVisible();

            // The editor's x position is the sum of the widths of the columns to its left; for
            // example, widths 100 and 80 put column 2 at 180.
            for (int i = 0; i < subItemSelected; i++)
            {
                Xindent += Columns[i].Width;
            }
            
            subItemText = li.SubItems[subItemSelected].Text;
            // The cell's Tag must hold ListViewitemData, which AddItem always sets.
            crData = (ListViewitemData)li.SubItems[subItemSelected].Tag;
            string sName = Columns[subItemSelected].Text;
            // Made visible before it is added below: Mono's ListView paints its rows in a child
            // control of its own, and an editor that is hidden when added stays under it.
            crData._control.Visible = true;

            //Set the subitem editor's parameter and show up
            

    // Show up if it's other control
    if (controltype.cmbBox_type==crData.ctype)
    {
         g_cmbBox=(ComboBox)crData._control;
        new Rectangle(Xindent, li.Bounds.Y, subItemWidth, li.Bounds.Bottom);
         g_cmbBox.Location = new System.Drawing.Point(Xindent, li.Bounds.Y);
         // The editor is added, already visible, as a child of the list so it draws on top of the cell.
         Controls.AddRange(new Control[] {  g_cmbBox });
          
         g_cmbBox.Visible = true;
         g_cmbBox.Show();
         
         // FindString returns -1 when there is no match, which clears the selection.
         g_cmbBox.SelectedIndex = g_cmbBox.FindString(subItemText);
         g_cmbBox.SelectAll();

         g_cmbBox.Focus();
    }
    else if(controltype.editbox__type ==crData.ctype )
    {
         g_editBox=(TextBox)crData._control;
        new Rectangle(Xindent, li.Bounds.Y, subItemWidth, li.Bounds.Bottom);
         g_editBox.Location = new System.Drawing.Point(Xindent, li.Bounds.Y);

        Controls.AddRange(new Control[] { g_editBox });
        
        g_editBox.Visible = true;
        g_editBox.Show();
        
        g_editBox.Text = subItemText;
        g_editBox.SelectAll();

        g_editBox.Focus();

    }
    else if(controltype.ipAddress_type == crData.ctype)
    {
       g_ip=(IPAddressCtrl)crData._control;
    new Rectangle(Xindent, li.Bounds.Y, subItemWidth, li.Bounds.Bottom);
       g_ip.Location = new System.Drawing.Point(Xindent, li.Bounds.Y);
     
      Controls.AddRange(new Control[] { g_ip });
      g_ip.Visible = true;
      g_ip.Show();
        
        g_ip.Text = subItemText;
        g_ip.SelectAll();
        g_ip.Focus();

    }
          
        }

       
        /// <summary>
        /// if double clicked on the items of  listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		public void SMKDoubleClick(object sender,EventArgs e)
		{
            // li comes from the last MouseDown and is null when the click missed every row; then
            // no editor opens.
            if (!semiDisabled || li == null)
                return;
            int Xpos=0;
            int widthOffset;

            widthOffset=0;
            Xpos = X;
            int subIndex=0;
            int columnX=Columns[0].Width;
            // Finds the column whose span strictly contains X. A click exactly on a border, or
            // past the last column, keeps the previous subItemSelected.
            for(int i=0;i<Columns.Count;i++)
            {
                if(Xpos > widthOffset && Xpos< columnX )
                {
                    subIndex=i;
                    subItemSelected=subIndex;
                    break;
                }
                widthOffset = columnX;
                if (i + 1 < Columns.Count)
                    columnX += Columns[i + 1].Width;
            }
            this.ShowControl();
		}




        /// <summary>
        /// if mouse down  performed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		public void SMKMouseDown(object sender,MouseEventArgs e)
		{
			li = this.GetItemAt(e.X, e.Y);
		    X = e.X;
			Y = e.Y;
		}

        
        /// <summary>
        /// Wrapper function to show the control
        /// </summary>
        public void SMKEditSelected()
        {
            this.ShowControl();
        }

	}
}

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Net.Sockets;

using LidorSystems.IntegralUI;
using LidorSystems.IntegralUI.Lists;

using Melvevio.Util;
using Melvevio.Controls;

using Microsoft.Win32;
using Microsoft.Web.Administration;

using ListView = LidorSystems.IntegralUI.Lists.ListView;
using ListViewItem = LidorSystems.IntegralUI.Lists.ListViewItem;

namespace httpZip
{
  public partial class httpZipForm : System.Windows.Forms.Form
  {
    #region "Events"
    private void GenContType_Click(object sender, System.EventArgs e)
    {
      int state;
      MouseEventArgs  me = (MouseEventArgs)e;    //Get mouse arguments
      // The content-type state column can be toggled only when the profile is switched on and is
      // not one of the built-in Optimal, High or Low profiles.
      bool settingClick = OnRadio.Checked && CustomizableProfile(); //Gen mime settings only are on if its a customzed profile
      if(settingClick == false)
        return;                                  //Not a customizable profile

      if(sender is TreeListView)
      {
        TreeListViewColumn curCol = Gen_ConType_ContList.Columns[1];
        // Only clicks that land inside the state column's bounds toggle anything, so a click
        // elsewhere on the row just selects it.
        if(curCol.Bounds.Contains(me.X,me.Y))           //Test is clicking in the right rectangle or do nothing
        {
          //find new state
          TreeListViewNode selNode = Gen_ConType_ContList.SelectedNode;    //get selected node
          TreeListViewSubItem subitem = selNode.SubItems[1];               //and its child subitem
          // The tag holds "1" for on and anything else for off, so the toggle always flips between
          // 0 and 1. The same number indexes MimeStateImgLst, which must hold an image at index 0
          // and index 1.
          state = Convert.ToInt32(subitem.Tag) == 1 ? 0 : 1;       //If node is on set to off else set to on
          subitem.Tag = state.ToString();                          //Set subitem tag to new state
          subitem.Image = MimeStateImgLst.Images[state];           //Set subitem tag to new state
          subitem.UpdateParent();                                  //Redraw the item
          // A child type is keyed as "parent/child" and a top-level type by its own text. This is
          // the same key Add and Delete build, so the three must agree. For example, node "html"
          // under "text" becomes "text/html".
          string path = selNode.Parent == null ? selNode.Text :            //Calculate path
                        selNode.Parent.Text+"/"+selNode.Text;
          curProfile.SetState(Excl_BrowserList,path, subitem.Tag.ToString());        //Set state in hash
          EnableApply();                                           //Save new infomation
        } 
      }
    }

    private void Gen_ConType_Add_Click(object sender, System.EventArgs e)
    {
      // Text of zero or one character is ignored, so a name must be at least two characters long.
      if(Gen_ConType_PMtext.Text.Length > 1)
      {
        TreeListViewNode newItem  = null;
        TreeListViewSubItem newItemChld = null;
        Gen_ConType_PMList.Items.Add(Gen_ConType_PMtext.Text);                             //Add Text to combo box
        newItem = new TreeListViewNode(Gen_ConType_PMtext.Text);                 
        newItem.SubItems.Add(new TreeListViewSubItem(Gen_ConType_PMtext.Text));  
        newItemChld = new TreeListViewSubItem();
        newItemChld.Text = "0";
        newItemChld.Image = MimeStateImgLst.Images[0];
        newItem.SubItems.Add(newItemChld);                      
        Gen_ConType_ContList.Nodes.Add(newItem);
        newItem.Selected = true;                                      //Select node
        newItem.EnsureVisible();                                      //scroll to view
        // newItem is reused here. The profile hands back its own node for the exclusion tree,
        // which is a different node from the one just shown in the content list.
        newItem = curProfile.ExclMimeAdd(Gen_ConType_PMtext.Text,"0");     //Add to hash table
        Excl_BrowserList.Nodes.Add(newItem);
        Excl_MimeList.Items.Add(Gen_ConType_PMtext.Text);            
        EnableApply();                                                //Save new infomation
      }
    }

    private void Gen_ConType_Addchld_Click(object sender, System.EventArgs e)
    {
      // Both the child text and the chosen parent need at least two characters. If no parent node
      // matches the combo text, nothing is added, yet EnableApply still runs.
      if(Gen_ConType_CMText.Text.Length > 1 && Gen_ConType_PMList.Text.Length > 1)
      {
        TreeListViewNode newItem  = null;
        TreeListViewSubItem newItemChld = null;
        foreach(TreeListViewNode node in Gen_ConType_ContList.Nodes)
        {
          if(node.Text == Gen_ConType_PMList.Text)
          {
            node.Expand();                                                    //Exand the selected parent node
            newItem = new TreeListViewNode(Gen_ConType_CMText.Text);         //Add child to it
            newItem.SubItems.Add(new TreeListViewSubItem(Gen_ConType_CMText.Text));
            newItemChld = new TreeListViewSubItem();                                        //SubItem
            newItemChld.Text = "0";
            newItemChld.Image = MimeStateImgLst.Images[0];
            newItem.SubItems.Add(newItemChld);                      
            node.Nodes.Add(newItem);
            newItem.Selected = true;                                         //Select node
            newItem.EnsureVisible();                                         //Scroll to view
            string path = Gen_ConType_PMList.Text + "/" +  Gen_ConType_CMText.Text;       //Calculate path for hash storage
            newItem = curProfile.ExclMimeAdd(path,"0");                                     //Add node to storage
            // The new child is placed directly after its parent's row in the flat
            // browser-exclusion list. Writing i=i+1 inside Insert computes the position after the
            // parent, and the break leaves the loop at once.
            for(int i = 0; i < Excl_BrowserList.Nodes.Count; i ++)
            {
              if(Excl_BrowserList.Nodes[i].Text == Gen_ConType_PMList.Text)
              {
                Excl_BrowserList.Nodes.Insert(i=i+1,newItem);
                break;
              }
            }
            Excl_MimeList.Items.Add(path);                                                  //Add full path to combo box
            break;
          }
        }
        //Save new infomation
        EnableApply();
      }
    }

    private void Gen_ConType_Delete_Click(object sender, System.EventArgs e)
    {
      string path = null;
      // The path is rebuilt in the same "parent/child" form used when adding, so the matching node
      // in Excl_BrowserList can be found and removed. With no node selected nothing is removed.
      if(Gen_ConType_ContList.SelectedNode == null)
        return;
      if(Gen_ConType_ContList.SelectedNode.Parent != null)
      {
        path = Gen_ConType_ContList.SelectedNode.Parent.Text + "/";
      }
      path += Gen_ConType_ContList.SelectedNode.Text;
      Gen_ConType_ContList.SelectedNode.Remove();
      Gen_ConType_ContList.Update();
      Gen_ConType_PMList.Items.Remove(path);
      Excl_MimeList.Items.Remove(path);
      TreeListViewNode rmNode = Excl_BrowserList.FindNode(path);
      if(rmNode != null)
        rmNode.Remove();
      EnableApply();
    }

    private void Gen_CompLevel_change(object sender, System.EventArgs e)
    {
      bcacheref = true;
      EnableApply();
    }


    private void GenCompLevelAdd_Click(object sender, System.EventArgs e)
    {
      // The new row starts with a ".???" placeholder extension and level "1".
      GenComLvlList.AddItem(new string[]{".???", "1"}, true, true);
      EnableApply();
    }

    /// <summary>
    /// Returning false from BeforeSelect cancels the selection
    /// </summary>
    private void GenCompLevel_BeforeSelect(object sender, LidorSystems.IntegralUI.ObjectCancelEventArgs e)
    {
      // Setting e.Cancel keeps the current selection, which stops the user from leaving a row
      // whose edit the list group rejects.
      if (GenComLvlList.BeforeSelect() == false)
        e.Cancel = true;
    }

    /// <summary>
    /// Set up the visability after the new selection has been confirmed
    /// </summary>
    private void GenCompLevel_AfterSelect(object sender, ObjectEventArgs e)
    {
      GenComLvlList.AfterSelect();
    }

    private void GenCompLevel_Click(object sender, System.EventArgs e)
    {
      GenComLvlList.HandleClick(e as MouseEventArgs);
    }

    private void Gen_CL_Del_Click(object sender, System.EventArgs e)
    {
      if(GenComLvlList.RemoveSelected() == true)
        EnableApply();
    }

    private void Gen_CS_deflate_CheckedChanged(object sender, System.EventArgs e)
    {
      bcacheref = true;
      EnableApply();
    }

    private void Gen_CS_gzip_CheckedChanged(object sender, System.EventArgs e)
    {
      bcacheref = true;
      EnableApply();
    }

    private void Gen_CS_bzip2_CheckedChanged(object sender, System.EventArgs e)
    {
      bcacheref = true;
      EnableApply();
    }

    private void Gen_CS_wsremoval_CheckedChanged(object sender, System.EventArgs e)
    {
      bcacheref = true;
      EnableApply();
    }

    private void Gen_SD_CompressStrm_CheckedChanged(object sender, System.EventArgs e)
    {
      // Being unchecked is left to the buffered handler, whose question may still refuse it.
      if(loading == true || Gen_SD_CompressStrm.Checked == false)
        return;
      // bCancelChng is set only when a buffer-mode prompt was refused. It swallows exactly one
      // CheckedChanged, the one raised by that revert, and then clears itself so later user
      // changes are handled normally.
      if(bCancelChng == true)
      {
        bCancelChng = false;   // Reset the cancel flag if it is set
        return;                // Don't need any further action
      }
      // A streaming-mode change needs a web service recycle as well as a cache refresh, and both
      // flags stay set until applied.
      bRecycle = true;
      bcacheref = true;
      EnableApply();
    }

    private void Gen_SD_BuffStrm_CheckedChanged(object sender, System.EventArgs e)
    {
      if(loading == true || Gen_SD_BuffStrm.Checked == false)
        return;

      // Radio-button handler fires for both the button being checked and the one being unchecked;
      // only the transition to checked asks, and it skips work while the form is loading.
      // Answering No sets bCancelChng and puts the compressed option back, so the compress
      // handler raised by that revert returns once without marking a recycle.
      DialogResult result = MessageBox.Show(
                "Enabling buffer streamed will deny any requests to be used in \"IIS Kernel Cache\",\r\n"+
                "In addtion a web service recycle will be done.\r\n" +
                "Would you like to continue","httpZip Compression",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
      if(result == DialogResult.No)
      {
        //Reset radio commands to proper state and leave the dangerous state
        //The Radio checked event will reset the true state
        bCancelChng = true;
        Gen_SD_CompressStrm.Checked = true;
        Gen_SD_BuffStrm.Checked = false;
        return;
      }
      bRecycle = true;
      bcacheref = true;
      EnableApply();
    }

    private void Gen_SD_CompChk_CheckedChanged(object sender, System.EventArgs e)
    {
      // Being unchecked is left to the buffered handler, whose question may still refuse it.
      if(loading == true || Gen_SD_CompChk.Checked == false)
        return;
      // Consumes the one-shot flag left by a refused buffer-chunk prompt so the programmatic
      // revert is not counted as a user change.
      if(bCancelChng == true)
      {
        bCancelChng = false;
        return;
      }
      bRecycle = true;
      bcacheref = true;
      EnableApply();
    }

    private void Gen_SD_BuffChk_CheckedChanged(object sender, System.EventArgs e)
    {
      if(loading == true)
        return;
      // Only the transition to checked asks for confirmation. Unchecking, including the revert
      // below, falls through with no prompt and no recycle.
      if(Gen_SD_BuffChk.Checked == true)
      {
        DialogResult result = MessageBox.Show(
          "Enabling buffer chunks will deny any requests to be used in \"IIS Kernel Cache\",\r\n"+
          "In addtion a web service recycle will be done.\r\n" +
          "Would you like to continue","httpZip Compression",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
        // Setting CompChk true raises its own CheckedChanged, and bCancelChng, set first, makes
        // that handler return without setting bRecycle.
        if(result == DialogResult.No)
        {
          //Reset radio commands to proper state and leave the dangerous state
          bCancelChng = true;
          Gen_SD_CompChk.Checked = true;
          Gen_SD_BuffChk.Checked = false;
          return;
        }
        bRecycle = true;
        bcacheref = true;
        EnableApply();
      }
    }

    private void Gen_SD_Defonly_CheckedChanged(object sender, System.EventArgs e)
    {
      bcacheref = true;
      EnableApply();
    }

    #endregion

    #region "Filter Events"

    private void Sch_enable_bzip2_CheckedChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_bzip2_bmax_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_bzip2_bmin_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_bzip2_cmax_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_bzip2_minresp_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_bzip2_maxresp_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_gzip_enable_CheckedChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_gzip_bmax_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_gzip_bmin_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_gzip_cmax_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_gzip_minresp_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_gzip_maxresp_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }
    #endregion

    #region "Schedule Processing Events"
    private void Sch_SOpt_Enable_CheckedChanged(object sender, System.EventArgs e)
    {
      // The script and stylesheet options become editable only for customizable profiles. Built-in
      // profiles still set the refresh flag, but their controls keep their current enabled state.
      bool settingClick = CustomizableProfile(); //Schedule filtering only are on if its a customzed profile
      if(settingClick == true)
        Update_Sch_Sopt_State(true);
      bcacheref = true;
      EnableApply();
    }

    public void  Update_Sch_Sopt_State(bool bstate)
    {
      // Every dependent control is enabled only when the master checkbox is checked and the caller
      // allows editing.
      groupBox7.Enabled = (Sch_SOpt_Enable.Checked && bstate) ? true : false;
      Sch_SOpt_RemCSSCom.Enabled = (Sch_SOpt_Enable.Checked && bstate) ? true : false;
      Sch_SOpt_RemCssWs.Enabled = (Sch_SOpt_Enable.Checked && bstate) ? true : false;
      groupBox9.Enabled = (Sch_SOpt_Enable.Checked && bstate) ? true : false;
      Sch_SOpt_LowCase.Enabled = (Sch_SOpt_Enable.Checked && bstate) ? true : false;
      Sch_SOpt_Remcom.Enabled = (Sch_SOpt_Enable.Checked && bstate) ? true : false;
      Sch_SOpt_Remwhite.Enabled = (Sch_SOpt_Enable.Checked && bstate) ? true : false;
    }

    private void Sch_SOpt_Remwhite_CheckedChanged(object sender, System.EventArgs e)
    {
      bcacheref = true;
      EnableApply();
    }

    private void Sch_SOpt_Remcom_CheckedChanged(object sender, System.EventArgs e)
    {
      bcacheref = true;
      EnableApply();
    }

    private void Sch_SOpt_LowCase_CheckedChanged(object sender, System.EventArgs e)
    {
      bcacheref = true;
      EnableApply();
    }

    private void Sch_SOpt_RemCssWs_CheckedChanged(object sender, System.EventArgs e)
    {
      Update_SchRemCSSCom(true);
      bcacheref = true;
      EnableApply();
    }

    private void Sch_SOpt_RemCSSCom_CheckedChanged(object sender, System.EventArgs e)
    {
      bcacheref = true;
      EnableApply();
    }

    void Update_SchRemCSSCom(bool bstate)
    {
      // Removing CSS comments depends on removing CSS whitespace. When whitespace removal is off,
      // the comment option is cleared as well as disabled, so it cannot remain set while hidden.
      Sch_SOpt_RemCSSCom.Enabled = (Sch_SOpt_RemCssWs.Checked && bstate) ? true : false;
      Sch_SOpt_RemCSSCom.Checked = (Sch_SOpt_RemCssWs.Checked) ? Sch_SOpt_RemCSSCom.Checked : false;
    }

    #endregion

    #region "Schedule Deflate Events"

    private void Sch_Def_Enable_CheckedChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_Def_bmax_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_Def_bmin_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_Def_cmax_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_Def_minresp_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }

    private void Sch_Def_maxresp_TextChanged(object sender, EventArgs e)
    {
      EnableApply();
    }
    #endregion

    #region "DynamicList Class"

    class DynamicList : ListGroup
    {
      public DynamicList(int[] maxLengths, string defaultItemText,CheckBox en,ListView listView, Button add,Button delete):
                        base(maxLengths, defaultItemText,en,listView,add,delete)
      {}

      protected override Control CreateControl(int col)
      {
        TextBox newCntl = new TextBox();
        newCntl.MaxLength = maxLengths[col];
        newCntl.KeyPress += new KeyPressEventHandler(tb_KeyPress);
        newCntl.LostFocus += new EventHandler(tb_LostFocus);
        return newCntl;
      }
      protected  void tb_LostFocus(object sender, EventArgs e)
      {
        base.SaveEdit();
      }
      protected  void tb_KeyPress(object sender, KeyPressEventArgs e)
      {
        Control senderObj = sender as Control;
        if(senderObj == null)
          return;
        // Enter and Escape both commit the edit; Escape does not discard it.
        if(e.KeyChar == '\r' || e.KeyChar == (char)27)
          base.SaveEdit();
      }
    }
    #endregion

    #region "ByTypeList Class"

    class ByTypeList : ListGroup
    {
      public ByTypeList(int[] maxLengths, string defaultItemText,CheckBox en,ListView listView, Button add,Button delete):
                        base(maxLengths, defaultItemText,en,listView,add,delete)
      {}

      protected override Control CreateControl(int col)
      {
        TextBox newCntl = new TextBox();
        newCntl.MaxLength = maxLengths[col];
        newCntl.KeyPress += new KeyPressEventHandler(tb_KeyPress);
        newCntl.LostFocus += new EventHandler(tb_LostFocus);
        return newCntl;
      }
      protected  void tb_LostFocus(object sender, EventArgs e)
      {
        if(sender != null)
          checkdot(sender);
        base.SaveEdit();
      }

      protected  void tb_KeyPress(object sender, KeyPressEventArgs e)
      {
        Control senderObj = sender as Control;
        if(senderObj == null)
          return;
        if(e.KeyChar == '\r' || e.KeyChar == (char)27)
          {
            if(sender != null)
              checkdot(sender);
            base.SaveEdit();
          }
      }

      /// <summary>
      /// A non-empty extension is given a leading dot, so "js" becomes ".js". An empty string or
      /// text that already starts with a dot is left unchanged.
      /// </summary>
      protected void checkdot(object sender)
      {
        TextBox  textb = (TextBox)sender;
        string curText = textb.Text;
        if(curText.Length > 0)
        {
          if(curText[0] == '.')
            return;   //An empty string and a dot leading is good value, leave
          string newText = "." + curText;
          textb.Text = newText;
        }
      }
    }
    #endregion

    #region "ByPath Class"

    class ByPathList : ListGroup
    {
      public ByPathList(int[] maxLengths, string defaultItemText,CheckBox en,ListView listView, Button add,Button delete):
                        base(maxLengths, defaultItemText,en,listView,add,delete)
      {}

      protected override Control CreateControl(int col)
      {
        TextBox newCntl = new TextBox();
        newCntl.MaxLength = maxLengths[col];
        newCntl.KeyPress += new KeyPressEventHandler(tb_KeyPress);
        newCntl.LostFocus += new EventHandler(tb_LostFocus);
        return newCntl;
      }
      protected  void tb_LostFocus(object sender, EventArgs e)
      {
        base.SaveEdit();
      }

      protected  void tb_KeyPress(object sender, KeyPressEventArgs e)
      {
        Control senderObj = sender as Control;
        if(senderObj == null)
          return;
        if(e.KeyChar == '\r' || e.KeyChar == (char)27)
          base.SaveEdit();
      }
    }
    #endregion

    #region "RepIPList Class"

    class RepIPList : ListGroup
    {
      public RepIPList(int[] maxLengths, string defaultItemText,CheckBox en,ListView listView, Button add,Button delete):
                        base(maxLengths, defaultItemText,en,listView,add,delete)
      {}
      /// <summary>
      /// IP entries use an IP address control instead of a text box. Key handling comes from
      /// control_KeyUp, which is declared outside this class.
      /// </summary>
      protected override Control CreateControl(int col)
      {
        IPAddressControlLib.IPAddressControl newCntl = new IPAddressControlLib.IPAddressControl();
        newCntl.KeyUpEvent += new EventHandler<KeyEventArgs>(control_KeyUp);
        newCntl.LostFocus += new EventHandler(tb_LostFocus);
        return newCntl;
      }
      protected  void tb_LostFocus(object sender, EventArgs e)
      {
        base.SaveEdit();
      }
    }
    #endregion

    #region "GenMimeTree"
    class GenMimeTree : TreeGroup
    {
      public ImageList.ImageCollection imglst;
      protected override ImageList.ImageCollection CreateImage()
      {
        return imglst;
      }
      protected override Control CreateControl(int col)
      {
        TextBox newCntl = new TextBox();
        newCntl.MaxLength = maxLengths[col];
        newCntl.KeyPress += new KeyPressEventHandler(tb_KeyPress);
        newCntl.LostFocus += new EventHandler(tb_LostFocus);
        return newCntl;
      }
      protected  void tb_LostFocus(object sender, EventArgs e)
      {
          SaveEdit();
      }
      protected  void tb_KeyPress(object sender, KeyPressEventArgs e)
      {
        Control senderObj = sender as Control;
        if(senderObj == null)
          return;
        if(e.KeyChar == '\r' || e.KeyChar == (char)27)
            SaveEdit();
      }
    }
    #endregion

    #region "CompLevel list"

    class CompLvlList : ListGroup
    {
      public EventHandler evhandler;
      public CompLvlList(int[] maxLengths, string defaultItemText, CheckBox en,
        ListView listView, Button add, Button delete, EventHandler ev ) :
        base(maxLengths, defaultItemText,en,listView,add,delete)
      {evhandler = ev;}


      protected override Control CreateControl(int col)
      {
        // Column 0 is the extension text and column 1 the compression level, a choice from 1 to 9.
        // Any other column gets no editor.
        switch(col)
        {
        case 0:
          {
          TextBox newTCntl = new TextBox();
          newTCntl.MaxLength = maxLengths[col];
          newTCntl.KeyPress += new KeyPressEventHandler(tb_KeyPress);
          newTCntl.LostFocus += new EventHandler(tb_LostFocus);
          return newTCntl;
          }
        case 1:
          {
          ComboBox newCntl = new ComboBox();
          ArrayList myAL = new ArrayList();
          myAL.AddRange(new string[] {"1","2","3","4","5","6","7","8","9"});
          newCntl.DataSource = myAL;
          // Changing the level in the combo runs the handler passed in from the form, so a level
          // change raises the change flags right away, before the edit is committed.
          newCntl.SelectedIndexChanged+=evhandler;
          newCntl.LostFocus +=new EventHandler(tb_LostFocus);
          return newCntl;
          }
        default:
            return null;
        }
      }
      protected  void tb_LostFocus(object sender, EventArgs e)
      {
        // Only the text editor gets the dot prefix, because the level combo's value must not be
        // altered.
        if(sender != null && sender.GetType() == typeof(TextBox))
           checkdot(sender);
        base.SaveEdit();
      }
      protected  void tb_KeyPress(object sender, KeyPressEventArgs e)
      {
        Control senderObj = sender as Control;
        if(senderObj == null)
          return;
        if(e.KeyChar == '\r' || e.KeyChar == (char)27)
          {
            if(sender != null)
              checkdot(sender);
            base.SaveEdit();
          }
      }
      protected void checkdot(object sender)
      {
        TextBox  textb = (TextBox)sender;
        string curText = textb.Text;
        if(curText.Length > 0)
        {
          if(curText[0] == '.')
            return;   //An empty string and a dot leading is good value, leave
          string newText = "." + curText;
          textb.Text = newText;
        }
      }

      //===============================================================
      //Overriden virtual function to check for data consistency
      //return false if text isn't accepted
      private bool ItemTextExists(string itemText, ListView lv)
      {                                                 //verify no duplicate
        // The comparison ignores case, so ".JS" and ".js" count as duplicates. The row currently
        // being edited is skipped, so saving it unchanged passes.
        foreach(ListViewItem item in lv.Items)          //Extention
          if(String.Compare(itemText, item.Text, true/*ignore case*/) == 0)
            if(lv != listView || item != lv.SelectedItem)   //make sure its not the currently selected item we are toching
              return true;
        return false;
      }
      
      protected override bool VerifyItemText(int col, string text)
      {
        if(base.VerifyItemText(col,text) == false)      //make sure we are ok with the general rules here
          return false;

        //special rules here
        if(col == 0)                                      //Header Name
        {
          // Only this list is checked, so every duplicate takes the error path and is rejected.
          // The prompt that asks whether to allow a duplicate applies only to other lists.
          ListView[] lvArr = new ListView[] {listView};
          foreach(ListView lv in lvArr)                        //Check all existing lists for duplicate data
          {
            if(ItemTextExists(text,lv) == true)
            {
              if(lv != listView)
              {
                if(MessageBox.Show("'"+text+"' already exists in the "+
                  "Header Add List.\n"+
                  "Are you sure you wish to add this header?",
                  "Duplicate Header Name",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Question) != DialogResult.No)  //yes = add it
                  continue;            //ok to use it, check next list for matches
              }
              else
                MessageBox.Show("'"+text+"' already exists in the "+
                  "Header Remove List.\n"+
                  "Please revise the current header so that it is unique.",
                  "Duplicate Header Name",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Error);
              return false;
            }
          }
        }
        return true;                                    //all tests passed
      }                                                 //are all good, allow changes
    }


    #endregion

    #region "Generic List"

    partial class GenericList : ListGroup
    {
      public GenericList(int[] maxLengths, string defaultItemText, CheckBox en,
        ListView listView, Button add, Button delete ) :
        base(maxLengths, defaultItemText,en,listView,add,delete)
      {}
    }
    #endregion

    #region "Menu Events"
    #region "Site UpSelected Menu Events"
    private void UpdateSitesMenu()
    {
      // Items 0 and 1 are the enable and disable commands, and the one that matches the current
      // state is greyed out. The loop below then re-enables any item whose text differs from the
      // profile name, which includes items 0 and 1.
      sitesmenu.Items[curProfile.Enabled ? 0 : 1].Enabled = false;
      foreach(ToolStripItem item in sitesmenu.Items)
        if(item.Text == curProfile.Name)                                  //Do we have a duplicate profile names
          item.Enabled = false;
        else
          item.Enabled = true;
      //Determine which mian command needs enabling and whether to include site commands or not at all
      menu_start.Enabled = curSite != null ? !curSite.Enabled : !curProfile.Enabled;
      // Start and stop are always opposites. The state comes from the site when one is selected,
      // and otherwise from the profile.
      menu_stop.Enabled = !menu_start.Enabled;
      //Include "Site" dropdown commands?...or not at all?
      for(int i = 2; i< sitesmenu.Items.Count;i++)
        sitesmenu.Items[i].Visible = curSite == null ? false : true;
    }

    #endregion
    private void EnableApply()
    {
      // Changes made while the form is loading settings do not count as user edits.
      if(loading == false)
        apply.Enabled = true;
    }

    private bool CustomizableProfile()
    {
      return CustomizableProfile(profile.Text);
    }

    private bool CustomizableProfile(string name)
    {
      // The comparison is case-sensitive, so only these exact names are treated as fixed profiles.
      return (String.Compare(name,"Optimal")==0 ||
              String.Compare(name,"High"   )==0 ||
              String.Compare(name,"Low"    )==0 ) ? false : true;
    }

    private bool SaveListGroups()
    {
      // Saving stops at the first list group whose pending edit fails validation, and the groups
      // after it are left unsaved.
      foreach(ListGroup lg in listGroupArr)
        if(lg.SaveEdit() == false)
          return false;
      return true;
    }

    void ShowGroup(TabGroup tabGroup)
    {
      AdminOptGrp.Visible = (tabGroup == TabGroup.Admin);
      showAdmin.Image = tabGroup == TabGroup.Admin ? Properties.Resources.btn_logging_on : Properties.Resources.btn_logging;
      CacheOptGrp.Visible = (tabGroup == TabGroup.Caching);
      showCaching.Image = tabGroup == TabGroup.Caching ? Properties.Resources.btn_caching_on : Properties.Resources.btn_caching;
      ExclusionOptGrp.Visible = (tabGroup == TabGroup.Exclusion);
      showExclusions.Image = tabGroup == TabGroup.Exclusion ? Properties.Resources.btn_compression_on : Properties.Resources.btn_compression;
      GeneralOptGrp.Visible = (tabGroup == TabGroup.General);
      SchemeOptGrp.Visible = (tabGroup == TabGroup.Schemes);
      showGeneral.Image = tabGroup == TabGroup.General ? Properties.Resources.btn_settings_on : Properties.Resources.btn_settings;
    }

    /// <summary>
    /// Return the current Profile a site node belongs to
    /// </summary>
    private Profile GetProfile()
    {
      // A site node's profile is held in its parent node's tag. Any other selected node must carry
      // a Profile in its tag, or the cast throws.
      if(sites.SelectedNode.Tag is Profile.Site)
        return (Profile)sites.SelectedNode.Parent.Tag;
      else                                                  //is a profile
        return (Profile)sites.SelectedNode.Tag;
    }

    //Find the node the covers the named profile
    private TreeListViewNode GetProfileNode(string name)
    {
      // Profiles sit directly under the first root node of the sites tree, and the first exact
      // name match is returned.
      foreach(TreeListViewNode node in sites.Nodes[0].Nodes)
        if(node.Text == name)
          return node;
      return null;
    }

    //Return the site of the chosen node, or null if the node is a profile
    private Profile.Site GetSite()
    {
      if(sites.SelectedNode.Tag is Profile.Site)
        return (Profile.Site)sites.SelectedNode.Tag;
      else                                                  //is a profile
        return null;
    }

    #endregion

    #region "Site Customization Events"
    //This routine allows for the customizatoin of the site allowing for intense creation of new profiles
    private void CustomizeSite()
    {
      string[] profNames = new string[profiles.Count];
      for(int i = 0;i < profiles.Count;i++)                 //Build profile list
        profNames[i] = profiles[i].Name;
      NewProfile name = new NewProfile(profNames);
      if(name.ShowDialog() == DialogResult.OK)
      {
        // The loading flag holds back change handlers while the UI is rebuilt. The current UI is
        // saved into the old profile before the site is detached, so the copy made below includes
        // unsaved edits.
        loading = true;
        curProfile.SaveUI(this,curSite,false);
        
        sites.SelectedNode.Parent.Nodes.Remove(sites.SelectedNode);  //remove node from ui tree
        curProfile.RemoveSite(curSite);                              //remove node from internal profile

        //Insert the new profile into the appropriate to keep alphabetic ordering
        //But exclude the existing profiles
        int pos;
        // The new name is inserted alphabetically between index 2 and the last item. The built-in
        // entries at the start and the trailing custom entry keep their places.
        for(pos = 2; pos < profile.Items.Count-1; pos++)    //pos starts above custom list position (2)
        {                                                   // is len -1 to avoid 'custom' item
          if(String.Compare(name.ProfileName,profile.Items[pos].ToString()) < 0)
            break;                                          //Add node before pos
        }
        profile.Items.Insert(pos, name.ProfileName);
        // The new profile copies the old one's settings, so the site keeps its effective
        // configuration under the new name.
        curProfile = new Profile(curProfile,name.ProfileName);    //Completely copy all element to new one
        
        curProfile.AddSite(curSite);                         //Add node to internal structure
        curProfile.LoadSitesUI(this,curSite);                   //Show other site options
        curProfile.LoadUI(this,curSite,true);                //Enable certain disable others
        profiles.Add(curProfile);                            //Add profile to local list
        UpdateSitesMenu();
        loading = false;
        ToggleAll();
        EnableApply();
      }
    }

    //This routine allows for the moving of a site from one profile to another
    private void MoveSite(string profileName)
    {
      loading = true;
      curProfile.SaveUI(this,curSite,false);
      
      TreeListViewNode site = sites.SelectedNode;
      sites.SelectedNode.Parent.Nodes.Remove(site);  //remove node from ui tree
      curProfile.RemoveSite(curSite);                              //remove node from internal profile

      int i;
      // If no profile has this name, i ends at Count and the index below throws. The caller must
      // pass an existing profile name.
      for(i = 0; i < profiles.Count;i++)
        if(profileName == profiles[i].Name)
          break;
      curProfile = profiles[i];

      curProfile.AddSite(curSite);                         //Add node to internal structure
      // The site is added to the UI tree here before the tree is expanded, because the next step
      // depends on SelectedNode having a parent again.
      curProfile.AddSiteUI(this,curSite,true);                //Show other site options
      curProfile.LoadUI(this,curSite,false);                //Enable certain disable others
      sites.SelectedNode.Parent.Expand();                     //Expand new sites profiles
      UpdateSitesMenu();
      // Loading is cleared before ToggleAll and EnableApply, so the move registers as a pending
      // change.
      loading = false;
      ToggleAll();
      EnableApply();
    }

    #endregion
  }
}

/*
 * Provides a labelled input control that offers one of three editors: a text box, a combo box or a
 * masked IP-address box. The editor is chosen by the controltype passed to the constructor. Each
 * constructor builds the designer layout, records the type in ControlType, then disables, and in
 * most cases hides, editors that type does not use. SelectedObject later reads ControlType to
 * route a value to or from the matching editor, and the getter always returns the value as a
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace customControls
{
  public partial class customInterface : UserControl
  {
    /// <summary>
    /// Set by every constructor and read by SelectedObject to pick the editor; defaults to
    /// editbox__type.
    /// </summary>
    controltype ControlType = controltype.editbox__type;
    /// <summary>
    /// Scratch field holding the last value read by the SelectedObject getter.
    /// </summary>
    string S;

    #region Constructor
    /// <summary>
    /// Only ipAddress_type and cmbBox_type change the editors here; editbox__type leaves all three
    /// as the designer set them.
    /// </summary>
    public customInterface(controltype controlType)
    {
      InitializeComponent();
      ControlType = controlType;
      switch (controlType)
      {
        case controltype.ipAddress_type:
          this.cmb_value.Enabled = false;
          this.cmb_value.Visible = false;
          this.eb_value.Enabled = false;
          this.eb_value.Visible = false;
          break;
        case controltype.cmbBox_type:
          this.ip_value.Enabled = false;
          this.eb_value.Enabled = false;
          this.eb_value.Visible = false;
          break;
      }
    }

    /// <summary>
    /// Only editbox__type is handled: the text box is prefilled with opt; any other type ignores
    /// opt.
    /// </summary>
    public customInterface(controltype controlType, string opt)
    {
      InitializeComponent();
      ControlType = controlType;
      switch (controlType)
      {
        case controltype.editbox__type:
          this.cmb_value.Enabled = false;
          this.cmb_value.Visible = false;
          this.ip_value.Visible = false;
          this.ip_value.Enabled = false;
          eb_value.Text = opt;
          break;
      }
    }
    public customInterface(controltype controlType,string[] cmb_opts)
    {
      InitializeComponent();
      ControlType = controlType;
      switch (controlType)
      {
        case controltype.cmbBox_type:
          // A null or empty array leaves the list empty, so SelectedObject can then select
          // nothing.
          if (cmb_opts != null && cmb_opts.Length > 0)
            cmb_value.Items.AddRange(cmb_opts);
          this.ip_value.Enabled = false;
          this.eb_value.Enabled = false;
          this.eb_value.Visible = false;
          break;
      }
    }
    #endregion
    /// <summary>
    /// Hides the inherited Control.Text so Text reads and writes the caption label instead.
    /// </summary>
    new public string Text
    {
      set
      {
        this.lbl.Text = value;
      }
      get
      {
        return(this.lbl.Text);
      }
    }
    public string GroupBoxText
    {
      set
      {
        this.gb.Text = value;
      }
    }

    public object SelectedObject
    {
      set
      {
        // Values of the wrong kind are ignored silently, e.g. an IPAddress set while ControlType
        // is editbox__type changes nothing.
        switch (ControlType)
        {
          case controltype.editbox__type:
            //need to entry with a string
            if (value is string)
              this.eb_value.Text = (string)value;
            break;
          case controltype.ipAddress_type:
            //need to entry with a IPAddress Object
            if(value is System.Net.IPAddress)
              this.ip_value.Text = ((System.Net.IPAddress)value).ToString();
            break;
          case controltype.cmbBox_type:
            //entry with the correct string
            if (this.cmb_value.Items.Contains(value))
              this.cmb_value.SelectedItem = value;
            break;
          default:
            throw new Exception("Error");
        }
      }
      get
      {
        switch (ControlType)
        {
          case controltype.editbox__type:
            //need to entry with a string
            S = eb_value.Text;
            break;
          case controltype.ipAddress_type:
            //need to entry with a IPAddress Object
            S = ip_value.Text;
            break;
          case controltype.cmbBox_type:
            //entry with the correct string
            S = (string)this.cmb_value.SelectedItem;
            break;
          default:
            throw new Exception("Error");
        }
        return (S);
      }
    }

  }

  #region Types enumaration
  public enum controltype
  {
    ipAddress_type,
    cmbBox_type,
    editbox__type
  }
  #endregion

}

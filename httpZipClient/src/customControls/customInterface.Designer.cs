namespace customControls {
  partial class customInterface {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(customControls.customInterface));
      this.lbl = new System.Windows.Forms.Label();
      this.gb = new System.Windows.Forms.GroupBox();
      this.cmb_value = new System.Windows.Forms.ComboBox();
      this.eb_value = new System.Windows.Forms.TextBox();
      this.ip_value = new System.Windows.Forms.MaskedTextBox();
      this.gb.SuspendLayout();
      this.SuspendLayout();
      // 
      // lbl
      // 
      resources.ApplyResources(this.lbl, "lbl");
      this.lbl.Name = "lbl";
      // 
      // gb
      // 
      resources.ApplyResources(this.gb, "gb");
      this.gb.Controls.Add(this.cmb_value);
      this.gb.Controls.Add(this.eb_value);
      this.gb.Controls.Add(this.ip_value);
      this.gb.Name = "gb";
      this.gb.TabStop = false;
      // 
      // cmb_value
      // 
      resources.ApplyResources(this.cmb_value, "cmb_value");
      this.cmb_value.FormattingEnabled = true;
      this.cmb_value.Name = "cmb_value";
      // 
      // eb_value
      // 
      resources.ApplyResources(this.eb_value, "eb_value");
      this.eb_value.Name = "eb_value";
      // 
      // ip_value
      // 
      resources.ApplyResources(this.ip_value, "ip_value");
      this.ip_value.Name = "ip_value";
      // 
      // customInterface
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.lbl);
      this.Controls.Add(this.gb);
      this.Enabled = false;
      this.Name = "customInterface";
      this.gb.ResumeLayout(false);
      this.gb.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label lbl;
    private System.Windows.Forms.GroupBox gb;
    private System.Windows.Forms.ComboBox cmb_value;
    private System.Windows.Forms.TextBox eb_value;
    private System.Windows.Forms.MaskedTextBox ip_value;
  }
}

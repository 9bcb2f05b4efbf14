namespace httpZipClient
{
    partial class Activation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Activation));
            this.label1 = new System.Windows.Forms.Label();
            this.email_box = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.License_box = new System.Windows.Forms.TextBox();
            this.activate = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.act_close = new System.Windows.Forms.Button();
            this.act_bar = new System.Windows.Forms.GroupBox();
            this.act_retact = new System.Windows.Forms.RadioButton();
            this.act_emailact = new System.Windows.Forms.RadioButton();
            this.act_options_box = new System.Windows.Forms.GroupBox();
            this.act_options_box.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(244, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter the e-mail address that you provided when you purchased the sofware.";
            // 
            // email_box
            // 
            this.email_box.Location = new System.Drawing.Point(15, 74);
            this.email_box.Name = "email_box";
            this.email_box.Size = new System.Drawing.Size(303, 20);
            this.email_box.TabIndex = 1;
            this.email_box.TextChanged += new System.EventHandler(this.emailchanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(13, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(244, 29);
            this.label2.TabIndex = 2;
            this.label2.Text = "Enter the license key that you received when you purchased the software.";
            // 
            // License_box
            // 
            this.License_box.Enabled = false;
            this.License_box.Location = new System.Drawing.Point(15, 155);
            this.License_box.Name = "License_box";
            this.License_box.Size = new System.Drawing.Size(303, 20);
            this.License_box.TabIndex = 3;
            this.License_box.TextChanged += new System.EventHandler(this.LicChanged);
            // 
            // activate
            // 
            this.activate.Enabled = false;
            this.activate.Location = new System.Drawing.Point(247, 197);
            this.activate.Name = "activate";
            this.activate.Size = new System.Drawing.Size(75, 23);
            this.activate.TabIndex = 4;
            this.activate.Text = "Activate";
            this.activate.UseVisualStyleBackColor = true;
            this.activate.Click += new System.EventHandler(this.activate_click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.ForestGreen;
            this.label4.Location = new System.Drawing.Point(12, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(199, 15);
            this.label4.TabIndex = 13;
            this.label4.Text = "Enter your license information";
            // 
            // act_close
            // 
            this.act_close.Location = new System.Drawing.Point(166, 197);
            this.act_close.Name = "act_close";
            this.act_close.Size = new System.Drawing.Size(75, 23);
            this.act_close.TabIndex = 16;
            this.act_close.Text = "Close";
            this.act_close.UseVisualStyleBackColor = true;
            this.act_close.Click += new System.EventHandler(this.act_close_Click);
            // 
            // act_bar
            // 
            this.act_bar.Location = new System.Drawing.Point(11, 184);
            this.act_bar.Name = "act_bar";
            this.act_bar.Size = new System.Drawing.Size(311, 4);
            this.act_bar.TabIndex = 15;
            this.act_bar.TabStop = false;
            // 
            // act_retact
            // 
            this.act_retact.AutoSize = true;
            this.act_retact.Location = new System.Drawing.Point(15, 19);
            this.act_retact.Name = "act_retact";
            this.act_retact.Size = new System.Drawing.Size(130, 17);
            this.act_retact.TabIndex = 17;
            this.act_retact.TabStop = true;
            this.act_retact.Text = "Retry online activation";
            this.act_retact.UseVisualStyleBackColor = true;
            // 
            // act_emailact
            // 
            this.act_emailact.AutoSize = true;
            this.act_emailact.Location = new System.Drawing.Point(15, 42);
            this.act_emailact.Name = "act_emailact";
            this.act_emailact.Size = new System.Drawing.Size(169, 17);
            this.act_emailact.TabIndex = 18;
            this.act_emailact.TabStop = true;
            this.act_emailact.Text = "Continue with E-mail activation";
            this.act_emailact.UseVisualStyleBackColor = true;
            // 
            // act_options_box
            // 
            this.act_options_box.Controls.Add(this.act_retact);
            this.act_options_box.Controls.Add(this.act_emailact);
            this.act_options_box.Location = new System.Drawing.Point(16, 186);
            this.act_options_box.Name = "act_options_box";
            this.act_options_box.Size = new System.Drawing.Size(281, 75);
            this.act_options_box.TabIndex = 19;
            this.act_options_box.TabStop = false;
            this.act_options_box.Text = "Activation options";
            this.act_options_box.Visible = false;
            // 
            // Activation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 228);
            this.Controls.Add(this.act_options_box);
            this.Controls.Add(this.activate);
            this.Controls.Add(this.act_close);
            this.Controls.Add(this.act_bar);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.License_box);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.email_box);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Activation";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "httpZip Activation";
            this.act_options_box.ResumeLayout(false);
            this.act_options_box.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox email_box;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox License_box;
        private System.Windows.Forms.Button activate;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Button act_close;
        public System.Windows.Forms.GroupBox act_bar;
        private System.Windows.Forms.RadioButton act_retact;
        private System.Windows.Forms.RadioButton act_emailact;
        private System.Windows.Forms.GroupBox act_options_box;
    }
}

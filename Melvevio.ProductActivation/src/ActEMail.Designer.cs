namespace Melvevio.ProductActivation
{
    partial class ActEMail
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.actcodesbox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.emailofrec = new System.Windows.Forms.TextBox();
            this.welcometext = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.actkey = new System.Windows.Forms.TextBox();
            this.GenActemail = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.ActHelp = new System.Windows.Forms.PictureBox();
            this.goback = new System.Windows.Forms.PictureBox();
            this.bcontinue = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcontinue)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(243, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "E-mail of Record:";
            // 
            // actcodesbox
            // 
            this.actcodesbox.Location = new System.Drawing.Point(335, 173);
            this.actcodesbox.Multiline = true;
            this.actcodesbox.Name = "actcodesbox";
            this.actcodesbox.Size = new System.Drawing.Size(196, 52);
            this.actcodesbox.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(244, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(284, 77);
            this.label1.TabIndex = 1;
            // 
            // emailofrec
            // 
            this.emailofrec.Location = new System.Drawing.Point(335, 149);
            this.emailofrec.Name = "emailofrec";
            this.emailofrec.Size = new System.Drawing.Size(196, 20);
            this.emailofrec.TabIndex = 3;
            // 
            // welcometext
            // 
            this.welcometext.AutoSize = true;
            this.welcometext.BackColor = System.Drawing.Color.White;
            this.welcometext.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcometext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(9)))), ((int)(((byte)(8)))));
            this.welcometext.Location = new System.Drawing.Point(244, 20);
            this.welcometext.Name = "welcometext";
            this.welcometext.Size = new System.Drawing.Size(129, 17);
            this.welcometext.TabIndex = 0;
            this.welcometext.Text = "E-mail Activation";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(243, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "Activation Code:";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(258, 281);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(180, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "Enter your Activation confirmation:";
            // 
            // actkey
            // 
            this.actkey.Location = new System.Drawing.Point(435, 278);
            this.actkey.Name = "actkey";
            this.actkey.Size = new System.Drawing.Size(96, 20);
            this.actkey.TabIndex = 8;
            this.actkey.TextChanged += new System.EventHandler(this.OnHashChanged);
            // 
            // GenActemail
            // 
            this.GenActemail.AutoSize = true;
            this.GenActemail.BackColor = System.Drawing.Color.White;
            this.GenActemail.Location = new System.Drawing.Point(338, 232);
            this.GenActemail.Name = "GenActemail";
            this.GenActemail.Size = new System.Drawing.Size(169, 13);
            this.GenActemail.TabIndex = 6;
            this.GenActemail.TabStop = true;
            this.GenActemail.Text = "Generate Activation E-mail Now  >";
            this.GenActemail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.GenActemail_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(247, 265);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(284, 2);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 54;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(-3, 311);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(554, 2);
            this.groupBox1.TabIndex = 55;
            this.groupBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Properties.Resources.p80_logo_1;
            this.pictureBox2.Location = new System.Drawing.Point(0, 313);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(229, 46);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 60;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(-1, -3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(229, 313);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 61;
            this.pictureBox3.TabStop = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.Enabled = false;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(230, -3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(319, 313);
            this.button2.TabIndex = 62;
            this.button2.UseVisualStyleBackColor = false;
            // 
            // ActHelp
            // 
            this.ActHelp.Image = Properties.Resources.btn_help;
            this.ActHelp.Location = new System.Drawing.Point(258, 325);
            this.ActHelp.Name = "ActHelp";
            this.ActHelp.Size = new System.Drawing.Size(73, 22);
            this.ActHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ActHelp.TabIndex = 65;
            this.ActHelp.TabStop = false;
            this.ActHelp.MouseLeave += new System.EventHandler(this.ActHelp_MLeave);
            this.ActHelp.Click += new System.EventHandler(this.ActHelp_Click);
            this.ActHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ActHelp_MDown);
            this.ActHelp.MouseHover += new System.EventHandler(this.ActHelp_MHover);
            this.ActHelp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ActHelp_Mup);
            // 
            // goback
            // 
            this.goback.Image = Properties.Resources.btn_goback;
            this.goback.Location = new System.Drawing.Point(371, 325);
            this.goback.Name = "goback";
            this.goback.Size = new System.Drawing.Size(73, 22);
            this.goback.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.goback.TabIndex = 64;
            this.goback.TabStop = false;
            this.goback.MouseLeave += new System.EventHandler(this.back_MLeave);
            this.goback.Click += new System.EventHandler(this.back_Click);
            this.goback.MouseDown += new System.Windows.Forms.MouseEventHandler(this.back_MDown);
            this.goback.MouseHover += new System.EventHandler(this.back_MHover);
            this.goback.MouseUp += new System.Windows.Forms.MouseEventHandler(this.back_Mup);
            // 
            // bcontinue
            // 
            this.bcontinue.Image = Properties.Resources.btn_continue;
            this.bcontinue.Location = new System.Drawing.Point(450, 325);
            this.bcontinue.Name = "bcontinue";
            this.bcontinue.Size = new System.Drawing.Size(73, 22);
            this.bcontinue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bcontinue.TabIndex = 63;
            this.bcontinue.TabStop = false;
            this.bcontinue.MouseLeave += new System.EventHandler(this.bcontinue_MLeave);
            this.bcontinue.Click += new System.EventHandler(this.bcontinue_Click);
            this.bcontinue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bcontinue_MDown);
            this.bcontinue.MouseHover += new System.EventHandler(this.bcontinue_MHover);
            this.bcontinue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bcontinue_Mup);
            // 
            // ActEMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(549, 359);
            this.Controls.Add(this.ActHelp);
            this.Controls.Add(this.goback);
            this.Controls.Add(this.bcontinue);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.GenActemail);
            this.Controls.Add(this.actkey);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.actcodesbox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.emailofrec);
            this.Controls.Add(this.welcometext);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActEMail";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.VisibleChange);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Activation_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcontinue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox actcodesbox;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox emailofrec;
        public System.Windows.Forms.Label welcometext;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox actkey;
        private System.Windows.Forms.LinkLabel GenActemail;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox ActHelp;
        private System.Windows.Forms.PictureBox goback;
        private System.Windows.Forms.PictureBox bcontinue;
    }
}

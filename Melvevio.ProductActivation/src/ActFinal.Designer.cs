namespace Melvevio.ProductActivation
{
    partial class ActFinal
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
            this.welcometext = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.actmsg = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.bclose = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bclose)).BeginInit();
            this.SuspendLayout();
            // 
            // welcometext
            // 
            this.welcometext.AutoSize = true;
            this.welcometext.BackColor = System.Drawing.Color.Transparent;
            this.welcometext.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcometext.ForeColor = System.Drawing.Color.DarkGreen;
            this.welcometext.Location = new System.Drawing.Point(193, 49);
            this.welcometext.Name = "welcometext";
            this.welcometext.Size = new System.Drawing.Size(0, 17);
            this.welcometext.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(9)))), ((int)(((byte)(8)))));
            this.label1.Location = new System.Drawing.Point(245, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(261, 34);
            this.label1.TabIndex = 54;
            // 
            // actmsg
            // 
            this.actmsg.BackColor = System.Drawing.Color.White;
            this.actmsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.actmsg.Location = new System.Drawing.Point(245, 71);
            this.actmsg.Name = "actmsg";
            this.actmsg.Size = new System.Drawing.Size(261, 157);
            this.actmsg.TabIndex = 55;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(-3, 311);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(554, 2);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.p80_logo_1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 313);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(229, 46);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 57;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(-1, -3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(229, 313);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 58;
            this.pictureBox2.TabStop = false;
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
            this.button2.TabIndex = 59;
            this.button2.UseVisualStyleBackColor = false;
            // 
            // bclose
            // 
            this.bclose.Image = Properties.Resources.btn_close;
            this.bclose.Location = new System.Drawing.Point(450, 325);
            this.bclose.Name = "bclose";
            this.bclose.Size = new System.Drawing.Size(73, 22);
            this.bclose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.bclose.TabIndex = 60;
            this.bclose.TabStop = false;
            this.bclose.MouseLeave += new System.EventHandler(this.bclose_MLeave);
            this.bclose.Click += new System.EventHandler(this.bclose_Click);
            this.bclose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bclose_MDown);
            this.bclose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bclose_Mup);
            // 
            // ActFinal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(549, 359);
            this.Controls.Add(this.bclose);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.actmsg);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.welcometext);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActFinal";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ActFinal";
            this.Shown += new System.EventHandler(this.VisibleChange);
            this.VisibleChanged += new System.EventHandler(this.VisibleChange);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bclose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Label welcometext;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label actmsg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox bclose;
    }
}

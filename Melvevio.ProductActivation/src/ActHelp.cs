/*
 * Shows a fixed-size help dialog for the activation wizard, with a heading built from the caller's
 * title, a side image the caller supplies, and the full text of Activation.txt from the
 * ActivationClass folder. The go-back picture button makes the wizard's next dialog the previous
 * one and closes the form with OK. On closing, the form hands its DialogResult to the
 * ActivationClass through SetRetAction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Melvevio.ProductActivation.Properties;

namespace Melvevio.ProductActivation
{
	public class ActHelp : System.Windows.Forms.Form
	{
		private TextBox helptext;
		public System.Windows.Forms.Label welcometext;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Must be non-null: the constructor reads its icon and folder from it.
		/// </summary>
		public ActivationClass m_AClassPtr; // Ptr to the Activation Class
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.PictureBox bcontinue;
		private System.Windows.Forms.PictureBox goback;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.helptext = new System.Windows.Forms.TextBox();
			this.welcometext = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.button1 = new System.Windows.Forms.Button();
			this.bcontinue = new System.Windows.Forms.PictureBox();
			this.goback = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bcontinue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.goback)).BeginInit();
			this.SuspendLayout();
			// 
			// helptext
			// 
			this.helptext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.helptext.Location = new System.Drawing.Point(245, 60);
			this.helptext.Multiline = true;
			this.helptext.Name = "helptext";
			this.helptext.ReadOnly = true;
			this.helptext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.helptext.ShortcutsEnabled = false;
			this.helptext.Size = new System.Drawing.Size(278, 217);
			this.helptext.TabIndex = 1;
			// 
			// welcometext
			// 
			this.welcometext.BackColor = System.Drawing.Color.White;
			this.welcometext.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.welcometext.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(137)), ((System.Byte)(9)), ((System.Byte)(8)));
			this.welcometext.Location = new System.Drawing.Point(242, 21);
			this.welcometext.Name = "welcometext";
			this.welcometext.Size = new System.Drawing.Size(224, 17);
			this.welcometext.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(-1, 311);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(554, 2);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::Melvevio.ProductActivation.Properties.Resources.p80_logo_1;
			this.pictureBox3.Location = new System.Drawing.Point(0, 313);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(229, 46);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 25;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Location = new System.Drawing.Point(-1, -3);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(229, 313);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 26;
			this.pictureBox4.TabStop = false;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.White;
			this.button1.Enabled = false;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(230, -3);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(319, 313);
			this.button1.TabIndex = 27;
			this.button1.UseVisualStyleBackColor = false;
			// 
			// bcontinue
			// 
			this.bcontinue.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_continue;
			this.bcontinue.Location = new System.Drawing.Point(450, 325);
			this.bcontinue.Name = "bcontinue";
			this.bcontinue.Size = new System.Drawing.Size(73, 22);
			this.bcontinue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.bcontinue.TabIndex = 28;
			this.bcontinue.TabStop = false;
			// 
			// goback
			// 
			this.goback.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_goback;
			this.goback.Location = new System.Drawing.Point(371, 325);
			this.goback.Name = "goback";
			this.goback.Size = new System.Drawing.Size(73, 22);
			this.goback.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.goback.TabIndex = 29;
			this.goback.TabStop = false;
			this.goback.MouseLeave += new System.EventHandler(this.back_MLeave);
			this.goback.Click += new System.EventHandler(this.back_Click);
			this.goback.MouseDown += new System.Windows.Forms.MouseEventHandler(this.back_MDown);
			this.goback.MouseHover += new System.EventHandler(this.back_MHover);
			this.goback.MouseUp += new System.Windows.Forms.MouseEventHandler(this.back_Mup);
			// 
			// ActHelp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(549, 359);
			this.Controls.Add(this.goback);
			this.Controls.Add(this.bcontinue);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.welcometext);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.helptext);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ActHelp";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Activated += new System.EventHandler(this.OnActivated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Activation_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bcontinue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.goback)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public ActHelp(string sTitle, ActivationClass ACPtr, Bitmap bmImage)
		{
			m_AClassPtr = ACPtr;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Set the icon
			this.Icon = m_AClassPtr.m_ProdAct.Icon;

			// Set the right icon
			pictureBox4.Image = bmImage;
			// Set the form title
			welcometext.Text = sTitle + " Activation Help";
			// The path is the folder plus a backslash and the file name; a missing file throws
			// here, so the form is never built.
			TextReader tmpReader = new StreamReader(m_AClassPtr.m_progfileloc+"\\Activation.txt");
			helptext.Text = tmpReader.ReadToEnd();
			tmpReader.Close();

			// Replaces the designer's continue image; no click handler is attached to this
			// picture.
			bcontinue.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_continue_no;
		}

		private void back_Click(object sender, System.EventArgs e)
		{
			// Copying the previous index into the next index makes the wizard return to the
			// earlier dialog.
			m_AClassPtr.m_iDlgNextIdx = m_AClassPtr.m_iDlgPrvIdx;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Pressing the button shows the hover image, and releasing or leaving the button restores
		/// the normal one.
		/// </summary>
		private void back_MDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			goback.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_goback_hover;
		}

		private void back_MLeave(object sender, System.EventArgs e)
		{
			goback.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_goback;
		}

		private void back_Mup(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			goback.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_goback;
		}

		private void back_MHover(object sender, System.EventArgs e)
		{
			goback.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_goback_hover;
		}

		private void buynow_Click(object sender, System.EventArgs e)
		{
			Process prog = new Process();
			prog.StartInfo.FileName = "http://www.softwarevendor.example/products/"+this.m_AClassPtr.m_AppName + "/buy";
			prog.Start();
		}

		private void Activation_FormClosed(object sender, System.EventArgs e)
		{
			// Passes false and the closing DialogResult, for example OK after go back.
			m_AClassPtr.SetRetAction(false, this.DialogResult);
		}

		private void OnActivated(object sender, System.EventArgs e)
		{
			// Clears any selection in the read-only help text each time the form is activated.
			this.helptext.DeselectAll();
		}
	}
}

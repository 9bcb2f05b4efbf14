/*
 * The welcome page of the product activation wizard: a modal form that shares one ActivationClass
 * object with the other wizard pages. The constructor reads the remaining trial days through that
 * object and fills in the title, option texts, icon, side image and buy button position. The
 * continue and help buttons and the e-mail link each write the next page index, and sometimes the
 * previous index and the activation flag, into the shared object, then close with OK so the loop
 * in ActivationClass.RunActivation shows the chosen page. Closing the form by any route reports a
 * return action through SetRetAction. The mouse handlers swap button bitmaps to give hover and
 * press feedback.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using Melvevio.ProductActivation.Properties;

namespace Melvevio.ProductActivation
{
	/// <summary>
	/// Start page of the wizard. It never opens another page itself; it records the choice in
	/// m_AClassPtr and closes with OK, and the caller picks the next page.
	/// </summary>
	public class Activation : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds the six window icons. The constructor indexes into it directly with iIconIdx, so
		/// an index outside 0 to 5 fails there.
		/// </summary>
		private System.Windows.Forms.ImageList iconList;
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.LinkLabel emaillink;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label welcometext;
		public System.Windows.Forms.RadioButton rlicense;
		public System.Windows.Forms.RadioButton rtrial;
		/// <summary>
		/// Shared wizard state. Every handler writes its navigation choice here rather than opening
		/// a form itself.
		/// </summary>
		public ActivationClass m_AClassPtr;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PictureBox bcontinue;
		private System.Windows.Forms.PictureBox goback;
		private System.Windows.Forms.PictureBox ActHelp;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button buynow;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Activation));
			this.emaillink = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.welcometext = new System.Windows.Forms.Label();
			this.rlicense = new System.Windows.Forms.RadioButton();
			this.rtrial = new System.Windows.Forms.RadioButton();
			this.iconList = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.bcontinue = new System.Windows.Forms.PictureBox();
			this.goback = new System.Windows.Forms.PictureBox();
			this.ActHelp = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.button1 = new System.Windows.Forms.Button();
			this.buynow = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.bcontinue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.goback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.SuspendLayout();
			// 
			// emaillink
			// 
			this.emaillink.AutoSize = true;
			this.emaillink.BackColor = System.Drawing.Color.White;
			this.emaillink.LinkColor = System.Drawing.Color.Gray;
			this.emaillink.Location = new System.Drawing.Point(271, 284);
			this.emaillink.Name = "emaillink";
			this.emaillink.Size = new System.Drawing.Size(55, 13);
			this.emaillink.TabIndex = 9;
			this.emaillink.TabStop = true;
			this.emaillink.Text = "linkLabel1";
			this.emaillink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.emaillink_LinkClicked);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(255, 81);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(155, 24);
			this.label1.TabIndex = 1;
			this.label1.Text = "Please select an option:";
			// 
			// welcometext
			// 
			this.welcometext.BackColor = System.Drawing.Color.White;
			this.welcometext.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.welcometext.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(137)), ((System.Byte)(9)), ((System.Byte)(8)));
			this.welcometext.Location = new System.Drawing.Point(254, 23);
			this.welcometext.Name = "welcometext";
			this.welcometext.Size = new System.Drawing.Size(233, 41);
			this.welcometext.TabIndex = 0;
			// 
			// rlicense
			// 
			this.rlicense.BackColor = System.Drawing.Color.White;
			this.rlicense.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rlicense.Location = new System.Drawing.Point(263, 150);
			this.rlicense.Name = "rlicense";
			this.rlicense.Size = new System.Drawing.Size(260, 47);
			this.rlicense.TabIndex = 3;
			this.rlicense.TabStop = true;
			this.rlicense.Text = "radioButton2";
			this.rlicense.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rlicense.UseVisualStyleBackColor = false;
			// 
			// rtrial
			// 
			this.rtrial.BackColor = System.Drawing.Color.White;
			this.rtrial.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rtrial.Location = new System.Drawing.Point(263, 105);
			this.rtrial.Name = "rtrial";
			this.rtrial.Size = new System.Drawing.Size(260, 39);
			this.rtrial.TabIndex = 2;
			this.rtrial.TabStop = true;
			this.rtrial.Text = "radioButton1";
			this.rtrial.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rtrial.UseVisualStyleBackColor = false;
			// 
			// iconList
			// 
			this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconList.ImageStream")));
			this.iconList.TransparentColor = System.Drawing.Color.Transparent;
			this.iconList.Images.SetKeyName(0, "ze.ico");
			this.iconList.Images.SetKeyName(1, "ce.ico");
			this.iconList.Images.SetKeyName(2, "cr.ico");
			this.iconList.Images.SetKeyName(3, "ld.ico");
			this.iconList.Images.SetKeyName(4, "sm.ico");
			this.iconList.Images.SetKeyName(5, "icon2.ico");
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(-1, 311);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(554, 2);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			// 
			// bcontinue
			// 
			this.bcontinue.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_continue;
			this.bcontinue.Location = new System.Drawing.Point(450, 325);
			this.bcontinue.Name = "bcontinue";
			this.bcontinue.Size = new System.Drawing.Size(73, 22);
			this.bcontinue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.bcontinue.TabIndex = 11;
			this.bcontinue.TabStop = false;
			this.bcontinue.MouseLeave += new System.EventHandler(this.bcontinue_MLeave);
			this.bcontinue.Click += new System.EventHandler(this.bcontinue_Click);
			this.bcontinue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bcontinue_MDown);
			this.bcontinue.MouseHover += new System.EventHandler(this.bcontinue_MHover);
			this.bcontinue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bcontinue_MLeave);
			// 
			// goback
			// 
			this.goback.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_goback;
			this.goback.Location = new System.Drawing.Point(371, 325);
			this.goback.Name = "goback";
			this.goback.Size = new System.Drawing.Size(73, 22);
			this.goback.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.goback.TabIndex = 12;
			this.goback.TabStop = false;
			// 
			// ActHelp
			// 
			this.ActHelp.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_help;
			this.ActHelp.Location = new System.Drawing.Point(258, 325);
			this.ActHelp.Name = "ActHelp";
			this.ActHelp.Size = new System.Drawing.Size(73, 22);
			this.ActHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.ActHelp.TabIndex = 13;
			this.ActHelp.TabStop = false;
			this.ActHelp.MouseLeave += new System.EventHandler(this.ActHelp_MLeave);
			this.ActHelp.Click += new System.EventHandler(this.ActHelp_Click);
			this.ActHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ActHelp_MDown);
			this.ActHelp.MouseHover += new System.EventHandler(this.ActHelp_MHover);
			this.ActHelp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ActHelp_Mup);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::Melvevio.ProductActivation.Properties.Resources.p80_logo_1;
			this.pictureBox3.Location = new System.Drawing.Point(0, 313);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(229, 46);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 14;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = global::Melvevio.ProductActivation.Properties.Resources.leftimg_buy_CR;
			this.pictureBox4.Location = new System.Drawing.Point(-1, -3);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(229, 313);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 15;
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
			this.button1.TabIndex = 16;
			this.button1.UseVisualStyleBackColor = false;
			// 
			// buynow
			// 
			this.buynow.BackColor = System.Drawing.Color.Transparent;
			this.buynow.BackgroundImage = global::Melvevio.ProductActivation.Properties.Resources.bynow;
			this.buynow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buynow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buynow.Image = global::Melvevio.ProductActivation.Properties.Resources.bynow;
			this.buynow.Location = new System.Drawing.Point(30, 243);
			this.buynow.Margin = new System.Windows.Forms.Padding(0);
			this.buynow.Name = "buynow";
			this.buynow.Size = new System.Drawing.Size(101, 30);
			this.buynow.TabIndex = 6;
			this.buynow.UseVisualStyleBackColor = false;
			this.buynow.Click += new System.EventHandler(this.buynow_Click);
			// 
			// Activation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(549, 359);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.ActHelp);
			this.Controls.Add(this.goback);
			this.Controls.Add(this.bcontinue);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buynow);
			this.Controls.Add(this.emaillink);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.welcometext);
			this.Controls.Add(this.rlicense);
			this.Controls.Add(this.rtrial);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Activation";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Activation_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.bcontinue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.goback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActHelp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// iIconIdx must be a valid index into iconList (0 to 5). It picks both the window icon and
		/// the vertical position of the buy button.
		/// </summary>
		public Activation(string sTitle, ActivationClass ACPtr, int iIconIdx, Bitmap bmImage)
		{
			// Both values start at 0 and are filled by GetExpire. In remote mode they come from
			// SetExpireInfo. Only the day count is used afterwards.
			int iExpireDaysLeft = 0;
			int iLoadCount = 0;

			// Stored before anything else, because GetExpire below and every event handler read
			// it.
			m_AClassPtr = ACPtr;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Set the icon
			this.Icon = Icon.FromHandle(((Bitmap)iconList.Images[iIconIdx]).GetHicon());

			// Replaces the designer's side image with the bitmap that ActivationClass picked using
			// selector 0.
			pictureBox4.Image = bmImage;

			// Set the form title
			this.Text = sTitle + " Product Activation";
			// Find out if the application is in trial mode
			m_AClassPtr.GetExpire(ref iExpireDaysLeft, ref iLoadCount);

			// With no trial days left, the trial option is disabled and license is preselected, so
			// continue cannot choose trial. When days remain, neither option starts checked, so
			// continue goes to page 2.
			if (iExpireDaysLeft == 0)
			{
				rlicense.Checked = true;
				rtrial.Enabled = false;
			}
			// For example, with 14 days left the second line reads "(14 days remaining for trial
			// use)". With 0 days left it still shows 0, next to the disabled option.
			rtrial.Text = "I would like to use " + sTitle + 
						  " in Trial mode\r\n(" + iExpireDaysLeft + 
						  " days remaining for trial use)";
			rlicense.Text = "I have purchased a " + sTitle + 
							" license and would like to activate the product";
			welcometext.Text = "Welcome to " + sTitle;
			emaillink.Text = "You can also activate " + sTitle + 
							" by e-mail.";
			// Back is drawn in its inactive look and has no handlers here, because this is the
			// first page.
			goback.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_goback_no;

			// Only the Y position of the buy button changes, for example index 0 or 5 gives 250, 1
			// or 4 gives 145, and any other gives 189.
			switch (iIconIdx)
			{
				case GGlobals.DEF_ICON_ZIPENABLE:
				case GGlobals.DEF_ICON_HTTPZIP:
					buynow.Location = new Point(buynow.Location.X,250);
					break;

				case GGlobals.DEF_ICON_CUSTOM_ER:
				case GGlobals.DEF_ICON_SERVER_M:
					buynow.Location = new Point(buynow.Location.X,145);
					break;

				default: // everything else
					buynow.Location = new Point(buynow.Location.X,189);
					break;
			}
		}

		private void bcontinue_Click(object sender, System.EventArgs e)
		{
			// True marks direct activation. The e-mail link uses the same next page 2 with false,
			// so this flag is what tells the two paths apart.
			this.m_AClassPtr.m_bRegAct = true;
			// Choosing trial sets DEF_iNoFrm (0), which stops the RunActivation loop. The program
			// then runs on in trial mode, with no further pages.
			if (rtrial.Checked) 
			{
				this.m_AClassPtr.m_iDlgNextIdx = GGlobals.DEF_iNoFrm;
			}
			else
			{
				this.m_AClassPtr.m_iDlgNextIdx = GGlobals.DEF_iLicEntryFrm;
			}
			// OK keeps the RunActivation loop going. Closing also raises FormClosed, which records
			// the return action.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Pressing the button shows the same bitmap as hovering over it.
		/// </summary>
		private void bcontinue_MDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.bcontinue.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_continue_hover;
		}

		/// <summary>
		/// Wired to both MouseLeave and MouseUp, so releasing the button or moving off it restores
		/// the normal image.
		/// </summary>
		private void bcontinue_MLeave(object sender, System.EventArgs e)
		{
			this.bcontinue.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_continue;
		}

		private void bcontinue_MHover(object sender, System.EventArgs e)
		{
			this.bcontinue.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_continue_hover;
		}

		private void ActHelp_Click(object sender, System.EventArgs e)
		{
			// Record this page as 1 so the back button on the help page returns here.
			this.m_AClassPtr.m_iDlgPrvIdx = GGlobals.DEF_iDecisionFrm;
			// Index 4 opens the help page, which reads m_iDlgPrvIdx to find its way back.
			this.m_AClassPtr.m_iDlgNextIdx = GGlobals.DEF_iHelpFrm;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void ActHelp_MDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ActHelp.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_help_hover;
		}

		/// <summary>
		/// Releasing the mouse button restores the normal help image, as leaving does.
		/// </summary>
		private void ActHelp_Mup(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.ActHelp.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_help;
		}

		private void ActHelp_MLeave(object sender, System.EventArgs e)
		{
			this.ActHelp.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_help;
		}

		private void ActHelp_MHover(object sender, System.EventArgs e)
		{
			this.ActHelp.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_help_hover;
		}

		private void emaillink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			m_AClassPtr.m_iDlgPrvIdx = GGlobals.DEF_iDecisionFrm; // Return to this page if user goes back
			// The e-mail path goes to the same licence entry page as continue. Only m_bRegAct
			// tells the two paths apart.
			m_AClassPtr.m_iDlgNextIdx = GGlobals.DEF_iLicEntryFrm;
            m_AClassPtr.m_bRegAct = false; // Set email activation Flag
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buynow_Click(object sender, System.EventArgs e)
		{
			// Opens the product's purchase page, whose path is built from m_AppName. The wizard
			// page stays open.
			Process prog = new Process();
			prog.StartInfo.FileName = "http://www.softwarevendor.example/products/"+
				this.m_AClassPtr.m_AppName + "/buy";
			prog.Start();
		}

		/// <summary>
		/// Passing false means this page never reports a completed activation. For example, OK with
		/// 5 trial days left gives DEF_TRL_CANCEL (2), while 0 days or a Cancel result gives
		/// DEF_EXP_CANCEL (1).
		/// </summary>
		private void Activation_FormClosed(object sender, System.EventArgs e)
		{
			// This runs on every close, including the title bar close box, so the caller always
			// gets whatever DialogResult holds then.
			m_AClassPtr.SetRetAction(false, this.DialogResult);
		}

	}
}

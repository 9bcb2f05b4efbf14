/*
 * Collects an e-mail address and a 20-character license key, checks them through the shared
 * ActivationClass, and closes with DialogResult.OK once it has recorded in m_AClassPtr which
 * dialog should come next. The key box stays disabled until the e-mail text looks like an address.
 * Typing in the key box and showing the form both run checkvalidlic, and only that method enables
 * Continue. Activating the form, or entering a usable e-mail, also tries clipboard text as the
 * key. Picture boxes act as buttons by swapping their normal and hover images on mouse events, and
 * every close reports back through SetRetAction.
 */
#region Imported Namespaces

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Melvevio.ProductActivation
{
	/// <summary>
	///
	/// Product activation licensing information dialog form.
	///
	/// </summary>

	public class ActFrmB : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Button buynow;
		public Label welcometext;
		private Label label1;
		private Label label3;
		public TextBox Licensekey;
		public TextBox emailkey;
		private GroupBox groupBox1;
		private PictureBox pictureBox3;
		private PictureBox ActHelp;
		private PictureBox goback;
		private PictureBox bcontinue;
		private PictureBox pictureBox4;
		private Button button1;
		/// <summary>
		/// Shared activation state: this form writes the dialog indexes and the license to it, and
		/// calls IsValidLic and SetRetAction on it.
		/// </summary>
		public ActivationClass m_AClassPtr;
		/// <summary>
		/// Holds the e-mail text from the moment a key passes IsValidLic, whether it was typed or
		/// came from the clipboard.
		/// </summary>
		public string m_email;

		/// <summary>
		///
		/// Also cleans up any resources being used.
		///
		/// </summary>

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the left image panel, a disabled white button1 behind the entry area, and
		/// picture boxes for Help, Back and Continue, then wires their events. button1 is added to
		/// Controls last, so it sits at the bottom of the z-order and the labels and text boxes
		/// draw over it.
		/// </summary>
		private void InitializeComponent()
		{
			this.buynow = new System.Windows.Forms.Button();
			this.welcometext = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.Licensekey = new System.Windows.Forms.TextBox();
			this.emailkey = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.ActHelp = new System.Windows.Forms.PictureBox();
			this.goback = new System.Windows.Forms.PictureBox();
			this.bcontinue = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.button1 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.goback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bcontinue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.SuspendLayout();
			// 
			// buynow
			// 
			this.buynow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buynow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buynow.Image = global::Melvevio.ProductActivation.Properties.Resources.bynow;
			this.buynow.Location = new System.Drawing.Point(30, 145);
			this.buynow.Margin = new System.Windows.Forms.Padding(0);
			this.buynow.Name = "buynow";
			this.buynow.Size = new System.Drawing.Size(101, 30);
			this.buynow.TabIndex = 7;
			this.buynow.UseVisualStyleBackColor = true;
			this.buynow.Click += new System.EventHandler(this.buynow_Click);
			// 
			// welcometext
			// 
			this.welcometext.AutoSize = true;
			this.welcometext.BackColor = System.Drawing.Color.White;
			this.welcometext.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.welcometext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(9)))), ((int)(((byte)(8)))));
			this.welcometext.Location = new System.Drawing.Point(259, 26);
			this.welcometext.Name = "welcometext";
			this.welcometext.Size = new System.Drawing.Size(239, 17);
			this.welcometext.TabIndex = 0;
			this.welcometext.Text = "Enter your licensing information";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(259, 84);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(262, 30);
			this.label1.TabIndex = 1;
			this.label1.Text = "Enter the e-mail address that you provided when you purchased the software.";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(259, 158);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(244, 32);
			this.label3.TabIndex = 3;
			this.label3.Text = "Enter the license key that you recived when you purchased the software.";
			// 
			// Licensekey
			// 
			this.Licensekey.Location = new System.Drawing.Point(262, 190);
			this.Licensekey.Name = "Licensekey";
			this.Licensekey.Size = new System.Drawing.Size(259, 20);
			this.Licensekey.TabIndex = 4;
			this.Licensekey.TextChanged += new System.EventHandler(this.LicChanged);
			// 
			// emailkey
			// 
			this.emailkey.Location = new System.Drawing.Point(262, 117);
			this.emailkey.Name = "emailkey";
			this.emailkey.Size = new System.Drawing.Size(259, 20);
			this.emailkey.TabIndex = 2;
			this.emailkey.TextChanged += new System.EventHandler(this.emailchanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(-1, 311);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(554, 2);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::Melvevio.ProductActivation.Properties.Resources.p80_logo_1;
			this.pictureBox3.Location = new System.Drawing.Point(0, 313);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(229, 46);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 19;
			this.pictureBox3.TabStop = false;
			// 
			// ActHelp
			// 
			this.ActHelp.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_help;
			this.ActHelp.Location = new System.Drawing.Point(258, 325);
			this.ActHelp.Name = "ActHelp";
			this.ActHelp.Size = new System.Drawing.Size(73, 22);
			this.ActHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.ActHelp.TabIndex = 18;
			this.ActHelp.TabStop = false;
			this.ActHelp.Click += new System.EventHandler(this.ActHelp_Click);
			this.ActHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ActHelp_MDown);
			this.ActHelp.MouseLeave += new System.EventHandler(this.ActHelp_MLeave);
			this.ActHelp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ActHelp_Mup);
			// 
			// goback
			// 
			this.goback.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_goback;
			this.goback.Location = new System.Drawing.Point(371, 325);
			this.goback.Name = "goback";
			this.goback.Size = new System.Drawing.Size(73, 22);
			this.goback.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.goback.TabIndex = 17;
			this.goback.TabStop = false;
			this.goback.Click += new System.EventHandler(this.back_Click);
			this.goback.MouseDown += new System.Windows.Forms.MouseEventHandler(this.back_MDown);
			this.goback.MouseHover += new System.EventHandler(this.back_MHover);
			this.goback.MouseLeave += new System.EventHandler(this.back_MLeave);
			this.goback.MouseUp += new System.Windows.Forms.MouseEventHandler(this.back_Mup);
			// 
			// bcontinue
			// 
			this.bcontinue.Image = global::Melvevio.ProductActivation.Properties.Resources.btn_continue;
			this.bcontinue.Location = new System.Drawing.Point(450, 325);
			this.bcontinue.Name = "bcontinue";
			this.bcontinue.Size = new System.Drawing.Size(73, 22);
			this.bcontinue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.bcontinue.TabIndex = 16;
			this.bcontinue.TabStop = false;
			this.bcontinue.Click += new System.EventHandler(this.bcontinue_Click);
			this.bcontinue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bcontinue_MDown);
			this.bcontinue.MouseHover += new System.EventHandler(this.bcontinue_MHover);
			this.bcontinue.MouseLeave += new System.EventHandler(this.bcontinue_MLeave);
			this.bcontinue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bcontinue_Mup);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Location = new System.Drawing.Point(-1, -3);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(229, 313);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 20;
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
			this.button1.TabIndex = 21;
			this.button1.UseVisualStyleBackColor = false;
			// 
			// ActFrmB
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(549, 359);
			this.Controls.Add(this.buynow);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.ActHelp);
			this.Controls.Add(this.goback);
			this.Controls.Add(this.bcontinue);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.emailkey);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.Licensekey);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.welcometext);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ActFrmB";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Activated += new System.EventHandler(this.OnFormEnter);
			this.VisibleChanged += new System.EventHandler(this.VisibleChange);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Activation_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActHelp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.goback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bcontinue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		///
		/// Constructor.
		///
		/// </summary>

		public ActFrmB(
			string sTitle,
			ActivationClass ACPtr,
			int iIconIdx,
			Bitmap bmImage)
		{
			// Stored before anything else, since the icon below and every handler read it.
			m_AClassPtr = ACPtr;
			InitializeComponent();

			Icon = m_AClassPtr.m_ProdAct.Icon;

			pictureBox4.Image = bmImage;
			Text = sTitle + " Product Activation";

			// Both start disabled: emailchanged enables the key box, and checkvalidlic enables
			// Continue.
			Licensekey.Enabled = false;
			bcontinue.Enabled = false;

			bcontinue.Image = Melvevio.ProductActivation.Properties.Resources.btn_continue_no;

			// Only the vertical position of the buy button changes: the custom icon keeps 145, the
			// two zip icons give 250, and every other index gives 189.
			switch(iIconIdx)
			{
				case GGlobals.DEF_ICON_CUSTOM_ER:
				{
					buynow.Location = new System.Drawing.Point(
						buynow.Location.X,
						145);
					break;
				}

				case GGlobals.DEF_ICON_ZIPENABLE:
				case GGlobals.DEF_ICON_HTTPZIP:
				{
					buynow.Location = new System.Drawing.Point(
						buynow.Location.X,
						250);
					break;
				}

				default:
				{
					buynow.Location = new System.Drawing.Point(
						buynow.Location.X,
						189);
					break;
				}
			}
		}

		// user hit back button

		private void back_Click(object sender, EventArgs e)
		{
			// Unlike Continue and Help, Back sets no m_iDlgPrvIdx.
			m_AClassPtr.m_iDlgNextIdx = GGlobals.DEF_iDecisionFrm;

			// Every navigation closes with OK, so the caller must read m_iDlgNextIdx to learn
			// where the user went.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// 
		/// Back Button mouse down.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void back_MDown(object sender, MouseEventArgs e)
		{
			goback.Image = Melvevio.ProductActivation.Properties.Resources.btn_goback_hover;
		}
		/// <summary>
		/// 
		/// Back Button mouse Leave.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void back_MLeave(object sender, EventArgs e)
		{
			goback.Image = Melvevio.ProductActivation.Properties.Resources.btn_goback;
		}
		/// <summary>
		/// 
		/// Back Button mouse up.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void back_Mup(object sender, MouseEventArgs e)
		{
			goback.Image = Melvevio.ProductActivation.Properties.Resources.btn_goback;
		}

		/// <summary>
		/// 
		/// Back Button MouseHover.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void back_MHover(object sender, EventArgs e)
		{
			goback.Image = Melvevio.ProductActivation.Properties.Resources.btn_goback_hover;
		}

		/// <summary>
		/// 
		/// continue Button click mouseevent
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bcontinue_Click(object sender, EventArgs e)
		{
			// Recorded so that the next dialog can return to this one.
			m_AClassPtr.m_iDlgPrvIdx = GGlobals.DEF_iLicEntryFrm;

			// If m_bRegAct is set, the flow jumps to the final dialog; otherwise it goes to the
			// mail dialog.
			m_AClassPtr.m_iDlgNextIdx = m_AClassPtr.m_bRegAct ? GGlobals.DEF_iFinalFrm : GGlobals.DEF_iMailFrm;

			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// 
		/// contintue Button Mousedown.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bcontinue_MDown(object sender, MouseEventArgs e)
		{
			bcontinue.Image = Melvevio.ProductActivation.Properties.Resources.btn_continue_hover;
		}
		/// <summary>
		/// 
		/// contintue Button MouseLeave.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bcontinue_MLeave(object sender, EventArgs e)
		{
			bcontinue.Image = Melvevio.ProductActivation.Properties.Resources.btn_continue;
		}
		/// <summary>
		/// 
		/// contintue Button Mouseup.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bcontinue_Mup(object sender, MouseEventArgs e)
		{
			bcontinue.Image = Melvevio.ProductActivation.Properties.Resources.btn_continue;
		}
		/// <summary>
		/// 
		/// continue Button MouseHover.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bcontinue_MHover(object sender, EventArgs e)
		{
			bcontinue.Image = Melvevio.ProductActivation.Properties.Resources.btn_continue_hover;
		}

		/// <summary>
		/// 
		/// Activation Help button function.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ActHelp_Click(object sender, EventArgs e)
		{
			m_AClassPtr.m_iDlgPrvIdx = GGlobals.DEF_iLicEntryFrm;
			m_AClassPtr.m_iDlgNextIdx = GGlobals.DEF_iHelpFrm;

			DialogResult = DialogResult.OK;
			Close();
		}
		/// <summary>
		/// 
		/// Activation Help button MouseDown function.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ActHelp_MDown(object sender, MouseEventArgs e)
		{
			ActHelp.Image = Melvevio.ProductActivation.Properties.Resources.btn_help_hover;
		}
		/// <summary>
		/// 
		/// Activation Help button Mouseup function.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ActHelp_Mup(object sender, MouseEventArgs e)
		{
			ActHelp.Image = Melvevio.ProductActivation.Properties.Resources.btn_help;
		}
		/// <summary>
		/// 
		/// Activation Help button MouseLeave function.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ActHelp_MLeave(object sender, EventArgs e)
		{
			ActHelp.Image = Melvevio.ProductActivation.Properties.Resources.btn_help;
		}
		/// <summary>
		/// 
		/// Activation Help button MouseHover function.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ActHelp_MHover(object sender, MouseEventArgs e)
		{
			ActHelp.Image = Melvevio.ProductActivation.Properties.Resources.btn_help_hover;
		}
		/// <summary>
		/// 
		/// Buy now Button function.
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buynow_Click(object sender, EventArgs e)
		{
			// Puts m_AppName into the purchase path and hands the address to Process.Start, which
			// opens it with its default handler.
			string buystring = @"http://www.vendor.example/products/"
							 + m_AClassPtr.m_AppName + "/buy";

			System.Diagnostics.Process.Start(buystring);
		}

		/// <summary>
		/// 
		/// Checks to see if the License key is valid
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VisibleChange(object sender, EventArgs e)
		{
			checkvalidlic();
		}

		/// <summary>
		/// 
		/// Checks to see if the License key is valid
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LicChanged(object sender, EventArgs e)
		{
			checkvalidlic();
		}

		/// <summary>
		/// 
		/// Checks to see if the email is valid
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void emailchanged(object sender, EventArgs e)
		{
			// A loose check: "a.b@c" passes because it contains both characters anywhere, while
			// "a@b" fails and clears the key through clearlic.
			if (emailkey.Text.Contains("@") && emailkey.Text.Contains("."))
			{
				Licensekey.Enabled = true;
				CheckClipboard();
			}
			else
				clearlic();
		}
		/// <summary>
		/// 
		/// Sets everything back to their default looks.
		/// 
		/// </summary>
		private void clearlic()
		{
			// Resets Continue to disabled with its greyed image and empties the key; it does not
			// change whether the key box is enabled.
			bcontinue.Enabled = false;
			Licensekey.Clear();
			Licensekey.Clear();

			bcontinue.Image = Melvevio.ProductActivation.Properties.Resources.btn_continue_no;
		}

		/// <summary>
		/// 
		/// This checks to see if the license is valid
		/// and ables the continue button comand.
		/// 
		/// </summary>
		private void checkvalidlic()
		{
			// Only a key of exactly 20 characters reaches IsValidLic; at 19 or 21 characters
			// Continue is disabled without a call.
			if (Licensekey.Text.Length == 20)
			{
				if (m_AClassPtr.IsValidLic(Licensekey.Text, emailkey.Text))
				{
					// The license is copied into the shared object only in remote mode.
					if (m_AClassPtr.m_bRemote)
						m_AClassPtr.m_sLicense = Licensekey.Text;

					m_email = emailkey.Text;

					bcontinue.Enabled = true;
					// Locks the accepted key against edits; typing a usable e-mail again
					// re-enables the box through emailchanged.
					Licensekey.Enabled = false;
				}
				else
				{
					bcontinue.Enabled = false;
				}
			}
			else
			{
				bcontinue.Enabled = false;
			}
		}

		/// <summary>
		///
		/// Form.Activated handler. Checks the clipboard for a license key.
		///
		/// </summary>

		private void OnFormEnter(object sender, EventArgs e)
		{
			CheckClipboard();
		}

		/// <summary>
		///
		/// Clipboard validation.
		///
		/// </summary>

		private void CheckClipboard()
		{
			IDataObject id = Clipboard.GetDataObject();

			// Null data or non-text clipboard content is skipped and the key box is left alone.
			if (id != null && id.GetDataPresent(DataFormats.Text))
			{
				string sClipboard = (string) id.GetData(DataFormats.Text);

				// Text of any other length is ignored; a 20-character text that fails validation
				// empties the key box instead.
				if (sClipboard.Length == 20)
				{
					if (m_AClassPtr.IsValidLic(sClipboard, emailkey.Text))
					{
						m_email = emailkey.Text;
						// Setting Text raises TextChanged when the value differs, so LicChanged
						// runs checkvalidlic, which enables Continue and locks the box.
						Licensekey.Text = sClipboard;

						// Restores the normal Continue image after clearlic may have greyed it;
						// whether Continue is enabled is still left to checkvalidlic.
						bcontinue.Image = Melvevio.ProductActivation.Properties.Resources.btn_continue;
					}
					else
						clearlic();
				}
			}
		}

		/// <summary>
		///
		/// In case the form is closed via user cancel.
		///
		/// </summary>

		private void Activation_FormClosed(object sender, EventArgs e)
		{
			// Runs on every close, so the navigation handlers above report OK here, together with
			// false.
			m_AClassPtr.SetRetAction(false, DialogResult);
		}
	} // Class
} // NameSpace

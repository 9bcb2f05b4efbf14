/*
 * Handles the manager form's UI events for the sites tree, the toolbar and the admin, caching and
 * exclusion option groups. Tab buttons switch groups through ShowGroup and swap their hover
 * images. Most option handlers only call EnableApply, and cache handlers also set bcacheref.
 * Selecting a site saves the old profile's UI and loads the new one with the loading flag set, so
 * guarded handlers ignore those changes. A few actions (the debug report toggle, clear log, clear
 * cache) act at once by writing an event state to a registry key through send_change_event instead
 * of waiting for OK or Apply, which call SaveSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Security.Principal;
using System.Security.Cryptography;
using System.IO;


using LidorSystems.IntegralUI.Lists;
using LidorSystems.IntegralUI;

using IPAddressControlLib;
using System.Collections.Generic;
using System.Diagnostics;
using Melvevio.ProductActivation;

using Microsoft.Win32;
using Microsoft.Web.Administration;
using Melvevio.MetabaseUtl;

namespace httpZip
{
	public partial class httpZipForm : Form
	{
		#region ShowTabGroup
		/// <summary>
		/// Each tab button click shows its option group through ShowGroup, and the matching
		/// MouseEnter and MouseLeave pair swaps the button image between hover, on and normal.
		/// </summary>
		private void showAdmin_Click(object sender, System.EventArgs e)
		{
			ShowGroup(TabGroup.Admin);
		}

		private void showAdmin_MouseEnter(object sender, System.EventArgs e)
		{
			showAdmin.Image = httpZip.Properties.Resources.btn_logging_hover;
		}

		private void showAdmin_MouseLeave(object sender, System.EventArgs e)
		{
			// On leave the image depends on whether the group is shown: the "on" image while
			// AdminOptGrp is visible, otherwise the normal one, so a selected tab keeps its
			// highlight after the pointer leaves.
			showAdmin.Image = (AdminOptGrp.Visible ? httpZip.Properties.Resources.btn_logging_on : httpZip.Properties.Resources.btn_logging);
		}

		private void showCaching_Click(object sender, System.EventArgs e)
		{
			ShowGroup(TabGroup.Caching);
		}

		private void showCaching_MouseEnter(object sender, System.EventArgs e)
		{
			showCaching.Image = httpZip.Properties.Resources.btn_caching_hover;
		}

		private void showCaching_MouseLeave(object sender, System.EventArgs e)
		{
			showCaching.Image = (CacheOptGrp.Visible ? httpZip.Properties.Resources.btn_caching_on : httpZip.Properties.Resources.btn_caching);		
		}

		private void showExclusions_Click(object sender, System.EventArgs e)
		{
			ShowGroup(TabGroup.Exclusion);
		}

		private void showExclusions_MouseEnter(object sender, System.EventArgs e)
		{
			showExclusions.Image = httpZip.Properties.Resources.btn_compression_hover;
		}

		private void showExclusions_MouseLeave(object sender, System.EventArgs e)
		{
			showExclusions.Image = (ExclusionOptGrp.Visible ? httpZip.Properties.Resources.btn_compression_on : httpZip.Properties.Resources.btn_compression);
		}

		private void showGeneral_Click(object sender, System.EventArgs e)
		{
			ShowGroup(TabGroup.General);
		}

		private void showGeneral_MouseEnter(object sender, System.EventArgs e)
		{
			showGeneral.Image = httpZip.Properties.Resources.btn_settings_hover;
		}

		private void showGeneral_MouseLeave(object sender, System.EventArgs e)
		{
			showGeneral.Image = (GeneralOptGrp.Visible ? httpZip.Properties.Resources.btn_settings_on : httpZip.Properties.Resources.btn_settings);
		}

		private void showSchemes_Click(object sender, System.EventArgs e)
		{
			ShowGroup(TabGroup.Schemes);
		}

		private void showSchemes_MouseEnter(object sender, System.EventArgs e)
		{
			
		}

		private void showSchemes_MouseLeave(object sender, System.EventArgs e)
		{
			
		}
		#endregion

		#region ToolBar

		/// <summary>
		/// Applies the on/off radio state to the selected tree node. It is skipped while loading,
		/// so LoadUI setting the radios does not rewrite site state.
		/// </summary>
		private void on_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				System.Diagnostics.Trace.Assert(sites.SelectedNode != null);
				onOff.BackColor = OnRadio.Checked ? Global.GetInstance().green : Global.GetInstance().red;
				int index = OnRadio.Checked ? (int)Icons.SiteOn : (int)Icons.SiteOff;

				sites.SuspendUpdate();


				// A null curSite means a profile node is selected, so every child site node gets
				// the new icon and its Profile.Site Enabled flag. Otherwise only the selected site
				// node's icon changes here, and curSite is updated further down.
				if (curSite == null)
				{
					foreach (TreeListViewNode node in sites.SelectedNode.Nodes) {
						node.ImageIndex = node.SelectedImageIndex = index;
						(node.Tag as Profile.Site).Enabled = OnRadio.Checked;
					}
				} else {
					sites.SelectedNode.ImageIndex = sites.SelectedNode.SelectedImageIndex = index;
				}

				// The start and stop menu items mirror the state: only the action that would
				// change it is enabled.
				menu_start.Enabled = !OnRadio.Checked;
				menu_stop.Enabled = OnRadio.Checked;

				sites.ResumeUpdate();
				// The old suffix is cut by length before the new one is appended. Turning on
				// removes 3 characters ("OFF") and turning off removes 2 ("ON"), e.g. "Status:
				// OFF" becomes "Status: " and then "Status: ON". This relies on the text ending
				// with the opposite suffix.
				status.Text = status.Text.Substring(0, status.Text.Length - (OnRadio.Checked ? "OFF".Length : "ON".Length));
				status.Text += (OnRadio.Checked ? "ON" : "OFF");

				if (curSite != null) {
					curSite.Enabled = OnRadio.Checked;
				} else {
					curProfile.Enabled = OnRadio.Checked;
				}

				ToggleAll();
				EnableApply();
			}
		}

		/// <summary>
		/// When SaveListGroups returns false the selection change is cancelled, and the current
		/// node stays selected.
		/// </summary>
		private void sites_BeforeSelect(object sender, ObjectCancelEventArgs e)
		{
			if (!SaveListGroups())
			{
				e.Cancel = true;
			}
		}

		private void sites_AfterSelect(object sender, ObjectEventArgs e)
		{
			if (!loading)
			{
				if (sites.SelectedNode != null)
				{
					// Work is done only when the selected node maps to a different profile or site
					// than the one currently shown.
					if ((curProfile != GetProfile()) || (curSite != GetSite())) 
					{
						// loading stays true across SaveUI and LoadUI, so handlers that test it,
						// such as on_CheckedChanged and profile_SelectedIndexChanged, ignore the
						// control changes those calls make. ToggleAll runs only after it is
						// cleared.
						loading = true;
						// sameProfile must be computed before curProfile is reassigned, because
						// both SaveUI and LoadUI receive it.
						bool sameProfile = curProfile == GetProfile();
						if (curProfile !=null)
						{
							// curProfile is null on the first selection and after remove_Click,
							// and then there is nothing to save.
							curProfile.SaveUI(this, curSite, sameProfile);
						}
						curProfile = GetProfile();
						curSite = GetSite();
						curProfile.LoadUI(this, curSite, sameProfile);
						UpdateSitesMenu();
						loading = false;
						ToggleAll();
					}
				}
			}
		}

		/// <summary>
		/// The profile combo either opens customization for the "Customize..." entry or moves the
		/// current site to the named profile. It is ignored while loading, so filling the combo
		/// does not move sites.
		/// </summary>
		private void profile_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!loading)
			{
				if (profile.Text == "Customize...")
				{
					CustomizeSite();
				}
				else
				{
					MoveSite(profile.Text);
				}
			}
		}

		private void remove_Click(object sender, System.EventArgs e)
		{
			// loading is set so that removing items from the profile combo and the tree does not
			// trigger the guarded handlers.
			loading = true;
			profile.Items.Remove(curProfile.Name);
			profiles.Remove(curProfile);
			sites.SelectedNode.Parent.Nodes.Remove(sites.SelectedNode);

			// Searches the sites menu from Constants.FirstCustomProfileMenuIdx for the item whose
			// text equals the removed profile's name. The loop stops at Count-1, so if no earlier
			// item matches, the item at index Count-1 is the one removed.
			int index=(int)Constants.FirstCustomProfileMenuIdx;
			for (; index<sitesmenu.Items.Count-1; ++index)
			{
				if (string.Compare(curProfile.Name, sitesmenu.Items[index].Text) == 0)
				{
					break;
				}
			}
			sitesmenu.Items.RemoveAt(index);
			loading = false;
			// curProfile is cleared before a new node is selected, so the AfterSelect that follows
			// sees null and skips SaveUI for the removed profile. The last child of the first root
			// node is then selected.
			curProfile = null;
			sites.Nodes[0].Nodes[sites.Nodes[0].Nodes.Count-1].Selected = true;
			EnableApply();
		}

		#endregion

		/// <summary>
		/// When already activated this shows the About dialog. Otherwise it hides the form while
		/// activation runs, then shows it again unless m_RetAction is 1, in which case the form
		/// closes.
		/// </summary>
		private void activateAbout_Click(object sender, EventArgs e)
		{
			//Show About dialog if we are already activated
			if (global.act.IsActivated())
			{
				About dlg = new About(version);
				dlg.ShowDialog();
				dlg.Dispose();
			}
			else
			{
				this.Hide();
				global.act.RunActivation();
				if (global.act.m_RetAction != 1)
				{
					//Switch About button allows activation
					if (global.act.IsActivated())
						activatehelp.Text = "A&bout...";
					this.Show();
				}
				else
					this.Close();
			}
		}

		/// <summary>
		/// OK saves and closes, Cancel closes without saving, and Apply saves and keeps the form
		/// open.
		/// </summary>
		private void ok_Click(object sender, System.EventArgs e)
		{
			SaveSettings();
			Close();
		}

		private void cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void apply_Click(object sender, System.EventArgs e)
		{
			SaveSettings();
		}

		/// <summary>
		/// Writes an event to the writable EKey registry key under HKLM. ieventset goes to
		/// "estate", the current site's ID goes to "esite" when a site is selected, and "evalue" is
		/// flipped.
		/// </summary>
		void send_change_event(int ieventset)
		{
			int ieventvalue;
			object value = null;

			RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melvevio\httpZip\Value\EKey", true);
			key.SetValue("estate", ieventset);

			// curSite.ID is a string read through int.Parse, so a non-numeric ID throws a
			// FormatException here.
			if (curSite != null)
				key.SetValue("esite", int.Parse(curSite.ID));

			// XOR with 1 flips the low bit, so a stored 0 becomes 1 and a 1 becomes 0, while a
			// missing value starts at 1. evalue therefore changes on every call, even when estate
			// and esite repeat.
			if ((value = key.GetValue("evalue")) != null)
			{
				ieventvalue = int.Parse(value.ToString());
				ieventvalue = ieventvalue ^ 1;
			}
			else
			{
				ieventvalue = 1;
			}
			key.SetValue("evalue", ieventvalue);
			key.Close();        //Save to EKey
		}

		private void MainGroup_Click(object sender, System.EventArgs e)
		{
			// Profiles named "Optimal", "High" and "Low" are treated as read-only. Clicking the
			// main group only informs the user and does not block edits itself.
			if (curProfile.Name == "Optimal" || curProfile.Name == "High" || curProfile.Name == "Low")
			{
				MessageBox.Show("The current profile is a read only profile.\r\nPlease create a custom profile in order to change the settings.", "httpZip Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}


		/// <summary>
		/// A mouse-down with Ctrl and Shift held adds the hidden Admin_AdvancedTab to the admin
		/// group. The IndexOf check keeps it from being added twice.
		/// </summary>
		private void AdminOptGrp_MouseDown(object sender, MouseEventArgs e)
		{
			if (((Control.ModifierKeys & Keys.Control) == Keys.Control) &&    
			    ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) &&
				(AdminOptGrp.Controls.IndexOf(Admin_AdvancedTab) == -1))
				AdminOptGrp.Controls.Add(Admin_AdvancedTab);
		}

		private void Admin_Adv_DbgReport_CheckedChanged(object sender, EventArgs e)
		{
			int dbgvalue;

			// Unlike most option handlers, this one sends its change at once through
			// send_change_event, with 0x00000100 when checked and 0 when cleared, rather than
			// waiting for Apply.
			dbgvalue = Admin_Adv_DbgReport.Checked ? 0x00000100 : 0x00000000;
			send_change_event(dbgvalue);
		}

		private void Admin_Adv_DbgReportInMem_CheckedChanged(object sender, EventArgs e)
		{
			EnableApply();
		}

		private void Admin_Adv_FileDiagQry_CheckedChanged(object sender, EventArgs e)
		{
			EnableApply();
		}

		private void Admin_Adv_FileDiag_CheckedChanged(object sender, EventArgs e)
		{
			EnableApply();
		}

		private void Admin_Adv_CacheHFlg_CheckedChanged(object sender, EventArgs e)
		{
			EnableApply();
		}
		
		private void Admin_Adv_DisStaticCache_CheckedChanged(object sender, EventArgs e)
		{
			// Sets bcacheref, as the cache handlers below do, before enabling Apply.
			bcacheref = true;
			EnableApply();
		}
		
		private void Admin_Adv_DisableCrashDump_CheckedChanged(object sender, EventArgs e)
		{
			b_crashdumpgen = Admin_Adv_DisableCrashDump.Checked;
			EnableApply();
		}

		private void Report_ShowWebReport_Click(object sender, System.EventArgs e)
		{
			string uristr;
		
			if (curSite.HostName.Length != 0)
			{
				uristr = @"http://" + curSite.HostName;
			}
			else
			{
				uristr = @"http://"+"localhost";
			}

			if (curSite.Port != 0)
			{
				uristr = uristr + ":" + curSite.Port.ToString();
			}

			uristr += "/httpzipreport/report.htm";
			Process.Start(uristr);		
		}

		private void enablereport_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableApply();
			// The detail view option can be used only while reporting is enabled.
			Report_Detail_View.Enabled = Report_enablerept.Checked;
		}
	
		private void ReportLocation_TextChanged(object sender, System.EventArgs e)
		{
			EnableApply();
		}

		private void Report_Detail_View_CheckedChanged(object sender, EventArgs e)
		{
			EnableApply();
		}

		private void logrep_log_browse_Click(object sender, System.EventArgs e)
		{
            ExclFileList.SaveEdit();
			// Browse for the report log file const
			FolderBrowserDialog choosefolder = new FolderBrowserDialog();
			choosefolder.Description = "Select reports file dump directory";
			choosefolder.ShowNewFolderButton = true;
			choosefolder.RootFolder = Environment.SpecialFolder.MyComputer;
			DialogResult result = choosefolder.ShowDialog();
			if (result == DialogResult.OK)
			{
				// The chosen folder gets a trailing backslash, e.g. "D:\reports" becomes
				// "D:\reports\".
				Report_reportpath.Text = choosefolder.SelectedPath + @"\";
			}
		}
	
		private void Reportlog_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableApply();
		}

		private void Report_clearLog_Click(object sender, System.EventArgs e)
		{
			// Clearing the log is sent at once as event state 4, and only after the user answers
			// Yes.
			DialogResult ret = MessageBox.Show("Are you sure you want to clear the log for the site "+curSite.Name+"?",
			"httpZip", 
			MessageBoxButtons.YesNo, 
			MessageBoxIcon.Question);
			if (ret == DialogResult.Yes)
				send_change_event(4);	
		}

		private void Admin_IPS_PermitAll_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableApply();
		}

		private void addAdminIP_Click(object sender, System.EventArgs e)
		{
			//lets give real strings
			ReportIPList.AddItem(new string[] { "0.0.0.0" }, true, true);
			EnableApply();
		}

		private void DelRepIP_Click(object sender, System.EventArgs e) {
			// Apply is enabled only when RemoveSelected reports that a row was removed, and the
			// other list delete handlers here follow the same rule.
			if (ReportIPList.RemoveSelected())
			{
				EnableApply();
			}
		}

		/// <summary>
		/// Selection is cancelled when ReportIPList.BeforeSelect returns false. BeforeSelect,
		/// AfterSelect and Click are forwarded the same way to each list helper below.
		/// </summary>
		private void adminIP_BeforeSelect(object sender, ObjectCancelEventArgs e) {
			if (!ReportIPList.BeforeSelect())
			{
				e.Cancel = true;
			}
		}

		private void AdminIP_AfterSelect(object sender, ObjectEventArgs e) {
			ReportIPList.AfterSelect();
		}

		private void AdminIP_Click(object sender, System.EventArgs e)
		{
			// e is cast with as, so a click that is not a mouse event passes null to HandleClick.
			ReportIPList.HandleClick(e as MouseEventArgs);
		}

		private void Cache_filestat_ValueChanged(object sender, System.EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		private void clearcache_Click(object sender, System.EventArgs e)
		{
			// After a Yes answer, event state 2 is sent at once. Unlike the option handlers, this
			// does not set bcacheref or enable Apply.
			DialogResult ret = MessageBox.Show("Are you sure you want to clear cache for the site "+curSite.Name+"?",
			"httpZip", 
			MessageBoxButtons.YesNo, 
			MessageBoxIcon.Question);
			if (ret == DialogResult.Yes)
				send_change_event(2);
		}

		private void enablecaching_CheckedChanged(object sender, System.EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		private void Cache_LCSize_CheckedChanged(object sender, System.EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		private void Cache_ECacheStream_CheckedChanged(object sender, System.EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		private void Cache_MCSize_TextChanged(object sender, System.EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		private void Cache_ExpAndLastModTime_CheckedChanged(object sender, System.EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		private void Cache_LastModTimeOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		/// <summary>
		/// Adds an editable placeholder path row "c:\".
		/// </summary>
		private void CachePathAdd_Click(object sender, System.EventArgs e)
		{
			//lets give real strings
			CacheByPathList.AddItem(new string[] { @"c:\" }, true, true);
			bcacheref = true;
			EnableApply();
		}

		private void Cache_PathDel_Click(object sender, System.EventArgs e) {
			if (CacheByPathList.RemoveSelected())
			{
				bcacheref = true;
				EnableApply();
			}
		}

		private void CachePath_BeforeSelect(object sender, ObjectCancelEventArgs e) {
			if (!CacheByPathList.BeforeSelect())
			{
				e.Cancel = true;
			}
		}

		private void CachePath_AfterSelect(object sender, ObjectEventArgs e) {
			CacheByPathList.AfterSelect();
		}

		private void CachePath_Click(object sender, System.EventArgs e)
		{
			CacheByPathList.HandleClick(e as MouseEventArgs);
		}

		private void Cache_OverCacheBType_CheckedChanged(object sender, System.EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}
	
		private void Cache_NeverCache_CheckedChanged(object sender, System.EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		private void Cache_AlwaysCache_CheckedChanged(object sender, System.EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		private void Cache_FolderAdd_Click(object sender, System.EventArgs e)
		{
            // Commits any edit in progress in the path list before the dialog opens.
            CacheByPathList.SaveEdit();
			FolderBrowserDialog choosefolder = new FolderBrowserDialog();
			choosefolder.Description = "Select the directory that you want to exclude";
			choosefolder.ShowNewFolderButton = true;
			choosefolder.RootFolder = Environment.SpecialFolder.MyComputer;
			DialogResult result = choosefolder.ShowDialog();
			if (result == DialogResult.OK)
			{
				// The chosen folder becomes a wildcard pattern, e.g. "C:\site\img" becomes
				// "C:\site\img\*".
				string selpath = choosefolder.SelectedPath +@"\*";

					// With a row selected in Cache_ByPathList, the pattern replaces that row's
					// text, its first subitem and the editor control's text. With no row selected,
					// it is added as a new row.
					if(Cache_ByPathList.SelectedItems.Count > 0)
					{
						Cache_ByPathList.SelectedItem.Text = selpath;
						Cache_ByPathList.SelectedItem.SubItems[0].Text = selpath;
						Cache_ByPathList.UpdateLayout();
						CacheByPathList.SetControlText(selpath);
					}
					else
					{
						CacheByPathList.AddItem(new string[] { selpath }, true, true);
					}
				
				// bcacheref and Apply change only when the dialog returns OK.
				bcacheref = true;
				EnableApply();
			}
		}

		private void Cache_FileAdd_Click(object sender, System.EventArgs e)
		{
            CacheByPathList.SaveEdit();
			OpenFileDialog choosefolder = new OpenFileDialog();
			choosefolder.Filter="All Files|*.*";          
			choosefolder.Title = "Select a File for exclusion";
			DialogResult result = choosefolder.ShowDialog();
			if (result == DialogResult.OK)
			{
				string filepath = choosefolder.FileName;
				CacheByPathList.AddItem(new string[] { filepath }, true, true);
				bcacheref = true;
				EnableApply();
			}
		}

		private void CacheTypeAdd_Click(object sender, System.EventArgs e)
		{
			// New type rows start as ".???" for the user to edit.
			CacheByTypeList.AddItem(new string[] { ".???" }, true, true);
			bcacheref = true;
			EnableApply();
		}

		private void CacheTypedel_Click(object sender, System.EventArgs e)
		{
			// Delete Cache By Type
			if (CacheByTypeList.RemoveSelected()) {
				bcacheref = true;
				EnableApply();
			}
		}

		private void CacheType_BeforeSelect(object sender, ObjectCancelEventArgs e) {
			if (!CacheByTypeList.BeforeSelect())
			{
				e.Cancel = true;
			}
		}

		private void CacheType_AfterSelect(object sender, ObjectEventArgs e) {
			CacheByTypeList.AfterSelect();
		}

		private void CacheType_Click(object sender, System.EventArgs e)
		{
			CacheByTypeList.HandleClick(e as MouseEventArgs);
		}

		private void CacheDynamicAdd_Click(object sender, System.EventArgs e)
		{
			//lets give real strings
			CacheDynamicList.AddItem(new string[] { "New Value" }, true, true);
			bcacheref = true;
			EnableApply();
		}

		private void CacheDynamic_BeforeSelect(object sender, ObjectCancelEventArgs e) {
			if (!CacheDynamicList.BeforeSelect())
			{
				e.Cancel = true;
			}
		}

		private void CacheDynamic_AfterSelect(object sender, ObjectEventArgs e) {
			CacheDynamicList.AfterSelect();
		}

		private void CacheDynamic_Click(object sender, System.EventArgs e)
		{
			CacheDynamicList.HandleClick(e as MouseEventArgs);
		}

		private void Cache_DC_AddETab_CheckedChanged(object sender, EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		private void Cache_DC_cachecookie_CheckedChanged(object sender, EventArgs e)
		{
			// The cookie value box follows the checkbox, and Update_cookieState(true) then applies
			// the same rule.
			cookie_value.Enabled = Cache_DC_cachecookie.Checked;
			Update_cookieState(true);
			bcacheref = true;
			EnableApply();
		}
		/// <summary>
		/// Enables the cookie value box only when cache-by-cookie is checked and bstate is true, so
		/// passing false disables it whatever the checkbox says.
		/// </summary>
		private void Update_cookieState(bool bstate)
		{
			cookie_value.Enabled = (Cache_DC_cachecookie.Checked && bstate);
		}

		private void Cache_DC_cacheuqs_CheckedChanged(object sender, EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		private void Cache_cookieval_OnChange(object sender, EventArgs e)
		{
			bcacheref = true;
			EnableApply();
		}

		private void Excl_enable_brwexcl_CheckedChanged(object sender, EventArgs e)
		{
			EnableApply();
		}

		private void ExclBrowserAdd_Click(object sender, EventArgs e)
		{
            int i, j=0;
			// Both the browser name and the search string must be non-empty. Otherwise nothing
			// changes and Apply is not enabled.
			if(Excl_Brwser_name.Text.Length == 0)
			{
				return;
			}

			if(Excl_brwsr_srchstr.Text.Length == 0)
			{
				return;
			}

			string [] brwserstring = null;

			for(i=0;i<curProfile.l_ExclBrowserList.Count;i++)
			{
				brwserstring = curProfile.l_ExclBrowserList[i];
				// j becomes the highest id in column 2 among the entries scanned, and a new entry
				// gets j+1. For example, ids "1" and "4" give "5", and an empty list gives "1".
				j = (Convert.ToInt32(brwserstring[2]) > j) ? Convert.ToInt32(brwserstring[2]): j;
				// An entry with the same name and search string stops the loop with i below Count.
				// No new entry is added, but brwserstring then holds the matched entry for the
				// view step.
				if(brwserstring[0] == Excl_Brwser_name.Text && brwserstring[1] == Excl_brwsr_srchstr.Text)
				{
					//Error dup browser string with same mime type
					break;
				}
			}
			if(i==curProfile.l_ExclBrowserList.Count)
			{
				j++;

				// New entries are stored as {name, search string, id}, and the name is also added
				// to the name combo.
				brwserstring = new string[3];
				brwserstring[0] = Excl_Brwser_name.Text;
				brwserstring[1] = Excl_brwsr_srchstr.Text;
				brwserstring[2] = (j).ToString();
				curProfile.l_ExclBrowserList.Add(brwserstring);
				string title = brwserstring[0];
				Excl_Brwser_name.Items.Add(title);
			}
			
			if(brwserstring!=null)
			{
				// The node goes under the top-level node whose text equals Excl_MimeList.Text. If
				// none matches, the list entry exists but no node is shown.
				for(i=0;i<Excl_BrowserList.Nodes.Count;i++)
				{
					if(Excl_BrowserList.Nodes[i].Text == Excl_MimeList.Text)
					{
						//Add Node in view
						TreeListViewNode node = new TreeListViewNode(brwserstring[0]);
						TreeListViewSubItem sitem = new TreeListViewSubItem();
						TextBox textbox = new TextBox();

						textbox.Text = brwserstring[0];
						sitem.Tag = brwserstring;
						sitem.Control = textbox;
						node.SubItems.Add(new TreeListViewSubItem(brwserstring[0]));

						textbox = new TextBox();
						textbox.Text = brwserstring[1];
						sitem.Control = textbox;

						// The node's subitems show the name and then the search string.
						node.SubItems.Add(new TreeListViewSubItem(brwserstring[1]));

						Excl_BrowserList.Nodes[i].Nodes.Add(node);
						node.EnsureVisible();
						node.Expand();
						break;
					}
				}
			}
			EnableApply();
		}

		/// <summary>
		/// Picking a name copies the search string of the first entry with that name. With no
		/// match, the search box keeps its text.
		/// </summary>
		private void Excl_Brwser_name_changed(object sender, EventArgs e)
		{
			{
				string[] brwserstring;
				int i;
				for(i=0; i< curProfile.l_ExclBrowserList.Count;i++)
				{
					brwserstring = curProfile.l_ExclBrowserList[i];
					if(brwserstring[0] == Excl_Brwser_name.Text)
					{
						Excl_brwsr_srchstr.Text = brwserstring[1];
						break;
					}
				}
			}
		}

		private void Excl_delBrowser_Click(object sender, EventArgs e)
		{
			// Only a selected node without children is removed, so a group node holding browser
			// entries stays.
			if(Excl_BrowserList.SelectedNode != null && Excl_BrowserList.SelectedNode.Nodes.Count == 0)
			{
				Excl_BrowserList.SelectedNode.Remove();
			}
			// Apply is enabled even when nothing was removed.
			EnableApply();
		}

		private void ExclBrowser_BeforeSelect(object sender, ObjectCancelEventArgs e) {
		}

		private void ExclBrowser_AfterSelect(object sender, ObjectEventArgs e) {
			// Selects the first mime list item whose text begins with the node's text. FindString
			// returns -1 when none matches, and setting -1 clears the selection.
			Excl_MimeList.SelectedIndex = Excl_MimeList.FindString(Excl_BrowserList.SelectedNode.Text);
		}

		private void ExclBrowser_Click(object sender, System.EventArgs e)
		{
		}

		private void Excl_ByProt_no10_CheckedChanged(object sender, EventArgs e)
		{
			EnableApply();
		}

		private void Excl_ByProt_no11_CheckedChanged(object sender, EventArgs e)
		{
			EnableApply();
		}

		/// <summary>
		/// Adds "/" as an editable placeholder URL row.
		/// </summary>
		private void ExclByURLAdd_Click(object sender, System.EventArgs e)
		{
			//lets give real strings
            ExclURLList.AddItem(new string[] { "/" }, true, true);
			EnableApply();
		}

		private void Excl_ByURL_DelURL_Click(object sender, System.EventArgs e) {
			if (ExclURLList.RemoveSelected())
			{
				EnableApply();
			}
		}

		private void ExclByURL_BeforeSelect(object sender, ObjectCancelEventArgs e) {
			if (!ExclURLList.BeforeSelect())
			{
				e.Cancel = true;
			}
		}

		private void ExclByURL_AfterSelect(object sender, ObjectEventArgs e) {
			ExclURLList.AfterSelect();
		}

		private void ExclByURL_Click(object sender, System.EventArgs e)
		{
			ExclURLList.HandleClick(e as MouseEventArgs);
		}


		private void Excl_ByURL_EnableURL_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableApply();
		}

		private void Excl_ByFile_BrwsFile_Click(object sender, System.EventArgs e)
		{
            ExclFileList.SaveEdit();
			OpenFileDialog choosefolder = new OpenFileDialog();
			choosefolder.Filter="All Files|*.*";          
			choosefolder.Title = "Select a File for exclusion";
			DialogResult result = choosefolder.ShowDialog();
			if (result == DialogResult.OK)
			{
				// GetFullPath turns the chosen file name into an absolute path before it is added.
				string filepath = System.IO.Path.GetFullPath(choosefolder.FileName);
				ExclFileList.AddItem(new string[] { filepath }, true, true);
				EnableApply();
			}
		}

		private void Excl_ByFile_BrwsDir_Click(object sender, System.EventArgs e)
		{
            ExclFileList.SaveEdit();
			FolderBrowserDialog choosefolder = new FolderBrowserDialog();
			choosefolder.Description = "Select the directory that you want to exclude";
			choosefolder.ShowNewFolderButton = true;
			choosefolder.RootFolder = Environment.SpecialFolder.MyComputer;
			DialogResult result = choosefolder.ShowDialog();
			if (result == DialogResult.OK)
			{
				// Folders are stored as wildcard patterns, e.g. "C:\site\private" becomes
				// "C:\site\private\*".
				string selpath = choosefolder.SelectedPath +@"\*";
                ExclFileList.AddItem(new string[] { selpath }, true, true);
				EnableApply();
			}
		}

		/// <summary>
		/// Adds "c:\" as an editable placeholder file row.
		/// </summary>
		private void ExclByFileAdd_Click(object sender, System.EventArgs e)
		{
			//lets give real strings
			ExclFileList.AddItem(new string[] { @"c:\" }, true, true);
			EnableApply();
		}

		private void Excl_FileDelete_Click(object sender, System.EventArgs e) {
			if (ExclFileList.RemoveSelected())
			{
				EnableApply();
			}
		}

		private void ExclByFile_BeforeSelect(object sender, ObjectCancelEventArgs e) {
			if (!ExclFileList.BeforeSelect())
			{
				e.Cancel = true;
			}
		}

		private void ExclByFile_AfterSelect(object sender, ObjectEventArgs e) {
			ExclFileList.AfterSelect();
		}

		private void ExclByFile_Click(object sender, System.EventArgs e)
		{
			ExclFileList.HandleClick(e as MouseEventArgs);
		}

		private void ExclByIPAdd_Click(object sender, System.EventArgs e)
		{
			//lets give real strings
			ExclIpList.AddItem(new string[] { "192.168.0.1" }, true, true);
			EnableApply();
		}

		private void Excl_IPAdd_delip_Click(object sender, System.EventArgs e) {
			if (ExclIpList.RemoveSelected())
			{
				EnableApply();
			}
		}

		private void ExclByIP_BeforeSelect(object sender, ObjectCancelEventArgs e) {
			if (!ExclIpList.BeforeSelect())
			{
				e.Cancel = true;
			}
		}

		private void ExclByIP_AfterSelect(object sender, ObjectEventArgs e) {
			ExclIpList.AfterSelect();
		}

		private void ExclByIP_Click(object sender, System.EventArgs e)
		{
			ExclIpList.HandleClick(e as MouseEventArgs);
		}

		private void Excl_Req_Accept_Encode_CheckedChanged(object sender, EventArgs e)
		{
			// The sub-options are refreshed only for a customizable profile. For other profiles
			// their enabled state is left as it is, while Apply is still enabled.
			bool profile_state = CustomizableProfile();

			if (profile_state)
				Update_Excl_req_opt(true);
			EnableApply();
		}
		/// <summary>
		/// The allow-common and require-exact options are enabled only while accept-encoding
		/// exclusion is checked and bstate is true, so passing false disables both.
		/// </summary>
		public void Update_Excl_req_opt(bool bstate)
		{
			Excl_Req_Allow_Common.Enabled = (Excl_Req_Accept_Encode.Checked && bstate);
			Excl_Req_Require_exact.Enabled = (Excl_Req_Accept_Encode.Checked && bstate);
		}

		private void Excl_Req_Allow_Common_CheckedChanged(object sender, EventArgs e)
		{
			EnableApply();
		}

		private void Excl_Req_Require_exact_CheckedChanged(object sender, EventArgs e)
		{
			EnableApply();
		}
	}
}

/*
 * Moves a compression profile's settings from the form into Profile fields, from those fields into
 * the registry, and builds the tree and menu entries that show profiles and their sites. SaveUI
 * reads control states into the fields, and SaveSettings only writes fields, so SaveUI must run
 * first for the registry to match the form. Per-profile values go to a subkey named after the
 * profile under a Profiles key in HKEY_LOCAL_MACHINE. Several debug and notification switches go
 * to the shared parent key instead. Profile also owns the list of Site objects that SaveSettings
 * serializes and that LoadSitesUI and AddSiteUI turn into child nodes of the profile's tree node.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Diagnostics;

using System.Security.Cryptography;

using Microsoft.Win32;
using Microsoft.Web.Administration;

using LidorSystems.IntegralUI.Lists;

using Melvevio.Util;

namespace httpZip
{
	public partial class httpZipForm : System.Windows.Forms.Form {
		private partial class Profile {
			/// <summary>
			/// Holds one web site's ID, name, enabled flag, log folder and binding values; only
			/// Enabled can change after construction.
			/// </summary>
			public class Site {
				private string id;
				private string name;
				private bool enabled;
				private string ipaddress;
				private int port;
				private string hostname;
				private string slogfolder;

				/// <summary>
				/// Copies only the ID, name and enabled flag; the new object's log folder, address
				/// and host name stay null and its port stays 0.
				/// </summary>
				public Site(Site site) {
					id = site.id;
					name = site.name;
					enabled = site.enabled;
				}

				public Site(string id, string name, bool enable, string logfolder, string ip, int port, string hostn) {
					this.id = id;
					this.name = name;
					enabled = enable;
					if(logfolder != null)
						slogfolder = logfolder;
					ipaddress = ip;
					this.port = port;
					if(hostn != null)
						hostname = hostn;
				}
				public string ID { get { return id; } }
				public string Name { get { return name; } }
				public bool Enabled {
					set { enabled = value; }
					get { return enabled; }
				}
				public string LogFolder { get { return slogfolder; } }
				public string IpAddress { get { return ipaddress; } }
				public int Port { get { return port; } }
				public string HostName { get { return hostname; } }
			}
			/// <summary>
			/// The integer values of these enums are what SaveUI derives from radio-button
			/// positions and what SaveSettings writes to the registry, so reordering members
			/// changes stored settings.
			/// </summary>
			private enum CacheModtimes { ExpAndLastModTime, LastModTime }
			enum CacheFileHow { NeverCache, AlwaysCache };
			private enum Acceptencode { AllowCommon, RequireExact }
			private enum GenStream { CompressStream, BufferStream }
			private enum GenChunks { CompressChks, BufferChks }

			/// <summary>
			/// Copies the form's controls into this profile's fields. The on/off state goes to the
			/// given site, or to the profile field when site is null; that path sets the field
			/// directly, so the sites' own flags are left as they are. With minimal set, nothing
			/// else is read.
			/// </summary>
			public void SaveUI(httpZipForm form, Site site, bool minimal) {
				if(site != null)
					site.Enabled = form.OnRadio.Checked;
				else
					enabled = form.OnRadio.Checked;
				if(minimal)
					return;

				TreeListView l_BrowserList;
				b_IPAll = form.Admin_IPS_PermitAll.Checked;
				b_Report = form.Report_enablerept.Checked;
				b_ReportDetView = form.Report_Detail_View.Checked;
				// Stored as the whole-number refresh value, a comma, then the Report_logrefint
				// text, so a value of 30 gives "30," followed by that text; int.Parse throws
				// FormatException if the value's text is not a whole number.
				s_RefreshLog = int.Parse(form.refresh_inc.Value.ToString()).ToString()+","+form.Report_logrefint.Text;
				// Each list field is cleared and refilled from its control's items in display
				// order, so it mirrors the form exactly, duplicates included.
				l_IPList.Clear();
				for(int k=0;k<form.RepAdminIPs.Items.Count;k++)
					l_IPList.Add(form.RepAdminIPs.Items[k].Text);
				b_Akamaizer = form.Admin_Adv_Akamaizer.Checked;
				b_Contlength = form.Admin_Adv_ContLength.Checked;
				b_MimeHeader = form.Admin_Adv_MimeHeader.Checked;
				b_NortIntSec = form.Admin_Adv_NortIntSec.Checked;
				b_MemoryManage = form.Admin_Adv_MemoryManagement.Checked;
				b_Statuscode = form.Admin_Adv_StatusCode.Checked;
				b_DisStaticCache = form.Admin_Adv_DisStaticCache.Checked;
				b_dbgdiag = form.Admin_Adv_FileDiag.Checked;
				b_dbgdiagqry = form.Admin_Adv_FileDiagQry.Checked;
				b_dbgreport = form.Admin_Adv_DbgReport.Checked;
				// An empty box is read as 1000, the size used when "StrmBuffer" is absent.
				i_strmbuffersize = int.Parse(form.Admin_Adv_StrmBufferSize.Text.Length == 0 ? "1000" : form.Admin_Adv_StrmBufferSize.Text);
				b_dbgcachehdr = form.Admin_Adv_CacheHFlg.Checked;
				b_dbgmem = form.Admin_Adv_DbgReportInMem.Checked;
				b_disablenotify = form.Admin_Adv_DisNotification.Checked;
				b_metaexcp = form.Admin_Adv_MetaExcp.Checked;
				s_metaexcplist = form.Admin_Adv_MetaExcpList.Text;
				b_snglthrdprocess = form.Admin_Adv_SingleThread.Checked;

				b_Cache = form.Cache_enablecache.Checked;
				b_NoLimit = form.Cache_LCSize.Checked;
				// Empty numeric boxes count as 0 here and in the scheme sizes below; any other
				// non-integer text makes int.Parse throw FormatException, leaving fields read so
				// far updated and the rest unchanged.
				i_Limit = int.Parse(form.Cache_MCSize.Text.Length == 0 ? "0" : form.Cache_MCSize.Text);
				RadioButton[] rdbtCacheTime = { form.Cache_LastModTimeOnly, form.Cache_ExpAndLastModTime };
				// The checked button's array position becomes the enum value: the first button
				// stores 0, the second 1. If neither is checked, the field keeps its earlier
				// value. The encode, stream and chunk options below use the same pattern.
				for(int k=1;k<=rdbtCacheTime.Length;k++) {
					if(rdbtCacheTime[k-1].Checked) {
						en_CacheExpModTime = (CacheModtimes)(k-1);
						break;
					}
				}
				l_CachePathList.Clear();
				for(int k=0;k<form.Cache_ByPathList.Items.Count;k++)
					l_CachePathList.Add(form.Cache_ByPathList.Items[k].Text);
				l_CacheTypeList.Clear();
				for(int k=0;k<form.Cache_ByTypeList.Items.Count;k++)
					l_CacheTypeList.Add(form.Cache_ByTypeList.Items[k].Text);
				b_EtabVal = form.Cache_DC_AddETab.Checked;
				b_CacheCookie = form.Cache_DC_cachecookie.Checked;
				b_CacheQueryStr = form.Cache_DC_cacheuqs.Checked;
				l_CacheDynamicList.Clear();
				for(int k=0;k<form.Cache_DC_DynamicList.Items.Count;k++)
					l_CacheDynamicList.Add(form.Cache_DC_DynamicList.Items[k].Text);
				s_cookiename = form.cookie_value.Text;

				l_ExclURLList.Clear();
				for(int k=0;k<form.Excl_ByURL_URLList.Items.Count;k++)
					l_ExclURLList.Add(form.Excl_ByURL_URLList.Items[k].Text);
				l_ExclFileList.Clear();
				for(int k=0;k<form.Excl_ByFile_PathList.Items.Count;k++)
					l_ExclFileList.Add(form.Excl_ByFile_PathList.Items[k].Text);
				l_ExclIPList.Clear();
				for(int k=0;k<form.Excl_ByIP_IPList.Items.Count;k++)
					l_ExclIPList.Add(form.Excl_ByIP_IPList.Items[k].Text);
				// Bit mask of excluded HTTP versions: 1 for no10 and 2 for no11, so both checked
				// give 3.
				i_HTTPExcl = form.Excl_ByProt_no10.Checked ? 1 : 0;
				i_HTTPExcl |= form.Excl_ByProt_no11.Checked ? 2 : 0;
				b_EnableURL = form.Excl_ByURL_EnableURL.Checked;
				b_BrwsrExcl = form.Excl_enable_brwexcl.Checked;
				l_BrowserList = form.Excl_BrowserList;
				l_GenContentList.Clear();
				List<string[]> mimelist = null;
				// Each top-level node becomes a row. Item 0 is the part after '/' in the first
				// column (or the whole text when it does not split in two), and item 1 is the
				// state kept in the second column's Tag. Then comes one value per child node,
				// taken from item 2 of the l_ExclBrowserList entry whose first item matches the
				// child's text; an unmatched child leaves null.
				for(int k=0;k<l_BrowserList.Nodes.Count;k++) {
					string[] data = new string[2+l_BrowserList.Nodes[k].Nodes.Count];
					string[] temp = l_BrowserList.Nodes[k].SubItems[0].Text.Split('/');
					data[0] = temp.Length == 2 ? temp[1] : temp[0];
					data[1] = l_BrowserList.Nodes[k].SubItems[1].Tag.ToString();
					for(int j=0;j<l_BrowserList.Nodes[k].Nodes.Count;j++) {
						foreach(string[] entry in l_ExclBrowserList) {
							if(l_BrowserList.Nodes[k].Nodes[j].Text == entry[0]) {
								data[j+2] = entry[2];
								break;
							}
						}
					}	
					// A group is pushed only when the next group starts, so the last one is added
					// after the loop. With no nodes at all, mimelist stays null and no group is
					// added.
					if(temp.Length == 1) {
						if(k != 0)
							l_GenContentList.Add(mimelist);
						mimelist = new List<string[]>();
					}
					// A node text without '/' opens a new group, so nodes "text", "text/html" and
					// "image" give two groups: [text, html] and [image]. mimelist is null until
					// the first such node, so if the first node contains '/', this Add throws
					// NullReferenceException.
					mimelist.Add(data);
				}
				if(mimelist != null && mimelist.Count > 0)
					l_GenContentList.Add(mimelist);

				b_RequireHeader = form.Excl_Req_Accept_Encode.Checked;
				RadioButton[] rdbtEncode = { form.Excl_Req_Allow_Common, form.Excl_Req_Require_exact };
				for(int k=1;k<=rdbtEncode.Length;k++) {
					if(rdbtEncode[k-1].Checked) {
						en_EncodeType = (Acceptencode)(k-1);
						break;
					}
				}

				
				// Each compression-level row is kept as a two-item array of its first and second
				// columns.
				l_GenComLvlList.Clear();
				for(int k=0;k<form.Gen_CL_List.Items.Count;k++)
					l_GenComLvlList.Add(new string[]
							{form.Gen_CL_List.Items[k].SubItems[0].Text,
							 form.Gen_CL_List.Items[k].SubItems[1].Text});
				
				RadioButton[] rdbtStream = { form.Gen_SD_BuffStrm, form.Gen_SD_CompressStrm };
				for(int k=1;k<=rdbtStream.Length;k++) {
					if(rdbtStream[k-1].Checked) {
						en_streamOpt = (GenStream)(k-1);
						break;
					}
				}
				RadioButton[] rdbtChunks = { form.Gen_SD_BuffChk, form.Gen_SD_CompChk };
				for(int k=1;k<=rdbtChunks.Length;k++) {
					if(rdbtChunks[k-1].Checked) {
						en_chunksOpt = (GenChunks)(k-1);
						break;
					}
				}
				bdefonly = form.deflate_only.Checked;
				b_Deflate = form.Gen_CS_deflate.Checked;
				b_bzip2 = form.Gen_CS_bzip2.Checked;
				b_gzip = form.Gen_CS_gzip.Checked;
				b_wsrem =form.Gen_CS_wsremoval.Checked;
				
				b_DefState = form.Sch_Def_Enable.Checked;
				i_DefBufMax = int.Parse(form.Sch_Def_bmax.Text.Length == 0 ? "0" : form.Sch_Def_bmax.Text);
				i_DefBufMin = int.Parse(form.Sch_Def_bmin.Text.Length == 0 ? "0" : form.Sch_Def_bmin.Text);
				i_DefChkMax = int.Parse(form.Sch_Def_cmax.Text.Length == 0 ? "0" : form.Sch_Def_cmax.Text);
				i_DefMinRespSize = int.Parse(form.Sch_Def_minresp.Text.Length == 0 ? "0" : form.Sch_Def_minresp.Text);
				i_DefMaxRespSize = int.Parse(form.Sch_Def_maxresp.Text.Length == 0 ? "0" : form.Sch_Def_maxresp.Text);
				
				b_Bzip2State = form.Sch_enable_bzip2.Checked;
				i_Bzip2BufMax = int.Parse(form.Sch_bzip2_bmax.Text.Length == 0 ? "0" : form.Sch_bzip2_bmax.Text);
				i_Bzip2BufMin = int.Parse(form.Sch_bzip2_bmin.Text.Length == 0 ? "0" : form.Sch_bzip2_bmin.Text);
				i_Bzip2ChkMax = int.Parse(form.Sch_bzip2_cmax.Text.Length == 0 ? "0" : form.Sch_bzip2_cmax.Text);
				i_Bzip2MaxRespSize = int.Parse(form.Sch_bzip2_maxresp.Text.Length == 0 ? "0" : form.Sch_bzip2_maxresp.Text);
				i_Bzip2MinRespSize = int.Parse(form.Sch_bzip2_minresp.Text.Length == 0 ? "0" : form.Sch_bzip2_minresp.Text);
				
				b_GzipState = form.Sch_gzip_enable.Checked;
				i_GzipBufMax = int.Parse(form.Sch_gzip_bmax.Text.Length == 0 ? "0" : form.Sch_gzip_bmax.Text);
				i_GzipBufMin = int.Parse(form.Sch_gzip_bmin.Text.Length == 0 ? "0" : form.Sch_gzip_bmin.Text);
				i_GzipChkMax = int.Parse(form.Sch_gzip_cmax.Text.Length == 0 ? "0" : form.Sch_gzip_cmax.Text);
				i_maxsize = int.Parse(form.Sch_gzip_maxresp.Text.Length == 0 ? "0" : form.Sch_gzip_maxresp.Text);
				i_minsize = int.Parse(form.Sch_gzip_minresp.Text.Length == 0 ? "0" : form.Sch_gzip_minresp.Text);
				
				b_SrcOptState = form.Sch_SOpt_Enable.Checked;
				b_WsWhite = form.Sch_SOpt_Remwhite.Checked;
				b_WsComment = form.Sch_SOpt_Remcom.Checked;
				b_WsLower = form.Sch_SOpt_LowCase.Checked;
				b_WsCss = form.Sch_SOpt_RemCssWs.Checked;
				b_WsCssCom = form.Sch_SOpt_RemCSSCom.Checked;
			}
			/// <summary>
			/// Writes the profile's fields to the registry, creating the profile's subkey if it is
			/// missing. If the Profiles key itself is missing, OpenSubKey returns null and the next
			/// call throws NullReferenceException. Most values are strings of 0/1 or decimal
			/// numbers; HTTPExcl is passed as an int and so is stored as a DWORD.
			/// </summary>
			public void SaveSettings() {
				bool posteventh = false;
				RegistryKey hklm = Registry.LocalMachine;
				RegistryKey hkvaluekey = hklm.OpenSubKey("SOFTWARE\\Melvevio\\httpZip\\Value\\Profiles", true);
				string[] subKeyNames = hkvaluekey.GetSubKeyNames();
				int i = 0;
				// Linear search for a subkey with the profile's name; i equals the count only when
				// none matches.
				for(; i < subKeyNames.Length;i++)
					if(subKeyNames[i] == name)
						break;

				if(i == subKeyNames.Length)
					hkvaluekey.CreateSubKey(name); 

				RegistryKey hkprofilekey = hklm.OpenSubKey("SOFTWARE\\Melvevio\\httpZip\\Value\\Profiles\\"+name, true);
				// Parent key shared by all profiles; every value written to it below is global, so
				// the profile saved last decides it.
				RegistryKey hkvalue      = hklm.OpenSubKey("SOFTWARE\\Melvevio\\httpZip\\Value", true);
				string[] values    = new string[sites.Count];
				// Each site becomes "ID,enabled,logfolder" with enabled as 1 or 0; a site with ID
				// 3, enabled and no log folder, gives "3,1,".
				for(i=0;i < sites.Count;i++)
					values[i] = sites[i].ID+","+(sites[i].Enabled ? "1" : "0")+","+sites[i].LogFolder;
				hkprofilekey.SetValue("Sites", values,RegistryValueKind.MultiString);
				hkprofilekey.SetValue("IPAll", b_IPAll ? "1" : "0");
				hkprofilekey.SetValue("Report", b_Report ? "1" : "0");
				hkprofilekey.SetValue("ReportDetView", b_ReportDetView ? "1" : "0");
				hkprofilekey.SetValue("RefreshLog", s_RefreshLog.ToString());
				string iplist = "";
				// Joins the admin IPs with commas and no trailing comma; an empty list writes an
				// empty string.
				for(i=0;i<l_IPList.Count;i++) {
					iplist += l_IPList[i];
					if(i+1 < l_IPList.Count)
						iplist += ",";
				}
				hkprofilekey.SetValue("IPList", iplist, RegistryValueKind.String);
				int SafeHeaders = 0;
				// When a flag is false this ORs SafeHeaders into itself, which leaves it
				// unchanged. The result is a bit mask: MimeHeader 1, ContLength 2, Akamaizer 4,
				// NortIntSec 8, MemoryManage 16, StatusCode 32. For example MimeHeader and
				// StatusCode alone give 33.
				SafeHeaders |= b_MimeHeader ? 1 : SafeHeaders;
				SafeHeaders |= b_Contlength ? 2 : SafeHeaders;
				SafeHeaders |= b_Akamaizer  ? 4 : SafeHeaders;
				SafeHeaders |= b_NortIntSec ? 8 : SafeHeaders;
				SafeHeaders |= b_MemoryManage ? 16 : SafeHeaders;
				SafeHeaders |= b_Statuscode ? 32 : SafeHeaders;
				hkprofilekey.SetValue("SafeHeaders", SafeHeaders.ToString());

				int Diagnostics = 0;
				// Same idiom as SafeHeaders: file diagnostics 1, query diagnostics 2, both 3.
				Diagnostics |= b_dbgdiag ? 1 : Diagnostics;
				Diagnostics |= b_dbgdiagqry ? 2 : Diagnostics;
				hkprofilekey.SetValue("Diagnostics", Diagnostics.ToString());				
				hkprofilekey.SetValue("StrmBuffer", i_strmbuffersize.ToString());
				hkprofilekey.SetValue("CacheFlag", b_dbgcachehdr ? "1" : "0");
				hkprofilekey.SetValue("DisStaticCache", b_DisStaticCache ? "1" : "0");
				hkvalue.SetValue("cdbgrpt", b_dbgreport ? "1" : "0");
				// A fixed value, written on every save regardless of the form.
				hkvalue.SetValue("MaxDbgFS", "25000000");
				hkvalue.SetValue("disnotify",b_disablenotify ? "1" : "0");
				hkvalue.SetValue("Metaexp", b_metaexcp ? "1" : "0");
				hkvalue.SetValue("Metaexplist", s_metaexcplist);
				hkvalue.SetValue("cdbgrptlck",b_snglthrdprocess ? "1" : "0");
				hkvalue.SetValue("cdbgmem", b_dbgmem ? "1" : "0");
				// Read from a static field of the form, so it is the same whichever profile is
				// saved.
				hkvalue.SetValue("CrashDump", httpZipForm.b_crashdumpgen ? "1" : "0");

				hkprofilekey.SetValue("Cache", b_Cache ? "1" : "0");
				hkprofilekey.SetValue("CacheStream", b_cachestream ? "1" : "0");
				hkprofilekey.SetValue("NoLimit", b_NoLimit? "1" : "0");
				hkprofilekey.SetValue("Limit", i_Limit.ToString());
				hkprofilekey.SetValue("CacheHeaders", ((int)en_CacheExpModTime).ToString());
				string cachepaths = string.Join(",",l_CachePathList.ToArray());
				hkprofilekey.SetValue("CacheExclude", cachepaths, RegistryValueKind.String);
				string cachetypes   = string.Join(",",l_CacheTypeList.ToArray());
				hkprofilekey.SetValue("CacheExt", cachetypes, RegistryValueKind.String);
				hkprofilekey.SetValue("CacheCookie", b_CacheCookie ? "1" : "0");
				hkprofilekey.SetValue("DynamicCache", b_CacheQueryStr ? "1" : "0");
				hkprofilekey.SetValue("CacheCookieName", s_cookiename);

				hkprofilekey.SetValue("HTTPExcl", i_HTTPExcl);
				string value = null;
				string[] browsers = new string[l_ExclBrowserList.Count];
				// Each exclusion entry is joined with a comma after its first two items only, so
				// {a, b, c} becomes "a,b,c".
				for(i=0; i<l_ExclBrowserList.Count; i++) {
					value = null;
					int j = 0;
					foreach(string val in l_ExclBrowserList[i]) {
						value += val;
						if(j < 2)
							value += ",";
						j++;
					}
					browsers[i] = value;
				}
				hkprofilekey.SetValue("Browsers", browsers, RegistryValueKind.MultiString);
				string filenames = string.Join(",", l_ExclFileList.ToArray());
				hkprofilekey.SetValue("NewExclude", filenames, RegistryValueKind.String);
				hkprofilekey.SetValue("BrowseExclusion", b_BrwsrExcl ? "1" : "0" );
				hkprofilekey.SetValue("RequireHeader", b_RequireHeader ? "1" : "0" );
				hkprofilekey.SetValue("EncodeType", ((int)en_EncodeType).ToString());
				browsers = new string[l_GenContentList.Count];
				i = 0;
				// Each group becomes one string. Within a row, items 0 and 1 are each followed by
				// a comma, later items are joined with '-', and a two-item row gets an extra
				// comma, so every row fills three fields; rows are then separated by commas.
				// Example: rows {text,1} and {html,0,x,y} give "text,1,,html,0,x-y".
				foreach(List<string[]> mimelist in  l_GenContentList) {
					value = null;
					for(int j=0;j<mimelist.Count;j++) {
						for(int k=0;k<mimelist[j].Length;k++) {
							value += mimelist[j][k];
							if(k+1 < mimelist[j].Length) {
								if(k < 2)
									value += ",";
								else
									value += "-";
							}
						}
						if(mimelist[j].Length == 2) // add on an extra comma if no lvl specified
							value += ",";
						if(j+1 < mimelist.Count)
							value += ",";
					}
					browsers[i] = value;
					i++;
				}
				hkprofilekey.SetValue("MimeTypes", browsers, RegistryValueKind.MultiString);
				value = null;
				// Flattens the level rows into alternating pairs, so rows (a,1) and (b,2) give
				// "a,1,b,2".
				for(i=0;i<l_GenComLvlList.Count;i++) {
					value += l_GenComLvlList[i][0] + "," + l_GenComLvlList[i][1];
					if(i+1 < l_GenComLvlList.Count)
						value += ",";
				}
				// With no compression-level rows, value is null here and an empty string is written.
				hkprofilekey.SetValue("FileExtensions", value ?? "", RegistryValueKind.String);
				
				hkprofilekey.SetValue("Stream", ((int)en_streamOpt).ToString());
				hkprofilekey.SetValue("CteStream", ((int)en_chunksOpt).ToString());

				// The flag is 1 when either the stream or the chunk option holds its Compress
				// value, and 0 otherwise; it is written to the shared key.
				posteventh =  (en_streamOpt == GenStream.CompressStream || en_chunksOpt == GenChunks.CompressChks) ? true : posteventh;
				hkvalue.SetValue("PostSRDEvent", posteventh ? "1" : "0");
				hkprofilekey.SetValue("GzipDefOptn", bdefonly ? "1" : "0");
				hkprofilekey.SetValue("MaxSize", i_maxsize.ToString());
				hkprofilekey.SetValue("MinSize", i_minsize.ToString());
				
				hkprofilekey.SetValue("EnableWhite", b_SrcOptState ? "1" : "0");
				hkprofilekey.SetValue("WsWhite", b_WsWhite ? "1" : "0");
				hkprofilekey.SetValue("WsComment", b_WsComment ? "1" : "0");
				hkprofilekey.SetValue("WsLower", b_WsLower ? "1" : "0");
				hkprofilekey.SetValue("WsCss", b_WsCss ? "1" : "0");
				hkprofilekey.SetValue("WsCssCom", b_WsCssCom ? "1" : "0");

				hkprofilekey.SetValue("ReportMask",s_reportmask);
				hkprofilekey.SetValue("MaxLogSize",i_maxlogsize.ToString());
				hkprofilekey.SetValue("WhiteMax",s_whitemax);

				hkvalue.Close();
				hkprofilekey.Close();
				hkvaluekey.Close();
			}
			/// <summary>
			/// Builds an exclusion-list node whose first sub-item holds the name and whose second
			/// sub-item carries the state in its Tag. SetState updates and SaveUI reads these same
			/// two positions.
			/// </summary>
			public TreeListViewNode ExclMimeAdd(string sname, string state)  {
				TreeListViewNode newNode  = null;
				TreeListViewSubItem subitem = null;

				newNode = new TreeListViewNode(sname);
				newNode.SubItems.Add(new TreeListViewSubItem(sname));
				subitem = new TreeListViewSubItem();
				subitem.Tag = state;
				newNode.SubItems.Add(subitem);
				return newNode;
			}

			/// <summary>
			/// Adds a tree node for the site under this profile's node, with the on or off icon,
			/// the Site as Tag and the requested selection. Trace.Assert reports a missing profile
			/// node, and Insert would then throw NullReferenceException.
			/// </summary>
			public void AddSiteUI(httpZipForm form, Site site, bool select) {
				TreeListViewNode profileNode = null;
				TreeListViewNode newNode = new TreeListViewNode(site.Name);

				newNode.ImageIndex = newNode.SelectedImageIndex = site.Enabled ? (int)Icons.SiteOn : (int)Icons.SiteOff;
				newNode.Tag = site;
				newNode.Selected = select;
				profileNode = form.GetProfileNode(name);
				Trace.Assert(profileNode != null);
				int i;
				// Finds the first child whose text sorts after the site name with
				// culture-sensitive String.Compare and inserts before it, keeping children
				// ordered; equal names land after existing ones. With children Alpha and Gamma, a
				// new site Beta goes to index 1.
				for(i=0;i < profileNode.Nodes.Count;i++) {
					if(String.Compare(site.Name, profileNode.Nodes[i].Text) < 0)
						break;
				}
				profileNode.Nodes.Insert(i, newNode);
			}
			/// <summary>
			/// Adds this profile as a node under the tree's first root node, then a child node for
			/// every site, selecting the one equal to curSite. Without curSite, the profile is
			/// appended last; with it, the node is placed in name order and expanded.
			/// </summary>
			public void LoadSitesUI(httpZipForm form, Profile.Site curSite) {
				int i;
				TreeListViewNode profileNode = new TreeListViewNode(name);

				// The names Optimal, High and Low get their own icons and any other name gets the
				// custom icon; that choice also decides below whether a menu item is added.
				profileNode.ImageIndex = profileNode.SelectedImageIndex = name == "Optimal" ? (int)Icons.Optimal : name == "High" ? (int)Icons.High : name == "Low" ? (int)Icons.Low : (int)Icons.Custom;
				profileNode.Tag = this;
				int loc = form.sites.Nodes[0].Nodes.Count;
				if(curSite != null) {
					// The sorted search starts at index 2, so the new profile is never placed
					// before the first two children.
					for(loc = 2;loc < form.sites.Nodes[0].Nodes.Count;loc++) {
						if(String.Compare(name, form.sites.Nodes[0].Nodes[loc].Text) < 0)
							break;
					}
				}
				// Sets the field, not the Enabled property, so the sites' flags are not changed.
				enabled = true;
				form.sites.Nodes[0].Nodes.Insert(loc, profileNode);
				if(profileNode.ImageIndex == (int)Icons.Custom) {
					// Custom profiles are inserted by name from FirstCustomProfileMenuIdx (6), and
					// the search stops before the last item, so that item stays last. Each new
					// item gets the custom icon unscaled and the shared click handler.
					for(i=(int)Constants.FirstCustomProfileMenuIdx ;i < form.sitesmenu.Items.Count - 1;i++) {
						if(String.Compare(name, form.sitesmenu.Items[i].Text) < 0)
							break;
					}
					form.sitesmenu.Items.Insert(i, new ToolStripMenuItem(name,form.serverstate.Images[(int)Icons.Custom]));
					form.sitesmenu.Items[i].ImageScaling = ToolStripItemImageScaling.None;
					form.sitesmenu.Items[i].Click += new EventHandler(form.toolStripMenuItem_Click);
				}
				foreach(Site site in sites) {
					AddSiteUI(form, site, site == curSite); 
				}
				if(curSite != null)
					form.sites.Nodes[0].Nodes[loc].Expand();
			}
			public void AddSite(Site site) {
				sites.Add(site);
			}
			public void RemoveSite(Site site) {
				sites.Remove(site);
			}
			/// <summary>
			/// Linear search by ID; returns true on the first match.
			/// </summary>
			public bool FindSite(string id) {
				foreach(Site site in sites) {
					if(site.ID == id)
						return true;
				}
				return false;
			}
			/// <summary>
			/// Setting the profile's state also sets every site in it to the same value.
			/// </summary>
			public bool Enabled {
				set {
					enabled = value;
					foreach(Site site in sites) {
						site.Enabled = enabled;
					}
				}
				get { return enabled; }
			}
			public string Name {
				get { return name; }
			}
			/// <summary>
			/// Returns the list object itself, so changes made by callers alter this profile's
			/// sites.
			/// </summary>
			public List<Site> Sites { 
				get { return sites; }
			}
			/// <summary>
			/// Stores the state in the second sub-item's Tag of the first top-level node whose
			/// first sub-item text equals sname. With no match nothing changes, and child nodes are
			/// not searched.
			/// </summary>
			public void SetState(TreeListView tlview, string sname, string state) {
				for(int i=0;i < tlview.Nodes.Count;i++) {
					if(tlview.Nodes[i].SubItems[0].Text == sname) {
						tlview.Nodes[i].SubItems[1].Tag = state;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Pairs a column index with a list group type.
		/// </summary>
		private struct ControlInfo {
			public ControlInfo(int col, ListGroupType listGroupType) {
				this.col = col;
				this.listGroupType = listGroupType;
			}
			public int col;
			public ListGroupType listGroupType;
		}
		/// <summary>
		/// FirstCustomProfileMenuIdx is the first menu position where LoadSitesUI may insert custom
		/// profile items.
		/// </summary>
		private enum Constants {
			NumGeneratedMasks = 5,
			NumDefaultProfiles = 2,
			FirstProfileMenuIdx  = 3,
			FirstCustomProfileMenuIdx  = 6,
			RandMaskLen = 16,
			MaxHexDigit = 16,
		}
		/// <summary>
		/// Values are image positions: they serve as node ImageIndex and as indexes into
		/// serverstate.Images, so they must follow that image list's order.
		/// </summary>
		private enum Icons {
			Optimal = 0,
			High = 1,
			Low = 2,
			Custom = 3,
			Computer = 4,
			SiteOff = 5,
			SiteOn = 6
		}
		private enum ListGroupType {ReportIP, CacheByPath, CacheByType, CacheCookie};
		private enum TabGroup {
			Admin,
			Caching,
			Exclusion,
			General,
			Schemes
		};
		private enum DefaultProfiles {
			Optimal,
			High,
			Low,
		}
	}
}

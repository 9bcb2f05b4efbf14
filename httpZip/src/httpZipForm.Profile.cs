/*
 * Reads one compression profile's settings from its registry key into private fields, copies those
 * settings into a new profile, and writes the fields onto the form's controls. The registry
 * constructor opens the profile key under LocalMachine and keeps only the "Sites" entries that
 * match a site on the web server. It then parses flags, bit masks and comma-separated lists,
 * taking a few options from the parent "Value" key that all profiles share. The copy constructor
 * duplicates fields and gives each copied list new containers. LoadUI pushes the fields to the
 * form, and a nested list group builds text-box editors that commit on Enter, Escape or focus
 * loss.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Text;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using IPAddressControlLib;
using LidorSystems.IntegralUI;
using LidorSystems.IntegralUI.Lists;
using Microsoft.Web.Administration;
using Melvevio.Controls;
using Melvevio.MetabaseUtl;
using Melvevio.ProductActivation;
using Melvevio.Util;

namespace httpZip
{
	public partial class httpZipForm : Form
	{
		private partial class GenericList : Melvevio.Util.ListGroup
		{
			/// <summary>
			/// Builds the editor for column col as a text box capped at maxLengths[col] characters,
			/// so col must index maxLengths. The key and focus handlers attached here are the only
			/// path by which typed text reaches SaveEdit.
			/// </summary>
			protected override System.Windows.Forms.Control CreateControl(int col)
			{
				TextBox b = new TextBox();
				b.MaxLength = maxLengths[col];
				b.KeyPress += new KeyPressEventHandler(tb_KeyPress);
				b.LostFocus += new EventHandler(tb_LostFocus);
				return b;
			}

			/// <summary>
			/// Clicking or tabbing away commits the edit, so typed text is kept even without
			/// pressing a key.
			/// </summary>
			protected void tb_LostFocus(object sender, EventArgs e)
			{
				base.SaveEdit();
			}

			protected void tb_KeyPress(object sender, KeyPressEventArgs e)
			{
				if (sender is System.Windows.Forms.Control)
				{
					// Char 13 is Enter and 27 is Escape, and both commit through SaveEdit, so
					// Escape here keeps the typed text rather than dropping it; other keys go to
					// the text box unchanged.
					if (e.KeyChar == '\r' || e.KeyChar == 27)
						base.SaveEdit();
				}
			}
		}

		#region portgen variables

		private partial class Profile
		{
			/// <summary>
			/// Only the registry constructor fills this list, so a profile built by the copy
			/// constructor starts with no sites; LoadUI enables the remove button only while the
			/// count is zero.
			/// </summary>
			private List<Site> sites = new List<Site>();

			private string name;
			private bool enabled;

			private bool b_Report, b_ReportDetView;
			private string s_LogFolder;
			/// <summary>
			/// LoadUI splits this on a comma and uses it only when there are exactly two parts: an
			/// integer for refresh_inc, then text for Report_logrefint.
			/// </summary>
			private string s_RefreshLog;
			//for trace file
			private string s_whitemax; //compressible support and Minimum size of Whitespace for trace file
			private bool b_dbgdiag;
			private bool b_dbgdiagqry;
			private bool b_dbgreport;
			private bool b_dbgmem;
			private bool b_dbgcachehdr;
			private bool b_snglthrdprocess;
			private bool b_disablenotify;
			private bool b_metaexcp;
			private string s_metaexcplist;
			private int i_strmbuffersize;
			//end trace file

			//Adv Tab
			private bool b_Akamaizer;
			private bool b_Contlength;
			private bool b_MimeHeader;
			private bool b_NortIntSec;
			private bool b_MemoryManage;
			private bool b_Statuscode;
			private bool b_DisStaticCache;
			/// <summary>
			/// Filled from the comma-separated "IPList" value; an absent or empty value leaves it
			/// empty.
			/// </summary>
			private List<string> l_IPList = new List<string>();
			private bool b_IPAll;

			//cache tab
			private bool b_Cache;
			private bool b_cachestream;
			private bool b_NoLimit;
			private int i_Limit; //ie get cache from disk this size
			/// <summary>
			/// LoadUI uses this as an index into a two-element radio button array, so the stored
			/// number must be 0 or 1.
			/// </summary>
			private CacheModtimes en_CacheExpModTime;
			private List<string> l_CachePathList = new List<string>();
			private List<string> l_CacheTypeList = new List<string>();
			//Cache Dynamic content
			private bool b_CacheCookie;
			string s_cookiename;
			private bool b_CacheQueryStr;
			List<string> l_CacheDynamicList = new List<string>();
			private bool b_EtabVal;

			//Excl Tab
			private int i_HTTPExcl;
			private bool b_BrwsrExcl;
			private bool b_EnableURL;
			private bool b_RequireHeader;
			/// <summary>
			/// Each entry holds three strings, the first two browser fields and an id; LoadUI shows
			/// the first two and matches the third against the ids in l_GenContentList.
			/// </summary>
			public List<string[]> l_ExclBrowserList = new List<string[]>();
			List<string> l_ExclURLList = new List<string>();
			List<string> l_ExclFileList = new List<string>();
			List<string> l_ExclIPList = new List<string>();
			/// <summary>
			/// Also used as an index into two radio buttons, so only 0 and 1 are valid.
			/// </summary>
			private Acceptencode en_EncodeType;

			//gen tab
			List<List<string[]>> l_GenContentList = new List<List<string[]>>();
			/// <summary>
			/// Pairs of extension and level taken from "FileExtensions".
			/// </summary>
			List<string[]> l_GenComLvlList = new List<string[]>();
			private bool b_Deflate;
			private bool b_gzip;
			private bool b_bzip2;
			private bool b_wsrem; // white space removal for image, swf, pdf
			private bool bdefonly; //deflate not gzip bit for png
			/// <summary>
			/// Both stream and chunk options index two radio buttons in LoadUI, so each must be 0
			/// or 1.
			/// </summary>
			private GenStream en_streamOpt;
			private GenChunks en_chunksOpt;
			private int i_maxsize, i_minsize;

			//Scheduler Tab
			//Deflate tab
			private bool b_DefState;
			private int i_DefBufMax, i_DefBufMin, i_DefChkMax, i_DefMinRespSize, i_DefMaxRespSize;

			//Bz2 tab
			private bool b_Bzip2State;
			private int i_Bzip2BufMax, i_Bzip2BufMin, i_Bzip2ChkMax, i_Bzip2MinRespSize, i_Bzip2MaxRespSize;

			//gzip tab
			private bool b_GzipState;
			private int i_GzipBufMax, i_GzipBufMin, i_GzipChkMax;

			//Source Optimization
			private bool b_SrcOptState, b_WsWhite, b_WsComment, b_WsLower, b_WsCss, b_WsCssCom;

			//Report Tab
			private string s_reportmask;
			private int i_maxlogsize;

			//
			// This is the constructor for a profile.  The settings are read from the profile's
			// registry key.
			//
			public Profile(string name, string profiles)
			{
				// The profile key must exist, because OpenSubKey returns null for a missing key
				// and the first GetValue would then throw. Values read without a default, such as
				// "IPAll" or "Cache", must exist too, since ToString on a missing value throws.
				this.name = name;

				string[] b, c, m;
				object d;

				// The second argument asks for write access, so the process needs rights to write
				// under LocalMachine even though this code only reads.
				Microsoft.Win32.RegistryKey profile = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
					@"SOFTWARE\Melvevio\httpZip\Value\Profiles" + @"\" + name, true);
        
				// The cast needs a multi-string value; a missing value gives null, which the check
				// below skips.
				string[] sites = (string[])profile.GetValue("Sites");

        //
        // using common metabase reading interface to get sites information
        //
				ArrayList websites = (Global.os.Version.Major >= 6) ? Global.GetInstance().p80util.webInfo :
					Global.GetInstance().metaUtl.webInfo;

        //
        // add sites to a list of sites, if we find a match from the sites we read out of the registry
        // to the current set of websites we read off the metabase.  A new site object is created
        // as not a full copy of the metabase web entry but just pared down to what we read from the registry.
        // 
				if (sites != null)
				{
					foreach (string s in sites)
					{
						// For example "Web1,1," splits into name "Web1", enabled "1" and an empty
						// log folder. Each entry needs at least three fields or site[2] throws,
						// and entries that name no current web site are dropped.
						string[] site = s.Split(new char[] { ',' });
						foreach (WebEntry website in websites)
							if (site[0] == website.name)
							{
								string f;
								// The default folder is profiles + "logs\" + site name, so
								// profiles must end in a backslash, for example "C:\p\" gives
								// "C:\p\logs\Web1".
								if (site[2].Length == 0)
									f = profiles + @"logs\" + website.name;
								else f = site[2];

								// An empty IP becomes "" and an empty port becomes 0; otherwise
								// the port must parse as an integer. The break keeps only the
								// first web site with a matching name.
								this.sites.Add(new Site(website.name, website.comment, site[1] == "1", f,
									website.IP.Length == 0 ? "" : website.IP,
									website.Port.Length == 0 ? 0 : int.Parse(website.Port), website.HostHeader));
								break;
							}
					}
				}

        //
        // This options are referred to as Report Details
        //
				b_IPAll = profile.GetValue("IPAll").ToString() == "1";
				// Only the exact text "1" is true; any other stored text gives false.
				b_ReportDetView = profile.GetValue("ReportDetView").ToString() == "1";
				b_Report = profile.GetValue("Report").ToString() == "1";
				s_RefreshLog = profile.GetValue("RefreshLog").ToString();

        //
        // collect the ip list
        //
        {
          string l = (string)profile.GetValue("IPList", "");
          // Splitting an empty string would yield one empty entry, so the length check keeps the
          // list empty instead.
          if (l.Length > 0)
          {
            m = l.Split(new char[] { ',' });
            foreach (string n in m) l_IPList.Add(n);
          }
				}

        {
					// "SafeHeaders" is a bit mask that defaults to 0 when absent. For example, 5
					// (binary 101) sets b_MimeHeader and b_Akamaizer and clears the other four
					// flags.
					int o = int.Parse(profile.GetValue("SafeHeaders", "0").ToString());
					b_MimeHeader = (o & 1) == 1;             // bit 1    b_ExpHeader
					b_Contlength = (o & 2) == 2;             // bit 2    b_NotVerbose
					b_Akamaizer = (o & 4) == 4;              // bit 3    b_Akamaizer
					b_NortIntSec = (o & 8) == 8;             // bit 4    b_nortintsec
					b_MemoryManage = (o & 16) == 16;        // bit 5    b_disableExperimentMemMagt
					b_Statuscode = (o & 32) == 32;           // bit 6    b_enablestatuscode
        }

        {
					// Only the two low bits are read; for example 3 sets both b_dbgdiag and
					// b_dbgdiagqry, and 2 sets just the query flag.
					int o = int.Parse(profile.GetValue("Diagnostics", "0").ToString());
					b_dbgdiag = (o & 1) == 1;                // bit 1    b_dbgdiag
					b_dbgdiagqry = (o & 2) == 2;             // bit 2    b_dbgqry
					// A missing "StrmBuffer" gives 1000, while non-numeric text throws
					// FormatException.
					i_strmbuffersize = int.Parse(profile.GetValue("StrmBuffer", "1000").ToString());
                     b_DisStaticCache = profile.GetValue("DisStaticCache").ToString() == "1";
        }

				//ok the below isnt relating with each profile its related with entire folder
				Microsoft.Win32.RegistryKey values = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melvevio\httpZip\Value", true);
				// These flags come from the shared "Value" key and so are the same for every
				// profile, except b_dbgcachehdr, which still reads the profile key.
				b_dbgreport = values.GetValue("cdbgrpt", "0").ToString() == "1";
				b_dbgcachehdr = profile.GetValue("CacheFlag", "0").ToString() == "1";
				b_dbgmem = values.GetValue("cdbgmem", "0").ToString() == "1";
				b_snglthrdprocess = values.GetValue("cdbgrptlck", "0").ToString() == "1";
				b_disablenotify = values.GetValue("disnotify", "0").ToString() == "1";
				b_metaexcp = values.GetValue("Metaexp", "0").ToString() == "1";
				s_metaexcplist = values.GetValue("Metaexplist", "").ToString();
				// This sets a static form field, so every profile constructed overwrites it and
				// the last one loaded decides its value.
				httpZipForm.b_crashdumpgen = values.GetValue("CrashDump", "0").ToString() == "1";
				values.Close();

				//caching part
				b_Cache = profile.GetValue("Cache").ToString() == "1";
				b_cachestream = profile.GetValue("CacheStream").ToString() == "1";
				b_NoLimit = profile.GetValue("NoLimit").ToString() == "1";
				// "Limit" must hold an integer whether or not b_NoLimit is set.
				i_Limit = int.Parse(profile.GetValue("Limit").ToString());
               
        {
					// The integer is cast to the enum without a range check; only 0 and 1 survive
					// LoadUI's radio button lookup.
					en_CacheExpModTime = (CacheModtimes)int.Parse(profile.GetValue("CacheHeaders").ToString());

					// The cast to string means a missing "CacheExclude" gives null and the Length
					// check throws; an empty value adds nothing.
					string aftersplitaside = (string)profile.GetValue("CacheExclude");
					if (aftersplitaside.Length > 0)
						{b = aftersplitaside.Split(new char[] { ',' }); foreach(string e in b) l_CachePathList.Add(e); }
					
                    aftersplitaside= (string)profile.GetValue("CacheExt");
                    if (aftersplitaside.Length > 0)
                        { b = aftersplitaside.Split(new char[] { ',' }); foreach (string e in b) l_CacheTypeList.Add(e); }

					b_CacheCookie = profile.GetValue("CacheCookie").ToString() == "1";
					b_CacheQueryStr = profile.GetValue("DynamicCache").ToString() == "1";
					s_cookiename = profile.GetValue("CacheCookieName").ToString();
                    
                    d = profile.GetValue("BrowseExclusion");
					// A missing "BrowseExclusion" means true, unlike the other flags here, which
					// read false or throw when absent.
					b_BrwsrExcl = d != null ? d.ToString() == "1" : true;
					// Holds two protocol bits that LoadUI reads as HTTP/1.0 (1) and HTTP/1.1 (2);
					// absent means 0.
					i_HTTPExcl = int.Parse(profile.GetValue("HTTPExcl", 0).ToString());
                    // "Browsers" must be a present multi-string, because foreach over null throws.
                    m = (string[])profile.GetValue("Browsers");
					foreach(string e in m) 
					{ 
						// Each entry needs at least three comma fields or b[2] throws; fields
						// after the third are dropped.
						b = e.Split(new char[] { ',' }); 
						l_ExclBrowserList.Add(new string[]{b[0], b[1], b[2]});
					}

					// m is reused here as the split result for "NewExclude", which fills
					// l_ExclFileList.
					aftersplitaside = (string)profile.GetValue("NewExclude");
					if (aftersplitaside.Length > 0)
						foreach (string e in m = aftersplitaside.Split(new char[] { ',' })) l_ExclFileList.Add(e);
					b_RequireHeader = profile.GetValue("RequireHeader").ToString() == "1";
					en_EncodeType = (Acceptencode)int.Parse(profile.GetValue("EncodeType").ToString());

                    // Each "MimeTypes" string becomes one group in l_GenContentList.
                    m = (string[])profile.GetValue("MimeTypes");
					foreach(string e in m)
											{
						List<String[]> mimeSpecificGroup = new List<string[]>(); //returns as a string of m_content,b_comp, content1, content2, content3
						b = e.Split(new char[] { ',' });

						//Creation of the l_GenContentMIMEList - which essentially is the source of contentsubsorting
						for (int i = 0; i < b.Length; i += 3)
						{
							// Fields are taken three at a time and the third is split on '-'; for
							// example "text,1,a-b,html,0,c" gives {text,1,a,b} and {html,0,c}. The
							// field count must be a multiple of three, or b[i + 2] throws.
							c = b[i + 2].Split(new char[] { '-' });
							string[] str = new string[c.Length + 2];
							str.SetValue(b[i], 0); str.SetValue(b[i + 1], 1);
							for (int j = 0; j < c.Length; j++) str.SetValue(c[j], j + 2);
							mimeSpecificGroup.Add((string[])str.Clone());
						}
						l_GenContentList.Add(mimeSpecificGroup);
					}
                    //config version1 compatibility
					aftersplitaside = (string)profile.GetValue("FileExtensions");
                    m = aftersplitaside.Split(new char[] { ',' });
                    // "FileExtensions" holds pairs, such as "htm,9,js,7" giving {htm,9} and
                    // {js,7}. An odd count would fail on m[i + 1]; an empty value gives no pairs.
                    if (aftersplitaside.Length > 0)
                        for (int i = 0; i < m.Length; i += 2)
						l_GenComLvlList.Add(new string[] { m[i], m[i + 1] });

					bdefonly = profile.GetValue("GzipDefOptn").ToString() == "1";
					// b_wsrem and b_SrcOptState, set below, both read "EnableWhite", so they
					// always start equal after loading.
					b_wsrem = profile.GetValue("EnableWhite").ToString() == "1";
					en_streamOpt = (GenStream)int.Parse(profile.GetValue("Stream").ToString());
					en_chunksOpt = (GenChunks)int.Parse(profile.GetValue("CteStream").ToString());
					i_minsize = int.Parse(profile.GetValue("MinSize").ToString());
					i_maxsize = int.Parse(profile.GetValue("MaxSize").ToString());
  				}

				//Scheduler
				b_SrcOptState = profile.GetValue("EnableWhite").ToString() == "1";
				// The remaining source optimization flags each read their own value, and each
				// value must be present.
				b_WsWhite = profile.GetValue("WsWhite").ToString() == "1";
				b_WsComment = profile.GetValue("WsComment").ToString() == "1";
				b_WsLower = profile.GetValue("WsLower").ToString() == "1";
				b_WsCss = profile.GetValue("WsCss").ToString() == "1";
				b_WsCssCom = profile.GetValue("WsCssCom").ToString() == "1";

				//Report tab
				i_maxlogsize = Convert.ToInt32(profile.GetValue("MaxLogSize", "20000000")); //Maximum log size for trace file message

				// Both values fall back to the given defaults when absent; "WhiteMax" is kept as
				// text, defaulting to "500000".
				s_reportmask = profile.GetValue("ReportMask", "%H%O%C%P%M%L%Z%G%D%W").ToString();
				s_whitemax = profile.GetValue("WhiteMax", (500 * 1000).ToString()).ToString();
				profile.Close();
			}

			//required for adding new profile
			private List<List<string[]>> CloneList(List<List<string[]>> toClone)
			{
				// Builds a new outer list, new inner lists and new arrays, so editing an array in
				// the copy leaves the source alone; the strings themselves are shared, which is
				// harmless because strings are immutable.
				List<List<string[]>> CloneTo = new List<List<string[]>>();
				foreach (List<string[]> slice in toClone)
				{
					List<string[]> cSlice = new List<string[]>();
					foreach (string[] part in slice)
					{
						string[] c = new string[part.Length];
						for (int i = 0; i < part.Length; i++)
							c[i] = part[i];
						cSlice.Add(c);
					}
					CloneTo.Add(cSlice);
				}
				return CloneTo;
			}

			//required for adding new profile
			private List<string[]> CloneList(List<string[]> toClone)
			{
				// Same copy one level down: a new list holding new arrays with the same strings.
				List<string[]> CloneTo = new List<string[]>();
				foreach (string[] slice in toClone)
				{
					string[] c = new string[slice.Length];
					for (int i = 0; i < slice.Length; i++)
						c[i] = slice[i];
					CloneTo.Add(c);
				}
				return CloneTo;
			}

			//
			// return a copy of a string array not just the header value
			//
			private List<string> CloneList(List<string> toClone)
			{
				// A new list holding the same strings, so adding to or removing from the copy does
				// not touch the source.
				List<string> CloneTo = new List<string>();
				foreach (string cont in toClone)
					CloneTo.Add(cont);
				return CloneTo;
			}
      
			/// <summary>
			/// Fields this constructor does not assign keep their default values, and sites stays
			/// empty, so the new profile starts with no sites.
			/// </summary>
			public Profile(Profile profile, string name)
			{
				//Copy constructor, used to create new profile from an un-modified profile
				this.name = name;
				this.enabled = profile.enabled;
				this.b_Report = profile.b_Report;
				this.b_ReportDetView = profile.b_ReportDetView;
				this.s_LogFolder = profile.s_LogFolder;
				this.s_RefreshLog = profile.s_RefreshLog;
				// Each cloned list replaces the empty list set by the field initializer.
				this.l_IPList = CloneList(profile.l_IPList);

				this.b_MimeHeader = profile.b_MimeHeader;
				this.b_Contlength = profile.b_Contlength;
				this.b_Akamaizer = profile.b_Akamaizer;
				this.b_NortIntSec = profile.b_NortIntSec;
				this.b_MemoryManage = profile.b_MemoryManage;
				this.b_Statuscode = profile.b_Statuscode;

				//Trace tab
				this.b_dbgdiag = profile.b_dbgdiag;
				this.b_dbgdiagqry = profile.b_dbgdiagqry;
				this.b_DisStaticCache = profile.b_DisStaticCache;
				this.i_strmbuffersize = profile.i_strmbuffersize;

				//Main version of these options are from HLKM but we use profile anyway!
				this.b_dbgreport = profile.b_dbgreport;
				this.b_dbgcachehdr = profile.b_dbgcachehdr;
				this.b_dbgmem = profile.b_dbgmem;
				this.b_snglthrdprocess = profile.b_snglthrdprocess;
				this.b_disablenotify = profile.b_disablenotify;
				this.b_metaexcp = profile.b_metaexcp;
				this.s_metaexcplist = profile.s_metaexcplist;
                         
                //Excl tab
				this.b_IPAll = profile.b_IPAll;

				//cache tab
				this.b_cachestream = profile.b_cachestream;
				this.b_NoLimit = profile.b_NoLimit;
				this.i_Limit = profile.i_Limit;
				this.en_CacheExpModTime = profile.en_CacheExpModTime;
				this.l_CacheTypeList = CloneList(profile.l_CacheTypeList);

				//Cache Dynamic content
				this.b_CacheCookie = profile.b_CacheCookie;
				this.b_CacheQueryStr = profile.b_CacheQueryStr;
				this.s_cookiename = profile.s_cookiename;

				//Other exclusions
				this.b_BrwsrExcl = profile.b_BrwsrExcl;
				this.i_HTTPExcl = profile.i_HTTPExcl;
				// The browser arrays are copied one by one, so edits to a copied entry do not
				// reach the source profile.
				this.l_ExclBrowserList = CloneList(profile.l_ExclBrowserList);
				this.l_ExclFileList = CloneList(profile.l_ExclFileList);
				this.b_RequireHeader = profile.b_RequireHeader;
				this.en_EncodeType = profile.en_EncodeType;

                this.l_GenContentList = CloneList(profile.l_GenContentList);
				this.l_GenComLvlList = CloneList(profile.l_GenComLvlList);
                this.bdefonly = profile.bdefonly;
				this.b_wsrem = profile.b_wsrem;
				this.en_streamOpt = profile.en_streamOpt;
				this.en_chunksOpt = profile.en_chunksOpt;

				//Scheduler
				this.b_SrcOptState = profile.b_SrcOptState;
				this.b_WsWhite = profile.b_WsWhite;
				this.b_WsComment = profile.b_WsComment;
				this.b_WsLower = profile.b_WsLower;
				this.b_WsCss = profile.b_WsCss;
				this.b_WsCssCom = profile.b_WsCssCom;

				this.i_minsize = profile.i_minsize;
				this.i_maxsize = profile.i_maxsize;
				this.s_whitemax = profile.s_whitemax;
				this.i_maxlogsize = profile.i_maxlogsize;
				this.s_reportmask = profile.s_reportmask;
			}

			/// <summary>
			/// With a null site, the profile's own enabled flag and name drive the status; with a
			/// site, the site's flag, name and log folder are used, while the profile name still
			/// fills the selector. With minimal true, only these header controls are set and the
			/// tabs stay as they were.
			/// </summary>
			public void LoadUI(httpZipForm form, Site site, bool minimal)
			{
				bool en = site == null ? enabled : site.Enabled;
				string name = site == null ? this.name : site.Name;
				string logfolder = site == null ? "" : site.LogFolder;

				if (en)
				{
					form.OnRadio.Checked = true;
					form.onOff.BackColor = Global.GetInstance().green;
				}
				else
				{
					form.off.Checked = true;
					form.onOff.BackColor = Global.GetInstance().red;
				}

				// For example, an enabled site "Web1" shows "Compression for Web1 is: ON", and a
				// disabled profile "P" with no site shows "Compression for P Profile is: OFF".
				form.status.Text = "Compression for " + name + (site==null ? " Profile" : "") + " is: " + (en ? "ON" : "OFF");
				form.profileStatus.Text = "Compression Profile: " + (site != null ? @"Inheriting from " : "" ) + this.name;
				form.profile.SelectedIndex = form.profile.FindStringExact(this.name);

				// The selector shows only for a site view. Remove shows only for the profile view
				// of a customizable profile, and is enabled only when no site uses the profile.
				form.profile.Visible = site != null;
				form.remove.Visible = (site == null) && form.CustomizableProfile();
				form.remove.Enabled = (sites.Count == 0) && (form.CustomizableProfile());
				form.Report_reportpath.Text = logfolder;

				if (minimal) return;
				//ReportTab
				form.Report_enablerept.Checked = b_Report;
				form.Report_Detail_View.Checked = b_ReportDetView;
				// For example "5,x" sets refresh_inc to 5 and the text to "x"; any other number of
				// parts leaves both controls as they were, and a non-numeric first part throws.
				string[] s = s_RefreshLog.Split(new char[] { ',' });
				if (s.Length == 2)
				{
					form.refresh_inc.Value = int.Parse(s[0]);
					form.Report_logrefint.Text = s[1];
				}				
                //Admin Tab
                form.Admin_Adv_Akamaizer.Checked = b_Akamaizer;
				form.Admin_Adv_ContLength.Checked = b_Contlength;
				form.Admin_Adv_MimeHeader.Checked = b_MimeHeader;
				form.Admin_Adv_NortIntSec.Checked = b_NortIntSec;
				form.Admin_Adv_MemoryManagement.Checked = b_MemoryManage;
				form.Admin_Adv_StatusCode.Checked = b_Statuscode;
				form.Admin_Adv_DisStaticCache.Checked = b_DisStaticCache;
				
                //Admin Tab - internal, not view
				form.RepAdminIPs.Items.Clear();
				foreach(string i in l_IPList) form.ReportIPList.AddItem(new string[]{i}, false);
				form.Admin_Adv_FileDiag.Checked = b_dbgdiag;
				form.Admin_Adv_FileDiagQry.Checked = b_dbgdiagqry;
				form.Admin_IPS_PermitAll.Checked = b_IPAll;

                form.Admin_Adv_DbgReport.Checked = b_dbgreport;
				form.Admin_Adv_StrmBufferSize.Text = i_strmbuffersize.ToString();
				form.Admin_Adv_DbgReportInMemSize.Text = "25000000";
				form.Admin_Adv_CacheHFlg.Checked = b_dbgcachehdr;
				form.Admin_Adv_DisableCrashDump.Checked = httpZipForm.b_crashdumpgen;
				form.Admin_Adv_DbgReportInMem.Checked = b_dbgmem;
				form.Admin_Adv_DisNotification.Checked = b_disablenotify;
				form.Admin_Adv_MetaExcp.Checked = b_metaexcp;
				form.Admin_Adv_MetaExcpList.Text = s_metaexcplist;
				form.Admin_Adv_SingleThread.Checked = b_snglthrdprocess;

                //Cache Tab
                form.Cache_enablecache.Checked = b_Cache;
				form.Cache_LCSize.Checked = b_NoLimit;
				form.Cache_MCSize.Text = i_Limit.ToString();
				RadioButton[] rbs = new RadioButton[] { form.Cache_LastModTimeOnly, form.Cache_ExpAndLastModTime };
				// 0 checks LastModTimeOnly and 1 checks ExpAndLastModTime; any other value throws
				// IndexOutOfRangeException.
				rbs[(int)en_CacheExpModTime].Checked = true;
				form.CacheByPathList.AddItems(l_CachePathList);
				form.CacheByTypeList.AddItems(l_CacheTypeList);

                //Client Tab
                form.Cache_DC_AddETab.Checked = b_EtabVal;
				form.Cache_DC_cachecookie.Checked = b_CacheCookie;
				form.Cache_DC_cacheuqs.Checked = b_CacheQueryStr;
				form.CacheDynamicList.AddItems(l_CacheDynamicList);
				form.cookie_value.Text = s_cookiename;

				//Excl tab - reclient, mime and client exclusions
				form.Excl_MimeList.Items.Clear();
				form.Excl_BrowserList.Nodes.Clear();
				LidorSystems.IntegralUI.Lists.TreeListViewNode nodeMimeExcl, nodeBrwsrExcl = null;
				LidorSystems.IntegralUI.Lists.TreeListViewSubItem cellBrwsrExcl = null;
				string mimetypelabel;
				// Each group's first entry is labelled by its own name, and later entries by
				// "first/own". For example {text,1,a,b},{html,0,c} gives "text" and "text/html".
				// The selected index is reset to 0 after every add.
				foreach (List<string[]> Excllevels in l_GenContentList)
				{
					for (int j = 0; j < Excllevels.Count; j++)
					{
						mimetypelabel = j != 0 ? Excllevels[0][0] + "/" + Excllevels[j][0] : Excllevels[0][0];
						form.Excl_MimeList.Items.Add(mimetypelabel);
						form.Excl_MimeList.SelectedIndex = 0;

						nodeMimeExcl = ExclMimeAdd(mimetypelabel, Excllevels[j][1]);

						// From index 2 on, each id is matched against the third field of the
						// browser entries. The first match adds a child node carrying that
						// browser's first two fields, and ids with no matching browser add
						// nothing.
						for (int k = 2; k < Excllevels[j].Length; k++) //span foreach over brwnames and exclusions
						{
							foreach (string[] n in l_ExclBrowserList)
								if (n[2] == Excllevels[j][k])
								{
									nodeBrwsrExcl = new LidorSystems.IntegralUI.Lists.TreeListViewNode(n[0]);
									cellBrwsrExcl = new LidorSystems.IntegralUI.Lists.TreeListViewSubItem();
									TextBox tb = new TextBox();
									tb.Text = n[0];
									cellBrwsrExcl.Tag = n;
									cellBrwsrExcl.Control = tb;
									nodeBrwsrExcl.SubItems.Add(new LidorSystems.IntegralUI.Lists.TreeListViewSubItem(n[0]));
									tb = new TextBox();
									tb.Text = n[1];
									cellBrwsrExcl.Control = tb;
									nodeBrwsrExcl.SubItems.Add(new LidorSystems.IntegralUI.Lists.TreeListViewSubItem(n[1]));
									nodeMimeExcl.Nodes.Add(nodeBrwsrExcl);
									break;
								}
						}
						// Each mime node is added at the top level even when no browser matched.
						form.Excl_BrowserList.Nodes.Add(nodeMimeExcl);
					}
				}
				form.Excl_Brwser_name.Items.Clear();
				// Browser names fill the combo box in the same order as l_ExclBrowserList.
				foreach (string[] b in l_ExclBrowserList)
				{
					string bName = b[0];
					form.Excl_Brwser_name.Items.Add(bName);
				}
				form.ExclURLList.AddItems(l_ExclURLList);
				form.ExclFileList.AddItems(l_ExclFileList);
				form.ExclIpList.AddItems(l_ExclIPList);
				// The same bits SaveUI writes: HTTP/1.0 is 1 and HTTP/1.1 is 2.
				form.Excl_ByProt_no10.Checked = (i_HTTPExcl & 1) == 1;
				form.Excl_ByProt_no11.Checked = (i_HTTPExcl & 2) == 2;
				form.Excl_ByURL_EnableURL.Checked = b_EnableURL;
				form.Excl_enable_brwexcl.Checked = b_BrwsrExcl;

				form.Excl_Req_Accept_Encode.Checked = b_RequireHeader;
				rbs = new RadioButton[] { form.Excl_Req_Allow_Common, form.Excl_Req_Require_exact };				
				// Index 0 checks the allow-common button and 1 the require-exact button.
				rbs[(int)en_EncodeType].Checked = true;

				//Gen tab - recontent, recomplvl
				LidorSystems.IntegralUI.Lists.TreeListViewNode node = null;

				form.GenMimeList.AddNodes(l_GenContentList);
				// The first content type is selected when the list has one.
				if (form.Gen_ConType_ContList.Nodes.Count > 0 && (node = form.Gen_ConType_ContList.Nodes[0]) != null)
					node.Selected = true;

				form.Gen_ConType_PMList.Items.Clear();
				// Adds the name from the first entry of each content group, so a group whose first
				// array is empty is skipped.
				foreach (List<string[]> Gencontent in l_GenContentList)
					if (Gencontent.Count >= 0 && Gencontent[0].Length > 0)
						form.Gen_ConType_PMList.Items.Add(Gencontent[0][0]);

				form.GenComLvlList.AddItems(l_GenComLvlList);

				// The stream and chunk options each pick one of two buttons, so only 0 and 1 are
				// valid.
				rbs = new RadioButton[] { form.Gen_SD_BuffStrm, form.Gen_SD_CompressStrm };
				rbs[(int)en_streamOpt].Checked = true;
				rbs = new RadioButton[] { form.Gen_SD_BuffChk, form.Gen_SD_CompChk };
				rbs[(int)en_chunksOpt].Checked = true;
				form.deflate_only.Checked = bdefonly;
				form.Gen_CS_bzip2.Checked = b_bzip2;
				form.Gen_CS_deflate.Checked = b_Deflate;
				form.Gen_CS_gzip.Checked = b_gzip;
				form.Gen_CS_wsremoval.Checked = b_wsrem;
				// The general minimum and maximum sizes are shown in the gzip scheduler boxes.
				form.Sch_gzip_maxresp.Text = i_maxsize.ToString();
				form.Sch_gzip_minresp.Text = i_minsize.ToString();

				//Scheduler

				//deflate
				form.Sch_Def_Enable.Checked = b_DefState;
				form.Sch_Def_bmax.Text = i_DefBufMax.ToString();
				form.Sch_Def_bmin.Text = i_DefBufMin.ToString();
				form.Sch_Def_cmax.Text = i_DefChkMax.ToString();
				form.Sch_Def_maxresp.Text = i_DefMaxRespSize.ToString();
				form.Sch_Def_minresp.Text = i_DefMinRespSize.ToString();

				//bzip2
				form.Sch_enable_bzip2.Checked = b_Bzip2State;
				form.Sch_bzip2_bmax.Text = i_Bzip2BufMax.ToString();
				form.Sch_bzip2_bmin.Text = i_Bzip2BufMin.ToString();
				form.Sch_bzip2_cmax.Text = i_Bzip2ChkMax.ToString();
				form.Sch_bzip2_maxresp.Text = i_Bzip2MaxRespSize.ToString();
				form.Sch_bzip2_minresp.Text = i_Bzip2MinRespSize.ToString();

				//gzip
				form.Sch_gzip_enable.Checked = b_GzipState;
				form.Sch_gzip_bmax.Text = i_GzipBufMax.ToString();
				form.Sch_gzip_bmin.Text = i_GzipBufMin.ToString();
				form.Sch_gzip_cmax.Text = i_GzipChkMax.ToString();

				//source optimization
				form.Sch_SOpt_Enable.Checked = b_SrcOptState;
				form.Sch_SOpt_Remwhite.Checked = b_WsWhite;
				form.Sch_SOpt_Remcom.Checked = b_WsComment;
				form.Sch_SOpt_LowCase.Checked = b_WsLower;
				form.Sch_SOpt_RemCssWs.Checked = b_WsCss;
				form.Sch_SOpt_RemCSSCom.Checked = b_WsCssCom;
			}
		}
		#endregion
	}
}

/*
 * Declares the fields behind a Windows Forms window: one field per menu item, tab page, panel,
 * list view, check box, radio button, text box and button it holds, plus a few boolean flags,
 * typed list helpers, the current profile and site, and a disposal override. Because the class is
 * partial, these fields and the Dispose override merge with every other declaration of httpZipForm
 * into one type, so code elsewhere in the class reaches them directly. Public fields can also be
 * reached by other types that hold a reference to the form. Dispose releases the components
 * container first and then hands off to Form for its own cleanup.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.ServiceProcess ;

using Microsoft.Web.Administration;
using Melvevio.Controls;
using Melvevio.ProductActivation;
using Melvevio.MetabaseUtl;
using Melvevio.Util;
using LidorSystems.IntegralUI.Lists;
using IPAddressControlLib;

namespace httpZip
{	
	public partial class httpZipForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container that Dispose releases. It stays null unless something assigns it, which is why
		/// Dispose checks it before use.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.Button CANCEL;
		private System.Windows.Forms.Button apply;
		private System.Windows.Forms.Button activatehelp;
		private System.Windows.Forms.PictureBox imageleft;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importSettingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportSettingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem httpZipHelpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutHttpZipToolStripMenuItem;
		/// <summary>
		/// Public, unlike most fields here, so other types holding the form can reach this tab page
		/// and the dia_ controls that follow. Narrowing their access would stop any such outside
		/// code from compiling.
		/// </summary>
		public System.Windows.Forms.TabPage Diagnostic;

		private System.Windows.Forms.GroupBox groupBox18;
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.GroupBox groupBox16;
		public System.Windows.Forms.CheckBox dia_usequerys;
		public System.Windows.Forms.CheckBox dia_enabledbgrpt;
		public System.Windows.Forms.CheckBox dia_enablefiledia;
		public System.Windows.Forms.CheckBox dia_enablechflag;
		public System.Windows.Forms.TextBox dia_metaelist;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.CheckBox dia_enablemet;
		public System.Windows.Forms.CheckBox dia_statuscode;
		public System.Windows.Forms.CheckBox dia_memmanagement;
		public System.Windows.Forms.CheckBox dia_singlethorder;
		public System.Windows.Forms.TextBox dia_strmbuffersize;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.CheckBox dia_nortintsec;
		public System.Windows.Forms.CheckBox dia_akaexcep;
		public System.Windows.Forms.CheckBox dia_contlength;
		public System.Windows.Forms.CheckBox dia_mimheader;
		public System.Windows.Forms.TextBox dia_inmemdbgsize;
		public System.Windows.Forms.CheckBox dia_inmemdbgrep;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ImageList serverstate;
		public System.Windows.Forms.CheckBox dia_disablenot;
		private System.Windows.Forms.ImageList selectedSite;
		private System.Windows.Forms.GroupBox MainGroup;
		private System.Windows.Forms.PictureBox showGeneral;
		private System.Windows.Forms.PictureBox showExclusions;
		private System.Windows.Forms.PictureBox showCaching;
		private System.Windows.Forms.PictureBox showAdmin;
		private System.Windows.Forms.Panel onOff;
		private System.Windows.Forms.Label status;
		private System.Windows.Forms.RadioButton off;
		private System.Windows.Forms.RadioButton OnRadio;
		private System.Windows.Forms.ComboBox profile;
		private System.Windows.Forms.Label profileStatus;
		/// <summary>
		/// Typed as the LidorSystems TreeListView rather than a Windows Forms tree, so its node and
		/// item members follow that library's API.
		/// </summary>
		private LidorSystems.IntegralUI.Lists.TreeListView sites;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TabPage ExclusionBrowserTab;
		private System.Windows.Forms.TabControl SchemeOptGrp;
		private System.Windows.Forms.Button Excl_AddBrowser;
		private System.Windows.Forms.Button Excl_delBrowser;
		public System.Windows.Forms.Button DeleteExcl;
		private System.Windows.Forms.Button AddExcl;
		public System.Windows.Forms.RadioButton compexcl;
		private System.Windows.Forms.Button brwsefile;
		private System.Windows.Forms.Button brwsefolder;
		public System.Windows.Forms.RadioButton cacheexcl;
		private System.Windows.Forms.GroupBox groupBox15;
		public System.Windows.Forms.CheckBox httpexclprox;
		public System.Windows.Forms.CheckBox httpexcl10;
		private System.Windows.Forms.GroupBox groupBox14;
		public System.Windows.Forms.TextBox maxrespsize;
		public System.Windows.Forms.TextBox minrespsize;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// A LidorSystems ListView, not System.Windows.Forms.ListView, so its items and columns are
		/// handled through that library's members. Like listView1 and listView2 below, it is
		/// public.
		/// </summary>
		public LidorSystems.IntegralUI.Lists.ListView exclusionlist;
		public System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		public System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		public System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.CheckBox checkBox1;
		public System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.GroupBox groupBox4;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public LidorSystems.IntegralUI.Lists.ListView listView1;
		public System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button6;
		public System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button button8;
		public System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.GroupBox groupBox5;
		public System.Windows.Forms.CheckBox checkBox3;
		public System.Windows.Forms.CheckBox checkBox4;
		private System.Windows.Forms.GroupBox groupBox6;
		public System.Windows.Forms.TextBox textBox3;
		public System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		public LidorSystems.IntegralUI.Lists.ListView listView2;
		public System.Windows.Forms.CheckBox defonly;
		/// <summary>
		/// Of the option tab controls, only AdminOptGrp and ExclusionOptGrp are public.
		/// GeneralOptGrp, SchemeOptGrp and CacheOptGrp can be reached only from inside the class.
		/// </summary>
		private System.Windows.Forms.TabControl GeneralOptGrp;
		public System.Windows.Forms.TabControl AdminOptGrp;
		private System.Windows.Forms.TabPage Admin_ReportTab;
		private System.Windows.Forms.Button Report_ShowWebReport;
		private System.Windows.Forms.Label ReportPathLabel;
		public System.Windows.Forms.TextBox Report_reportpath;
		private System.Windows.Forms.Label ReportEnableLabel;
		public System.Windows.Forms.CheckBox Report_enablerept;
		private System.Windows.Forms.Button remove;
		private System.Windows.Forms.PictureBox ShowSchemes;
		private System.Windows.Forms.TabPage ContentType;
		private System.Windows.Forms.Button Gen_ConType_Add;
		private System.Windows.Forms.Button Gen_ConType_Addchld;
		public System.Windows.Forms.RadioButton Gen_SD_BuffStrm;
		public System.Windows.Forms.RadioButton Gen_SD_CompressStrm;
		public System.Windows.Forms.RadioButton Gen_SD_BuffChk;
		public System.Windows.Forms.RadioButton Gen_SD_CompChk;
		private System.Windows.Forms.TabPage CompLevel;
		private System.Windows.Forms.Button Gen_CL_Add;
		private System.Windows.Forms.Button Gen_CL_Del;
		private System.Windows.Forms.TabPage CompSchema;
		private System.Windows.Forms.CheckBox Gen_CS_wsremoval;
		private System.Windows.Forms.CheckBox Gen_CS_bzip2;
		private System.Windows.Forms.CheckBox Gen_CS_gzip;
		private System.Windows.Forms.CheckBox Gen_CS_deflate;
		public LidorSystems.IntegralUI.Lists.TreeListView treeListView3;
		private System.Windows.Forms.Button button12;
		private System.Windows.Forms.Button button13;
		private System.Windows.Forms.Button button14;
		private System.Windows.Forms.TabPage deflatetab;
		/// <summary>
		/// Thresholds are held as text in TextBox controls, so any numeric use needs parsing, and
		/// that parsing can fail on non-numeric input.
		/// </summary>
		public System.Windows.Forms.TextBox Sch_Def_minresp;
		public System.Windows.Forms.TextBox Sch_Def_cmax;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		public System.Windows.Forms.TextBox Sch_Def_maxresp;
		public System.Windows.Forms.TextBox Sch_Def_bmin;
		public System.Windows.Forms.TextBox Sch_Def_bmax;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		/// <summary>
		/// Sch_Def_Enable, Sch_enable_bzip2 and Sch_gzip_enable are private while the text boxes
		/// beside them are public, so outside types can read the thresholds but not these switches.
		/// </summary>
		private System.Windows.Forms.CheckBox Sch_Def_Enable;
		private System.Windows.Forms.TabPage bzip2tab;
		public System.Windows.Forms.TextBox Sch_bzip2_minresp;
		public System.Windows.Forms.TextBox Sch_bzip2_cmax;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		public System.Windows.Forms.TextBox Sch_bzip2_bmax;
		public System.Windows.Forms.TextBox Sch_bzip2_maxresp;
		public System.Windows.Forms.TextBox Sch_bzip2_bmin;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.CheckBox Sch_enable_bzip2;
		private System.Windows.Forms.TabPage gziptab;
		private System.Windows.Forms.CheckBox Sch_gzip_enable;
		public System.Windows.Forms.TextBox Sch_gzip_minresp;
		public System.Windows.Forms.TextBox Sch_gzip_cmax;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox Sch_gzip_bmax;
		public System.Windows.Forms.TextBox Sch_gzip_maxresp;
		public System.Windows.Forms.TextBox Sch_gzip_bmin;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.GroupBox groupBox7;
		public System.Windows.Forms.CheckBox Sch_SOpt_RemCSSCom;
		public System.Windows.Forms.CheckBox Sch_SOpt_RemCssWs;
		private System.Windows.Forms.GroupBox groupBox9;
		public System.Windows.Forms.CheckBox Sch_SOpt_LowCase;
		public System.Windows.Forms.CheckBox Sch_SOpt_Remcom;
		public System.Windows.Forms.CheckBox Sch_SOpt_Remwhite;
		public System.Windows.Forms.CheckBox Sch_SOpt_Enable;
		private System.Windows.Forms.TabPage exclprottab;
		public System.Windows.Forms.CheckBox Excl_ByProt_no11;
		public System.Windows.Forms.CheckBox Excl_ByProt_no10;
		private System.Windows.Forms.TabPage exclurltab;
		private System.Windows.Forms.TabPage exclfiletab;
		private System.Windows.Forms.TabPage excliptab;
		private System.Windows.Forms.TabPage Admin_LogTab;
		public System.Windows.Forms.Button cachedfiles;
		private System.Windows.Forms.Label cacheL2;
		public System.Windows.Forms.CheckBox Cache_cachestrmfile;
		public System.Windows.Forms.TextBox Cache_cachesize;
		private System.Windows.Forms.Label cacheL1;
		public System.Windows.Forms.CheckBox Cache_cacheLimSize;
		public System.Windows.Forms.RadioButton Cache_cachelm;
		public System.Windows.Forms.RadioButton Cache_cacheexplm;
		public System.Windows.Forms.Button Excl_FileDelete;
		private System.Windows.Forms.Button Excl_FileAdd;
		private System.Windows.Forms.Button Excl_ByFile_BrwsFile;
		private System.Windows.Forms.Button Excl_ByFile_BrwsDir;
		public System.Windows.Forms.Button Excl_IPAdd_delip;
		private System.Windows.Forms.Button Excl_IPAdd_Addip;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Button button26;
		private System.Windows.Forms.Label label19;
		public System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.Button button27;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Button button28;
		public System.Windows.Forms.TextBox textBox11;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		public System.Windows.Forms.CheckBox checkBox15;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.GroupBox groupBox11;
		public System.Windows.Forms.TextBox textBox12;
		public System.Windows.Forms.CheckBox checkBox16;
		public System.Windows.Forms.CheckBox checkBox17;
		private System.Windows.Forms.GroupBox groupBox19;
		public System.Windows.Forms.Button button29;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.GroupBox groupBox20;
		public System.Windows.Forms.Button button30;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.GroupBox groupBox21;
		public System.Windows.Forms.CheckBox checkBox18;
		public System.Windows.Forms.TextBox textBox13;
		private System.Windows.Forms.Label label35;
		public System.Windows.Forms.CheckBox checkBox19;
		private System.Windows.Forms.GroupBox groupBox22;
		public System.Windows.Forms.RadioButton radioButton11;
		public System.Windows.Forms.RadioButton radioButton12;
		public System.Windows.Forms.CheckBox checkBox20;
		private System.Windows.Forms.TabControl CacheOptGrp;
		private System.Windows.Forms.TabPage CacheGenSetTab;
		private System.Windows.Forms.TabPage cachebytypetab;
		private System.Windows.Forms.TabPage cachedynamictab;
		private System.Windows.Forms.TabPage cachebypathtab;
		public System.Windows.Forms.TextBox Cache_MCSize;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.CheckBox Cache_LCSize;
		public System.Windows.Forms.RadioButton Cache_LastModTimeOnly;
		public System.Windows.Forms.RadioButton Cache_ExpAndLastModTime;
		public System.Windows.Forms.CheckBox Cache_enablecache;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.RadioButton Cache_AlwaysCache;
		private System.Windows.Forms.Button Cache_PathAdd;
		private System.Windows.Forms.Button Cache_PathDel;
		private System.Windows.Forms.Button Cache_BTypeAdd;
		private System.Windows.Forms.Label label37;
		public System.Windows.Forms.CheckBox Cache_DC_AddETab;
		public System.Windows.Forms.CheckBox Cache_DC_cacheuqs;
		public System.Windows.Forms.CheckBox Cache_DC_cachecookie;
		private System.Windows.Forms.Button Cache_DC_DynamicAdd;
		private System.Windows.Forms.Button Cache_DC_DynamicDel;
		public System.Windows.Forms.Button clearcache;
		private System.Windows.Forms.Label cacheL3;
		private System.Windows.Forms.Button Report_clearLog;
		private System.Windows.Forms.Label ReportLogIntervalLabel;
		public System.Windows.Forms.ComboBox Report_logrefint;
		private System.Windows.Forms.Label ReportLogLabel;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TabPage Admin_IPListTab;
		private System.Windows.Forms.Button AddRepIP;
		private System.Windows.Forms.Button DelRepIP;
		public System.Windows.Forms.Button Excl_ByURL_DelURL;
		private System.Windows.Forms.Button Excl_ByURL_AddURL;
		public System.Windows.Forms.CheckBox Excl_ByURL_EnableURL;

		/// <summary>
		/// Private, so only code inside httpZipForm can reach these lists. By contrast,
		/// exclusionlist, listView1, listView2 and treeListView3 above are public.
		/// </summary>
		private LidorSystems.IntegralUI.Lists.ListView RepAdminIPs;
		private LidorSystems.IntegralUI.Lists.ListView Cache_ByPathList;
		private LidorSystems.IntegralUI.Lists.ListView Cache_ByTypeList;
		private LidorSystems.IntegralUI.Lists.ListView Cache_DC_DynamicList;
		private LidorSystems.IntegralUI.Lists.ListView Gen_CL_List;
		private LidorSystems.IntegralUI.Lists.ListView Excl_ByURL_URLList;
		private LidorSystems.IntegralUI.Lists.ListView Excl_ByFile_PathList;
		private LidorSystems.IntegralUI.Lists.ListView Excl_ByIP_IPList;
		/// <summary>
		/// Despite the GrpBox suffix, these fields are Panels, which draw no caption. Only
		/// Gen_SD_CTE and Gen_SD_StyleStream below are real GroupBox controls.
		/// </summary>
		private System.Windows.Forms.Panel Cache_GS_GrpBox;
		private System.Windows.Forms.Panel Cache_CBP_GrpBox;
		private System.Windows.Forms.Panel Cache_CBT_GrpBox;
		private System.Windows.Forms.Panel Cache_DC_GrpBox;
		private System.Windows.Forms.Panel Admin_Rep_GrpBox;
		private System.Windows.Forms.Panel Admin_Log_GrpBox;
		private System.Windows.Forms.Panel Admin_AIP_GrpBox;
		private System.Windows.Forms.Panel Schem_CT_GrpBox;
		private System.Windows.Forms.GroupBox Gen_SD_CTE;
		private System.Windows.Forms.GroupBox Gen_SD_StyleStream;
		private System.Windows.Forms.Panel Gen_Def_GrpBox;
		private System.Windows.Forms.Panel Gen_BZ_GrpBox;
		private System.Windows.Forms.Panel Schm_CL_GrpBox;
		private System.Windows.Forms.Panel Schm_CS_GrpBox;
		private System.Windows.Forms.Panel Excl_BB_GrpBox;
		private System.Windows.Forms.Panel Excl_BP_GrpBox;
		private System.Windows.Forms.Panel Excl_BURL_GrpBox;
		private System.Windows.Forms.Panel Gen_GZ_GrpBox;
		private System.Windows.Forms.Panel Gen_SO_GrpBox;
		private System.Windows.Forms.Panel Excl_BF_GrpBox;
		private System.Windows.Forms.Panel Excl_BIPA_GrpBox;
		public System.Windows.Forms.TabControl ExclusionOptGrp;
		private LidorSystems.IntegralUI.Lists.TreeListView Gen_ConType_ContList;
		/// <summary>
		/// Public image list, so code outside the form may read or replace its images.
		/// </summary>
		public System.Windows.Forms.ImageList MimeStateImgLst;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.TextBox Gen_ConType_PMtext;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox Gen_ConType_CMText;
		private System.Windows.Forms.ComboBox Gen_ConType_PMList;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.ComboBox Excl_MimeList;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.TextBox Excl_brwsr_srchstr;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label43;
		private LidorSystems.IntegralUI.Lists.TreeListView Excl_BrowserList;
		private System.Windows.Forms.ComboBox Excl_Brwser_name;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.ComboBox Cache_BType_MType;
		private System.Windows.Forms.Button Cache_BTypeDel;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.TabPage Admin_AdvancedTab;
		private System.Windows.Forms.Panel Admin_Adv_GrpBox;
		private System.Windows.Forms.TabPage Admin_AdvTab;
		private System.Windows.Forms.GroupBox groupBox12;
		/// <summary>
		/// The Admin_Adv_ check boxes and text boxes are private, while the dia_ controls declared
		/// near the top are public. Outside types can reach only the latter.
		/// </summary>
		private System.Windows.Forms.CheckBox Admin_Adv_DbgReport;
		private System.Windows.Forms.CheckBox Admin_Adv_FileDiagQry;
		private System.Windows.Forms.CheckBox Admin_Adv_FileDiag;
		private System.Windows.Forms.CheckBox Admin_Adv_CacheHFlg;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox Admin_Adv_MetaExcpList;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.CheckBox Admin_Adv_MetaExcp;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.TextBox Admin_Adv_DbgReportInMemSize;
		private System.Windows.Forms.CheckBox Admin_Adv_DbgReportInMem;
		private System.Windows.Forms.CheckBox Admin_Adv_MemoryManagement;
		private System.Windows.Forms.CheckBox Admin_Adv_SingleThread;
		private System.Windows.Forms.CheckBox Admin_Adv_NortIntSec;
		private System.Windows.Forms.CheckBox Admin_Adv_Akamaizer;
		private System.Windows.Forms.CheckBox Admin_Adv_ContLength;
		private System.Windows.Forms.CheckBox Admin_Adv_StatusCode;
		private System.Windows.Forms.CheckBox Admin_Adv_MimeHeader;
		private System.Windows.Forms.TextBox Admin_Adv_StrmBufferSize;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.CheckBox Admin_Adv_DisNotification;
		private System.Windows.Forms.GroupBox groupBox23;
		private System.Windows.Forms.CheckBox deflate_only;
		private System.Windows.Forms.TextBox cookie_value;
		private System.Windows.Forms.Button Cache_FileAdd;
		private System.Windows.Forms.Button Cache_FolderAdd;

		private System.Windows.Forms.CheckBox Admin_IPS_PermitAll;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem importmenuitem;
		private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem httpZipHelpMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutHttpMenuItem;
		/// <summary>
		/// Context menu whose items are declared next. menu_sep is a ToolStripSeparator, which only
		/// draws a divider and carries no command.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip sitesmenu;
		private System.Windows.Forms.ToolStripMenuItem menu_stop;
		private System.Windows.Forms.ToolStripMenuItem menu_start;
		private System.Windows.Forms.ToolStripSeparator menu_sep;
		private System.Windows.Forms.ToolStripMenuItem menu_optimal;
		private System.Windows.Forms.ToolStripMenuItem menu_high;
		private System.Windows.Forms.ToolStripMenuItem menu_low;
		private System.Windows.Forms.ToolStripMenuItem menu_custom;
		private System.Windows.Forms.Button logrep_log_browse;

		/// <summary>
		/// Plain instance flags without initializers. They start false, so every test of them reads
		/// false until code in the class sets them.
		/// </summary>
		private bool bcacheref;

		private bool Is32bitApp ;
		private bool win2k ;
		private bool bRecycle ;

		/// <summary>
		/// NumericUpDown exposes Value as a decimal clamped to its Minimum and Maximum range.
		/// Setting Value outside that range throws ArgumentOutOfRangeException, and reading it as a
		/// count or interval requires a conversion.
		/// </summary>
		private System.Windows.Forms.NumericUpDown refresh_inc;
		private System.Windows.Forms.Button Gen_ConType_Delete;
		public System.Windows.Forms.CheckBox Excl_enable_brwexcl;
		private System.Windows.Forms.CheckBox Admin_Adv_DisStaticCache;
		private System.Windows.Forms.CheckBox Admin_Adv_DisableCrashDump;
		private System.Windows.Forms.RadioButton Excl_Req_Allow_Common;
		private System.Windows.Forms.RadioButton Excl_Req_Require_exact;
		private System.Windows.Forms.CheckBox Excl_Req_Accept_Encode;
		private System.Windows.Forms.GroupBox groupBox24;
		private System.Windows.Forms.GroupBox groupBox25;
		public System.Windows.Forms.CheckBox Report_Detail_View;

		/// <summary>
		/// Static, so a single value is shared by every httpZipForm instance and outlives any one
		/// form. It starts false, and being private by default, only code in this class can change
		/// it.
		/// </summary>
		static bool b_crashdumpgen ;

		/// <summary>
		/// Fixed at eight slots, all null until assigned. Indexes 0 to 7 are valid and any other
		/// index throws IndexOutOfRangeException. Reading an unset slot yields null, so a ListGroup
		/// must be stored there before its members are used.
		/// </summary>
		private ListGroup[] listGroupArr = {null, null, null, null, null, null, null, null};
		/// <summary>
		/// These helper list objects start null, and each needs an assignment before use or a
		/// NullReferenceException follows. ExclURLList and ExclFileList share the GenericList type,
		/// and ReportIPList and ExclIpList share RepIPList.
		/// </summary>
		private DynamicList CacheDynamicList ;
		private RepIPList ReportIPList ;
		private ByPathList CacheByPathList ;
		private ByTypeList CacheByTypeList ;
		private GenericList ExclURLList ;
		private GenericList ExclFileList ;
		private RepIPList ExclIpList ;
		private CompLvlList GenComLvlList ;
		private GenMimeTree GenMimeList ;

		/// <summary>
		/// Both start null. curSite uses the Site type nested inside Profile, so it is declared as
		/// Profile.Site.
		/// </summary>
		private Profile curProfile ;
		private Profile.Site curSite ;

		/// <summary>
		/// The explicit false repeats the default value. Field initializers run before any
		/// constructor body, so the flag reads false from construction onward.
		/// </summary>
		private bool bCancelChng = false ;

		/// <summary>
		/// When disposing is true, meaning the call came through Dispose() rather than a finalizer,
		/// this releases everything in the components container. It then always passes the call on
		/// to Form, so the base class frees its child controls and window handle as well.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed objects such as the container are touched only on the disposing path. On the
			// finalizer path they may already have been finalized themselves.
			if( disposing )
			{
				// components is null when no container was created, so calling Dispose on it
				// without this check would throw NullReferenceException.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Sits outside the if so the base class cleans up on both the disposing and the
			// finalizer paths. Skipping it would leave the Form's own resources unreleased.
			base.Dispose( disposing );
		}
	}
}

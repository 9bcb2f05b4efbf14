using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI;
using Microsoft.Web.Administration;

namespace httpZip
{
    public partial class httpZipForm : System.Windows.Forms.Form
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(httpZipForm));
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            this.Diagnostic = new System.Windows.Forms.TabPage();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.dia_disablenot = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dia_statuscode = new System.Windows.Forms.CheckBox();
            this.dia_memmanagement = new System.Windows.Forms.CheckBox();
            this.dia_singlethorder = new System.Windows.Forms.CheckBox();
            this.dia_strmbuffersize = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dia_nortintsec = new System.Windows.Forms.CheckBox();
            this.dia_akaexcep = new System.Windows.Forms.CheckBox();
            this.dia_contlength = new System.Windows.Forms.CheckBox();
            this.dia_mimheader = new System.Windows.Forms.CheckBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dia_inmemdbgsize = new System.Windows.Forms.TextBox();
            this.dia_inmemdbgrep = new System.Windows.Forms.CheckBox();
            this.dia_usequerys = new System.Windows.Forms.CheckBox();
            this.dia_enabledbgrpt = new System.Windows.Forms.CheckBox();
            this.dia_enablefiledia = new System.Windows.Forms.CheckBox();
            this.dia_enablechflag = new System.Windows.Forms.CheckBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.dia_metaelist = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dia_enablemet = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CANCEL = new System.Windows.Forms.Button();
            this.apply = new System.Windows.Forms.Button();
            this.activatehelp = new System.Windows.Forms.Button();
            this.imageleft = new System.Windows.Forms.PictureBox();
            this.showGeneral = new System.Windows.Forms.PictureBox();
            this.showExclusions = new System.Windows.Forms.PictureBox();
            this.showAdmin = new System.Windows.Forms.PictureBox();
            this.showCaching = new System.Windows.Forms.PictureBox();
            this.selectedSite = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.importmenuitem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.httpZipHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutHttpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.httpZipHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutHttpZipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serverstate = new System.Windows.Forms.ImageList(this.components);
            this.MainGroup = new System.Windows.Forms.GroupBox();
            this.remove = new System.Windows.Forms.Button();
            this.profile = new System.Windows.Forms.ComboBox();
            this.profileStatus = new System.Windows.Forms.Label();
            this.AdminOptGrp = new System.Windows.Forms.TabControl();
            this.Admin_ReportTab = new System.Windows.Forms.TabPage();
            this.Admin_Rep_GrpBox = new System.Windows.Forms.Panel();
            this.Report_Detail_View = new System.Windows.Forms.CheckBox();
            this.logrep_log_browse = new System.Windows.Forms.Button();
            this.Report_ShowWebReport = new System.Windows.Forms.Button();
            this.Report_enablerept = new System.Windows.Forms.CheckBox();
            this.ReportPathLabel = new System.Windows.Forms.Label();
            this.ReportEnableLabel = new System.Windows.Forms.Label();
            this.Report_reportpath = new System.Windows.Forms.TextBox();
            this.Admin_LogTab = new System.Windows.Forms.TabPage();
            this.Admin_Log_GrpBox = new System.Windows.Forms.Panel();
            this.refresh_inc = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.Report_clearLog = new System.Windows.Forms.Button();
            this.ReportLogLabel = new System.Windows.Forms.Label();
            this.ReportLogIntervalLabel = new System.Windows.Forms.Label();
            this.Report_logrefint = new System.Windows.Forms.ComboBox();
            this.Admin_IPListTab = new System.Windows.Forms.TabPage();
            this.Admin_AIP_GrpBox = new System.Windows.Forms.Panel();
            this.AddRepIP = new System.Windows.Forms.Button();
            this.DelRepIP = new System.Windows.Forms.Button();
            this.RepAdminIPs = new LidorSystems.IntegralUI.Lists.ListView();
            this.Admin_IPS_PermitAll = new System.Windows.Forms.CheckBox();
            this.GeneralOptGrp = new System.Windows.Forms.TabControl();
            this.ContentType = new System.Windows.Forms.TabPage();
            this.Schem_CT_GrpBox = new System.Windows.Forms.Panel();
            this.Gen_ConType_Delete = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.Gen_ConType_CMText = new System.Windows.Forms.TextBox();
            this.Gen_ConType_Addchld = new System.Windows.Forms.Button();
            this.Gen_ConType_PMList = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.Gen_ConType_PMtext = new System.Windows.Forms.TextBox();
            this.Gen_ConType_Add = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.Gen_ConType_ContList = new LidorSystems.IntegralUI.Lists.TreeListView();
            this.CompLevel = new System.Windows.Forms.TabPage();
            this.Schm_CL_GrpBox = new System.Windows.Forms.Panel();
            this.Gen_CL_List = new LidorSystems.IntegralUI.Lists.ListView();
            this.Gen_CL_Del = new System.Windows.Forms.Button();
            this.Gen_CL_Add = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.Gen_SO_GrpBox = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.Sch_SOpt_RemCSSCom = new System.Windows.Forms.CheckBox();
            this.Sch_SOpt_RemCssWs = new System.Windows.Forms.CheckBox();
            this.Sch_SOpt_Enable = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.Sch_SOpt_LowCase = new System.Windows.Forms.CheckBox();
            this.Sch_SOpt_Remcom = new System.Windows.Forms.CheckBox();
            this.Sch_SOpt_Remwhite = new System.Windows.Forms.CheckBox();
            this.CacheOptGrp = new System.Windows.Forms.TabControl();
            this.CacheGenSetTab = new System.Windows.Forms.TabPage();
            this.Cache_GS_GrpBox = new System.Windows.Forms.Panel();
            this.clearcache = new System.Windows.Forms.Button();
            this.cacheL3 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.Cache_MCSize = new System.Windows.Forms.TextBox();
            this.Cache_ExpAndLastModTime = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.Cache_LCSize = new System.Windows.Forms.CheckBox();
            this.Cache_LastModTimeOnly = new System.Windows.Forms.RadioButton();
            this.Cache_enablecache = new System.Windows.Forms.CheckBox();
            this.cachebytypetab = new System.Windows.Forms.TabPage();
            this.Cache_CBT_GrpBox = new System.Windows.Forms.Panel();
            this.Cache_ByTypeList = new LidorSystems.IntegralUI.Lists.ListView();
            this.label47 = new System.Windows.Forms.Label();
            this.Cache_BType_MType = new System.Windows.Forms.ComboBox();
            this.Cache_BTypeDel = new System.Windows.Forms.Button();
            this.Cache_BTypeAdd = new System.Windows.Forms.Button();
            this.cachebypathtab = new System.Windows.Forms.TabPage();
            this.Cache_CBP_GrpBox = new System.Windows.Forms.Panel();
            this.Cache_ByPathList = new LidorSystems.IntegralUI.Lists.ListView();
            this.Cache_FileAdd = new System.Windows.Forms.Button();
            this.Cache_FolderAdd = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.Cache_PathAdd = new System.Windows.Forms.Button();
            this.Cache_AlwaysCache = new System.Windows.Forms.RadioButton();
            this.Cache_PathDel = new System.Windows.Forms.Button();
            this.cachedynamictab = new System.Windows.Forms.TabPage();
            this.Cache_DC_GrpBox = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.cookie_value = new System.Windows.Forms.TextBox();
            this.Cache_DC_DynamicList = new LidorSystems.IntegralUI.Lists.ListView();
            this.Cache_DC_cacheuqs = new System.Windows.Forms.CheckBox();
            this.Cache_DC_cachecookie = new System.Windows.Forms.CheckBox();
            this.Cache_DC_AddETab = new System.Windows.Forms.CheckBox();
            this.Cache_DC_DynamicAdd = new System.Windows.Forms.Button();
            this.Cache_DC_DynamicDel = new System.Windows.Forms.Button();
            this.ExclusionOptGrp = new System.Windows.Forms.TabControl();
            this.ExclusionBrowserTab = new System.Windows.Forms.TabPage();
            this.Excl_BB_GrpBox = new System.Windows.Forms.Panel();
            this.Excl_enable_brwexcl = new System.Windows.Forms.CheckBox();
            this.Excl_Brwser_name = new System.Windows.Forms.ComboBox();
            this.Excl_BrowserList = new LidorSystems.IntegralUI.Lists.TreeListView();
            this.label46 = new System.Windows.Forms.Label();
            this.Excl_brwsr_srchstr = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.Excl_MimeList = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.Excl_AddBrowser = new System.Windows.Forms.Button();
            this.Excl_delBrowser = new System.Windows.Forms.Button();
            this.exclfiletab = new System.Windows.Forms.TabPage();
            this.Excl_BF_GrpBox = new System.Windows.Forms.Panel();
            this.Excl_FileAdd = new System.Windows.Forms.Button();
            this.Excl_FileDelete = new System.Windows.Forms.Button();
            this.Excl_ByFile_PathList = new LidorSystems.IntegralUI.Lists.ListView();
            this.Excl_ByFile_BrwsFile = new System.Windows.Forms.Button();
            this.Excl_ByFile_BrwsDir = new System.Windows.Forms.Button();
            this.exclprottab = new System.Windows.Forms.TabPage();
            this.Excl_BP_GrpBox = new System.Windows.Forms.Panel();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.Excl_Req_Accept_Encode = new System.Windows.Forms.CheckBox();
            this.Excl_Req_Allow_Common = new System.Windows.Forms.RadioButton();
            this.Excl_Req_Require_exact = new System.Windows.Forms.RadioButton();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.Excl_ByProt_no11 = new System.Windows.Forms.CheckBox();
            this.Excl_ByProt_no10 = new System.Windows.Forms.CheckBox();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.deflate_only = new System.Windows.Forms.CheckBox();
            this.gziptab = new System.Windows.Forms.TabPage();
            this.Gen_GZ_GrpBox = new System.Windows.Forms.Panel();
            this.Sch_gzip_minresp = new System.Windows.Forms.TextBox();
            this.Sch_gzip_enable = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Sch_gzip_maxresp = new System.Windows.Forms.TextBox();
            this.Sch_gzip_cmax = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.Sch_gzip_bmin = new System.Windows.Forms.TextBox();
            this.Sch_gzip_bmax = new System.Windows.Forms.TextBox();
            this.Gen_SD_StyleStream = new System.Windows.Forms.GroupBox();
            this.Gen_SD_CompressStrm = new System.Windows.Forms.RadioButton();
            this.Gen_SD_BuffStrm = new System.Windows.Forms.RadioButton();
            this.Gen_SD_CTE = new System.Windows.Forms.GroupBox();
            this.Gen_SD_CompChk = new System.Windows.Forms.RadioButton();
            this.Gen_SD_BuffChk = new System.Windows.Forms.RadioButton();
            this.Admin_AdvancedTab = new System.Windows.Forms.TabPage();
            this.Admin_Adv_GrpBox = new System.Windows.Forms.Panel();
            this.Admin_Adv_DisableCrashDump = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_DisStaticCache = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_DbgReportInMemSize = new System.Windows.Forms.TextBox();
            this.Admin_Adv_DbgReportInMem = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_DbgReport = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_FileDiagQry = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_FileDiag = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_CacheHFlg = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ShowSchemes = new System.Windows.Forms.PictureBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.Admin_Adv_DisNotification = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_MemoryManagement = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_SingleThread = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_NortIntSec = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_Akamaizer = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_ContLength = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_StatusCode = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_MimeHeader = new System.Windows.Forms.CheckBox();
            this.Admin_Adv_StrmBufferSize = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Admin_Adv_MetaExcpList = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.Admin_Adv_MetaExcp = new System.Windows.Forms.CheckBox();
            this.SchemeOptGrp = new System.Windows.Forms.TabControl();
            this.bzip2tab = new System.Windows.Forms.TabPage();
            this.Gen_BZ_GrpBox = new System.Windows.Forms.Panel();
            this.Sch_enable_bzip2 = new System.Windows.Forms.CheckBox();
            this.Sch_bzip2_minresp = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.Sch_bzip2_cmax = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.Sch_bzip2_bmin = new System.Windows.Forms.TextBox();
            this.Sch_bzip2_bmax = new System.Windows.Forms.TextBox();
            this.Sch_bzip2_maxresp = new System.Windows.Forms.TextBox();
            this.deflatetab = new System.Windows.Forms.TabPage();
            this.Sch_Def_Enable = new System.Windows.Forms.CheckBox();
            this.Sch_Def_minresp = new System.Windows.Forms.TextBox();
            this.Sch_Def_cmax = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.Sch_Def_maxresp = new System.Windows.Forms.TextBox();
            this.Sch_Def_bmin = new System.Windows.Forms.TextBox();
            this.Sch_Def_bmax = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.Gen_Def_GrpBox = new System.Windows.Forms.Panel();
            this.CompSchema = new System.Windows.Forms.TabPage();
            this.Gen_CS_wsremoval = new System.Windows.Forms.CheckBox();
            this.Gen_CS_bzip2 = new System.Windows.Forms.CheckBox();
            this.Gen_CS_gzip = new System.Windows.Forms.CheckBox();
            this.Gen_CS_deflate = new System.Windows.Forms.CheckBox();
            this.Schm_CS_GrpBox = new System.Windows.Forms.Panel();
            this.exclurltab = new System.Windows.Forms.TabPage();
            this.Excl_BURL_GrpBox = new System.Windows.Forms.Panel();
            this.Excl_ByURL_DelURL = new System.Windows.Forms.Button();
            this.Excl_ByURL_URLList = new LidorSystems.IntegralUI.Lists.ListView();
            this.Excl_ByURL_AddURL = new System.Windows.Forms.Button();
            this.Excl_ByURL_EnableURL = new System.Windows.Forms.CheckBox();
            this.excliptab = new System.Windows.Forms.TabPage();
            this.Excl_BIPA_GrpBox = new System.Windows.Forms.Panel();
            this.Excl_IPAdd_delip = new System.Windows.Forms.Button();
            this.Excl_IPAdd_Addip = new System.Windows.Forms.Button();
            this.Excl_ByIP_IPList = new LidorSystems.IntegralUI.Lists.ListView();
            this.onOff = new System.Windows.Forms.Panel();
            this.off = new System.Windows.Forms.RadioButton();
            this.OnRadio = new System.Windows.Forms.RadioButton();
            this.status = new System.Windows.Forms.Label();
            this.sites = new LidorSystems.IntegralUI.Lists.TreeListView();
            this.sitesmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_start = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_sep = new System.Windows.Forms.ToolStripSeparator();
            this.menu_optimal = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_high = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_low = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_custom = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteExcl = new System.Windows.Forms.Button();
            this.AddExcl = new System.Windows.Forms.Button();
            this.compexcl = new System.Windows.Forms.RadioButton();
            this.brwsefile = new System.Windows.Forms.Button();
            this.brwsefolder = new System.Windows.Forms.Button();
            this.cacheexcl = new System.Windows.Forms.RadioButton();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.httpexclprox = new System.Windows.Forms.CheckBox();
            this.httpexcl10 = new System.Windows.Forms.CheckBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.maxrespsize = new System.Windows.Forms.TextBox();
            this.minrespsize = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.exclusionlist = new LidorSystems.IntegralUI.Lists.ListView();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listView1 = new LidorSystems.IntegralUI.Lists.ListView();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.listView2 = new LidorSystems.IntegralUI.Lists.ListView();
            this.defonly = new System.Windows.Forms.CheckBox();
            this.treeListView3 = new LidorSystems.IntegralUI.Lists.TreeListView();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.cachedfiles = new System.Windows.Forms.Button();
            this.cacheL2 = new System.Windows.Forms.Label();
            this.Cache_cachestrmfile = new System.Windows.Forms.CheckBox();
            this.Cache_cachesize = new System.Windows.Forms.TextBox();
            this.cacheL1 = new System.Windows.Forms.Label();
            this.Cache_cacheLimSize = new System.Windows.Forms.CheckBox();
            this.Cache_cachelm = new System.Windows.Forms.RadioButton();
            this.Cache_cacheexplm = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button26 = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.button27 = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.button28 = new System.Windows.Forms.Button();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.button29 = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.button30 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.MimeStateImgLst = new System.Windows.Forms.ImageList(this.components);
            this.Admin_AdvTab = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.imageleft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showExclusions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showCaching)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.MainGroup.SuspendLayout();
            this.AdminOptGrp.SuspendLayout();
            this.Admin_ReportTab.SuspendLayout();
            this.Admin_Rep_GrpBox.SuspendLayout();
            this.Admin_LogTab.SuspendLayout();
            this.Admin_Log_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refresh_inc)).BeginInit();
            this.Admin_IPListTab.SuspendLayout();
            this.Admin_AIP_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RepAdminIPs)).BeginInit();
            this.GeneralOptGrp.SuspendLayout();
            this.ContentType.SuspendLayout();
            this.Schem_CT_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Gen_ConType_ContList)).BeginInit();
            this.CompLevel.SuspendLayout();
            this.Schm_CL_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Gen_CL_List)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.Gen_SO_GrpBox.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.CacheOptGrp.SuspendLayout();
            this.CacheGenSetTab.SuspendLayout();
            this.Cache_GS_GrpBox.SuspendLayout();
            this.cachebytypetab.SuspendLayout();
            this.Cache_CBT_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cache_ByTypeList)).BeginInit();
            this.cachebypathtab.SuspendLayout();
            this.Cache_CBP_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cache_ByPathList)).BeginInit();
            this.cachedynamictab.SuspendLayout();
            this.Cache_DC_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cache_DC_DynamicList)).BeginInit();
            this.ExclusionOptGrp.SuspendLayout();
            this.ExclusionBrowserTab.SuspendLayout();
            this.Excl_BB_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Excl_BrowserList)).BeginInit();
            this.exclfiletab.SuspendLayout();
            this.Excl_BF_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Excl_ByFile_PathList)).BeginInit();
            this.exclprottab.SuspendLayout();
            this.Excl_BP_GrpBox.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.gziptab.SuspendLayout();
            this.Gen_GZ_GrpBox.SuspendLayout();
            this.Gen_SD_StyleStream.SuspendLayout();
            this.Gen_SD_CTE.SuspendLayout();
            this.Admin_AdvancedTab.SuspendLayout();
            this.Admin_Adv_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShowSchemes)).BeginInit();
            this.groupBox13.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.bzip2tab.SuspendLayout();
            this.Gen_BZ_GrpBox.SuspendLayout();
            this.deflatetab.SuspendLayout();
            this.CompSchema.SuspendLayout();
            this.exclurltab.SuspendLayout();
            this.Excl_BURL_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Excl_ByURL_URLList)).BeginInit();
            this.excliptab.SuspendLayout();
            this.Excl_BIPA_GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Excl_ByIP_IPList)).BeginInit();
            this.onOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sites)).BeginInit();
            this.sitesmenu.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exclusionlist)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListView3)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.SuspendLayout();
            // 
            // Diagnostic
            // 
            this.Diagnostic.Location = new System.Drawing.Point(0, 0);
            this.Diagnostic.Name = "Diagnostic";
            this.Diagnostic.Size = new System.Drawing.Size(200, 100);
            this.Diagnostic.TabIndex = 0;
            // 
            // groupBox18
            // 
            this.groupBox18.Location = new System.Drawing.Point(0, 0);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(200, 100);
            this.groupBox18.TabIndex = 0;
            this.groupBox18.TabStop = false;
            // 
            // dia_disablenot
            // 
            this.dia_disablenot.Location = new System.Drawing.Point(0, 0);
            this.dia_disablenot.Name = "dia_disablenot";
            this.dia_disablenot.Size = new System.Drawing.Size(104, 24);
            this.dia_disablenot.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 23);
            this.label12.TabIndex = 0;
            // 
            // dia_statuscode
            // 
            this.dia_statuscode.Location = new System.Drawing.Point(0, 0);
            this.dia_statuscode.Name = "dia_statuscode";
            this.dia_statuscode.Size = new System.Drawing.Size(104, 24);
            this.dia_statuscode.TabIndex = 0;
            // 
            // dia_memmanagement
            // 
            this.dia_memmanagement.Location = new System.Drawing.Point(0, 0);
            this.dia_memmanagement.Name = "dia_memmanagement";
            this.dia_memmanagement.Size = new System.Drawing.Size(104, 24);
            this.dia_memmanagement.TabIndex = 0;
            // 
            // dia_singlethorder
            // 
            this.dia_singlethorder.Location = new System.Drawing.Point(0, 0);
            this.dia_singlethorder.Name = "dia_singlethorder";
            this.dia_singlethorder.Size = new System.Drawing.Size(104, 24);
            this.dia_singlethorder.TabIndex = 0;
            // 
            // dia_strmbuffersize
            // 
            this.dia_strmbuffersize.Location = new System.Drawing.Point(0, 0);
            this.dia_strmbuffersize.Name = "dia_strmbuffersize";
            this.dia_strmbuffersize.Size = new System.Drawing.Size(100, 20);
            this.dia_strmbuffersize.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 23);
            this.label11.TabIndex = 0;
            // 
            // dia_nortintsec
            // 
            this.dia_nortintsec.Location = new System.Drawing.Point(0, 0);
            this.dia_nortintsec.Name = "dia_nortintsec";
            this.dia_nortintsec.Size = new System.Drawing.Size(104, 24);
            this.dia_nortintsec.TabIndex = 0;
            // 
            // dia_akaexcep
            // 
            this.dia_akaexcep.Location = new System.Drawing.Point(0, 0);
            this.dia_akaexcep.Name = "dia_akaexcep";
            this.dia_akaexcep.Size = new System.Drawing.Size(104, 24);
            this.dia_akaexcep.TabIndex = 0;
            // 
            // dia_contlength
            // 
            this.dia_contlength.Location = new System.Drawing.Point(0, 0);
            this.dia_contlength.Name = "dia_contlength";
            this.dia_contlength.Size = new System.Drawing.Size(104, 24);
            this.dia_contlength.TabIndex = 0;
            // 
            // dia_mimheader
            // 
            this.dia_mimheader.Location = new System.Drawing.Point(0, 0);
            this.dia_mimheader.Name = "dia_mimheader";
            this.dia_mimheader.Size = new System.Drawing.Size(104, 24);
            this.dia_mimheader.TabIndex = 0;
            // 
            // groupBox17
            // 
            this.groupBox17.Location = new System.Drawing.Point(0, 0);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(200, 100);
            this.groupBox17.TabIndex = 0;
            this.groupBox17.TabStop = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 23);
            this.label13.TabIndex = 0;
            // 
            // dia_inmemdbgsize
            // 
            this.dia_inmemdbgsize.Location = new System.Drawing.Point(0, 0);
            this.dia_inmemdbgsize.Name = "dia_inmemdbgsize";
            this.dia_inmemdbgsize.Size = new System.Drawing.Size(100, 20);
            this.dia_inmemdbgsize.TabIndex = 0;
            // 
            // dia_inmemdbgrep
            // 
            this.dia_inmemdbgrep.Location = new System.Drawing.Point(0, 0);
            this.dia_inmemdbgrep.Name = "dia_inmemdbgrep";
            this.dia_inmemdbgrep.Size = new System.Drawing.Size(104, 24);
            this.dia_inmemdbgrep.TabIndex = 0;
            // 
            // dia_usequerys
            // 
            this.dia_usequerys.Location = new System.Drawing.Point(0, 0);
            this.dia_usequerys.Name = "dia_usequerys";
            this.dia_usequerys.Size = new System.Drawing.Size(104, 24);
            this.dia_usequerys.TabIndex = 0;
            // 
            // dia_enabledbgrpt
            // 
            this.dia_enabledbgrpt.Location = new System.Drawing.Point(0, 0);
            this.dia_enabledbgrpt.Name = "dia_enabledbgrpt";
            this.dia_enabledbgrpt.Size = new System.Drawing.Size(104, 24);
            this.dia_enabledbgrpt.TabIndex = 0;
            // 
            // dia_enablefiledia
            // 
            this.dia_enablefiledia.Location = new System.Drawing.Point(0, 0);
            this.dia_enablefiledia.Name = "dia_enablefiledia";
            this.dia_enablefiledia.Size = new System.Drawing.Size(104, 24);
            this.dia_enablefiledia.TabIndex = 0;
            // 
            // dia_enablechflag
            // 
            this.dia_enablechflag.Location = new System.Drawing.Point(0, 0);
            this.dia_enablechflag.Name = "dia_enablechflag";
            this.dia_enablechflag.Size = new System.Drawing.Size(104, 24);
            this.dia_enablechflag.TabIndex = 0;
            // 
            // groupBox16
            // 
            this.groupBox16.Location = new System.Drawing.Point(0, 0);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(200, 100);
            this.groupBox16.TabIndex = 0;
            this.groupBox16.TabStop = false;
            // 
            // dia_metaelist
            // 
            this.dia_metaelist.Location = new System.Drawing.Point(0, 0);
            this.dia_metaelist.Name = "dia_metaelist";
            this.dia_metaelist.Size = new System.Drawing.Size(100, 20);
            this.dia_metaelist.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 23);
            this.label10.TabIndex = 0;
            // 
            // dia_enablemet
            // 
            this.dia_enablemet.Location = new System.Drawing.Point(0, 0);
            this.dia_enablemet.Name = "dia_enablemet";
            this.dia_enablemet.Size = new System.Drawing.Size(104, 24);
            this.dia_enablemet.TabIndex = 0;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(505, 515);
            this.OkButton.Name = "OK";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "&OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.ok_Click);
            // 
            // CANCEL
            // 
            this.CANCEL.Location = new System.Drawing.Point(586, 515);
            this.CANCEL.Name = "CANCEL";
            this.CANCEL.Size = new System.Drawing.Size(75, 23);
            this.CANCEL.TabIndex = 6;
            this.CANCEL.Text = "&Cancel";
            this.CANCEL.UseVisualStyleBackColor = true;
            this.CANCEL.Click += new System.EventHandler(this.cancel_Click);
            // 
            // apply
            // 
            this.apply.Enabled = false;
            this.apply.Location = new System.Drawing.Point(667, 515);
            this.apply.Name = "apply";
            this.apply.Size = new System.Drawing.Size(75, 23);
            this.apply.TabIndex = 7;
            this.apply.Text = "&Apply";
            this.apply.UseVisualStyleBackColor = true;
            this.apply.Click += new System.EventHandler(this.apply_Click);
            // 
            // activatehelp
            // 
            this.activatehelp.Location = new System.Drawing.Point(15, 520);
            this.activatehelp.Name = "activatehelp";
            this.activatehelp.Size = new System.Drawing.Size(75, 23);
            this.activatehelp.TabIndex = 4;
            this.activatehelp.Text = "Ac&tivation...";
            this.activatehelp.UseVisualStyleBackColor = true;
            this.activatehelp.Click += new System.EventHandler(this.activateAbout_Click);
            // 
            // imageleft
            // 
            this.imageleft.Image = global::httpZip.Properties.Resources.header;
            this.imageleft.Location = new System.Drawing.Point(7, 23);
            this.imageleft.Name = "imageleft";
            this.imageleft.Size = new System.Drawing.Size(739, 41);
            this.imageleft.TabIndex = 7;
            this.imageleft.TabStop = false;
            // 
            // showGeneral
            // 
            this.showGeneral.Image = global::httpZip.Properties.Resources.btn_settings;
            this.showGeneral.Location = new System.Drawing.Point(10, 54);
            this.showGeneral.Name = "showGeneral";
            this.showGeneral.Size = new System.Drawing.Size(124, 40);
            this.showGeneral.TabIndex = 11;
            this.showGeneral.TabStop = false;
            this.showGeneral.MouseLeave += new System.EventHandler(this.showGeneral_MouseLeave);
            this.showGeneral.Click += new System.EventHandler(this.showGeneral_Click);
            this.showGeneral.MouseEnter += new System.EventHandler(this.showGeneral_MouseEnter);
            // 
            // showExclusions
            // 
            this.showExclusions.Image = global::httpZip.Properties.Resources.btn_compression;
            this.showExclusions.Location = new System.Drawing.Point(261, 54);
            this.showExclusions.Name = "showExclusions";
            this.showExclusions.Size = new System.Drawing.Size(124, 40);
            this.showExclusions.TabIndex = 10;
            this.showExclusions.TabStop = false;
            this.showExclusions.MouseLeave += new System.EventHandler(this.showExclusions_MouseLeave);
            this.showExclusions.Click += new System.EventHandler(this.showExclusions_Click);
            this.showExclusions.MouseEnter += new System.EventHandler(this.showExclusions_MouseEnter);
            // 
            // showAdmin
            // 
            this.showAdmin.Image = global::httpZip.Properties.Resources.btn_logging;
            this.showAdmin.Location = new System.Drawing.Point(386, 54);
            this.showAdmin.Name = "showAdmin";
            this.showAdmin.Size = new System.Drawing.Size(124, 40);
            this.showAdmin.TabIndex = 8;
            this.showAdmin.TabStop = false;
            this.showAdmin.MouseLeave += new System.EventHandler(this.showAdmin_MouseLeave);
            this.showAdmin.Click += new System.EventHandler(this.showAdmin_Click);
            this.showAdmin.MouseEnter += new System.EventHandler(this.showAdmin_MouseEnter);
            // 
            // showCaching
            // 
            this.showCaching.Image = ((System.Drawing.Image)(resources.GetObject("showCaching.Image")));
            this.showCaching.Location = new System.Drawing.Point(135, 54);
            this.showCaching.Name = "showCaching";
            this.showCaching.Size = new System.Drawing.Size(124, 40);
            this.showCaching.TabIndex = 9;
            this.showCaching.TabStop = false;
            this.showCaching.MouseLeave += new System.EventHandler(this.showCaching_MouseLeave);
            this.showCaching.Click += new System.EventHandler(this.showCaching_Click);
            this.showCaching.MouseEnter += new System.EventHandler(this.showCaching_MouseEnter);
            // 
            // selectedSite
            // 
            this.selectedSite.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("selectedSite.ImageStream")));
            this.selectedSite.TransparentColor = System.Drawing.Color.Transparent;
            this.selectedSite.Images.SetKeyName(0, "selectedSite.gif");
            this.selectedSite.Images.SetKeyName(1, "targetSite.gif");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.helpToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(749, 24);
            this.menuStrip1.Stretch = false;
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importmenuitem,
            this.exportMenuItem,
            this.exitMenuItem});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem1.Text = "&File";
            // 
            // importmenuitem
            // 
            this.importmenuitem.Name = "importmenuitem";
            this.importmenuitem.Size = new System.Drawing.Size(117, 22);
            this.importmenuitem.Text = "&Import";
            this.importmenuitem.Click += new System.EventHandler(this.importmenuitem_click);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Size = new System.Drawing.Size(117, 22);
            this.exportMenuItem.Text = "&Export";
            this.exportMenuItem.Click += new System.EventHandler(this.exportMenuItem_click);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(117, 22);
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.httpZipHelpMenuItem,
            this.aboutHttpMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem1.Text = "&Help";
            // 
            // httpZipHelpMenuItem
            // 
            this.httpZipHelpMenuItem.Name = "httpZipHelpMenuItem";
            this.httpZipHelpMenuItem.Size = new System.Drawing.Size(151, 22);
            this.httpZipHelpMenuItem.Text = "http&Zip Help";
            this.httpZipHelpMenuItem.Click += new System.EventHandler(this.httpZipHelpMenuItem_click);
            // 
            // aboutHttpMenuItem
            // 
            this.aboutHttpMenuItem.Name = "aboutHttpMenuItem";
            this.aboutHttpMenuItem.Size = new System.Drawing.Size(151, 22);
            this.aboutHttpMenuItem.Text = "&About httpZip";
            this.aboutHttpMenuItem.Click += new System.EventHandler(this.aboutHttpMenuItem_click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importSettingsToolStripMenuItem,
            this.exportSettingsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // importSettingsToolStripMenuItem
            // 
            this.importSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importSettingsToolStripMenuItem.Image")));
            this.importSettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.importSettingsToolStripMenuItem.Name = "importSettingsToolStripMenuItem";
            this.importSettingsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.importSettingsToolStripMenuItem.Text = "&Import  settings";
            this.importSettingsToolStripMenuItem.Click += new System.EventHandler(this.importSettingsToolStripMenuItem_Click);
            // 
            // exportSettingsToolStripMenuItem
            // 
            this.exportSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportSettingsToolStripMenuItem.Image")));
            this.exportSettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exportSettingsToolStripMenuItem.Name = "exportSettingsToolStripMenuItem";
            this.exportSettingsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.exportSettingsToolStripMenuItem.Text = "&Export Settings";
            this.exportSettingsToolStripMenuItem.Click += new System.EventHandler(this.exportSettingsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.optionsToolStripMenuItem.Text = "O&ptions";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.httpZipHelpToolStripMenuItem,
            this.aboutHttpZipToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // httpZipHelpToolStripMenuItem
            // 
            this.httpZipHelpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("httpZipHelpToolStripMenuItem.Image")));
            this.httpZipHelpToolStripMenuItem.Name = "httpZipHelpToolStripMenuItem";
            this.httpZipHelpToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.httpZipHelpToolStripMenuItem.Text = "http&Zip Help";
            this.httpZipHelpToolStripMenuItem.Click += new System.EventHandler(this.httpZipHelpToolStripMenuItem_Click);
            // 
            // aboutHttpZipToolStripMenuItem
            // 
            this.aboutHttpZipToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutHttpZipToolStripMenuItem.Image")));
            this.aboutHttpZipToolStripMenuItem.Name = "aboutHttpZipToolStripMenuItem";
            this.aboutHttpZipToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.aboutHttpZipToolStripMenuItem.Text = "&About httpZip";
            // 
            // serverstate
            // 
            this.serverstate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("serverstate.ImageStream")));
            this.serverstate.TransparentColor = System.Drawing.Color.Transparent;
            this.serverstate.Images.SetKeyName(0, "optimal.bmp");
            this.serverstate.Images.SetKeyName(1, "high.bmp");
            this.serverstate.Images.SetKeyName(2, "icon_low.bmp");
            this.serverstate.Images.SetKeyName(3, "icon_customize.gif");
            this.serverstate.Images.SetKeyName(4, "icon_computer.gif");
            this.serverstate.Images.SetKeyName(5, "off.png");
            this.serverstate.Images.SetKeyName(6, "on.png");
            // 
            // MainGroup
            // 
            this.MainGroup.Controls.Add(this.remove);
            this.MainGroup.Controls.Add(this.profile);
            this.MainGroup.Controls.Add(this.showGeneral);
            this.MainGroup.Controls.Add(this.profileStatus);
            this.MainGroup.Controls.Add(this.showExclusions);
            this.MainGroup.Controls.Add(this.showAdmin);
            this.MainGroup.Controls.Add(this.showCaching);
            this.MainGroup.Controls.Add(this.AdminOptGrp);
            this.MainGroup.Controls.Add(this.GeneralOptGrp);
            this.MainGroup.Controls.Add(this.CacheOptGrp);
            this.MainGroup.Controls.Add(this.ExclusionOptGrp);
            this.MainGroup.Location = new System.Drawing.Point(218, 120);
            this.MainGroup.Name = "MainGroup";
            this.MainGroup.Size = new System.Drawing.Size(529, 388);
            this.MainGroup.TabIndex = 11;
            this.MainGroup.TabStop = false;
            // 
            // remove
            // 
            this.remove.Enabled = false;
            this.remove.Location = new System.Drawing.Point(445, 21);
            this.remove.Name = "remove";
            this.remove.Size = new System.Drawing.Size(75, 22);
            this.remove.TabIndex = 24;
            this.remove.Text = "Remove";
            this.remove.UseVisualStyleBackColor = true;
            this.remove.Visible = false;
            this.remove.Click += new System.EventHandler(this.remove_Click);
            // 
            // profile
            // 
            this.profile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profile.FormattingEnabled = true;
            this.profile.Location = new System.Drawing.Point(399, 22);
            this.profile.Name = "profile";
            this.profile.Size = new System.Drawing.Size(121, 21);
            this.profile.TabIndex = 14;
            this.profile.Visible = false;
            this.profile.SelectedIndexChanged += new System.EventHandler(this.profile_SelectedIndexChanged);
            // 
            // profileStatus
            // 
            this.profileStatus.AutoSize = true;
            this.profileStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.profileStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.profileStatus.Location = new System.Drawing.Point(10, 25);
            this.profileStatus.Name = "profileStatus";
            this.profileStatus.Size = new System.Drawing.Size(255, 13);
            this.profileStatus.TabIndex = 13;
            this.profileStatus.Text = "Compression Profile: Inheriting from General";
            // 
            // AdminOptGrp
            // 
            this.AdminOptGrp.Controls.Add(this.Admin_ReportTab);
            this.AdminOptGrp.Controls.Add(this.Admin_LogTab);
            this.AdminOptGrp.Controls.Add(this.Admin_IPListTab);
            this.AdminOptGrp.Location = new System.Drawing.Point(6, 104);
            this.AdminOptGrp.Name = "AdminOptGrp";
            this.AdminOptGrp.SelectedIndex = 0;
            this.AdminOptGrp.Size = new System.Drawing.Size(516, 279);
            this.AdminOptGrp.TabIndex = 20;
            this.AdminOptGrp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AdminOptGrp_MouseDown);
            // 
            // Admin_ReportTab
            // 
            this.Admin_ReportTab.Controls.Add(this.Admin_Rep_GrpBox);
            this.Admin_ReportTab.Location = new System.Drawing.Point(4, 22);
            this.Admin_ReportTab.Name = "Admin_ReportTab";
            this.Admin_ReportTab.Padding = new System.Windows.Forms.Padding(3);
            this.Admin_ReportTab.Size = new System.Drawing.Size(508, 253);
            this.Admin_ReportTab.TabIndex = 0;
            this.Admin_ReportTab.Text = "Reporting";
            this.Admin_ReportTab.UseVisualStyleBackColor = true;
            // 
            // Admin_Rep_GrpBox
            // 
            this.Admin_Rep_GrpBox.Controls.Add(this.Report_Detail_View);
            this.Admin_Rep_GrpBox.Controls.Add(this.logrep_log_browse);
            this.Admin_Rep_GrpBox.Controls.Add(this.Report_ShowWebReport);
            this.Admin_Rep_GrpBox.Controls.Add(this.Report_enablerept);
            this.Admin_Rep_GrpBox.Controls.Add(this.ReportPathLabel);
            this.Admin_Rep_GrpBox.Controls.Add(this.ReportEnableLabel);
            this.Admin_Rep_GrpBox.Controls.Add(this.Report_reportpath);
            this.Admin_Rep_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Admin_Rep_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Admin_Rep_GrpBox.Name = "Admin_Rep_GrpBox";
            this.Admin_Rep_GrpBox.Size = new System.Drawing.Size(514, 263);
            this.Admin_Rep_GrpBox.TabIndex = 4;
            this.Admin_Rep_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            // 
            // Report_Detail_View
            // 
            this.Report_Detail_View.AutoSize = true;
            this.Report_Detail_View.Location = new System.Drawing.Point(34, 46);
            this.Report_Detail_View.Name = "Report_Detail_View";
            this.Report_Detail_View.Size = new System.Drawing.Size(115, 17);
            this.Report_Detail_View.TabIndex = 5;
            this.Report_Detail_View.Text = "E&nable Detail View";
            this.Report_Detail_View.UseVisualStyleBackColor = true;
            this.Report_Detail_View.CheckedChanged += new System.EventHandler(this.Report_Detail_View_CheckedChanged);
            // 
            // logrep_log_browse
            // 
            this.logrep_log_browse.Location = new System.Drawing.Point(424, 113);
            this.logrep_log_browse.Name = "logrep_log_browse";
            this.logrep_log_browse.Size = new System.Drawing.Size(75, 23);
            this.logrep_log_browse.TabIndex = 4;
            this.logrep_log_browse.Text = "Browse...";
            this.logrep_log_browse.UseVisualStyleBackColor = true;
            this.logrep_log_browse.Click += new System.EventHandler(this.logrep_log_browse_Click);
            // 
            // Report_ShowWebReport
            // 
            this.Report_ShowWebReport.Location = new System.Drawing.Point(191, 74);
            this.Report_ShowWebReport.Name = "Report_ShowWebReport";
            this.Report_ShowWebReport.Size = new System.Drawing.Size(84, 23);
            this.Report_ShowWebReport.TabIndex = 1;
            this.Report_ShowWebReport.Text = "&Go";
            this.Report_ShowWebReport.UseVisualStyleBackColor = true;
            this.Report_ShowWebReport.Click += new System.EventHandler(this.Report_ShowWebReport_Click);
            // 
            // Report_enablerept
            // 
            this.Report_enablerept.AutoSize = true;
            this.Report_enablerept.Location = new System.Drawing.Point(12, 21);
            this.Report_enablerept.Name = "Report_enablerept";
            this.Report_enablerept.Size = new System.Drawing.Size(135, 17);
            this.Report_enablerept.TabIndex = 3;
            this.Report_enablerept.Text = "E&nable httpZip Reports";
            this.Report_enablerept.UseVisualStyleBackColor = true;
            this.Report_enablerept.CheckedChanged += new System.EventHandler(this.enablereport_CheckedChanged);
            // 
            // ReportPathLabel
            // 
            this.ReportPathLabel.AutoSize = true;
            this.ReportPathLabel.Location = new System.Drawing.Point(30, 79);
            this.ReportPathLabel.Name = "repL1";
            this.ReportPathLabel.Size = new System.Drawing.Size(124, 13);
            this.ReportPathLabel.TabIndex = 0;
            this.ReportPathLabel.Text = "View Web-Based Report";
            // 
            // ReportEnableLabel
            // 
            this.ReportEnableLabel.AutoSize = true;
            this.ReportEnableLabel.Location = new System.Drawing.Point(31, 118);
            this.ReportEnableLabel.Name = "repL2";
            this.ReportEnableLabel.Size = new System.Drawing.Size(154, 13);
            this.ReportEnableLabel.TabIndex = 2;
            this.ReportEnableLabel.Text = "Location of the &report snapshot";
            // 
            // Report_reportpath
            // 
            this.Report_reportpath.Location = new System.Drawing.Point(191, 115);
            this.Report_reportpath.Name = "Report_reportpath";
            this.Report_reportpath.Size = new System.Drawing.Size(227, 20);
            this.Report_reportpath.TabIndex = 3;
            this.Report_reportpath.TextChanged += new System.EventHandler(this.ReportLocation_TextChanged);
            // 
            // Admin_LogTab
            // 
            this.Admin_LogTab.Controls.Add(this.Admin_Log_GrpBox);
            this.Admin_LogTab.Location = new System.Drawing.Point(4, 22);
            this.Admin_LogTab.Name = "Admin_LogTab";
            this.Admin_LogTab.Padding = new System.Windows.Forms.Padding(3);
            this.Admin_LogTab.Size = new System.Drawing.Size(508, 253);
            this.Admin_LogTab.TabIndex = 1;
            this.Admin_LogTab.Text = "Logs";
            this.Admin_LogTab.UseVisualStyleBackColor = true;
            // 
            // Admin_Log_GrpBox
            // 
            this.Admin_Log_GrpBox.Controls.Add(this.refresh_inc);
            this.Admin_Log_GrpBox.Controls.Add(this.label14);
            this.Admin_Log_GrpBox.Controls.Add(this.Report_clearLog);
            this.Admin_Log_GrpBox.Controls.Add(this.ReportLogLabel);
            this.Admin_Log_GrpBox.Controls.Add(this.ReportLogIntervalLabel);
            this.Admin_Log_GrpBox.Controls.Add(this.Report_logrefint);
            this.Admin_Log_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Admin_Log_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Admin_Log_GrpBox.Name = "Admin_Log_GrpBox";
            this.Admin_Log_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Admin_Log_GrpBox.TabIndex = 11;
            this.Admin_Log_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            // 
            // refresh_inc
            // 
            this.refresh_inc.Location = new System.Drawing.Point(146, 54);
            this.refresh_inc.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.refresh_inc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refresh_inc.Name = "refresh_inc";
            this.refresh_inc.Size = new System.Drawing.Size(40, 20);
            this.refresh_inc.TabIndex = 11;
            this.refresh_inc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(285, 13);
            this.label14.TabIndex = 10;
            this.label14.Text = "The in-memory logs provide the data for the httpZip reports.";
            // 
            // Report_clearLog
            // 
            this.Report_clearLog.Location = new System.Drawing.Point(203, 94);
            this.Report_clearLog.Name = "Report_clearLog";
            this.Report_clearLog.Size = new System.Drawing.Size(84, 23);
            this.Report_clearLog.TabIndex = 9;
            this.Report_clearLog.Text = "Clear &Log";
            this.Report_clearLog.UseVisualStyleBackColor = true;
            this.Report_clearLog.Click += new System.EventHandler(this.Report_clearLog_Click);
            // 
            // ReportLogLabel
            // 
            this.ReportLogLabel.AutoSize = true;
            this.ReportLogLabel.Location = new System.Drawing.Point(16, 56);
            this.ReportLogLabel.Name = "repL4";
            this.ReportLogLabel.Size = new System.Drawing.Size(93, 13);
            this.ReportLogLabel.TabIndex = 6;
            this.ReportLogLabel.Text = "Refres&h logs after:";
            // 
            // ReportLogIntervalLabel
            // 
            this.ReportLogIntervalLabel.AutoSize = true;
            this.ReportLogIntervalLabel.Location = new System.Drawing.Point(16, 99);
            this.ReportLogIntervalLabel.Name = "repL5";
            this.ReportLogIntervalLabel.Size = new System.Drawing.Size(101, 13);
            this.ReportLogIntervalLabel.TabIndex = 8;
            this.ReportLogIntervalLabel.Text = "Clear logging history";
            // 
            // Report_logrefint
            // 
            this.Report_logrefint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Report_logrefint.FormattingEnabled = true;
            this.Report_logrefint.Items.AddRange(new object[] {
            "Day(s)",
            "Week(s)",
            "Month(s)",
            "Year(s)",
            "Never"});
            this.Report_logrefint.Location = new System.Drawing.Point(192, 53);
            this.Report_logrefint.Name = "Report_logrefint";
            this.Report_logrefint.Size = new System.Drawing.Size(95, 21);
            this.Report_logrefint.TabIndex = 7;
            this.Report_logrefint.SelectedIndexChanged += new System.EventHandler(this.Reportlog_SelectedIndexChanged);
            // 
            // Admin_IPListTab
            // 
            this.Admin_IPListTab.Controls.Add(this.Admin_AIP_GrpBox);
            this.Admin_IPListTab.Location = new System.Drawing.Point(4, 22);
            this.Admin_IPListTab.Name = "Admin_IPListTab";
            this.Admin_IPListTab.Padding = new System.Windows.Forms.Padding(3);
            this.Admin_IPListTab.Size = new System.Drawing.Size(508, 253);
            this.Admin_IPListTab.TabIndex = 2;
            this.Admin_IPListTab.Text = "Report IPs";
            this.Admin_IPListTab.UseVisualStyleBackColor = true;
            // 
            // Admin_AIP_GrpBox
            // 
            this.Admin_AIP_GrpBox.Controls.Add(this.AddRepIP);
            this.Admin_AIP_GrpBox.Controls.Add(this.DelRepIP);
            this.Admin_AIP_GrpBox.Controls.Add(this.RepAdminIPs);
            this.Admin_AIP_GrpBox.Controls.Add(this.Admin_IPS_PermitAll);
            this.Admin_AIP_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Admin_AIP_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Admin_AIP_GrpBox.Name = "Admin_AIP_GrpBox";
            this.Admin_AIP_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Admin_AIP_GrpBox.TabIndex = 19;
            this.Admin_AIP_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            // 
            // AddRepIP
            // 
            this.AddRepIP.Location = new System.Drawing.Point(424, 195);
            this.AddRepIP.Name = "AddRepIP";
            this.AddRepIP.Size = new System.Drawing.Size(79, 23);
            this.AddRepIP.TabIndex = 16;
            this.AddRepIP.Text = "&Add";
            this.AddRepIP.UseVisualStyleBackColor = true;
            this.AddRepIP.Click += new System.EventHandler(this.addAdminIP_Click);
            // 
            // DelRepIP
            // 
            this.DelRepIP.Location = new System.Drawing.Point(424, 224);
            this.DelRepIP.Name = "DelRepIP";
            this.DelRepIP.Size = new System.Drawing.Size(79, 23);
            this.DelRepIP.TabIndex = 17;
            this.DelRepIP.Text = "&Delete";
            this.DelRepIP.UseVisualStyleBackColor = true;
            this.DelRepIP.Click += new System.EventHandler(this.DelRepIP_Click);
            // 
            // RepAdminIPs
            // 
            listViewColumn.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.Editor;
            listViewColumn.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.String;
            listViewColumn.HeaderText = "Report IP List";
            listViewColumn.Selected = true;
            listViewColumn.Width = 377;
            this.RepAdminIPs.Columns.AddRange(new object[] {
            listViewColumn});
            this.RepAdminIPs.Cursor = System.Windows.Forms.Cursors.Default;
            this.RepAdminIPs.Footer = false;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}

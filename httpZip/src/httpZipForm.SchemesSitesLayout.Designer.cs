namespace httpZip
{
    using LidorSystems.IntegralUI.Lists;

    partial class httpZipForm
    {
        /// <summary>
        /// Lays out the controls InitializeComponent creates and Part2 and Part4 do not place: the
        /// site tree and its menu, the on/off panel, the gzip, Schemes and Advanced tabs, the URL
        /// and IP exclusion tabs, and attaches their handlers.
        /// </summary>
        private void InitializeComponentPart3()
        {
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn1 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn2 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            // 
            // gziptab
            // 
            this.gziptab.Controls.Add(this.Gen_GZ_GrpBox);
            this.gziptab.Location = new System.Drawing.Point(4, 22);
            this.gziptab.Name = "gziptab";
            this.gziptab.Padding = new System.Windows.Forms.Padding(3);
            this.gziptab.Size = new System.Drawing.Size(508, 253);
            this.gziptab.TabIndex = 3;
            this.gziptab.Text = "GZip";
            this.gziptab.UseVisualStyleBackColor = true;
            // 
            // Gen_GZ_GrpBox
            // 
            this.Gen_GZ_GrpBox.Controls.Add(this.Sch_gzip_enable);
            this.Gen_GZ_GrpBox.Controls.Add(this.label5);
            this.Gen_GZ_GrpBox.Controls.Add(this.Sch_gzip_minresp);
            this.Gen_GZ_GrpBox.Controls.Add(this.label6);
            this.Gen_GZ_GrpBox.Controls.Add(this.Sch_gzip_maxresp);
            this.Gen_GZ_GrpBox.Controls.Add(this.label15);
            this.Gen_GZ_GrpBox.Controls.Add(this.Sch_gzip_bmin);
            this.Gen_GZ_GrpBox.Controls.Add(this.label16);
            this.Gen_GZ_GrpBox.Controls.Add(this.Sch_gzip_bmax);
            this.Gen_GZ_GrpBox.Controls.Add(this.label17);
            this.Gen_GZ_GrpBox.Controls.Add(this.Sch_gzip_cmax);
            this.Gen_GZ_GrpBox.Controls.Add(this.Gen_SD_StyleStream);
            this.Gen_GZ_GrpBox.Controls.Add(this.Gen_SD_CTE);
            this.Gen_GZ_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Gen_GZ_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Gen_GZ_GrpBox.Name = "Gen_GZ_GrpBox";
            this.Gen_GZ_GrpBox.Size = new System.Drawing.Size(514, 261);
            this.Gen_GZ_GrpBox.TabIndex = 22;
            this.Gen_GZ_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            // 
            // Sch_gzip_enable
            // 
            this.Sch_gzip_enable.AutoSize = true;
            this.Sch_gzip_enable.Location = new System.Drawing.Point(15, 15);
            this.Sch_gzip_enable.Name = "Sch_gzip_enable";
            this.Sch_gzip_enable.Size = new System.Drawing.Size(150, 17);
            this.Sch_gzip_enable.TabIndex = 0;
            this.Sch_gzip_enable.Text = "Enable &gzip compression";
            this.Sch_gzip_enable.UseVisualStyleBackColor = true;
            this.Sch_gzip_enable.CheckedChanged += new System.EventHandler(this.Sch_gzip_enable_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(160, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Minimum response size (bytes)";
            // 
            // Sch_gzip_minresp
            // 
            this.Sch_gzip_minresp.Location = new System.Drawing.Point(185, 45);
            this.Sch_gzip_minresp.Name = "Sch_gzip_minresp";
            this.Sch_gzip_minresp.Size = new System.Drawing.Size(80, 20);
            this.Sch_gzip_minresp.TabIndex = 2;
            this.Sch_gzip_minresp.TextChanged += new System.EventHandler(this.Sch_gzip_minresp_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(160, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Maximum response size (bytes)";
            // 
            // Sch_gzip_maxresp
            // 
            this.Sch_gzip_maxresp.Location = new System.Drawing.Point(185, 73);
            this.Sch_gzip_maxresp.Name = "Sch_gzip_maxresp";
            this.Sch_gzip_maxresp.Size = new System.Drawing.Size(80, 20);
            this.Sch_gzip_maxresp.TabIndex = 4;
            this.Sch_gzip_maxresp.TextChanged += new System.EventHandler(this.Sch_gzip_maxresp_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 104);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(160, 13);
            this.label15.TabIndex = 5;
            this.label15.Text = "Minimum buffer size (bytes)";
            // 
            // Sch_gzip_bmin
            // 
            this.Sch_gzip_bmin.Location = new System.Drawing.Point(185, 101);
            this.Sch_gzip_bmin.Name = "Sch_gzip_bmin";
            this.Sch_gzip_bmin.Size = new System.Drawing.Size(80, 20);
            this.Sch_gzip_bmin.TabIndex = 6;
            this.Sch_gzip_bmin.TextChanged += new System.EventHandler(this.Sch_gzip_bmin_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 132);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(160, 13);
            this.label16.TabIndex = 7;
            this.label16.Text = "Maximum buffer size (bytes)";
            // 
            // Sch_gzip_bmax
            // 
            this.Sch_gzip_bmax.Location = new System.Drawing.Point(185, 129);
            this.Sch_gzip_bmax.Name = "Sch_gzip_bmax";
            this.Sch_gzip_bmax.Size = new System.Drawing.Size(80, 20);
            this.Sch_gzip_bmax.TabIndex = 8;
            this.Sch_gzip_bmax.TextChanged += new System.EventHandler(this.Sch_gzip_bmax_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 160);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(160, 13);
            this.label17.TabIndex = 9;
            this.label17.Text = "Maximum chunk size (bytes)";
            // 
            // Sch_gzip_cmax
            // 
            this.Sch_gzip_cmax.Location = new System.Drawing.Point(185, 157);
            this.Sch_gzip_cmax.Name = "Sch_gzip_cmax";
            this.Sch_gzip_cmax.Size = new System.Drawing.Size(80, 20);
            this.Sch_gzip_cmax.TabIndex = 10;
            this.Sch_gzip_cmax.TextChanged += new System.EventHandler(this.Sch_gzip_cmax_TextChanged);
            // 
            // Gen_SD_StyleStream
            // 
            this.Gen_SD_StyleStream.Controls.Add(this.Gen_SD_CompressStrm);
            this.Gen_SD_StyleStream.Controls.Add(this.Gen_SD_BuffStrm);
            this.Gen_SD_StyleStream.Location = new System.Drawing.Point(290, 40);
            this.Gen_SD_StyleStream.Name = "Gen_SD_StyleStream";
            this.Gen_SD_StyleStream.Size = new System.Drawing.Size(210, 70);
            this.Gen_SD_StyleStream.TabIndex = 11;
            this.Gen_SD_StyleStream.TabStop = false;
            this.Gen_SD_StyleStream.Text = "Stream Options";
            // 
            // Gen_SD_CompressStrm
            // 
            this.Gen_SD_CompressStrm.AutoSize = true;
            this.Gen_SD_CompressStrm.Location = new System.Drawing.Point(12, 20);
            this.Gen_SD_CompressStrm.Name = "Gen_SD_CompressStrm";
            this.Gen_SD_CompressStrm.Size = new System.Drawing.Size(110, 17);
            this.Gen_SD_CompressStrm.TabIndex = 0;
            this.Gen_SD_CompressStrm.TabStop = true;
            this.Gen_SD_CompressStrm.Text = "&Compress stream";
            this.Gen_SD_CompressStrm.UseVisualStyleBackColor = true;
            this.Gen_SD_CompressStrm.CheckedChanged += new System.EventHandler(this.Gen_SD_CompressStrm_CheckedChanged);
            // 
            // Gen_SD_BuffStrm
            // 
            this.Gen_SD_BuffStrm.AutoSize = true;
            this.Gen_SD_BuffStrm.Location = new System.Drawing.Point(12, 43);
            this.Gen_SD_BuffStrm.Name = "Gen_SD_BuffStrm";
            this.Gen_SD_BuffStrm.Size = new System.Drawing.Size(90, 17);
            this.Gen_SD_BuffStrm.TabIndex = 1;
            this.Gen_SD_BuffStrm.TabStop = true;
            this.Gen_SD_BuffStrm.Text = "&Buffer stream";
            this.Gen_SD_BuffStrm.UseVisualStyleBackColor = true;
            this.Gen_SD_BuffStrm.CheckedChanged += new System.EventHandler(this.Gen_SD_BuffStrm_CheckedChanged);
            // 
            // Gen_SD_CTE
            // 
            this.Gen_SD_CTE.Controls.Add(this.Gen_SD_CompChk);
            this.Gen_SD_CTE.Controls.Add(this.Gen_SD_BuffChk);
            this.Gen_SD_CTE.Location = new System.Drawing.Point(290, 120);
            this.Gen_SD_CTE.Name = "Gen_SD_CTE";
            this.Gen_SD_CTE.Size = new System.Drawing.Size(210, 70);
            this.Gen_SD_CTE.TabIndex = 12;
            this.Gen_SD_CTE.TabStop = false;
            this.Gen_SD_CTE.Text = "Chunked Transfer Encoding";
            // 
            // Gen_SD_CompChk
            // 
            this.Gen_SD_CompChk.AutoSize = true;
            this.Gen_SD_CompChk.Location = new System.Drawing.Point(12, 20);
            this.Gen_SD_CompChk.Name = "Gen_SD_CompChk";
            this.Gen_SD_CompChk.Size = new System.Drawing.Size(110, 17);
            this.Gen_SD_CompChk.TabIndex = 0;
            this.Gen_SD_CompChk.TabStop = true;
            this.Gen_SD_CompChk.Text = "Com&press chunks";
            this.Gen_SD_CompChk.UseVisualStyleBackColor = true;
            this.Gen_SD_CompChk.CheckedChanged += new System.EventHandler(this.Gen_SD_CompChk_CheckedChanged);
            // 
            // Gen_SD_BuffChk
            // 
            this.Gen_SD_BuffChk.AutoSize = true;
            this.Gen_SD_BuffChk.Location = new System.Drawing.Point(12, 43);
            this.Gen_SD_BuffChk.Name = "Gen_SD_BuffChk";
            this.Gen_SD_BuffChk.Size = new System.Drawing.Size(90, 17);
            this.Gen_SD_BuffChk.TabIndex = 1;
            this.Gen_SD_BuffChk.TabStop = true;
            this.Gen_SD_BuffChk.Text = "B&uffer chunks";
            this.Gen_SD_BuffChk.UseVisualStyleBackColor = true;
            this.Gen_SD_BuffChk.CheckedChanged += new System.EventHandler(this.Gen_SD_BuffChk_CheckedChanged);
            // 
            // Admin_AdvancedTab
            // 
            this.Admin_AdvancedTab.Controls.Add(this.Admin_Adv_GrpBox);
            this.Admin_AdvancedTab.Location = new System.Drawing.Point(4, 22);
            this.Admin_AdvancedTab.Name = "Admin_AdvancedTab";
            this.Admin_AdvancedTab.Padding = new System.Windows.Forms.Padding(3);
            this.Admin_AdvancedTab.Size = new System.Drawing.Size(508, 253);
            this.Admin_AdvancedTab.TabIndex = 3;
            this.Admin_AdvancedTab.Text = "Advanced";
            this.Admin_AdvancedTab.UseVisualStyleBackColor = true;
            // 
            // Admin_Adv_GrpBox
            // 
            this.Admin_Adv_GrpBox.Controls.Add(this.groupBox12);
            this.Admin_Adv_GrpBox.Controls.Add(this.groupBox1);
            this.Admin_Adv_GrpBox.Controls.Add(this.groupBox13);
            this.Admin_Adv_GrpBox.Controls.Add(this.Admin_Adv_DisStaticCache);
            this.Admin_Adv_GrpBox.Controls.Add(this.Admin_Adv_DisableCrashDump);
            this.Admin_Adv_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Admin_Adv_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Admin_Adv_GrpBox.Name = "Admin_Adv_GrpBox";
            this.Admin_Adv_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Admin_Adv_GrpBox.TabIndex = 0;
            this.Admin_Adv_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.Admin_Adv_DbgReport);
            this.groupBox12.Controls.Add(this.Admin_Adv_FileDiag);
            this.groupBox12.Controls.Add(this.Admin_Adv_FileDiagQry);
            this.groupBox12.Controls.Add(this.Admin_Adv_CacheHFlg);
            this.groupBox12.Controls.Add(this.Admin_Adv_DbgReportInMem);
            this.groupBox12.Controls.Add(this.Admin_Adv_DbgReportInMemSize);
            this.groupBox12.Location = new System.Drawing.Point(8, 8);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(245, 145);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Debugging";
            // 
            // Admin_Adv_DbgReport
            // 
            this.Admin_Adv_DbgReport.AutoSize = true;
            this.Admin_Adv_DbgReport.Location = new System.Drawing.Point(10, 19);
            this.Admin_Adv_DbgReport.Name = "Admin_Adv_DbgReport";
            this.Admin_Adv_DbgReport.Size = new System.Drawing.Size(130, 17);
            this.Admin_Adv_DbgReport.TabIndex = 0;
            this.Admin_Adv_DbgReport.Text = "Enable debug &report";
            this.Admin_Adv_DbgReport.UseVisualStyleBackColor = true;
            this.Admin_Adv_DbgReport.CheckedChanged += new System.EventHandler(this.Admin_Adv_DbgReport_CheckedChanged);
            // 
            // Admin_Adv_FileDiag
            // 
            this.Admin_Adv_FileDiag.AutoSize = true;
            this.Admin_Adv_FileDiag.Location = new System.Drawing.Point(10, 42);
            this.Admin_Adv_FileDiag.Name = "Admin_Adv_FileDiag";
            this.Admin_Adv_FileDiag.Size = new System.Drawing.Size(140, 17);
            this.Admin_Adv_FileDiag.TabIndex = 1;
            this.Admin_Adv_FileDiag.Text = "Enable &file diagnostics";
            this.Admin_Adv_FileDiag.UseVisualStyleBackColor = true;
            this.Admin_Adv_FileDiag.CheckedChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // Admin_Adv_FileDiagQry
            // 
            this.Admin_Adv_FileDiagQry.AutoSize = true;
            this.Admin_Adv_FileDiagQry.Location = new System.Drawing.Point(10, 65);
            this.Admin_Adv_FileDiagQry.Name = "Admin_Adv_FileDiagQry";
            this.Admin_Adv_FileDiagQry.Size = new System.Drawing.Size(170, 17);
            this.Admin_Adv_FileDiagQry.TabIndex = 2;
            this.Admin_Adv_FileDiagQry.Text = "Diagnose &query strings";
            this.Admin_Adv_FileDiagQry.UseVisualStyleBackColor = true;
            this.Admin_Adv_FileDiagQry.CheckedChanged += new System.EventHandler(this.Admin_Adv_FileDiagQry_CheckedChanged);
            // 
            // Admin_Adv_CacheHFlg
            // 
            this.Admin_Adv_CacheHFlg.AutoSize = true;
            this.Admin_Adv_CacheHFlg.Location = new System.Drawing.Point(10, 88);
            this.Admin_Adv_CacheHFlg.Name = "Admin_Adv_CacheHFlg";
            this.Admin_Adv_CacheHFlg.Size = new System.Drawing.Size(150, 17);
            this.Admin_Adv_CacheHFlg.TabIndex = 3;
            this.Admin_Adv_CacheHFlg.Text = "Add &cache header flag";
            this.Admin_Adv_CacheHFlg.UseVisualStyleBackColor = true;
            this.Admin_Adv_CacheHFlg.CheckedChanged += new System.EventHandler(this.Admin_Adv_CacheHFlg_CheckedChanged);
            // 
            // Admin_Adv_DbgReportInMem
            // 
            this.Admin_Adv_DbgReportInMem.AutoSize = true;
            this.Admin_Adv_DbgReportInMem.Location = new System.Drawing.Point(10, 113);
            this.Admin_Adv_DbgReportInMem.Name = "Admin_Adv_DbgReportInMem";
            this.Admin_Adv_DbgReportInMem.Size = new System.Drawing.Size(140, 17);
            this.Admin_Adv_DbgReportInMem.TabIndex = 4;
            this.Admin_Adv_DbgReportInMem.Text = "In-&memory report size";
            this.Admin_Adv_DbgReportInMem.UseVisualStyleBackColor = true;
            this.Admin_Adv_DbgReportInMem.CheckedChanged += new System.EventHandler(this.Admin_Adv_DbgReportInMem_CheckedChanged);
            // 
            // Admin_Adv_DbgReportInMemSize
            // 
            this.Admin_Adv_DbgReportInMemSize.Location = new System.Drawing.Point(160, 111);
            this.Admin_Adv_DbgReportInMemSize.Name = "Admin_Adv_DbgReportInMemSize";
            this.Admin_Adv_DbgReportInMemSize.Size = new System.Drawing.Size(75, 20);
            this.Admin_Adv_DbgReportInMemSize.TabIndex = 5;
            this.Admin_Adv_DbgReportInMemSize.TextChanged += new System.EventHandler(this.Admin_Adv_DbgReportInMem_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Admin_Adv_MetaExcp);
            this.groupBox1.Controls.Add(this.label60);
            this.groupBox1.Controls.Add(this.Admin_Adv_MetaExcpList);
            this.groupBox1.Location = new System.Drawing.Point(8, 158);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(245, 70);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Metabase Exceptions";
            // 
            // Admin_Adv_MetaExcp
            // 
            this.Admin_Adv_MetaExcp.AutoSize = true;
            this.Admin_Adv_MetaExcp.Location = new System.Drawing.Point(10, 19);
            this.Admin_Adv_MetaExcp.Name = "Admin_Adv_MetaExcp";
            this.Admin_Adv_MetaExcp.Size = new System.Drawing.Size(160, 17);
            this.Admin_Adv_MetaExcp.TabIndex = 0;
            this.Admin_Adv_MetaExcp.Text = "Enable metabase e&xceptions";
            this.Admin_Adv_MetaExcp.UseVisualStyleBackColor = true;
            this.Admin_Adv_MetaExcp.CheckedChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(10, 45);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(26, 13);
            this.label60.TabIndex = 1;
            this.label60.Text = "List:";
            // 
            // Admin_Adv_MetaExcpList
            // 
            this.Admin_Adv_MetaExcpList.Location = new System.Drawing.Point(45, 42);
            this.Admin_Adv_MetaExcpList.Name = "Admin_Adv_MetaExcpList";
            this.Admin_Adv_MetaExcpList.Size = new System.Drawing.Size(190, 20);
            this.Admin_Adv_MetaExcpList.TabIndex = 2;
            this.Admin_Adv_MetaExcpList.TextChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Admin_Adv_MimeHeader);
            this.groupBox13.Controls.Add(this.Admin_Adv_ContLength);
            this.groupBox13.Controls.Add(this.Admin_Adv_Akamaizer);
            this.groupBox13.Controls.Add(this.Admin_Adv_NortIntSec);
            this.groupBox13.Controls.Add(this.Admin_Adv_MemoryManagement);
            this.groupBox13.Controls.Add(this.Admin_Adv_StatusCode);
            this.groupBox13.Controls.Add(this.Admin_Adv_SingleThread);
            this.groupBox13.Controls.Add(this.Admin_Adv_DisNotification);
            this.groupBox13.Controls.Add(this.label61);
            this.groupBox13.Controls.Add(this.Admin_Adv_StrmBufferSize);
            this.groupBox13.Location = new System.Drawing.Point(259, 8);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(250, 220);
            this.groupBox13.TabIndex = 2;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Headers and Processing";
            // 
            // Admin_Adv_MimeHeader
            // 
            this.Admin_Adv_MimeHeader.AutoSize = true;
            this.Admin_Adv_MimeHeader.Location = new System.Drawing.Point(10, 19);
            this.Admin_Adv_MimeHeader.Name = "Admin_Adv_MimeHeader";
            this.Admin_Adv_MimeHeader.Size = new System.Drawing.Size(200, 17);
            this.Admin_Adv_MimeHeader.TabIndex = 0;
            this.Admin_Adv_MimeHeader.Text = "Send MIME &header";
            this.Admin_Adv_MimeHeader.UseVisualStyleBackColor = true;
            this.Admin_Adv_MimeHeader.CheckedChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // Admin_Adv_ContLength
            // 
            this.Admin_Adv_ContLength.AutoSize = true;
            this.Admin_Adv_ContLength.Location = new System.Drawing.Point(10, 40);
            this.Admin_Adv_ContLength.Name = "Admin_Adv_ContLength";
            this.Admin_Adv_ContLength.Size = new System.Drawing.Size(200, 17);
            this.Admin_Adv_ContLength.TabIndex = 1;
            this.Admin_Adv_ContLength.Text = "Send Content-&Length";
            this.Admin_Adv_ContLength.UseVisualStyleBackColor = true;
            this.Admin_Adv_ContLength.CheckedChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // Admin_Adv_Akamaizer
            // 
            this.Admin_Adv_Akamaizer.AutoSize = true;
            this.Admin_Adv_Akamaizer.Location = new System.Drawing.Point(10, 61);
            this.Admin_Adv_Akamaizer.Name = "Admin_Adv_Akamaizer";
            this.Admin_Adv_Akamaizer.Size = new System.Drawing.Size(200, 17);
            this.Admin_Adv_Akamaizer.TabIndex = 2;
            this.Admin_Adv_Akamaizer.Text = "&Akamai compatibility";
            this.Admin_Adv_Akamaizer.UseVisualStyleBackColor = true;
            this.Admin_Adv_Akamaizer.CheckedChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // Admin_Adv_NortIntSec
            // 
            this.Admin_Adv_NortIntSec.AutoSize = true;
            this.Admin_Adv_NortIntSec.Location = new System.Drawing.Point(10, 82);
            this.Admin_Adv_NortIntSec.Name = "Admin_Adv_NortIntSec";
            this.Admin_Adv_NortIntSec.Size = new System.Drawing.Size(200, 17);
            this.Admin_Adv_NortIntSec.TabIndex = 3;
            this.Admin_Adv_NortIntSec.Text = "&Norton Internet Security fix";
            this.Admin_Adv_NortIntSec.UseVisualStyleBackColor = true;
            this.Admin_Adv_NortIntSec.CheckedChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // Admin_Adv_MemoryManagement
            // 
            this.Admin_Adv_MemoryManagement.AutoSize = true;
            this.Admin_Adv_MemoryManagement.Location = new System.Drawing.Point(10, 103);
            this.Admin_Adv_MemoryManagement.Name = "Admin_Adv_MemoryManagement";
            this.Admin_Adv_MemoryManagement.Size = new System.Drawing.Size(200, 17);
            this.Admin_Adv_MemoryManagement.TabIndex = 4;
            this.Admin_Adv_MemoryManagement.Text = "Disable memory mana&gement";
            this.Admin_Adv_MemoryManagement.UseVisualStyleBackColor = true;
            this.Admin_Adv_MemoryManagement.CheckedChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // Admin_Adv_StatusCode
            // 
            this.Admin_Adv_StatusCode.AutoSize = true;
            this.Admin_Adv_StatusCode.Location = new System.Drawing.Point(10, 124);
            this.Admin_Adv_StatusCode.Name = "Admin_Adv_StatusCode";
            this.Admin_Adv_StatusCode.Size = new System.Drawing.Size(200, 17);
            this.Admin_Adv_StatusCode.TabIndex = 5;
            this.Admin_Adv_StatusCode.Text = "Compress all &status codes";
            this.Admin_Adv_StatusCode.UseVisualStyleBackColor = true;
            this.Admin_Adv_StatusCode.CheckedChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // Admin_Adv_SingleThread
            // 
            this.Admin_Adv_SingleThread.AutoSize = true;
            this.Admin_Adv_SingleThread.Location = new System.Drawing.Point(10, 145);
            this.Admin_Adv_SingleThread.Name = "Admin_Adv_SingleThread";
            this.Admin_Adv_SingleThread.Size = new System.Drawing.Size(200, 17);
            this.Admin_Adv_SingleThread.TabIndex = 6;
            this.Admin_Adv_SingleThread.Text = "Single-&threaded processing";
            this.Admin_Adv_SingleThread.UseVisualStyleBackColor = true;
            this.Admin_Adv_SingleThread.CheckedChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // Admin_Adv_DisNotification
            // 
            this.Admin_Adv_DisNotification.AutoSize = true;
            this.Admin_Adv_DisNotification.Location = new System.Drawing.Point(10, 166);
            this.Admin_Adv_DisNotification.Name = "Admin_Adv_DisNotification";
            this.Admin_Adv_DisNotification.Size = new System.Drawing.Size(200, 17);
            this.Admin_Adv_DisNotification.TabIndex = 7;
            this.Admin_Adv_DisNotification.Text = "D&isable notifications";
            this.Admin_Adv_DisNotification.UseVisualStyleBackColor = true;
            this.Admin_Adv_DisNotification.CheckedChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(10, 192);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(120, 13);
            this.label61.TabIndex = 8;
            this.label61.Text = "Stream &buffer size:";
            // 
            // Admin_Adv_StrmBufferSize
            // 
            this.Admin_Adv_StrmBufferSize.Location = new System.Drawing.Point(135, 189);
            this.Admin_Adv_StrmBufferSize.Name = "Admin_Adv_StrmBufferSize";
            this.Admin_Adv_StrmBufferSize.Size = new System.Drawing.Size(100, 20);
            this.Admin_Adv_StrmBufferSize.TabIndex = 9;
            this.Admin_Adv_StrmBufferSize.TextChanged += new System.EventHandler(this.Admin_Adv_FileDiag_CheckedChanged);
            // 
            // Admin_Adv_DisStaticCache
            // 
            this.Admin_Adv_DisStaticCache.AutoSize = true;
            this.Admin_Adv_DisStaticCache.Location = new System.Drawing.Point(12, 234);
            this.Admin_Adv_DisStaticCache.Name = "Admin_Adv_DisStaticCache";
            this.Admin_Adv_DisStaticCache.Size = new System.Drawing.Size(125, 17);
            this.Admin_Adv_DisStaticCache.TabIndex = 3;
            this.Admin_Adv_DisStaticCache.Text = "Disable static cac&he";
            this.Admin_Adv_DisStaticCache.UseVisualStyleBackColor = true;
            this.Admin_Adv_DisStaticCache.CheckedChanged += new System.EventHandler(this.Admin_Adv_DisStaticCache_CheckedChanged);
            // 
            // Admin_Adv_DisableCrashDump
            // 
            this.Admin_Adv_DisableCrashDump.AutoSize = true;
            this.Admin_Adv_DisableCrashDump.Location = new System.Drawing.Point(262, 234);
            this.Admin_Adv_DisableCrashDump.Name = "Admin_Adv_DisableCrashDump";
            this.Admin_Adv_DisableCrashDump.Size = new System.Drawing.Size(120, 17);
            this.Admin_Adv_DisableCrashDump.TabIndex = 4;
            this.Admin_Adv_DisableCrashDump.Text = "Disable crash &dump";
            this.Admin_Adv_DisableCrashDump.UseVisualStyleBackColor = true;
            this.Admin_Adv_DisableCrashDump.CheckedChanged += new System.EventHandler(this.Admin_Adv_DisableCrashDump_CheckedChanged);
            // 
            // ShowSchemes
            // 
            this.ShowSchemes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ShowSchemes.Location = new System.Drawing.Point(271, 12);
            this.ShowSchemes.Name = "ShowSchemes";
            this.ShowSchemes.Size = new System.Drawing.Size(124, 40);
            this.ShowSchemes.TabIndex = 12;
            this.ShowSchemes.TabStop = false;
            this.ShowSchemes.MouseLeave += new System.EventHandler(this.showSchemes_MouseLeave);
            this.ShowSchemes.Click += new System.EventHandler(this.showSchemes_Click);
            this.ShowSchemes.MouseEnter += new System.EventHandler(this.showSchemes_MouseEnter);
            // 
            // SchemeOptGrp
            // 
            this.SchemeOptGrp.Controls.Add(this.CompSchema);
            this.SchemeOptGrp.Controls.Add(this.deflatetab);
            this.SchemeOptGrp.Controls.Add(this.bzip2tab);
            this.SchemeOptGrp.Controls.Add(this.exclurltab);
            this.SchemeOptGrp.Controls.Add(this.excliptab);
            this.SchemeOptGrp.Location = new System.Drawing.Point(6, 104);
            this.SchemeOptGrp.Name = "SchemeOptGrp";
            this.SchemeOptGrp.SelectedIndex = 0;
            this.SchemeOptGrp.Size = new System.Drawing.Size(516, 279);
            this.SchemeOptGrp.TabIndex = 18;
            this.SchemeOptGrp.Visible = false;
            // 
            // CompSchema
            // 
            this.CompSchema.Controls.Add(this.Gen_CS_gzip);
            this.CompSchema.Controls.Add(this.Gen_CS_deflate);
            this.CompSchema.Controls.Add(this.Gen_CS_bzip2);
            this.CompSchema.Controls.Add(this.Gen_CS_wsremoval);
            this.CompSchema.Controls.Add(this.Schm_CS_GrpBox);
            this.CompSchema.Location = new System.Drawing.Point(4, 22);
            this.CompSchema.Name = "CompSchema";
            this.CompSchema.Padding = new System.Windows.Forms.Padding(3);
            this.CompSchema.Size = new System.Drawing.Size(508, 253);
            this.CompSchema.TabIndex = 0;
            this.CompSchema.Text = "Compression Schemes";
            this.CompSchema.UseVisualStyleBackColor = true;
            // 
            // Gen_CS_gzip
            // 
            this.Gen_CS_gzip.AutoSize = true;
            this.Gen_CS_gzip.Location = new System.Drawing.Point(15, 15);
            this.Gen_CS_gzip.Name = "Gen_CS_gzip";
            this.Gen_CS_gzip.Size = new System.Drawing.Size(150, 17);
            this.Gen_CS_gzip.TabIndex = 0;
            this.Gen_CS_gzip.Text = "Use &gzip compression";
            this.Gen_CS_gzip.UseVisualStyleBackColor = true;
            this.Gen_CS_gzip.CheckedChanged += new System.EventHandler(this.Gen_CS_gzip_CheckedChanged);
            // 
            // Gen_CS_deflate
            // 
            this.Gen_CS_deflate.AutoSize = true;
            this.Gen_CS_deflate.Location = new System.Drawing.Point(15, 40);
            this.Gen_CS_deflate.Name = "Gen_CS_deflate";
            this.Gen_CS_deflate.Size = new System.Drawing.Size(160, 17);
            this.Gen_CS_deflate.TabIndex = 1;
            this.Gen_CS_deflate.Text = "Use &deflate compression";
            this.Gen_CS_deflate.UseVisualStyleBackColor = true;
            this.Gen_CS_deflate.CheckedChanged += new System.EventHandler(this.Gen_CS_deflate_CheckedChanged);
            // 
            // Gen_CS_bzip2
            // 
            this.Gen_CS_bzip2.AutoSize = true;
            this.Gen_CS_bzip2.Location = new System.Drawing.Point(15, 65);
            this.Gen_CS_bzip2.Name = "Gen_CS_bzip2";
            this.Gen_CS_bzip2.Size = new System.Drawing.Size(155, 17);
            this.Gen_CS_bzip2.TabIndex = 2;
            this.Gen_CS_bzip2.Text = "Use &bzip2 compression";
            this.Gen_CS_bzip2.UseVisualStyleBackColor = true;
            this.Gen_CS_bzip2.CheckedChanged += new System.EventHandler(this.Gen_CS_bzip2_CheckedChanged);
            // 
            // Gen_CS_wsremoval
            // 
            this.Gen_CS_wsremoval.AutoSize = true;
            this.Gen_CS_wsremoval.Location = new System.Drawing.Point(15, 90);
            this.Gen_CS_wsremoval.Name = "Gen_CS_wsremoval";
            this.Gen_CS_wsremoval.Size = new System.Drawing.Size(160, 17);
            this.Gen_CS_wsremoval.TabIndex = 3;
            this.Gen_CS_wsremoval.Text = "Use &white space removal";
            this.Gen_CS_wsremoval.UseVisualStyleBackColor = true;
            this.Gen_CS_wsremoval.CheckedChanged += new System.EventHandler(this.Gen_CS_wsremoval_CheckedChanged);
            // 
            // Schm_CS_GrpBox
            // 
            this.Schm_CS_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Schm_CS_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Schm_CS_GrpBox.Name = "Schm_CS_GrpBox";
            this.Schm_CS_GrpBox.Size = new System.Drawing.Size(514, 261);
            this.Schm_CS_GrpBox.TabIndex = 4;
            this.Schm_CS_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            // 
            // deflatetab
            // 
            this.deflatetab.Controls.Add(this.Sch_Def_Enable);
            this.deflatetab.Controls.Add(this.label7);
            this.deflatetab.Controls.Add(this.Sch_Def_minresp);
            this.deflatetab.Controls.Add(this.label21);
            this.deflatetab.Controls.Add(this.Sch_Def_maxresp);
            this.deflatetab.Controls.Add(this.label22);
            this.deflatetab.Controls.Add(this.Sch_Def_bmin);
            this.deflatetab.Controls.Add(this.label23);
            this.deflatetab.Controls.Add(this.Sch_Def_bmax);
            this.deflatetab.Controls.Add(this.label24);
            this.deflatetab.Controls.Add(this.Sch_Def_cmax);
            this.deflatetab.Controls.Add(this.Gen_Def_GrpBox);
            this.deflatetab.Location = new System.Drawing.Point(4, 22);
            this.deflatetab.Name = "deflatetab";
            this.deflatetab.Padding = new System.Windows.Forms.Padding(3);
            this.deflatetab.Size = new System.Drawing.Size(508, 253);
            this.deflatetab.TabIndex = 1;
            this.deflatetab.Text = "Deflate";
            this.deflatetab.UseVisualStyleBackColor = true;
            // 
            // Sch_Def_Enable
            // 
            this.Sch_Def_Enable.AutoSize = true;
            this.Sch_Def_Enable.Location = new System.Drawing.Point(15, 15);
            this.Sch_Def_Enable.Name = "Sch_Def_Enable";
            this.Sch_Def_Enable.Size = new System.Drawing.Size(150, 17);
            this.Sch_Def_Enable.TabIndex = 0;
            this.Sch_Def_Enable.Text = "Enable &deflate compression";
            this.Sch_Def_Enable.UseVisualStyleBackColor = true;
            this.Sch_Def_Enable.CheckedChanged += new System.EventHandler(this.Sch_Def_Enable_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(160, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Minimum response size (bytes)";
            // 
            // Sch_Def_minresp
            // 
            this.Sch_Def_minresp.Location = new System.Drawing.Point(185, 45);
            this.Sch_Def_minresp.Name = "Sch_Def_minresp";
            this.Sch_Def_minresp.Size = new System.Drawing.Size(80, 20);
            this.Sch_Def_minresp.TabIndex = 2;
            this.Sch_Def_minresp.TextChanged += new System.EventHandler(this.Sch_Def_minresp_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 76);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(160, 13);
            this.label21.TabIndex = 3;
            this.label21.Text = "Maximum response size (bytes)";
            // 
            // Sch_Def_maxresp
            // 
            this.Sch_Def_maxresp.Location = new System.Drawing.Point(185, 73);
            this.Sch_Def_maxresp.Name = "Sch_Def_maxresp";
            this.Sch_Def_maxresp.Size = new System.Drawing.Size(80, 20);
            this.Sch_Def_maxresp.TabIndex = 4;
            this.Sch_Def_maxresp.TextChanged += new System.EventHandler(this.Sch_Def_maxresp_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 104);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(160, 13);
            this.label22.TabIndex = 5;
            this.label22.Text = "Minimum buffer size (bytes)";
            // 
            // Sch_Def_bmin
            // 
            this.Sch_Def_bmin.Location = new System.Drawing.Point(185, 101);
            this.Sch_Def_bmin.Name = "Sch_Def_bmin";
            this.Sch_Def_bmin.Size = new System.Drawing.Size(80, 20);
            this.Sch_Def_bmin.TabIndex = 6;
            this.Sch_Def_bmin.TextChanged += new System.EventHandler(this.Sch_Def_bmin_TextChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 132);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(160, 13);
            this.label23.TabIndex = 7;
            this.label23.Text = "Maximum buffer size (bytes)";
            // 
            // Sch_Def_bmax
            // 
            this.Sch_Def_bmax.Location = new System.Drawing.Point(185, 129);
            this.Sch_Def_bmax.Name = "Sch_Def_bmax";
            this.Sch_Def_bmax.Size = new System.Drawing.Size(80, 20);
            this.Sch_Def_bmax.TabIndex = 8;
            this.Sch_Def_bmax.TextChanged += new System.EventHandler(this.Sch_Def_bmax_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 160);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(160, 13);
            this.label24.TabIndex = 9;
            this.label24.Text = "Maximum chunk size (bytes)";
            // 
            // Sch_Def_cmax
            // 
            this.Sch_Def_cmax.Location = new System.Drawing.Point(185, 157);
            this.Sch_Def_cmax.Name = "Sch_Def_cmax";
            this.Sch_Def_cmax.Size = new System.Drawing.Size(80, 20);
            this.Sch_Def_cmax.TabIndex = 10;
            this.Sch_Def_cmax.TextChanged += new System.EventHandler(this.Sch_Def_cmax_TextChanged);
            // 
            // Gen_Def_GrpBox
            // 
            this.Gen_Def_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Gen_Def_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Gen_Def_GrpBox.Name = "Gen_Def_GrpBox";
            this.Gen_Def_GrpBox.Size = new System.Drawing.Size(514, 261);
            this.Gen_Def_GrpBox.TabIndex = 11;
            this.Gen_Def_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            // 
            // bzip2tab
            // 
            this.bzip2tab.Controls.Add(this.Gen_BZ_GrpBox);
            this.bzip2tab.Location = new System.Drawing.Point(4, 22);
            this.bzip2tab.Name = "bzip2tab";
            this.bzip2tab.Padding = new System.Windows.Forms.Padding(3);
            this.bzip2tab.Size = new System.Drawing.Size(508, 253);
            this.bzip2tab.TabIndex = 2;
            this.bzip2tab.Text = "BZip2";
            this.bzip2tab.UseVisualStyleBackColor = true;
            // 
            // Gen_BZ_GrpBox
            // 
            this.Gen_BZ_GrpBox.Controls.Add(this.Sch_enable_bzip2);
            this.Gen_BZ_GrpBox.Controls.Add(this.label25);
            this.Gen_BZ_GrpBox.Controls.Add(this.Sch_bzip2_minresp);
            this.Gen_BZ_GrpBox.Controls.Add(this.label26);
            this.Gen_BZ_GrpBox.Controls.Add(this.Sch_bzip2_maxresp);
            this.Gen_BZ_GrpBox.Controls.Add(this.label27);
            this.Gen_BZ_GrpBox.Controls.Add(this.Sch_bzip2_bmin);
            this.Gen_BZ_GrpBox.Controls.Add(this.label28);
            this.Gen_BZ_GrpBox.Controls.Add(this.Sch_bzip2_bmax);
            this.Gen_BZ_GrpBox.Controls.Add(this.label29);
            this.Gen_BZ_GrpBox.Controls.Add(this.Sch_bzip2_cmax);
            this.Gen_BZ_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Gen_BZ_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Gen_BZ_GrpBox.Name = "Gen_BZ_GrpBox";
            this.Gen_BZ_GrpBox.Size = new System.Drawing.Size(514, 261);
            this.Gen_BZ_GrpBox.TabIndex = 0;
            this.Gen_BZ_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            // 
            // Sch_enable_bzip2
            // 
            this.Sch_enable_bzip2.AutoSize = true;
            this.Sch_enable_bzip2.Location = new System.Drawing.Point(15, 15);
            this.Sch_enable_bzip2.Name = "Sch_enable_bzip2";
            this.Sch_enable_bzip2.Size = new System.Drawing.Size(150, 17);
            this.Sch_enable_bzip2.TabIndex = 0;
            this.Sch_enable_bzip2.Text = "Enable &bzip2 compression";
            this.Sch_enable_bzip2.UseVisualStyleBackColor = true;
            this.Sch_enable_bzip2.CheckedChanged += new System.EventHandler(this.Sch_enable_bzip2_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(15, 48);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(160, 13);
            this.label25.TabIndex = 1;
            this.label25.Text = "Minimum response size (bytes)";
            // 
            // Sch_bzip2_minresp
            // 
            this.Sch_bzip2_minresp.Location = new System.Drawing.Point(185, 45);
            this.Sch_bzip2_minresp.Name = "Sch_bzip2_minresp";
            this.Sch_bzip2_minresp.Size = new System.Drawing.Size(80, 20);
            this.Sch_bzip2_minresp.TabIndex = 2;
            this.Sch_bzip2_minresp.TextChanged += new System.EventHandler(this.Sch_bzip2_minresp_TextChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(15, 76);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(160, 13);
            this.label26.TabIndex = 3;
            this.label26.Text = "Maximum response size (bytes)";
            // 
            // Sch_bzip2_maxresp
            // 
            this.Sch_bzip2_maxresp.Location = new System.Drawing.Point(185, 73);
            this.Sch_bzip2_maxresp.Name = "Sch_bzip2_maxresp";
            this.Sch_bzip2_maxresp.Size = new System.Drawing.Size(80, 20);
            this.Sch_bzip2_maxresp.TabIndex = 4;
            this.Sch_bzip2_maxresp.TextChanged += new System.EventHandler(this.Sch_bzip2_maxresp_TextChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(15, 104);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(160, 13);
            this.label27.TabIndex = 5;
            this.label27.Text = "Minimum buffer size (bytes)";
            // 
            // Sch_bzip2_bmin
            // 
            this.Sch_bzip2_bmin.Location = new System.Drawing.Point(185, 101);
            this.Sch_bzip2_bmin.Name = "Sch_bzip2_bmin";
            this.Sch_bzip2_bmin.Size = new System.Drawing.Size(80, 20);
            this.Sch_bzip2_bmin.TabIndex = 6;
            this.Sch_bzip2_bmin.TextChanged += new System.EventHandler(this.Sch_bzip2_bmin_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(15, 132);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(160, 13);
            this.label28.TabIndex = 7;
            this.label28.Text = "Maximum buffer size (bytes)";
            // 
            // Sch_bzip2_bmax
            // 
            this.Sch_bzip2_bmax.Location = new System.Drawing.Point(185, 129);
            this.Sch_bzip2_bmax.Name = "Sch_bzip2_bmax";
            this.Sch_bzip2_bmax.Size = new System.Drawing.Size(80, 20);
            this.Sch_bzip2_bmax.TabIndex = 8;
            this.Sch_bzip2_bmax.TextChanged += new System.EventHandler(this.Sch_bzip2_bmax_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 160);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(160, 13);
            this.label29.TabIndex = 9;
            this.label29.Text = "Maximum chunk size (bytes)";
            // 
            // Sch_bzip2_cmax
            // 
            this.Sch_bzip2_cmax.Location = new System.Drawing.Point(185, 157);
            this.Sch_bzip2_cmax.Name = "Sch_bzip2_cmax";
            this.Sch_bzip2_cmax.Size = new System.Drawing.Size(80, 20);
            this.Sch_bzip2_cmax.TabIndex = 10;
            this.Sch_bzip2_cmax.TextChanged += new System.EventHandler(this.Sch_bzip2_cmax_TextChanged);
            // 
            // exclurltab
            // 
            this.exclurltab.Controls.Add(this.Excl_BURL_GrpBox);
            this.exclurltab.Location = new System.Drawing.Point(4, 22);
            this.exclurltab.Name = "exclurltab";
            this.exclurltab.Padding = new System.Windows.Forms.Padding(3);
            this.exclurltab.Size = new System.Drawing.Size(508, 253);
            this.exclurltab.TabIndex = 3;
            this.exclurltab.Text = "By URL";
            this.exclurltab.UseVisualStyleBackColor = true;
            // 
            // Excl_BURL_GrpBox
            // 
            this.Excl_BURL_GrpBox.Controls.Add(this.Excl_ByURL_EnableURL);
            this.Excl_BURL_GrpBox.Controls.Add(this.Excl_ByURL_URLList);
            this.Excl_BURL_GrpBox.Controls.Add(this.Excl_ByURL_AddURL);
            this.Excl_BURL_GrpBox.Controls.Add(this.Excl_ByURL_DelURL);
            this.Excl_BURL_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Excl_BURL_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Excl_BURL_GrpBox.Name = "Excl_BURL_GrpBox";
            this.Excl_BURL_GrpBox.Size = new System.Drawing.Size(514, 261);
            this.Excl_BURL_GrpBox.TabIndex = 0;
            this.Excl_BURL_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            // 
            // Excl_ByURL_EnableURL
            // 
            this.Excl_ByURL_EnableURL.AutoSize = true;
            this.Excl_ByURL_EnableURL.Location = new System.Drawing.Point(8, 13);
            this.Excl_ByURL_EnableURL.Name = "Excl_ByURL_EnableURL";
            this.Excl_ByURL_EnableURL.Size = new System.Drawing.Size(140, 17);
            this.Excl_ByURL_EnableURL.TabIndex = 0;
            this.Excl_ByURL_EnableURL.Text = "E&nable URL exclusions";
            this.Excl_ByURL_EnableURL.UseVisualStyleBackColor = true;
            this.Excl_ByURL_EnableURL.CheckedChanged += new System.EventHandler(this.Excl_ByURL_EnableURL_CheckedChanged);
            // 
            // Excl_ByURL_URLList
            // 
            listViewColumn1.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.FocusedOnly;
            listViewColumn1.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Normal;
            listViewColumn1.HeaderText = "Exclusion URL List";
            listViewColumn1.Selected = true;
            listViewColumn1.Width = 392;
            this.Excl_ByURL_URLList.Columns.AddRange(new LidorSystems.IntegralUI.Lists.ListViewColumn[] {
            listViewColumn1});
            this.Excl_ByURL_URLList.Cursor = System.Windows.Forms.Cursors.Default;
            this.Excl_ByURL_URLList.Location = new System.Drawing.Point(5, 36);
            this.Excl_ByURL_URLList.Name = "Excl_ByURL_URLList";
            this.Excl_ByURL_URLList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.Excl_ByURL_URLList.Size = new System.Drawing.Size(418, 209);
            this.Excl_ByURL_URLList.TabIndex = 1;
            this.Excl_ByURL_URLList.UseTheme = true;
            this.Excl_ByURL_URLList.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.ExclByURL_BeforeSelect);
            this.Excl_ByURL_URLList.Click += new System.EventHandler(this.ExclByURL_Click);
            this.Excl_ByURL_URLList.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.ExclByURL_AfterSelect);
            // 
            // Excl_ByURL_AddURL
            // 
            this.Excl_ByURL_AddURL.Location = new System.Drawing.Point(429, 193);
            this.Excl_ByURL_AddURL.Name = "Excl_ByURL_AddURL";
            this.Excl_ByURL_AddURL.Size = new System.Drawing.Size(75, 23);
            this.Excl_ByURL_AddURL.TabIndex = 2;
            this.Excl_ByURL_AddURL.Text = "&Add";
            this.Excl_ByURL_AddURL.UseVisualStyleBackColor = true;
            this.Excl_ByURL_AddURL.Click += new System.EventHandler(this.ExclByURLAdd_Click);
            // 
            // Excl_ByURL_DelURL
            // 
            this.Excl_ByURL_DelURL.Location = new System.Drawing.Point(429, 222);
            this.Excl_ByURL_DelURL.Name = "Excl_ByURL_DelURL";
            this.Excl_ByURL_DelURL.Size = new System.Drawing.Size(75, 23);
            this.Excl_ByURL_DelURL.TabIndex = 3;
            this.Excl_ByURL_DelURL.Text = "&Delete";
            this.Excl_ByURL_DelURL.UseVisualStyleBackColor = true;
            this.Excl_ByURL_DelURL.Click += new System.EventHandler(this.Excl_ByURL_DelURL_Click);
            // 
            // excliptab
            // 
            this.excliptab.Controls.Add(this.Excl_BIPA_GrpBox);
            this.excliptab.Location = new System.Drawing.Point(4, 22);
            this.excliptab.Name = "excliptab";
            this.excliptab.Padding = new System.Windows.Forms.Padding(3);
            this.excliptab.Size = new System.Drawing.Size(508, 253);
            this.excliptab.TabIndex = 4;
            this.excliptab.Text = "By IP";
            this.excliptab.UseVisualStyleBackColor = true;
            // 
            // Excl_BIPA_GrpBox
            // 
            this.Excl_BIPA_GrpBox.Controls.Add(this.Excl_ByIP_IPList);
            this.Excl_BIPA_GrpBox.Controls.Add(this.Excl_IPAdd_Addip);
            this.Excl_BIPA_GrpBox.Controls.Add(this.Excl_IPAdd_delip);
            this.Excl_BIPA_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Excl_BIPA_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Excl_BIPA_GrpBox.Name = "Excl_BIPA_GrpBox";
            this.Excl_BIPA_GrpBox.Size = new System.Drawing.Size(514, 261);
            this.Excl_BIPA_GrpBox.TabIndex = 0;
            this.Excl_BIPA_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            // 
            // Excl_ByIP_IPList
            // 
            listViewColumn2.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.FocusedOnly;
            listViewColumn2.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Normal;
            listViewColumn2.HeaderText = "Exclusion IP List";
            listViewColumn2.Selected = true;
            listViewColumn2.Width = 392;
            this.Excl_ByIP_IPList.Columns.AddRange(new LidorSystems.IntegralUI.Lists.ListViewColumn[] {
            listViewColumn2});
            this.Excl_ByIP_IPList.Cursor = System.Windows.Forms.Cursors.Default;
            this.Excl_ByIP_IPList.Location = new System.Drawing.Point(5, 36);
            this.Excl_ByIP_IPList.Name = "Excl_ByIP_IPList";
            this.Excl_ByIP_IPList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.Excl_ByIP_IPList.Size = new System.Drawing.Size(418, 209);
            this.Excl_ByIP_IPList.TabIndex = 0;
            this.Excl_ByIP_IPList.UseTheme = true;
            this.Excl_ByIP_IPList.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.ExclByIP_BeforeSelect);
            this.Excl_ByIP_IPList.Click += new System.EventHandler(this.ExclByIP_Click);
            this.Excl_ByIP_IPList.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.ExclByIP_AfterSelect);
            // 
            // Excl_IPAdd_Addip
            // 
            this.Excl_IPAdd_Addip.Location = new System.Drawing.Point(429, 193);
            this.Excl_IPAdd_Addip.Name = "Excl_IPAdd_Addip";
            this.Excl_IPAdd_Addip.Size = new System.Drawing.Size(75, 23);
            this.Excl_IPAdd_Addip.TabIndex = 1;
            this.Excl_IPAdd_Addip.Text = "&Add";
            this.Excl_IPAdd_Addip.UseVisualStyleBackColor = true;
            this.Excl_IPAdd_Addip.Click += new System.EventHandler(this.ExclByIPAdd_Click);
            // 
            // Excl_IPAdd_delip
            // 
            this.Excl_IPAdd_delip.Location = new System.Drawing.Point(429, 222);
            this.Excl_IPAdd_delip.Name = "Excl_IPAdd_delip";
            this.Excl_IPAdd_delip.Size = new System.Drawing.Size(75, 23);
            this.Excl_IPAdd_delip.TabIndex = 2;
            this.Excl_IPAdd_delip.Text = "&Delete";
            this.Excl_IPAdd_delip.UseVisualStyleBackColor = true;
            this.Excl_IPAdd_delip.Click += new System.EventHandler(this.Excl_IPAdd_delip_Click);
            // 
            // onOff
            // 
            this.onOff.Controls.Add(this.status);
            this.onOff.Controls.Add(this.OnRadio);
            this.onOff.Controls.Add(this.off);
            this.onOff.Location = new System.Drawing.Point(218, 70);
            this.onOff.Name = "onOff";
            this.onOff.Size = new System.Drawing.Size(529, 44);
            this.onOff.TabIndex = 3;
            // 
            // status
            // 
            this.status.AutoSize = true;
            this.status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.status.Location = new System.Drawing.Point(10, 16);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(180, 13);
            this.status.TabIndex = 0;
            this.status.Text = "Compression is: ON";
            // 
            // OnRadio
            // 
            this.OnRadio.AutoSize = true;
            this.OnRadio.Location = new System.Drawing.Point(380, 14);
            this.OnRadio.Name = "OnRadio";
            this.OnRadio.Size = new System.Drawing.Size(39, 17);
            this.OnRadio.TabIndex = 1;
            this.OnRadio.TabStop = true;
            this.OnRadio.Text = "O&n";
            this.OnRadio.UseVisualStyleBackColor = true;
            this.OnRadio.CheckedChanged += new System.EventHandler(this.on_CheckedChanged);
            // 
            // off
            // 
            this.off.AutoSize = true;
            this.off.Location = new System.Drawing.Point(440, 14);
            this.off.Name = "off";
            this.off.Size = new System.Drawing.Size(39, 17);
            this.off.TabIndex = 2;
            this.off.TabStop = true;
            this.off.Text = "O&ff";
            this.off.UseVisualStyleBackColor = true;
            // 
            // sites
            // 
            treeListViewColumn.HeaderText = "Sites";
            treeListViewColumn.Selected = true;
            treeListViewColumn.Width = 180;
            this.sites.Columns.AddRange(new object[] {
            treeListViewColumn});
            this.sites.ContextMenuStrip = this.sitesmenu;
            this.sites.Cursor = System.Windows.Forms.Cursors.Default;
            this.sites.Footer = false;
            this.sites.ImageList = this.serverstate;
            this.sites.Location = new System.Drawing.Point(7, 70);
            this.sites.Name = "sites";
            this.sites.Size = new System.Drawing.Size(205, 438);
            this.sites.TabIndex = 2;
            this.sites.UseTheme = true;
            this.sites.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.sites_BeforeSelect);
            this.sites.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.sites_AfterSelect);
            // 
            // sitesmenu
            // 
            this.sitesmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_start,
            this.menu_stop,
            this.menu_sep,
            this.menu_optimal,
            this.menu_high,
            this.menu_low,
            this.menu_custom});
            this.sitesmenu.Name = "sitesmenu";
            this.sitesmenu.Size = new System.Drawing.Size(153, 142);
            // 
            // menu_start
            // 
            this.menu_start.Image = global::httpZip.Properties.Resources.icon_start;
            this.menu_start.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menu_start.Name = "menu_start";
            this.menu_start.Size = new System.Drawing.Size(152, 22);
            this.menu_start.Text = "&Start";
            this.menu_start.Click += new System.EventHandler(this.menu_start_Click);
            // 
            // menu_stop
            // 
            this.menu_stop.Image = global::httpZip.Properties.Resources.icon_stop;
            this.menu_stop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menu_stop.Name = "menu_stop";
            this.menu_stop.Size = new System.Drawing.Size(152, 22);
            this.menu_stop.Text = "S&top";
            this.menu_stop.Click += new System.EventHandler(this.menu_stop_Click);
            // 
            // menu_sep
            // 
            this.menu_sep.Name = "menu_sep";
            this.menu_sep.Size = new System.Drawing.Size(149, 6);
            // 
            // menu_optimal
            // 
            this.menu_optimal.Image = global::httpZip.Properties.Resources.optimal;
            this.menu_optimal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menu_optimal.Name = "menu_optimal";
            this.menu_optimal.Size = new System.Drawing.Size(152, 22);
            this.menu_optimal.Text = "Optimal";
            this.menu_optimal.Click += new System.EventHandler(this.menu_optimal_Click);
            // 
            // menu_high
            // 
            this.menu_high.Image = global::httpZip.Properties.Resources.high;
            this.menu_high.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menu_high.Name = "menu_high";
            this.menu_high.Size = new System.Drawing.Size(152, 22);
            this.menu_high.Text = "High";
            this.menu_high.Click += new System.EventHandler(this.menu_high_Click);
            // 
            // menu_low
            // 
            this.menu_low.Image = global::httpZip.Properties.Resources.icon_low;
            this.menu_low.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menu_low.Name = "menu_low";
            this.menu_low.Size = new System.Drawing.Size(152, 22);
            this.menu_low.Text = "Low";
            this.menu_low.Click += new System.EventHandler(this.menu_low_Click);
            // 
            // menu_custom
            // 
            this.menu_custom.Image = global::httpZip.Properties.Resources.icon_customize;
            this.menu_custom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menu_custom.Name = "menu_custom";
            this.menu_custom.Size = new System.Drawing.Size(152, 22);
            this.menu_custom.Text = "Custom...";
            this.menu_custom.Click += new System.EventHandler(this.menu_custom_Click);
            this.Excl_BrowserList.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.ExclBrowser_BeforeSelect);
            this.Excl_BrowserList.Click += new System.EventHandler(this.ExclBrowser_Click);
            this.refresh_inc.ValueChanged += new System.EventHandler(this.Cache_filestat_ValueChanged);
            this.MainGroup.Controls.Add(this.ShowSchemes);
            this.MainGroup.Controls.Add(this.SchemeOptGrp);
            this.Load += new System.EventHandler(this.httpZipForm_Load);
        }
    }
}

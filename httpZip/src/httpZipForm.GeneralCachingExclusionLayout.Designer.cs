using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace httpZip
{
    public partial class httpZipForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Control fields must already be created; the option tab groups share one position and
        /// start hidden.
        /// </summary>
        private void InitializeComponentPart2()
        {
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn1 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn2 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn3 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn4 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn5 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn6 = new LidorSystems.IntegralUI.Lists.ListViewColumn();

            this.RepAdminIPs.Location = new System.Drawing.Point(9, 19);
            this.RepAdminIPs.Name = "RepAdminIPs";
            this.RepAdminIPs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.RepAdminIPs.Size = new System.Drawing.Size(404, 229);
            this.RepAdminIPs.TabIndex = 18;
            this.RepAdminIPs.Text = "AdminIPList";
            this.RepAdminIPs.UseTheme = true;
            this.RepAdminIPs.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.adminIP_BeforeSelect);
            this.RepAdminIPs.Click += new System.EventHandler(this.AdminIP_Click);
            this.RepAdminIPs.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.AdminIP_AfterSelect);

            this.Admin_IPS_PermitAll.AutoSize = true;
            this.Admin_IPS_PermitAll.Location = new System.Drawing.Point(424, 19);
            this.Admin_IPS_PermitAll.Name = "Admin_IPS_PermitAll";
            this.Admin_IPS_PermitAll.Size = new System.Drawing.Size(69, 17);
            this.Admin_IPS_PermitAll.TabIndex = 0;
            this.Admin_IPS_PermitAll.Text = "Permit All";
            this.Admin_IPS_PermitAll.UseVisualStyleBackColor = true;
            this.Admin_IPS_PermitAll.CheckedChanged += new System.EventHandler(this.Admin_IPS_PermitAll_CheckedChanged);


            this.GeneralOptGrp.Controls.Add(this.ContentType);
            this.GeneralOptGrp.Controls.Add(this.CompLevel);
            this.GeneralOptGrp.Controls.Add(this.tabPage4);
            this.GeneralOptGrp.Location = new System.Drawing.Point(6, 104);
            this.GeneralOptGrp.Name = "GeneralOptGrp";
            this.GeneralOptGrp.SelectedIndex = 0;
            this.GeneralOptGrp.Size = new System.Drawing.Size(516, 279);
            this.GeneralOptGrp.TabIndex = 19;
            this.GeneralOptGrp.Visible = false;

            //
            // ContentType
            //
            this.ContentType.Controls.Add(this.Schem_CT_GrpBox);
            this.ContentType.Location = new System.Drawing.Point(4, 22);
            this.ContentType.Name = "ContentType";
            this.ContentType.Padding = new System.Windows.Forms.Padding(3);
            this.ContentType.Size = new System.Drawing.Size(508, 253);
            this.ContentType.TabIndex = 3;
            this.ContentType.Text = "Content Types";
            this.ContentType.UseVisualStyleBackColor = true;
            //
            // Schem_CT_GrpBox
            //
            this.Schem_CT_GrpBox.Controls.Add(this.Gen_ConType_Delete);
            this.Schem_CT_GrpBox.Controls.Add(this.label41);
            this.Schem_CT_GrpBox.Controls.Add(this.Gen_ConType_CMText);
            this.Schem_CT_GrpBox.Controls.Add(this.Gen_ConType_Addchld);
            this.Schem_CT_GrpBox.Controls.Add(this.Gen_ConType_PMList);
            this.Schem_CT_GrpBox.Controls.Add(this.label40);
            this.Schem_CT_GrpBox.Controls.Add(this.Gen_ConType_PMtext);
            this.Schem_CT_GrpBox.Controls.Add(this.Gen_ConType_Add);
            this.Schem_CT_GrpBox.Controls.Add(this.label39);
            this.Schem_CT_GrpBox.Controls.Add(this.label38);
            this.Schem_CT_GrpBox.Controls.Add(this.Gen_ConType_ContList);
            this.Schem_CT_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Schem_CT_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Schem_CT_GrpBox.Name = "Schem_CT_GrpBox";
            this.Schem_CT_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Schem_CT_GrpBox.TabIndex = 20;
            this.Schem_CT_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            //
            // Gen_ConType_Delete
            //
            this.Gen_ConType_Delete.Location = new System.Drawing.Point(280, 222);
            this.Gen_ConType_Delete.Name = "Gen_ConType_Delete";
            this.Gen_ConType_Delete.Size = new System.Drawing.Size(75, 23);
            this.Gen_ConType_Delete.TabIndex = 26;
            this.Gen_ConType_Delete.Text = "&Delete";
            this.Gen_ConType_Delete.UseVisualStyleBackColor = true;
            this.Gen_ConType_Delete.Click += new System.EventHandler(this.Gen_ConType_Delete_Click);
            //
            // label41
            //
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(427, 134);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(13, 20);
            this.label41.TabIndex = 24;
            this.label41.Text = "/";
            //
            // Gen_ConType_CMText
            //
            this.Gen_ConType_CMText.Location = new System.Drawing.Point(280, 157);
            this.Gen_ConType_CMText.Name = "Gen_ConType_CMText";
            this.Gen_ConType_CMText.Size = new System.Drawing.Size(141, 20);
            this.Gen_ConType_CMText.TabIndex = 23;
            //
            // Gen_ConType_Addchld
            //
            this.Gen_ConType_Addchld.Location = new System.Drawing.Point(427, 154);
            this.Gen_ConType_Addchld.Name = "Gen_ConType_Addchld";
            this.Gen_ConType_Addchld.Size = new System.Drawing.Size(53, 23);
            this.Gen_ConType_Addchld.TabIndex = 14;
            this.Gen_ConType_Addchld.Text = "&Add";
            this.Gen_ConType_Addchld.UseVisualStyleBackColor = true;
            this.Gen_ConType_Addchld.Click += new System.EventHandler(this.Gen_ConType_Addchld_Click);
            //
            // Gen_ConType_PMList
            //
            this.Gen_ConType_PMList.FormattingEnabled = true;
            this.Gen_ConType_PMList.Location = new System.Drawing.Point(280, 131);
            this.Gen_ConType_PMList.Name = "Gen_ConType_PMList";
            this.Gen_ConType_PMList.Size = new System.Drawing.Size(141, 21);
            this.Gen_ConType_PMList.TabIndex = 22;
            //
            // label40
            //
            this.label40.Location = new System.Drawing.Point(277, 96);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(141, 32);
            this.label40.TabIndex = 21;
            this.label40.Text = "Add a sub-mime type for any\r\nexisting top level mime-type.";
            //
            // Gen_ConType_PMtext
            //
            this.Gen_ConType_PMtext.Location = new System.Drawing.Point(280, 54);
            this.Gen_ConType_PMtext.Name = "Gen_ConType_PMtext";
            this.Gen_ConType_PMtext.Size = new System.Drawing.Size(141, 20);
            this.Gen_ConType_PMtext.TabIndex = 20;
            //
            // Gen_ConType_Add
            //
            this.Gen_ConType_Add.Location = new System.Drawing.Point(427, 52);
            this.Gen_ConType_Add.Name = "Gen_ConType_Add";
            this.Gen_ConType_Add.Size = new System.Drawing.Size(53, 23);
            this.Gen_ConType_Add.TabIndex = 13;
            this.Gen_ConType_Add.Text = "&Add";
            this.Gen_ConType_Add.UseVisualStyleBackColor = true;
            this.Gen_ConType_Add.Click += new System.EventHandler(this.Gen_ConType_Add_Click);
            //
            // label39
            //
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(277, 35);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(128, 13);
            this.label39.TabIndex = 19;
            this.label39.Text = "Add a top level mime type";
            //
            // label38
            //
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(277, 15);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(94, 13);
            this.label38.TabIndex = 18;
            this.label38.Text = "Add Mime Type";
            //
            // Gen_ConType_ContList
            //
            this.Gen_ConType_ContList.Footer = false;
            this.Gen_ConType_ContList.Header = false;
            this.Gen_ConType_ContList.ImageList = this.serverstate;
            this.Gen_ConType_ContList.Cursor = Cursors.Default;
            this.Gen_ConType_ContList.Location = new System.Drawing.Point(8, 15);
            this.Gen_ConType_ContList.Name = "Gen_ConType_ContList";
            this.Gen_ConType_ContList.Size = new System.Drawing.Size(249, 230);
            this.Gen_ConType_ContList.TabIndex = 17;
            this.Gen_ConType_ContList.Text = "mimtypelist";
            this.Gen_ConType_ContList.UseTheme = true;
            this.Gen_ConType_ContList.Click += new System.EventHandler(this.GenContType_Click);
            //
            // CompLevel
            //
            this.CompLevel.Controls.Add(this.Schm_CL_GrpBox);
            this.CompLevel.Location = new System.Drawing.Point(4, 22);
            this.CompLevel.Name = "CompLevel";
            this.CompLevel.Padding = new System.Windows.Forms.Padding(3);
            this.CompLevel.Size = new System.Drawing.Size(508, 253);
            this.CompLevel.TabIndex = 5;
            this.CompLevel.Text = "Compression Levels";
            this.CompLevel.UseVisualStyleBackColor = true;
            //
            // Schm_CL_GrpBox
            //
            this.Schm_CL_GrpBox.Controls.Add(this.Gen_CL_List);
            this.Schm_CL_GrpBox.Controls.Add(this.Gen_CL_Del);
            this.Schm_CL_GrpBox.Controls.Add(this.Gen_CL_Add);
            this.Schm_CL_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Schm_CL_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Schm_CL_GrpBox.Name = "Schm_CL_GrpBox";
            this.Schm_CL_GrpBox.Size = new System.Drawing.Size(514, 261);
            this.Schm_CL_GrpBox.TabIndex = 21;
            this.Schm_CL_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            //
            // Gen_CL_List
            //
            listViewColumn1.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.FocusedOnly;
            listViewColumn1.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Normal;
            listViewColumn1.HeaderText = "File Type";
            listViewColumn1.Selected = true;
            listViewColumn1.Width = 153;
            listViewColumn2.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.FocusedOnly;
            listViewColumn2.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Normal;
            listViewColumn2.HeaderText = "Compression Level";
            listViewColumn2.Width = 210;
            this.Gen_CL_List.Columns.AddRange(new LidorSystems.IntegralUI.Lists.ListViewColumn[] {
            listViewColumn1,
            listViewColumn2});
            this.Gen_CL_List.Cursor = Cursors.Default;
            this.Gen_CL_List.Location = new System.Drawing.Point(8, 13);
            this.Gen_CL_List.Name = "Gen_CL_List";
            this.Gen_CL_List.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.Gen_CL_List.Size = new System.Drawing.Size(387, 232);
            this.Gen_CL_List.TabIndex = 20;
            this.Gen_CL_List.Text = "listView7";
            this.Gen_CL_List.UseTheme = true;
            this.Gen_CL_List.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.GenCompLevel_BeforeSelect);
            this.Gen_CL_List.Click += new System.EventHandler(this.GenCompLevel_Click);
            this.Gen_CL_List.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.GenCompLevel_AfterSelect);
            //
            // Gen_CL_Del
            //
            this.Gen_CL_Del.Location = new System.Drawing.Point(408, 222);
            this.Gen_CL_Del.Name = "Gen_CL_Del";
            this.Gen_CL_Del.Size = new System.Drawing.Size(95, 23);
            this.Gen_CL_Del.TabIndex = 17;
            this.Gen_CL_Del.Text = "&Delete";
            this.Gen_CL_Del.UseVisualStyleBackColor = true;
            this.Gen_CL_Del.Click += new System.EventHandler(this.Gen_CL_Del_Click);
            //
            // Gen_CL_Add
            //
            this.Gen_CL_Add.Location = new System.Drawing.Point(408, 194);
            this.Gen_CL_Add.Name = "Gen_CL_Add";
            this.Gen_CL_Add.Size = new System.Drawing.Size(95, 23);
            this.Gen_CL_Add.TabIndex = 16;
            this.Gen_CL_Add.Text = "&Add";
            this.Gen_CL_Add.UseVisualStyleBackColor = true;
            this.Gen_CL_Add.Click += new System.EventHandler(this.GenCompLevelAdd_Click);
            //
            // tabPage4
            //
            this.tabPage4.Controls.Add(this.Gen_SO_GrpBox);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(508, 253);
            this.tabPage4.TabIndex = 7;
            this.tabPage4.Text = "Minification";
            this.tabPage4.UseVisualStyleBackColor = true;
            //
            // Gen_SO_GrpBox
            //
            this.Gen_SO_GrpBox.Controls.Add(this.groupBox7);
            this.Gen_SO_GrpBox.Controls.Add(this.Sch_SOpt_Enable);
            this.Gen_SO_GrpBox.Controls.Add(this.groupBox9);
            this.Gen_SO_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Gen_SO_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Gen_SO_GrpBox.Name = "Gen_SO_GrpBox";
            this.Gen_SO_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Gen_SO_GrpBox.TabIndex = 9;
            this.Gen_SO_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            //
            // groupBox7
            //
            this.groupBox7.Controls.Add(this.Sch_SOpt_RemCSSCom);
            this.groupBox7.Controls.Add(this.Sch_SOpt_RemCssWs);
            this.groupBox7.Location = new System.Drawing.Point(15, 148);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(340, 71);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "CSS Code Optimiation Options";
            //
            // Sch_SOpt_RemCSSCom
            //
            this.Sch_SOpt_RemCSSCom.AutoSize = true;
            this.Sch_SOpt_RemCSSCom.Location = new System.Drawing.Point(29, 47);
            this.Sch_SOpt_RemCSSCom.Name = "Sch_SOpt_RemCSSCom";
            this.Sch_SOpt_RemCSSCom.Size = new System.Drawing.Size(142, 17);
            this.Sch_SOpt_RemCSSCom.TabIndex = 1;
            this.Sch_SOpt_RemCSSCom.Text = "Remove C&SS Comments";
            this.Sch_SOpt_RemCSSCom.UseVisualStyleBackColor = true;
            this.Sch_SOpt_RemCSSCom.CheckedChanged += new System.EventHandler(this.Sch_SOpt_RemCSSCom_CheckedChanged);
            //
            // Sch_SOpt_RemCssWs
            //
            this.Sch_SOpt_RemCssWs.AutoSize = true;
            this.Sch_SOpt_RemCssWs.Location = new System.Drawing.Point(13, 24);
            this.Sch_SOpt_RemCssWs.Name = "Sch_SOpt_RemCssWs";
            this.Sch_SOpt_RemCssWs.Size = new System.Drawing.Size(155, 17);
            this.Sch_SOpt_RemCssWs.TabIndex = 0;
            this.Sch_SOpt_RemCssWs.Text = "&Remove CSS White Space";
            this.Sch_SOpt_RemCssWs.UseVisualStyleBackColor = true;
            this.Sch_SOpt_RemCssWs.CheckedChanged += new System.EventHandler(this.Sch_SOpt_RemCssWs_CheckedChanged);
            //
            // Sch_SOpt_Enable
            //
            this.Sch_SOpt_Enable.AutoSize = true;
            this.Sch_SOpt_Enable.Location = new System.Drawing.Point(15, 22);
            this.Sch_SOpt_Enable.Name = "Sch_SOpt_Enable";
            this.Sch_SOpt_Enable.Size = new System.Drawing.Size(274, 17);
            this.Sch_SOpt_Enable.TabIndex = 6;
            this.Sch_SOpt_Enable.Text = "E&nable Code Optimization (in addtion to compresson)";
            this.Sch_SOpt_Enable.UseVisualStyleBackColor = true;
            this.Sch_SOpt_Enable.CheckedChanged += new System.EventHandler(this.Sch_SOpt_Enable_CheckedChanged);
            //
            // groupBox9
            //
            this.groupBox9.Controls.Add(this.Sch_SOpt_LowCase);
            this.groupBox9.Controls.Add(this.Sch_SOpt_Remcom);
            this.groupBox9.Controls.Add(this.Sch_SOpt_Remwhite);
            this.groupBox9.Location = new System.Drawing.Point(15, 50);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(340, 91);
            this.groupBox9.TabIndex = 7;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "HTML Code  Optimization Options";
            //
            // Sch_SOpt_LowCase
            //
            this.Sch_SOpt_LowCase.AutoSize = true;
            this.Sch_SOpt_LowCase.Location = new System.Drawing.Point(13, 68);
            this.Sch_SOpt_LowCase.Name = "Sch_SOpt_LowCase";
            this.Sch_SOpt_LowCase.Size = new System.Drawing.Size(140, 17);
            this.Sch_SOpt_LowCase.TabIndex = 2;
            this.Sch_SOpt_LowCase.Text = "&Lower Case Tag Names";
            this.Sch_SOpt_LowCase.UseVisualStyleBackColor = true;
            this.Sch_SOpt_LowCase.CheckedChanged += new System.EventHandler(this.Sch_SOpt_LowCase_CheckedChanged);
            //
            // Sch_SOpt_Remcom
            //
            this.Sch_SOpt_Remcom.AutoSize = true;
            this.Sch_SOpt_Remcom.Location = new System.Drawing.Point(13, 45);
            this.Sch_SOpt_Remcom.Name = "Sch_SOpt_Remcom";
            this.Sch_SOpt_Remcom.Size = new System.Drawing.Size(118, 17);
            this.Sch_SOpt_Remcom.TabIndex = 1;
            this.Sch_SOpt_Remcom.Text = "Remove Co&mments";
            this.Sch_SOpt_Remcom.UseVisualStyleBackColor = true;
            this.Sch_SOpt_Remcom.CheckedChanged += new System.EventHandler(this.Sch_SOpt_Remcom_CheckedChanged);
            //
            // Sch_SOpt_Remwhite
            //
            this.Sch_SOpt_Remwhite.AutoSize = true;
            this.Sch_SOpt_Remwhite.Location = new System.Drawing.Point(13, 22);
            this.Sch_SOpt_Remwhite.Name = "Sch_SOpt_Remwhite";
            this.Sch_SOpt_Remwhite.Size = new System.Drawing.Size(131, 17);
            this.Sch_SOpt_Remwhite.TabIndex = 0;
            this.Sch_SOpt_Remwhite.Text = "Remove &White Space";
            this.Sch_SOpt_Remwhite.UseVisualStyleBackColor = true;
            this.Sch_SOpt_Remwhite.CheckedChanged += new System.EventHandler(this.Sch_SOpt_Remwhite_CheckedChanged);


            this.CacheOptGrp.Controls.Add(this.CacheGenSetTab);
            this.CacheOptGrp.Controls.Add(this.cachebytypetab);
            this.CacheOptGrp.Controls.Add(this.cachebypathtab);
            this.CacheOptGrp.Controls.Add(this.cachedynamictab);
            this.CacheOptGrp.Location = new System.Drawing.Point(6, 104);
            this.CacheOptGrp.Name = "CacheOptGrp";
            this.CacheOptGrp.SelectedIndex = 0;
            this.CacheOptGrp.Size = new System.Drawing.Size(516, 279);
            this.CacheOptGrp.TabIndex = 25;
            this.CacheOptGrp.Visible = false;
            //
            // CacheGenSetTab
            //
            this.CacheGenSetTab.Controls.Add(this.Cache_GS_GrpBox);
            this.CacheGenSetTab.Location = new System.Drawing.Point(4, 22);
            this.CacheGenSetTab.Name = "CacheGenSetTab";
            this.CacheGenSetTab.Padding = new System.Windows.Forms.Padding(3);
            this.CacheGenSetTab.Size = new System.Drawing.Size(508, 253);
            this.CacheGenSetTab.TabIndex = 0;
            this.CacheGenSetTab.Text = "General Settings";
            this.CacheGenSetTab.UseVisualStyleBackColor = true;
            //
            // Cache_GS_GrpBox
            //
            this.Cache_GS_GrpBox.Controls.Add(this.clearcache);
            this.Cache_GS_GrpBox.Controls.Add(this.cacheL3);
            this.Cache_GS_GrpBox.Controls.Add(this.label36);
            this.Cache_GS_GrpBox.Controls.Add(this.Cache_MCSize);
            this.Cache_GS_GrpBox.Controls.Add(this.Cache_ExpAndLastModTime);
            this.Cache_GS_GrpBox.Controls.Add(this.label18);
            this.Cache_GS_GrpBox.Controls.Add(this.Cache_LCSize);
            this.Cache_GS_GrpBox.Controls.Add(this.Cache_LastModTimeOnly);
            this.Cache_GS_GrpBox.Controls.Add(this.Cache_enablecache);
            this.Cache_GS_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Cache_GS_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Cache_GS_GrpBox.Name = "Cache_GS_GrpBox";
            this.Cache_GS_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Cache_GS_GrpBox.TabIndex = 17;
            this.Cache_GS_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            //
            // clearcache
            //
            this.clearcache.Location = new System.Drawing.Point(376, 198);
            this.clearcache.Name = "clearcache";
            this.clearcache.Size = new System.Drawing.Size(89, 23);
            this.clearcache.TabIndex = 16;
            this.clearcache.Text = "C&lear Cache";
            this.clearcache.UseVisualStyleBackColor = true;
            this.clearcache.Click += new System.EventHandler(this.clearcache_Click);
            //
            // CacheL3
            //
            this.cacheL3.AutoSize = true;
            this.cacheL3.Location = new System.Drawing.Point(38, 200);
            this.cacheL3.Name = "cacheL3";
            this.cacheL3.Size = new System.Drawing.Size(214, 13);
            this.cacheL3.TabIndex = 15;
            this.cacheL3.Text = "Clear compression cache for selected site(s)";
            //
            // label36
            //
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(39, 53);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(306, 13);
            this.label36.TabIndex = 14;
            this.label36.Text = "When determining how long to cache compressed content use:";
            //
            // Cache_MCSize
            //
            this.Cache_MCSize.Location = new System.Drawing.Point(376, 131);
            this.Cache_MCSize.Name = "Cache_MCSize";
            this.Cache_MCSize.Size = new System.Drawing.Size(81, 20);
            this.Cache_MCSize.TabIndex = 2;
            this.Cache_MCSize.TextChanged += new System.EventHandler(this.Cache_MCSize_TextChanged);
            //
            // Cache_ExpAndLastModTime
            //
            this.Cache_ExpAndLastModTime.Location = new System.Drawing.Point(76, 74);
            this.Cache_ExpAndLastModTime.Name = "Cache_ExpAndLastModTime";
            this.Cache_ExpAndLastModTime.Size = new System.Drawing.Size(248, 16);
            this.Cache_ExpAndLastModTime.TabIndex = 0;
            this.Cache_ExpAndLastModTime.TabStop = true;
            this.Cache_ExpAndLastModTime.Text = "Both e&xpiration and last modification time";
            this.Cache_ExpAndLastModTime.UseVisualStyleBackColor = true;
            this.Cache_ExpAndLastModTime.CheckedChanged += new System.EventHandler(this.Cache_ExpAndLastModTime_CheckedChanged);
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(248, 134);
            this.label18.Name = "label18";
            this.label18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label18.Size = new System.Drawing.Size(121, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Max Cache &Size (bytes):";
            //
            // Cache_LCSize
            //
            this.Cache_LCSize.AutoSize = true;
            this.Cache_LCSize.Location = new System.Drawing.Point(42, 130);
            this.Cache_LCSize.Name = "Cache_LCSize";
            this.Cache_LCSize.Size = new System.Drawing.Size(101, 17);
            this.Cache_LCSize.TabIndex = 0;
            this.Cache_LCSize.Text = "L&imit cache size";
            this.Cache_LCSize.UseVisualStyleBackColor = true;
            this.Cache_LCSize.CheckedChanged += new System.EventHandler(this.Cache_LCSize_CheckedChanged);
            //
            // Cache_LastModTimeOnly
            //
            this.Cache_LastModTimeOnly.Location = new System.Drawing.Point(76, 94);
            this.Cache_LastModTimeOnly.Name = "Cache_LastModTimeOnly";
            this.Cache_LastModTimeOnly.Size = new System.Drawing.Size(248, 16);
            this.Cache_LastModTimeOnly.TabIndex = 1;
            this.Cache_LastModTimeOnly.TabStop = true;
            this.Cache_LastModTimeOnly.Text = "Last &modification time only";
            this.Cache_LastModTimeOnly.UseVisualStyleBackColor = true;
            this.Cache_LastModTimeOnly.CheckedChanged += new System.EventHandler(this.Cache_LastModTimeOnly_CheckedChanged);
            //
            // Cache_enablecache
            //
            this.Cache_enablecache.AutoSize = true;
            this.Cache_enablecache.Location = new System.Drawing.Point(20, 23);
            this.Cache_enablecache.Name = "Cache_enablecache";
            this.Cache_enablecache.Size = new System.Drawing.Size(250, 17);
            this.Cache_enablecache.TabIndex = 10;
            this.Cache_enablecache.Text = "E&nable Caching of httpZip Compressed Content";
            this.Cache_enablecache.UseVisualStyleBackColor = true;
            this.Cache_enablecache.CheckedChanged += new System.EventHandler(this.enablecaching_CheckedChanged);
            //
            // cachebytypetab
            //
            this.cachebytypetab.Controls.Add(this.Cache_CBT_GrpBox);
            this.cachebytypetab.Location = new System.Drawing.Point(4, 22);
            this.cachebytypetab.Name = "cachebytypetab";
            this.cachebytypetab.Padding = new System.Windows.Forms.Padding(3);
            this.cachebytypetab.Size = new System.Drawing.Size(508, 253);
            this.cachebytypetab.TabIndex = 2;
            this.cachebytypetab.Text = "Cache By Type";
            this.cachebytypetab.UseVisualStyleBackColor = true;
            //
            // Cache_CBT_GrpBox
            //
            this.Cache_CBT_GrpBox.Controls.Add(this.Cache_ByTypeList);
            this.Cache_CBT_GrpBox.Controls.Add(this.label47);
            this.Cache_CBT_GrpBox.Controls.Add(this.Cache_BType_MType);
            this.Cache_CBT_GrpBox.Controls.Add(this.Cache_BTypeDel);
            this.Cache_CBT_GrpBox.Controls.Add(this.Cache_BTypeAdd);
            this.Cache_CBT_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Cache_CBT_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Cache_CBT_GrpBox.Name = "Cache_CBT_GrpBox";
            this.Cache_CBT_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Cache_CBT_GrpBox.TabIndex = 22;
            this.Cache_CBT_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            //
            // Cache_ByTypeList
            //
            listViewColumn3.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.FocusedOnly;
            listViewColumn3.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Normal;
            listViewColumn3.HeaderText = "Cache Extension List";
            listViewColumn3.Selected = true;
            listViewColumn3.Width = 172;
            this.Cache_ByTypeList.Columns.AddRange(new LidorSystems.IntegralUI.Lists.ListViewColumn[] {
            listViewColumn3});
            this.Cache_ByTypeList.Cursor = Cursors.Default;
            this.Cache_ByTypeList.Location = new System.Drawing.Point(9, 15);
            this.Cache_ByTypeList.Name = "Cache_ByTypeList";
            this.Cache_ByTypeList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.Cache_ByTypeList.Size = new System.Drawing.Size(202, 230);
            this.Cache_ByTypeList.TabIndex = 21;
            this.Cache_ByTypeList.Text = "listView10";
            this.Cache_ByTypeList.UseTheme = true;
            this.Cache_ByTypeList.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.CacheType_BeforeSelect);
            this.Cache_ByTypeList.Click += new System.EventHandler(this.CacheType_Click);
            this.Cache_ByTypeList.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.CacheType_AfterSelect);
            //
            // label47
            //
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(341, 19);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(62, 13);
            this.label47.TabIndex = 28;
            this.label47.Text = "Mime Type:";
            this.label47.Visible = false;
            //
            // Cache_BType_MType
            //
            this.Cache_BType_MType.FormattingEnabled = true;
            this.Cache_BType_MType.Location = new System.Drawing.Point(344, 35);
            this.Cache_BType_MType.Name = "Cache_BType_MType";
            this.Cache_BType_MType.Size = new System.Drawing.Size(160, 21);
            this.Cache_BType_MType.TabIndex = 27;
            this.Cache_BType_MType.Visible = false;
            //
            // Cache_BTypeDel
            //
            this.Cache_BTypeDel.Enabled = false;
            this.Cache_BTypeDel.Location = new System.Drawing.Point(214, 231);
            this.Cache_BTypeDel.Name = "Cache_BTypeDel";
            this.Cache_BTypeDel.Size = new System.Drawing.Size(75, 23);
            this.Cache_BTypeDel.TabIndex = 26;
            this.Cache_BTypeDel.Text = "De&lete";
            this.Cache_BTypeDel.UseVisualStyleBackColor = true;
            this.Cache_BTypeDel.Click += new System.EventHandler(this.CacheTypedel_Click);
            //
            // Cache_BTypeAdd
            //
            this.Cache_BTypeAdd.Location = new System.Drawing.Point(214, 204);
            this.Cache_BTypeAdd.Name = "Cache_BTypeAdd";
            this.Cache_BTypeAdd.Size = new System.Drawing.Size(75, 23);
            this.Cache_BTypeAdd.TabIndex = 18;
            this.Cache_BTypeAdd.Text = "Add";
            this.Cache_BTypeAdd.UseVisualStyleBackColor = true;
            this.Cache_BTypeAdd.Click += new System.EventHandler(this.CacheTypeAdd_Click);
            //
            // cachebypathtab
            //
            this.cachebypathtab.Controls.Add(this.Cache_CBP_GrpBox);
            this.cachebypathtab.Location = new System.Drawing.Point(4, 22);
            this.cachebypathtab.Name = "cachebypathtab";
            this.cachebypathtab.Padding = new System.Windows.Forms.Padding(3);
            this.cachebypathtab.Size = new System.Drawing.Size(508, 253);
            this.cachebypathtab.TabIndex = 1;
            this.cachebypathtab.Text = "Exclude By Path";
            this.cachebypathtab.UseVisualStyleBackColor = true;
            //
            // Cache_CBP_GrpBox
            //
            this.Cache_CBP_GrpBox.Controls.Add(this.Cache_ByPathList);
            this.Cache_CBP_GrpBox.Controls.Add(this.Cache_FileAdd);
            this.Cache_CBP_GrpBox.Controls.Add(this.Cache_FolderAdd);
            this.Cache_CBP_GrpBox.Controls.Add(this.label53);
            this.Cache_CBP_GrpBox.Controls.Add(this.Cache_PathAdd);
            this.Cache_CBP_GrpBox.Controls.Add(this.Cache_AlwaysCache);
            this.Cache_CBP_GrpBox.Controls.Add(this.Cache_PathDel);
            this.Cache_CBP_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Cache_CBP_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Cache_CBP_GrpBox.Name = "Cache_CBP_GrpBox";
            this.Cache_CBP_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Cache_CBP_GrpBox.TabIndex = 21;
            this.Cache_CBP_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            //
            // Cache_ByPathList
            //
            listViewColumn4.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.FocusedOnly;
            listViewColumn4.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Normal;
            listViewColumn4.HeaderText = "Exclusion List";
            listViewColumn4.Selected = true;
            listViewColumn4.Width = 397;
            this.Cache_ByPathList.Columns.AddRange(new LidorSystems.IntegralUI.Lists.ListViewColumn[] {
            listViewColumn4});
            this.Cache_ByPathList.Cursor = Cursors.Default;
            this.Cache_ByPathList.LabelEdit = true;
            this.Cache_ByPathList.Location = new System.Drawing.Point(6, 19);
            this.Cache_ByPathList.Name = "Cache_ByPathList";
            this.Cache_ByPathList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.Cache_ByPathList.Size = new System.Drawing.Size(418, 234);
            this.Cache_ByPathList.TabIndex = 20;
            this.Cache_ByPathList.Text = "listView9";
            this.Cache_ByPathList.UseTheme = true;
            this.Cache_ByPathList.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.CachePath_BeforeSelect);
            this.Cache_ByPathList.Click += new System.EventHandler(this.CachePath_Click);
            this.Cache_ByPathList.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.CachePath_AfterSelect);
            //
            // Cache_FileAdd
            //
            this.Cache_FileAdd.Location = new System.Drawing.Point(429, 23);
            this.Cache_FileAdd.Name = "Cache_FileAdd";
            this.Cache_FileAdd.Size = new System.Drawing.Size(75, 23);
            this.Cache_FileAdd.TabIndex = 31;
            this.Cache_FileAdd.Text = "Add file(s)...";
            this.Cache_FileAdd.UseVisualStyleBackColor = true;
            this.Cache_FileAdd.Click += new System.EventHandler(this.Cache_FileAdd_Click);
            //
            // Cache_FolderAdd
            //
            this.Cache_FolderAdd.Location = new System.Drawing.Point(429, 50);
            this.Cache_FolderAdd.Name = "Cache_FolderAdd";
            this.Cache_FolderAdd.Size = new System.Drawing.Size(75, 23);
            this.Cache_FolderAdd.TabIndex = 32;
            this.Cache_FolderAdd.Text = "Add folder...";
            this.Cache_FolderAdd.UseVisualStyleBackColor = true;
            this.Cache_FolderAdd.Click += new System.EventHandler(this.Cache_FolderAdd_Click);
            //
            // label53
            //
            this.label53.AutoSize = true;
            this.label53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(291, 21);
            this.label53.Name = "label53";
            this.label53.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label53.Size = new System.Drawing.Size(119, 15);
            this.label53.TabIndex = 18;
            this.label53.Text = "CachePathOverride";
            //
            // Cache_PathAdd
            //
            this.Cache_PathAdd.Location = new System.Drawing.Point(429, 201);
            this.Cache_PathAdd.Name = "Cache_PathAdd";
            this.Cache_PathAdd.Size = new System.Drawing.Size(75, 23);
            this.Cache_PathAdd.TabIndex = 15;
            this.Cache_PathAdd.Text = "&Add";
            this.Cache_PathAdd.UseVisualStyleBackColor = true;
            this.Cache_PathAdd.Click += new System.EventHandler(this.CachePathAdd_Click);
            //
            // Cache_AlwaysCache
            //
            this.Cache_AlwaysCache.AutoSize = true;
            this.Cache_AlwaysCache.Location = new System.Drawing.Point(229, 47);
            this.Cache_AlwaysCache.Name = "Cache_AlwaysCache";
            this.Cache_AlwaysCache.Size = new System.Drawing.Size(140, 17);
            this.Cache_AlwaysCache.TabIndex = 2;
            this.Cache_AlwaysCache.TabStop = true;
            this.Cache_AlwaysCache.Text = "always cache these files";
            this.Cache_AlwaysCache.UseVisualStyleBackColor = true;
            this.Cache_AlwaysCache.Visible = false;
            this.Cache_AlwaysCache.CheckedChanged += new System.EventHandler(this.Cache_AlwaysCache_CheckedChanged);
            //
            // Cache_PathDel
            //
            this.Cache_PathDel.Location = new System.Drawing.Point(429, 230);
            this.Cache_PathDel.Name = "Cache_PathDel";
            this.Cache_PathDel.Size = new System.Drawing.Size(75, 23);
            this.Cache_PathDel.TabIndex = 16;
            this.Cache_PathDel.Text = "&Delete";
            this.Cache_PathDel.UseVisualStyleBackColor = true;
            this.Cache_PathDel.Click += new System.EventHandler(this.Cache_PathDel_Click);
            //
            // cachedynamictab
            //
            this.cachedynamictab.Controls.Add(this.Cache_DC_GrpBox);
            this.cachedynamictab.Location = new System.Drawing.Point(4, 22);
            this.cachedynamictab.Name = "cachedynamictab";
            this.cachedynamictab.Padding = new System.Windows.Forms.Padding(3);
            this.cachedynamictab.Size = new System.Drawing.Size(508, 253);
            this.cachedynamictab.TabIndex = 3;
            this.cachedynamictab.Text = "Dynamic Caching";
            this.cachedynamictab.UseVisualStyleBackColor = true;
            //
            // Cache_DC_GrpBox
            //
            this.Cache_DC_GrpBox.Controls.Add(this.label37);
            this.Cache_DC_GrpBox.Controls.Add(this.cookie_value);
            this.Cache_DC_GrpBox.Controls.Add(this.Cache_DC_DynamicList);
            this.Cache_DC_GrpBox.Controls.Add(this.Cache_DC_cacheuqs);
            this.Cache_DC_GrpBox.Controls.Add(this.Cache_DC_cachecookie);
            this.Cache_DC_GrpBox.Controls.Add(this.Cache_DC_AddETab);
            this.Cache_DC_GrpBox.Controls.Add(this.Cache_DC_DynamicAdd);
            this.Cache_DC_GrpBox.Controls.Add(this.Cache_DC_DynamicDel);
            this.Cache_DC_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Cache_DC_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Cache_DC_GrpBox.Name = "Cache_DC_GrpBox";
            this.Cache_DC_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Cache_DC_GrpBox.TabIndex = 23;
            this.Cache_DC_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            //
            // label37
            //
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(15, 20);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(226, 13);
            this.label37.TabIndex = 4;
            this.label37.Text = "For all files compressed and cached by httpZip";
            //
            // cookie_value
            //
            this.cookie_value.Location = new System.Drawing.Point(197, 71);
            this.cookie_value.Name = "cookie_value";
            this.cookie_value.Size = new System.Drawing.Size(297, 20);
            this.cookie_value.TabIndex = 26;
            this.cookie_value.TextChanged += new System.EventHandler(this.Cache_cookieval_OnChange);
            //
            // Cache_DC_DynamicList
            //
            listViewColumn5.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.FocusedOnly;
            listViewColumn5.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Normal;
            listViewColumn5.HeaderText = "Cache Cookie List";
            listViewColumn5.Selected = true;
            listViewColumn5.Width = 368;
            this.Cache_DC_DynamicList.Columns.AddRange(new LidorSystems.IntegralUI.Lists.ListViewColumn[] {
            listViewColumn5});
            this.Cache_DC_DynamicList.Cursor = Cursors.Default;
            this.Cache_DC_DynamicList.Location = new System.Drawing.Point(35, 94);
            this.Cache_DC_DynamicList.Name = "Cache_DC_DynamicList";
            this.Cache_DC_DynamicList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.Cache_DC_DynamicList.Size = new System.Drawing.Size(388, 154);
            this.Cache_DC_DynamicList.TabIndex = 22;
            this.Cache_DC_DynamicList.Text = "listView11";
            this.Cache_DC_DynamicList.UseTheme = true;
            this.Cache_DC_DynamicList.Visible = false;
            this.Cache_DC_DynamicList.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.CacheDynamic_BeforeSelect);
            this.Cache_DC_DynamicList.Click += new System.EventHandler(this.CacheDynamic_Click);
            this.Cache_DC_DynamicList.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.CacheDynamic_AfterSelect);
            //
            // Cache_DC_cacheuqs
            //
            this.Cache_DC_cacheuqs.AutoSize = true;
            this.Cache_DC_cacheuqs.Location = new System.Drawing.Point(18, 50);
            this.Cache_DC_cacheuqs.Name = "Cache_DC_cacheuqs";
            this.Cache_DC_cacheuqs.Size = new System.Drawing.Size(196, 17);
            this.Cache_DC_cacheuqs.TabIndex = 2;
            this.Cache_DC_cacheuqs.Text = "Cache based on unique query string";
            this.Cache_DC_cacheuqs.UseVisualStyleBackColor = true;
            this.Cache_DC_cacheuqs.CheckedChanged += new System.EventHandler(this.Cache_DC_cacheuqs_CheckedChanged);
            //
            // Cache_DC_cachecookie
            //
            this.Cache_DC_cachecookie.AutoSize = true;
            this.Cache_DC_cachecookie.Location = new System.Drawing.Point(18, 73);
            this.Cache_DC_cachecookie.Name = "Cache_DC_cachecookie";
            this.Cache_DC_cachecookie.Size = new System.Drawing.Size(176, 17);
            this.Cache_DC_cachecookie.TabIndex = 0;
            this.Cache_DC_cachecookie.Text = "Cache based on cookie values:";
            this.Cache_DC_cachecookie.UseVisualStyleBackColor = true;
            this.Cache_DC_cachecookie.CheckedChanged += new System.EventHandler(this.Cache_DC_cachecookie_CheckedChanged);
            //
            // Cache_DC_AddETab
            //
            this.Cache_DC_AddETab.AutoSize = true;
            this.Cache_DC_AddETab.Location = new System.Drawing.Point(263, 19);
            this.Cache_DC_AddETab.Name = "Cache_DC_AddETab";
            this.Cache_DC_AddETab.Size = new System.Drawing.Size(219, 17);
            this.Cache_DC_AddETab.TabIndex = 3;
            this.Cache_DC_AddETab.Text = "Add Etab validation if not already present";
            this.Cache_DC_AddETab.UseVisualStyleBackColor = true;
            this.Cache_DC_AddETab.Visible = false;
            this.Cache_DC_AddETab.CheckedChanged += new System.EventHandler(this.Cache_DC_AddETab_CheckedChanged);
            //
            // Cache_DC_DynamicAdd
            //
            this.Cache_DC_DynamicAdd.Location = new System.Drawing.Point(429, 193);
            this.Cache_DC_DynamicAdd.Name = "Cache_DC_DynamicAdd";
            this.Cache_DC_DynamicAdd.Size = new System.Drawing.Size(75, 23);
            this.Cache_DC_DynamicAdd.TabIndex = 20;
            this.Cache_DC_DynamicAdd.Text = "Add";
            this.Cache_DC_DynamicAdd.UseVisualStyleBackColor = true;
            this.Cache_DC_DynamicAdd.Visible = false;
            this.Cache_DC_DynamicAdd.Click += new System.EventHandler(this.CacheDynamicAdd_Click);
            //
            // Cache_DC_DynamicDel
            //
            this.Cache_DC_DynamicDel.Location = new System.Drawing.Point(429, 222);
            this.Cache_DC_DynamicDel.Name = "Cache_DC_DynamicDel";
            this.Cache_DC_DynamicDel.Size = new System.Drawing.Size(75, 23);
            this.Cache_DC_DynamicDel.TabIndex = 21;
            this.Cache_DC_DynamicDel.Text = "&Delete";
            this.Cache_DC_DynamicDel.UseVisualStyleBackColor = true;
            this.Cache_DC_DynamicDel.Visible = false;


            this.ExclusionOptGrp.Controls.Add(this.ExclusionBrowserTab);
            this.ExclusionOptGrp.Controls.Add(this.exclfiletab);
            this.ExclusionOptGrp.Controls.Add(this.exclprottab);
            this.ExclusionOptGrp.Controls.Add(this.gziptab);
            this.ExclusionOptGrp.Location = new System.Drawing.Point(6, 104);
            this.ExclusionOptGrp.Name = "ExclusionOptGrp";
            this.ExclusionOptGrp.SelectedIndex = 0;
            this.ExclusionOptGrp.Size = new System.Drawing.Size(516, 279);
            this.ExclusionOptGrp.TabIndex = 17;
            this.ExclusionOptGrp.Visible = false;
            //
            // ExclusionBrowserTab
            //
            this.ExclusionBrowserTab.Controls.Add(this.Excl_BB_GrpBox);
            this.ExclusionBrowserTab.Location = new System.Drawing.Point(4, 22);
            this.ExclusionBrowserTab.Name = "exclbrwstab";
            this.ExclusionBrowserTab.Padding = new System.Windows.Forms.Padding(3);
            this.ExclusionBrowserTab.Size = new System.Drawing.Size(508, 253);
            this.ExclusionBrowserTab.TabIndex = 0;
            this.ExclusionBrowserTab.Text = "By Browser";
            this.ExclusionBrowserTab.UseVisualStyleBackColor = true;
            //
            // Excl_BB_GrpBox
            //
            this.Excl_BB_GrpBox.Controls.Add(this.Excl_enable_brwexcl);
            this.Excl_BB_GrpBox.Controls.Add(this.Excl_Brwser_name);
            this.Excl_BB_GrpBox.Controls.Add(this.Excl_BrowserList);
            this.Excl_BB_GrpBox.Controls.Add(this.label46);
            this.Excl_BB_GrpBox.Controls.Add(this.Excl_brwsr_srchstr);
            this.Excl_BB_GrpBox.Controls.Add(this.label45);
            this.Excl_BB_GrpBox.Controls.Add(this.label44);
            this.Excl_BB_GrpBox.Controls.Add(this.label43);
            this.Excl_BB_GrpBox.Controls.Add(this.Excl_MimeList);
            this.Excl_BB_GrpBox.Controls.Add(this.label42);
            this.Excl_BB_GrpBox.Controls.Add(this.Excl_AddBrowser);
            this.Excl_BB_GrpBox.Controls.Add(this.Excl_delBrowser);
            this.Excl_BB_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Excl_BB_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Excl_BB_GrpBox.Name = "Excl_BB_GrpBox";
            this.Excl_BB_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Excl_BB_GrpBox.TabIndex = 21;
            this.Excl_BB_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            //
            // Excl_enable_brwexcl
            //
            this.Excl_enable_brwexcl.AutoSize = true;
            this.Excl_enable_brwexcl.Location = new System.Drawing.Point(8, 14);
            this.Excl_enable_brwexcl.Name = "Excl_enable_brwexcl";
            this.Excl_enable_brwexcl.Size = new System.Drawing.Size(146, 17);
            this.Excl_enable_brwexcl.TabIndex = 31;
            this.Excl_enable_brwexcl.Text = "Enable browser exclusion";
            this.Excl_enable_brwexcl.UseVisualStyleBackColor = true;
            this.Excl_enable_brwexcl.CheckedChanged += new System.EventHandler(this.Excl_enable_brwexcl_CheckedChanged);
            //
            // Excl_Brwser_name
            //
            this.Excl_Brwser_name.FormattingEnabled = true;
            this.Excl_Brwser_name.Location = new System.Drawing.Point(334, 139);
            this.Excl_Brwser_name.Name = "Excl_Brwser_name";
            this.Excl_Brwser_name.Size = new System.Drawing.Size(160, 21);
            this.Excl_Brwser_name.TabIndex = 30;
            this.Excl_Brwser_name.SelectedIndexChanged += new System.EventHandler(this.Excl_Brwser_name_changed);
            //
            // Excl_BrowserList
            //
            this.Excl_BrowserList.Footer = false;
            this.Excl_BrowserList.Header = false;
            this.Excl_BrowserList.ImageList = this.serverstate;
            this.Excl_BrowserList.Cursor = Cursors.Default;
            this.Excl_BrowserList.Location = new System.Drawing.Point(8, 36);
            this.Excl_BrowserList.Name = "Excl_BrowserList";
            this.Excl_BrowserList.Size = new System.Drawing.Size(317, 209);
            this.Excl_BrowserList.TabIndex = 29;
            this.Excl_BrowserList.UseTheme = true;
            this.Excl_BrowserList.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.ExclBrowser_AfterSelect);
            //
            // label46
            //
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(331, 167);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(74, 13);
            this.label46.TabIndex = 28;
            this.label46.Text = "Search String:";
            //
            // Excl_brwsr_srchstr
            //
            this.Excl_brwsr_srchstr.Location = new System.Drawing.Point(334, 183);
            this.Excl_brwsr_srchstr.Name = "Excl_brwsr_srchstr";
            this.Excl_brwsr_srchstr.Size = new System.Drawing.Size(114, 20);
            this.Excl_brwsr_srchstr.TabIndex = 27;
            //
            // label45
            //
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(331, 123);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(79, 13);
            this.label45.TabIndex = 26;
            this.label45.Text = "Browser Name:";
            //
            // label44
            //
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(331, 77);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(62, 13);
            this.label44.TabIndex = 25;
            this.label44.Text = "Mime Type:";
            //
            // label43
            //
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(331, 38);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(136, 33);
            this.label43.TabIndex = 24;
            this.label43.Text = "Exclude from compression by user-Agent";
            //
            // Excl_MimeList
            //
            this.Excl_MimeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Excl_MimeList.FormattingEnabled = true;
            this.Excl_MimeList.Location = new System.Drawing.Point(334, 93);
            this.Excl_MimeList.Name = "Excl_MimeList";
            this.Excl_MimeList.Size = new System.Drawing.Size(160, 21);
            this.Excl_MimeList.TabIndex = 22;
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(331, 15);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(136, 13);
            this.label42.TabIndex = 21;
            this.label42.Text = "Add Browser Exclusion";
            //
            // Excl_AddBrowser
            //
            this.Excl_AddBrowser.Location = new System.Drawing.Point(453, 181);
            this.Excl_AddBrowser.Name = "Excl_AddBrowser";
            this.Excl_AddBrowser.Size = new System.Drawing.Size(53, 23);
            this.Excl_AddBrowser.TabIndex = 14;
            this.Excl_AddBrowser.Text = "A&dd";
            this.Excl_AddBrowser.UseVisualStyleBackColor = true;
            this.Excl_AddBrowser.Click += new System.EventHandler(this.ExclBrowserAdd_Click);
            //
            // Excl_delBrowser
            //
            this.Excl_delBrowser.Enabled = false;
            this.Excl_delBrowser.Location = new System.Drawing.Point(334, 225);
            this.Excl_delBrowser.Name = "Excl_delBrowser";
            this.Excl_delBrowser.Size = new System.Drawing.Size(75, 23);
            this.Excl_delBrowser.TabIndex = 15;
            this.Excl_delBrowser.Text = "De&lete";
            this.Excl_delBrowser.UseVisualStyleBackColor = true;
            this.Excl_delBrowser.Click += new System.EventHandler(this.Excl_delBrowser_Click);
            // 
            // ExclBF
            // 
            this.exclfiletab.Controls.Add(this.Excl_BF_GrpBox);
            this.exclfiletab.Location = new System.Drawing.Point(4, 22);
            this.exclfiletab.Name = "exclfiletab";
            this.exclfiletab.Padding = new System.Windows.Forms.Padding(3);
            this.exclfiletab.Size = new System.Drawing.Size(508, 253);
            this.exclfiletab.TabIndex = 3;
            this.exclfiletab.Text = "By Path";
            this.exclfiletab.UseVisualStyleBackColor = true;
            //
            // Excl_BF_GrpBox
            //
            this.Excl_BF_GrpBox.Controls.Add(this.Excl_FileAdd);
            this.Excl_BF_GrpBox.Controls.Add(this.Excl_FileDelete);
            this.Excl_BF_GrpBox.Controls.Add(this.Excl_ByFile_PathList);
            this.Excl_BF_GrpBox.Controls.Add(this.Excl_ByFile_BrwsFile);
            this.Excl_BF_GrpBox.Controls.Add(this.Excl_ByFile_BrwsDir);
            this.Excl_BF_GrpBox.Location = new System.Drawing.Point(-3, -6);
            this.Excl_BF_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Excl_BF_GrpBox.Name = "Excl_BF_GrpBox";
            this.Excl_BF_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Excl_BF_GrpBox.TabIndex = 32;
            this.Excl_BF_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            //
            // Excl_FileAdd
            //
            this.Excl_FileAdd.Location = new System.Drawing.Point(432, 193);
            this.Excl_FileAdd.Name = "Excl_FileAdd";
            this.Excl_FileAdd.Size = new System.Drawing.Size(75, 23);
            this.Excl_FileAdd.TabIndex = 27;
            this.Excl_FileAdd.Text = "&Add";
            this.Excl_FileAdd.UseVisualStyleBackColor = true;
            this.Excl_FileAdd.Click += new System.EventHandler(this.ExclByFileAdd_Click);
            //
            // Excl_FileDelete
            //
            this.Excl_FileDelete.Location = new System.Drawing.Point(432, 222);
            this.Excl_FileDelete.Name = "Excl_FileDelete";
            this.Excl_FileDelete.Size = new System.Drawing.Size(75, 23);
            this.Excl_FileDelete.TabIndex = 28;
            this.Excl_FileDelete.Text = "De&lete";
            this.Excl_FileDelete.UseVisualStyleBackColor = true;
            this.Excl_FileDelete.Click += new System.EventHandler(this.Excl_FileDelete_Click);
            //
            // Excl_ByFile_PathList
            //
            listViewColumn6.ContentControlVisibility = LidorSystems.IntegralUI.Lists.ContentControlVisibility.FocusedOnly;
            listViewColumn6.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Normal;
            listViewColumn6.HeaderText = "Exclusion File List";
            listViewColumn6.Width = 392;
            this.Excl_ByFile_PathList.Columns.AddRange(new LidorSystems.IntegralUI.Lists.ListViewColumn[] {
            listViewColumn6});
            this.Excl_ByFile_PathList.Cursor = Cursors.Default;
            this.Excl_ByFile_PathList.Location = new System.Drawing.Point(5, 19);
            this.Excl_ByFile_PathList.Name = "Excl_ByFile_PathList";
            this.Excl_ByFile_PathList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.Excl_ByFile_PathList.Size = new System.Drawing.Size(418, 226);
            this.Excl_ByFile_PathList.TabIndex = 31;
            this.Excl_ByFile_PathList.Text = "listView3";
            this.Excl_ByFile_PathList.UseTheme = true;
            this.Excl_ByFile_PathList.BeforeSelect += new LidorSystems.IntegralUI.ObjectCancelEventHandler(this.ExclByFile_BeforeSelect);
            this.Excl_ByFile_PathList.Click += new System.EventHandler(this.ExclByFile_Click);
            this.Excl_ByFile_PathList.AfterSelect += new LidorSystems.IntegralUI.ObjectEventHandler(this.ExclByFile_AfterSelect);
            //
            // Excl_ByFile_BrwsFile
            //
            this.Excl_ByFile_BrwsFile.Location = new System.Drawing.Point(432, 22);
            this.Excl_ByFile_BrwsFile.Name = "Excl_ByFile_BrwsFile";
            this.Excl_ByFile_BrwsFile.Size = new System.Drawing.Size(75, 23);
            this.Excl_ByFile_BrwsFile.TabIndex = 29;
            this.Excl_ByFile_BrwsFile.Text = "Add file(s)...";
            this.Excl_ByFile_BrwsFile.UseVisualStyleBackColor = true;
            this.Excl_ByFile_BrwsFile.Click += new System.EventHandler(this.Excl_ByFile_BrwsFile_Click);
            //
            // Excl_ByFile_BrwsDir
            //
            this.Excl_ByFile_BrwsDir.Location = new System.Drawing.Point(432, 49);
            this.Excl_ByFile_BrwsDir.Name = "Excl_ByFile_BrwsDir";
            this.Excl_ByFile_BrwsDir.Size = new System.Drawing.Size(75, 23);
            this.Excl_ByFile_BrwsDir.TabIndex = 30;
            this.Excl_ByFile_BrwsDir.Text = "Add folder...";
            this.Excl_ByFile_BrwsDir.UseVisualStyleBackColor = true;
            this.Excl_ByFile_BrwsDir.Click += new System.EventHandler(this.Excl_ByFile_BrwsDir_Click);
            // 
            // ExclBP
            // 
            this.exclprottab.Controls.Add(this.Excl_BP_GrpBox);
            this.exclprottab.Location = new System.Drawing.Point(4, 22);
            this.exclprottab.Name = "exclprottab";
            this.exclprottab.Padding = new System.Windows.Forms.Padding(3);
            this.exclprottab.Size = new System.Drawing.Size(508, 253);
            this.exclprottab.TabIndex = 1;
            this.exclprottab.Text = "By Protocol";
            this.exclprottab.UseVisualStyleBackColor = true;
            //
            // Excl_BP_GrpBox
            //
            this.Excl_BP_GrpBox.Controls.Add(this.groupBox25);
            this.Excl_BP_GrpBox.Controls.Add(this.groupBox24);
            this.Excl_BP_GrpBox.Controls.Add(this.groupBox23);
            this.Excl_BP_GrpBox.Location = new System.Drawing.Point(-3, -21);
            this.Excl_BP_GrpBox.Margin = new System.Windows.Forms.Padding(0);
            this.Excl_BP_GrpBox.Name = "Excl_BP_GrpBox";
            this.Excl_BP_GrpBox.Size = new System.Drawing.Size(517, 263);
            this.Excl_BP_GrpBox.TabIndex = 2;
            this.Excl_BP_GrpBox.Click += new System.EventHandler(this.MainGroup_Click);
            //
            // groupBox25
            //
            this.groupBox25.Controls.Add(this.Excl_Req_Accept_Encode);
            this.groupBox25.Controls.Add(this.Excl_Req_Allow_Common);
            this.groupBox25.Controls.Add(this.Excl_Req_Require_exact);
            this.groupBox25.Location = new System.Drawing.Point(15, 114);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(326, 91);
            this.groupBox25.TabIndex = 5;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Accept-Encoding";
            //
            // Excl_Req_Accept_Encode
            //
            this.Excl_Req_Accept_Encode.AutoSize = true;
            this.Excl_Req_Accept_Encode.Location = new System.Drawing.Point(13, 19);
            this.Excl_Req_Accept_Encode.Name = "Excl_Req_Accept_Encode";
            this.Excl_Req_Accept_Encode.Size = new System.Drawing.Size(187, 17);
            this.Excl_Req_Accept_Encode.TabIndex = 0;
            this.Excl_Req_Accept_Encode.Text = "Require Accept-Encoding header.";
            this.Excl_Req_Accept_Encode.UseVisualStyleBackColor = true;
            this.Excl_Req_Accept_Encode.CheckedChanged += new System.EventHandler(this.Excl_Req_Accept_Encode_CheckedChanged);
            //
            // Excl_Req_Allow_Common
            //
            this.Excl_Req_Allow_Common.AutoSize = true;
            this.Excl_Req_Allow_Common.Location = new System.Drawing.Point(58, 42);
            this.Excl_Req_Allow_Common.Name = "Excl_Req_Allow_Common";
            this.Excl_Req_Allow_Common.Size = new System.Drawing.Size(144, 17);
            this.Excl_Req_Allow_Common.TabIndex = 2;
            this.Excl_Req_Allow_Common.TabStop = true;
            this.Excl_Req_Allow_Common.Text = "Allow common variations.";
            this.Excl_Req_Allow_Common.UseVisualStyleBackColor = true;
            this.Excl_Req_Allow_Common.CheckedChanged += new System.EventHandler(this.Excl_Req_Allow_Common_CheckedChanged);
            //
            // Excl_Req_Require_exact
            //
            this.Excl_Req_Require_exact.AutoSize = true;
            this.Excl_Req_Require_exact.Location = new System.Drawing.Point(58, 64);
            this.Excl_Req_Require_exact.Name = "Excl_Req_Require_exact";
            this.Excl_Req_Require_exact.Size = new System.Drawing.Size(126, 17);
            this.Excl_Req_Require_exact.TabIndex = 1;
            this.Excl_Req_Require_exact.TabStop = true;
            this.Excl_Req_Require_exact.Text = "Require exact match.";
            this.Excl_Req_Require_exact.UseVisualStyleBackColor = true;
            this.Excl_Req_Require_exact.CheckedChanged += new System.EventHandler(this.Excl_Req_Require_exact_CheckedChanged);
            //
            // groupBox24
            //
            this.groupBox24.Controls.Add(this.Excl_ByProt_no11);
            this.groupBox24.Controls.Add(this.Excl_ByProt_no10);
            this.groupBox24.Location = new System.Drawing.Point(15, 32);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(326, 76);
            this.groupBox24.TabIndex = 4;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Protocol option";
            //
            // Excl_ByProt_no11
            //
            this.Excl_ByProt_no11.AutoSize = true;
            this.Excl_ByProt_no11.Location = new System.Drawing.Point(13, 46);
            this.Excl_ByProt_no11.Name = "Excl_ByProt_no11";
            this.Excl_ByProt_no11.Size = new System.Drawing.Size(262, 17);
            this.Excl_ByProt_no11.TabIndex = 1;
            this.Excl_ByProt_no11.Text = "Do not compress requests from HTTP 1.1 Pro&xies.";
            this.Excl_ByProt_no11.UseVisualStyleBackColor = true;
            this.Excl_ByProt_no11.CheckedChanged += new System.EventHandler(this.Excl_ByProt_no11_CheckedChanged);
            //
            // Excl_ByProt_no10
            //
            this.Excl_ByProt_no10.AutoSize = true;
            this.Excl_ByProt_no10.Location = new System.Drawing.Point(13, 20);
            this.Excl_ByProt_no10.Name = "Excl_ByProt_no10";
            this.Excl_ByProt_no10.Size = new System.Drawing.Size(202, 17);
            this.Excl_ByProt_no10.TabIndex = 0;
            this.Excl_ByProt_no10.Text = "Do not compress H&TTP 1.0 requests.";
            this.Excl_ByProt_no10.UseVisualStyleBackColor = true;
            this.Excl_ByProt_no10.CheckedChanged += new System.EventHandler(this.Excl_ByProt_no10_CheckedChanged);
            //
            // groupBox23
            //
            this.groupBox23.Controls.Add(this.deflate_only);
            this.groupBox23.Location = new System.Drawing.Point(15, 211);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(326, 48);
            this.groupBox23.TabIndex = 3;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Deflate Option";
            //
            // deflate_only
            //
            this.deflate_only.AutoSize = true;
            this.deflate_only.Location = new System.Drawing.Point(10, 19);
            this.deflate_only.Name = "deflate_only";
            this.deflate_only.Size = new System.Drawing.Size(307, 17);
            this.deflate_only.TabIndex = 0;
            this.deflate_only.Text = "Use deflate compression instead of gzip whenever possible.";
            this.deflate_only.UseVisualStyleBackColor = true;
            this.deflate_only.CheckedChanged += new System.EventHandler(this.Gen_SD_Defonly_CheckedChanged);
        }
    }
}

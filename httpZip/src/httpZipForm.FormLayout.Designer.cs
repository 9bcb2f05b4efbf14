namespace httpZip
{
    using LidorSystems.IntegralUI.Lists;

    partial class httpZipForm
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(httpZipForm));
            LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle listColumnFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape1 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn1 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn2 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn3 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.Style.ListViewGroupFormatStyle listViewGroupFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListViewGroupFormatStyle();
            LidorSystems.IntegralUI.Lists.Style.ListViewGroupColorStyle listViewGroupColorStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListViewGroupColorStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();
            LidorSystems.IntegralUI.Lists.Style.ListViewGroupColorStyle listViewGroupColorStyle2 = new LidorSystems.IntegralUI.Lists.Style.ListViewGroupColorStyle();
            LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle listColumnFormatStyle2 = new LidorSystems.IntegralUI.Lists.Style.ListColumnFormatStyle();
            LidorSystems.IntegralUI.Style.BorderCornerShape borderCornerShape2 = new LidorSystems.IntegralUI.Style.BorderCornerShape();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn4 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn5 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.ListViewColumn listViewColumn6 = new LidorSystems.IntegralUI.Lists.ListViewColumn();
            LidorSystems.IntegralUI.Lists.Style.ListViewGroupFormatStyle listViewGroupFormatStyle2 = new LidorSystems.IntegralUI.Lists.Style.ListViewGroupFormatStyle();
            LidorSystems.IntegralUI.Lists.Style.ListViewGroupColorStyle listViewGroupColorStyle3 = new LidorSystems.IntegralUI.Lists.Style.ListViewGroupColorStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle2 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();
            LidorSystems.IntegralUI.Lists.Style.ListViewGroupColorStyle listViewGroupColorStyle4 = new LidorSystems.IntegralUI.Lists.Style.ListViewGroupColorStyle();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn1 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.TreeListViewColumn treeListViewColumn2 = new LidorSystems.IntegralUI.Lists.TreeListViewColumn();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle3 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();


            // 
            // button4
            // 
            this.button4.Size = new System.Drawing.Size(103, 23);
            this.button4.TabIndex = 6;
            this.button4.Text = "Bro&wse for folder...";
            this.button4.UseVisualStyleBackColor = true;

            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(239, 16);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(117, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Cac&hing Exclusions";
            this.radioButton2.UseVisualStyleBackColor = true;

            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Controls.Add(this.checkBox2);
            this.groupBox3.Location = new System.Drawing.Point(15, 360);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(341, 50);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "HTTP Exclusions";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(187, 22);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(102, 17);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "HTTP 1.1 Pro&xy";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(20, 22);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(73, 17);
            this.checkBox2.TabIndex = 0;
            this.checkBox2.Text = "H&TTP 1.0";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox1);
            this.groupBox4.Controls.Add(this.textBox2);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(15, 267);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(341, 87);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Response Limit Size";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(185, 52);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(144, 20);
            this.textBox1.TabIndex = 3;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(185, 24);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(144, 20);
            this.textBox2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Maxim&um Response Size (bytes)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(159, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Mi&nimum Response Size  (bytes)";
            // 
            // listView1
            // 
            borderCornerShape1.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Square;
            borderCornerShape1.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Square;
            borderCornerShape1.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Square;
            borderCornerShape1.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Square;
            listColumnFormatStyle1.HeaderBorderCornerShape = borderCornerShape1;
            this.listView1.ColumnFormatStyle = listColumnFormatStyle1;
            listViewColumn1.ContentSpacing = 50;
            listViewColumn1.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Text;
            listViewColumn1.HeaderText = "Path";
            listViewColumn1.Selected = true;
            listViewColumn1.Width = 158;
            listViewColumn2.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Text;
            listViewColumn2.HeaderText = "File";
            listViewColumn2.Width = 95;
            listViewColumn3.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Text;
            listViewColumn3.HeaderText = "Extension";
            listViewColumn3.Width = 58;
            this.listView1.Columns.AddRange(new object[] {
            listViewColumn1,
            listViewColumn2,
            listViewColumn3});
            this.listView1.Footer = false;
            listViewGroupFormatStyle1.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            listViewGroupFormatStyle1.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.listView1.GroupFormatStyle = listViewGroupFormatStyle1;
            listViewGroupColorStyle1.HeaderTextColor = System.Drawing.Color.Navy;
            this.listView1.HoverGroupStyle = listViewGroupColorStyle1;
            listItemFormatStyle1.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            listItemFormatStyle1.UnderlineStyle = LidorSystems.IntegralUI.Style.LineStyle.None;
            this.listView1.ItemFormatStyle = listItemFormatStyle1;
            this.listView1.Location = new System.Drawing.Point(15, 38);
            this.listView1.Name = "listView1";
            listViewGroupColorStyle2.HeaderTextColor = System.Drawing.Color.Navy;
            this.listView1.NormalGroupStyle = listViewGroupColorStyle2;
            this.listView1.Size = new System.Drawing.Size(341, 190);
            this.listView1.TabIndex = 2;
            this.listView1.Text = "listView1";
            this.listView1.UseTheme = true;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(80, 234);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(60, 23);
            this.button5.TabIndex = 4;
            this.button5.Text = "De&lete";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(15, 234);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(60, 23);
            this.button6.TabIndex = 3;
            this.button6.Text = "A&dd";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(15, 16);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(138, 17);
            this.radioButton3.TabIndex = 0;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Co&mpression Exclusions";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(153, 234);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(95, 23);
            this.button7.TabIndex = 5;
            this.button7.Text = "B&rowser for file...";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(253, 234);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(103, 23);
            this.button8.TabIndex = 6;
            this.button8.Text = "Bro&wse for folder...";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(239, 16);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(117, 17);
            this.radioButton4.TabIndex = 1;
            this.radioButton4.Text = "Cac&hing Exclusions";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBox3);
            this.groupBox5.Controls.Add(this.checkBox4);
            this.groupBox5.Location = new System.Drawing.Point(15, 360);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(341, 50);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "HTTP Exclusions";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(187, 22);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(102, 17);
            this.checkBox3.TabIndex = 1;
            this.checkBox3.Text = "HTTP 1.1 Pro&xy";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(20, 22);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(73, 17);
            this.checkBox4.TabIndex = 0;
            this.checkBox4.Text = "H&TTP 1.0";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.textBox3);
            this.groupBox6.Controls.Add(this.textBox4);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Location = new System.Drawing.Point(15, 267);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(341, 87);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Response Limit Size";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(185, 52);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(144, 20);
            this.textBox3.TabIndex = 3;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(185, 24);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(144, 20);
            this.textBox4.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(159, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Maxim&um Response Size (bytes)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Mi&nimum Response Size  (bytes)";
            // 
            // listView2
            // 
            borderCornerShape2.BottomLeft = LidorSystems.IntegralUI.Style.CornerShape.Square;
            borderCornerShape2.BottomRight = LidorSystems.IntegralUI.Style.CornerShape.Square;
            borderCornerShape2.TopLeft = LidorSystems.IntegralUI.Style.CornerShape.Square;
            borderCornerShape2.TopRight = LidorSystems.IntegralUI.Style.CornerShape.Square;
            listColumnFormatStyle2.HeaderBorderCornerShape = borderCornerShape2;
            this.listView2.ColumnFormatStyle = listColumnFormatStyle2;
            listViewColumn4.ContentSpacing = 50;
            listViewColumn4.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Text;
            listViewColumn4.HeaderText = "Path";
            listViewColumn4.Selected = true;
            listViewColumn4.Width = 158;
            listViewColumn5.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Text;
            listViewColumn5.HeaderText = "File";
            listViewColumn5.Width = 95;
            listViewColumn6.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Text;
            listViewColumn6.HeaderText = "Extension";
            listViewColumn6.Width = 58;
            this.listView2.Columns.AddRange(new object[] {
            listViewColumn4,
            listViewColumn5,
            listViewColumn6});
            this.listView2.Footer = false;
            listViewGroupFormatStyle2.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            listViewGroupFormatStyle2.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.listView2.GroupFormatStyle = listViewGroupFormatStyle2;
            listViewGroupColorStyle3.HeaderTextColor = System.Drawing.Color.Navy;
            this.listView2.HoverGroupStyle = listViewGroupColorStyle3;
            listItemFormatStyle2.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAlias;
            listItemFormatStyle2.UnderlineStyle = LidorSystems.IntegralUI.Style.LineStyle.None;
            this.listView2.ItemFormatStyle = listItemFormatStyle2;
            this.listView2.Location = new System.Drawing.Point(15, 38);
            this.listView2.Name = "listView2";
            listViewGroupColorStyle4.HeaderTextColor = System.Drawing.Color.Navy;
            this.listView2.NormalGroupStyle = listViewGroupColorStyle4;
            this.listView2.Size = new System.Drawing.Size(341, 190);
            this.listView2.TabIndex = 2;
            this.listView2.Text = "listView1";
            this.listView2.UseTheme = true;
            // 
            // defonly
            // 
            this.defonly.AutoSize = true;
            this.defonly.Location = new System.Drawing.Point(12, 20);
            this.defonly.Name = "defonly";
            this.defonly.Size = new System.Drawing.Size(164, 17);
            this.defonly.TabIndex = 0;
            this.defonly.Text = "U&se deflate compression only";
            this.defonly.UseVisualStyleBackColor = true;
            // 
            // treeListView3
            // 
            this.treeListView3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            treeListViewColumn1.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Text;
            treeListViewColumn1.HeaderText = "Mime Types";
            treeListViewColumn1.Selected = true;
            treeListViewColumn1.Width = 124;
            treeListViewColumn2.ContentType = LidorSystems.IntegralUI.Lists.ColumnContentType.Text;
            treeListViewColumn2.HeaderText = "Compression";
            treeListViewColumn2.Width = 73;
            this.treeListView3.Columns.AddRange(new object[] {
            treeListViewColumn1,
            treeListViewColumn2});
            this.treeListView3.Footer = false;
            this.treeListView3.ImageIndex = 0;
            this.treeListView3.Location = new System.Drawing.Point(48, 12);
            this.treeListView3.Name = "treeListView3";
            listItemFormatStyle3.Padding = new LidorSystems.IntegralUI.Drawing.Margin(2, 1, 2, 1);
            listItemFormatStyle3.UnderlineStyle = LidorSystems.IntegralUI.Style.LineStyle.None;
            this.treeListView3.NodeFormatStyle = listItemFormatStyle3;
            this.treeListView3.SelectedImageIndex = 1;
            this.treeListView3.Size = new System.Drawing.Size(352, 204);
            this.treeListView3.TabIndex = 12;
            this.treeListView3.UseTheme = true;
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(406, 164);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(79, 23);
            this.button12.TabIndex = 13;
            this.button12.Text = "&Add";
            this.button12.UseVisualStyleBackColor = true;
            // 
            // button13
            // 
            this.button13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button13.Location = new System.Drawing.Point(406, 193);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(79, 23);
            this.button13.TabIndex = 14;
            this.button13.Text = "&Delete";
            this.button13.UseVisualStyleBackColor = true;
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(48, 220);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(95, 23);
            this.button14.TabIndex = 15;
            this.button14.Text = "&Restore Defaults";
            this.button14.UseVisualStyleBackColor = true;
            // 
            // cachedfiles
            // 
            this.cachedfiles.Location = new System.Drawing.Point(241, 16);
            this.cachedfiles.Name = "cachedfiles";
            this.cachedfiles.Size = new System.Drawing.Size(89, 28);
            this.cachedfiles.TabIndex = 1;
            this.cachedfiles.Text = "Cac&hed Files";
            this.cachedfiles.UseVisualStyleBackColor = true;
            // 
            // cacheL2
            // 
            this.cacheL2.AutoSize = true;
            this.cacheL2.Location = new System.Drawing.Point(6, 24);
            this.cacheL2.Name = "cacheL2";
            this.cacheL2.Size = new System.Drawing.Size(164, 13);
            this.cacheL2.TabIndex = 0;
            this.cacheL2.Text = "Control caching by files extension";
            // 
            // Cache_cachestrmfile
            // 
            this.Cache_cachestrmfile.AutoSize = true;
            this.Cache_cachestrmfile.Location = new System.Drawing.Point(9, 47);
            this.Cache_cachestrmfile.Name = "Cache_cachestrmfile";
            this.Cache_cachestrmfile.Size = new System.Drawing.Size(182, 17);
            this.Cache_cachestrmfile.TabIndex = 3;
            this.Cache_cachestrmfile.Text = "Ena&ble caching for streamed files";
            this.Cache_cachestrmfile.UseVisualStyleBackColor = true;
            // 
            // Cache_cachesize
            // 
            this.Cache_cachesize.Location = new System.Drawing.Point(249, 19);
            this.Cache_cachesize.Name = "Cache_cachesize";
            this.Cache_cachesize.Size = new System.Drawing.Size(81, 20);
            this.Cache_cachesize.TabIndex = 2;
            // 
            // cacheL1
            // 
            this.cacheL1.AutoSize = true;
            this.cacheL1.Location = new System.Drawing.Point(122, 22);
            this.cacheL1.Name = "cacheL1";
            this.cacheL1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cacheL1.Size = new System.Drawing.Size(121, 13);
            this.cacheL1.TabIndex = 1;
            this.cacheL1.Text = "Max Cache &Size (bytes):";
            // 
            // Cache_cacheLimSize
            // 
            this.Cache_cacheLimSize.AutoSize = true;
            this.Cache_cacheLimSize.Location = new System.Drawing.Point(9, 21);
            this.Cache_cacheLimSize.Name = "Cache_cacheLimSize";
            this.Cache_cacheLimSize.Size = new System.Drawing.Size(101, 17);
            this.Cache_cacheLimSize.TabIndex = 0;
            this.Cache_cacheLimSize.Text = "L&imit cache size";
            this.Cache_cacheLimSize.UseVisualStyleBackColor = true;
            // 
            // Cache_cachelm
            // 
            this.Cache_cachelm.Location = new System.Drawing.Point(180, 17);
            this.Cache_cachelm.Name = "Cache_cachelm";
            this.Cache_cachelm.Size = new System.Drawing.Size(150, 41);
            this.Cache_cachelm.TabIndex = 1;
            this.Cache_cachelm.TabStop = true;
            this.Cache_cachelm.Text = "last &modification time only";
            this.Cache_cachelm.UseVisualStyleBackColor = true;
            // 
            // Cache_cacheexplm
            // 
            this.Cache_cacheexplm.Location = new System.Drawing.Point(9, 17);
            this.Cache_cacheexplm.Name = "Cache_cacheexplm";
            this.Cache_cacheexplm.Size = new System.Drawing.Size(167, 41);
            this.Cache_cacheexplm.TabIndex = 0;
            this.Cache_cacheexplm.TabStop = true;
            this.Cache_cacheexplm.Text = "e&xpiration timer and last modification";
            this.Cache_cacheexplm.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Controls.Add(this.groupBox10);
            this.tabPage3.Controls.Add(this.checkBox15);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(508, 253);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Report 1";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.button26);
            this.groupBox8.Controls.Add(this.label19);
            this.groupBox8.Controls.Add(this.comboBox1);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Location = new System.Drawing.Point(8, 158);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(343, 91);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Logging";
            // 
            // button26
            // 
            this.button26.Location = new System.Drawing.Point(248, 50);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(84, 28);
            this.button26.TabIndex = 3;
            this.button26.Text = "Clear &Log";
            this.button26.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 58);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(101, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "Clear logging history";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "1 Day",
            "1 Week",
            "1 Month",
            "Never"});
            this.comboBox1.Location = new System.Drawing.Point(177, 20);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(155, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(93, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Refres&h logs after:";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.button27);
            this.groupBox10.Controls.Add(this.label30);
            this.groupBox10.Controls.Add(this.button28);
            this.groupBox10.Controls.Add(this.textBox11);
            this.groupBox10.Controls.Add(this.label31);
            this.groupBox10.Controls.Add(this.label32);
            this.groupBox10.Location = new System.Drawing.Point(8, 29);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(343, 123);
            this.groupBox10.TabIndex = 4;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Access";
            // 
            // button27
            // 
            this.button27.Location = new System.Drawing.Point(248, 18);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(84, 28);
            this.button27.TabIndex = 1;
            this.button27.Text = "&Go";
            this.button27.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(7, 26);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(124, 13);
            this.label30.TabIndex = 0;
            this.label30.Text = "View Web-Based Report";
            // 
            // button28
            // 
            this.button28.Location = new System.Drawing.Point(248, 85);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(84, 28);
            this.button28.TabIndex = 5;
            this.button28.Text = "&IP List";
            this.button28.UseVisualStyleBackColor = true;
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(168, 56);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(164, 20);
            this.textBox11.TabIndex = 3;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 93);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(153, 13);
            this.label31.TabIndex = 4;
            this.label31.Text = "Restrict access to online report";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 59);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(154, 13);
            this.label32.TabIndex = 2;
            this.label32.Text = "Location of the &report snapshot";
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.Location = new System.Drawing.Point(8, 6);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(135, 17);
            this.checkBox15.TabIndex = 3;
            this.checkBox15.Text = "E&nable httpZip Reports";
            this.checkBox15.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox11);
            this.tabPage5.Controls.Add(this.groupBox19);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(508, 253);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "tabPage9";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.textBox12);
            this.groupBox11.Controls.Add(this.checkBox16);
            this.groupBox11.Controls.Add(this.checkBox17);
            this.groupBox11.Location = new System.Drawing.Point(6, 67);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(338, 75);
            this.groupBox11.TabIndex = 9;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Cache Dynamic Content";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(153, 21);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(177, 20);
            this.textBox12.TabIndex = 1;
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.Location = new System.Drawing.Point(9, 49);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(168, 17);
            this.checkBox16.TabIndex = 2;
            this.checkBox16.Text = "Based on &unique query strings";
            this.checkBox16.UseVisualStyleBackColor = true;
            // 
            // checkBox17
            // 
            this.checkBox17.AutoSize = true;
            this.checkBox17.Location = new System.Drawing.Point(9, 23);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(138, 17);
            this.checkBox17.TabIndex = 0;
            this.checkBox17.Text = "Based on coo&kie value:";
            this.checkBox17.UseVisualStyleBackColor = true;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.button29);
            this.groupBox19.Controls.Add(this.label33);
            this.groupBox19.Location = new System.Drawing.Point(6, 6);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(338, 55);
            this.groupBox19.TabIndex = 8;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Clear Cache";
            // 
            // button29
            // 
            this.button29.Location = new System.Drawing.Point(241, 17);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(89, 28);
            this.button29.TabIndex = 1;
            this.button29.Text = "C&lear Cache";
            this.button29.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 25);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(214, 13);
            this.label33.TabIndex = 0;
            this.label33.Text = "Clear compression cache for selected site(s)";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox20);
            this.tabPage7.Controls.Add(this.groupBox21);
            this.tabPage7.Controls.Add(this.groupBox22);
            this.tabPage7.Controls.Add(this.checkBox20);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(508, 253);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "tabPage6";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.button30);
            this.groupBox20.Controls.Add(this.label34);
            this.groupBox20.Location = new System.Drawing.Point(85, 189);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(338, 53);
            this.groupBox20.TabIndex = 8;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Cacheable File Types";
            // 
            // button30
            // 
            this.button30.Location = new System.Drawing.Point(241, 16);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(89, 28);
            this.button30.TabIndex = 1;
            this.button30.Text = "Cac&hed Files";
            this.button30.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 24);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(164, 13);
            this.label34.TabIndex = 0;
            this.label34.Text = "Control caching by files extension";
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.checkBox18);
            this.groupBox21.Controls.Add(this.textBox13);
            this.groupBox21.Controls.Add(this.label35);
            this.groupBox21.Controls.Add(this.checkBox19);
            this.groupBox21.Location = new System.Drawing.Point(85, 108);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(338, 75);
            this.groupBox21.TabIndex = 9;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Other Options";
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.Location = new System.Drawing.Point(9, 47);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(182, 17);
            this.checkBox18.TabIndex = 3;
            this.checkBox18.Text = "Ena&ble caching for streamed files";
            this.checkBox18.UseVisualStyleBackColor = true;
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(249, 19);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(81, 20);
            this.textBox13.TabIndex = 2;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(122, 22);
            this.label35.Name = "label35";
            this.label35.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label35.Size = new System.Drawing.Size(121, 13);
            this.label35.TabIndex = 1;
            this.label35.Text = "Max Cache &Size (bytes):";
            // 
            // checkBox19
            // 
            this.checkBox19.AutoSize = true;
            this.checkBox19.Location = new System.Drawing.Point(9, 21);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(101, 17);
            this.checkBox19.TabIndex = 0;
            this.checkBox19.Text = "L&imit cache size";
            this.checkBox19.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.radioButton11);
            this.groupBox22.Controls.Add(this.radioButton12);
            this.groupBox22.Location = new System.Drawing.Point(85, 38);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(338, 64);
            this.groupBox22.TabIndex = 7;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Expire Cached Files Using";
            // 
            // radioButton11
            // 
            this.radioButton11.Location = new System.Drawing.Point(180, 17);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(150, 41);
            this.radioButton11.TabIndex = 1;
            this.radioButton11.TabStop = true;
            this.radioButton11.Text = "last &modification time only";
            this.radioButton11.UseVisualStyleBackColor = true;
            // 
            // radioButton12
            // 
            this.radioButton12.Location = new System.Drawing.Point(9, 17);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(167, 41);
            this.radioButton12.TabIndex = 0;
            this.radioButton12.TabStop = true;
            this.radioButton12.Text = "e&xpiration timer and last modification";
            this.radioButton12.UseVisualStyleBackColor = true;
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.Location = new System.Drawing.Point(85, 11);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(250, 17);
            this.checkBox20.TabIndex = 6;
            this.checkBox20.Text = "E&nable Caching of httpZip Compressed Content";
            this.checkBox20.UseVisualStyleBackColor = true;
            // 
            // MimeStateImgLst
            // 
            this.MimeStateImgLst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MimeStateImgLst.ImageStream")));
            this.MimeStateImgLst.TransparentColor = System.Drawing.Color.Transparent;
            this.MimeStateImgLst.Images.SetKeyName(0, "btn_off.jpg");
            this.MimeStateImgLst.Images.SetKeyName(1, "btn_on.jpg");
            // 
            // Admin_AdvTab
            // 
            this.Admin_AdvTab.Location = new System.Drawing.Point(4, 22);
            this.Admin_AdvTab.Name = "Admin_AdvTab";
            this.Admin_AdvTab.Padding = new System.Windows.Forms.Padding(3);
            this.Admin_AdvTab.Size = new System.Drawing.Size(508, 253);
            this.Admin_AdvTab.TabIndex = 3;
            this.Admin_AdvTab.Text = "Advanced";
            this.Admin_AdvTab.UseVisualStyleBackColor = true;
            // 
            // httpZipForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 550);
            this.Controls.Add(this.sites);
            this.Controls.Add(this.onOff);
            this.Controls.Add(this.imageleft);
            this.Controls.Add(this.activatehelp);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.MainGroup);
            this.Controls.Add(this.apply);
            this.Controls.Add(this.CANCEL);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "httpZipForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "httpZip Settings Manager";
            ((System.ComponentModel.ISupportInitialize)(this.imageleft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showExclusions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showCaching)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.MainGroup.ResumeLayout(false);
            this.MainGroup.PerformLayout();
            this.AdminOptGrp.ResumeLayout(false);
            this.Admin_ReportTab.ResumeLayout(false);
            this.Admin_Rep_GrpBox.ResumeLayout(false);
            this.Admin_Rep_GrpBox.PerformLayout();
            this.Admin_LogTab.ResumeLayout(false);
            this.Admin_Log_GrpBox.ResumeLayout(false);
            this.Admin_Log_GrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refresh_inc)).EndInit();
            this.Admin_IPListTab.ResumeLayout(false);
            this.Admin_AIP_GrpBox.ResumeLayout(false);
            this.Admin_AIP_GrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RepAdminIPs)).EndInit();
            this.GeneralOptGrp.ResumeLayout(false);
            this.ContentType.ResumeLayout(false);
            this.Schem_CT_GrpBox.ResumeLayout(false);
            this.Schem_CT_GrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Gen_ConType_ContList)).EndInit();
            this.CompLevel.ResumeLayout(false);
            this.Schm_CL_GrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Gen_CL_List)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.Gen_SO_GrpBox.ResumeLayout(false);
            this.Gen_SO_GrpBox.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.CacheOptGrp.ResumeLayout(false);
            this.CacheGenSetTab.ResumeLayout(false);
            this.Cache_GS_GrpBox.ResumeLayout(false);
            this.Cache_GS_GrpBox.PerformLayout();
            this.cachebytypetab.ResumeLayout(false);
            this.Cache_CBT_GrpBox.ResumeLayout(false);
            this.Cache_CBT_GrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cache_ByTypeList)).EndInit();
            this.cachebypathtab.ResumeLayout(false);
            this.Cache_CBP_GrpBox.ResumeLayout(false);
            this.Cache_CBP_GrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cache_ByPathList)).EndInit();
            this.cachedynamictab.ResumeLayout(false);
            this.Cache_DC_GrpBox.ResumeLayout(false);
            this.Cache_DC_GrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cache_DC_DynamicList)).EndInit();
            this.ExclusionOptGrp.ResumeLayout(false);
            this.ExclusionBrowserTab.ResumeLayout(false);
            this.Excl_BB_GrpBox.ResumeLayout(false);
            this.Excl_BB_GrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Excl_BrowserList)).EndInit();
            this.exclfiletab.ResumeLayout(false);
            this.Excl_BF_GrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Excl_ByFile_PathList)).EndInit();
            this.exclprottab.ResumeLayout(false);
            this.Excl_BP_GrpBox.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.gziptab.ResumeLayout(false);
            this.Gen_GZ_GrpBox.ResumeLayout(false);
            this.Gen_GZ_GrpBox.PerformLayout();
            this.Gen_SD_StyleStream.ResumeLayout(false);
            this.Gen_SD_StyleStream.PerformLayout();
            this.Gen_SD_CTE.ResumeLayout(false);
            this.Gen_SD_CTE.PerformLayout();
            this.Admin_AdvancedTab.ResumeLayout(false);
            this.Admin_Adv_GrpBox.ResumeLayout(false);
            this.Admin_Adv_GrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShowSchemes)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.bzip2tab.ResumeLayout(false);
            this.Gen_BZ_GrpBox.ResumeLayout(false);
            this.Gen_BZ_GrpBox.PerformLayout();
            this.deflatetab.ResumeLayout(false);
            this.deflatetab.PerformLayout();
            this.CompSchema.ResumeLayout(false);
            this.CompSchema.PerformLayout();
            this.exclurltab.ResumeLayout(false);
            this.Excl_BURL_GrpBox.ResumeLayout(false);
            this.Excl_BURL_GrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Excl_ByURL_URLList)).EndInit();
            this.excliptab.ResumeLayout(false);
            this.Excl_BIPA_GrpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Excl_ByIP_IPList)).EndInit();
            this.onOff.ResumeLayout(false);
            this.onOff.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sites)).EndInit();
            this.sitesmenu.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exclusionlist)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListView3)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

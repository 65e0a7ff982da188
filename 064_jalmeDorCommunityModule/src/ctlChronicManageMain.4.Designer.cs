namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart7()
        {
            this.m_txtTNBZZMD_QT.Enabled = false;
            this.m_txtTNBZZMD_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtTNBZZMD_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtTNBZZMD_QT.ListBackColor = System.Drawing.Color.White;
            this.m_txtTNBZZMD_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_txtTNBZZMD_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtTNBZZMD_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtTNBZZMD_QT.Location = new System.Drawing.Point(561, 5);
            this.m_txtTNBZZMD_QT.m_BlnEnableItemEventMenu = true;
            this.m_txtTNBZZMD_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTNBZZMD_QT.MaxLength = 32767;
            this.m_txtTNBZZMD_QT.Name = "m_txtTNBZZMD_QT";
            this.m_txtTNBZZMD_QT.SelectedIndex = -1;
            this.m_txtTNBZZMD_QT.SelectedItem = null;
            this.m_txtTNBZZMD_QT.SelectionStart = 0;
            this.m_txtTNBZZMD_QT.Size = new System.Drawing.Size(154, 26);
            this.m_txtTNBZZMD_QT.TabIndex = 108;
            this.m_txtTNBZZMD_QT.TextBackColor = System.Drawing.Color.White;
            this.m_txtTNBZZMD_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkTNBZZMD_QT
            // 
            this.m_chkTNBZZMD_QT.AutoSize = true;
            this.m_chkTNBZZMD_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBZZMD_QT.Location = new System.Drawing.Point(506, 6);
            this.m_chkTNBZZMD_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBZZMD_QT.Name = "m_chkTNBZZMD_QT";
            this.m_chkTNBZZMD_QT.Size = new System.Drawing.Size(53, 24);
            this.m_chkTNBZZMD_QT.TabIndex = 5;
            this.m_chkTNBZZMD_QT.Text = "其他";
            this.m_chkTNBZZMD_QT.UseVisualStyleBackColor = true;
            this.m_chkTNBZZMD_QT.CheckedChanged += new System.EventHandler(this.m_chkTNBZZMD_QT_CheckedChanged);
            // 
            // m_chkTNBZZ_ZKSF
            // 
            this.m_chkTNBZZ_ZKSF.AutoSize = true;
            this.m_chkTNBZZ_ZKSF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBZZ_ZKSF.Location = new System.Drawing.Point(413, 6);
            this.m_chkTNBZZ_ZKSF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBZZ_ZKSF.Name = "m_chkTNBZZ_ZKSF";
            this.m_chkTNBZZ_ZKSF.Size = new System.Drawing.Size(81, 24);
            this.m_chkTNBZZ_ZKSF.TabIndex = 4;
            this.m_chkTNBZZ_ZKSF.Text = "专科随访";
            this.m_chkTNBZZ_ZKSF.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBZZ_HYJC
            // 
            this.m_chkTNBZZ_HYJC.AutoSize = true;
            this.m_chkTNBZZ_HYJC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBZZ_HYJC.Location = new System.Drawing.Point(319, 6);
            this.m_chkTNBZZ_HYJC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBZZ_HYJC.Name = "m_chkTNBZZ_HYJC";
            this.m_chkTNBZZ_HYJC.Size = new System.Drawing.Size(81, 24);
            this.m_chkTNBZZ_HYJC.TabIndex = 3;
            this.m_chkTNBZZ_HYJC.Text = "化验检查";
            this.m_chkTNBZZ_HYJC.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBZZ_TZFA
            // 
            this.m_chkTNBZZ_TZFA.AutoSize = true;
            this.m_chkTNBZZ_TZFA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBZZ_TZFA.Location = new System.Drawing.Point(193, 6);
            this.m_chkTNBZZ_TZFA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBZZ_TZFA.Name = "m_chkTNBZZ_TZFA";
            this.m_chkTNBZZ_TZFA.Size = new System.Drawing.Size(109, 24);
            this.m_chkTNBZZ_TZFA.TabIndex = 2;
            this.m_chkTNBZZ_TZFA.Text = "调整治疗方案";
            this.m_chkTNBZZ_TZFA.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBZZ_YNZZ
            // 
            this.m_chkTNBZZ_YNZZ.AutoSize = true;
            this.m_chkTNBZZ_YNZZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBZZ_YNZZ.Location = new System.Drawing.Point(99, 6);
            this.m_chkTNBZZ_YNZZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBZZ_YNZZ.Name = "m_chkTNBZZ_YNZZ";
            this.m_chkTNBZZ_YNZZ.Size = new System.Drawing.Size(81, 24);
            this.m_chkTNBZZ_YNZZ.TabIndex = 1;
            this.m_chkTNBZZ_YNZZ.Text = "疑难重症";
            this.m_chkTNBZZ_YNZZ.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBZZ_MQZD
            // 
            this.m_chkTNBZZ_MQZD.AutoSize = true;
            this.m_chkTNBZZ_MQZD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBZZ_MQZD.Location = new System.Drawing.Point(6, 6);
            this.m_chkTNBZZ_MQZD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBZZ_MQZD.Name = "m_chkTNBZZ_MQZD";
            this.m_chkTNBZZ_MQZD.Size = new System.Drawing.Size(81, 24);
            this.m_chkTNBZZ_MQZD.TabIndex = 0;
            this.m_chkTNBZZ_MQZD.Text = "明确诊断";
            this.m_chkTNBZZ_MQZD.UseVisualStyleBackColor = true;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.m_rdbTNBJSGL_BJS);
            this.panel23.Controls.Add(this.m_rdbTNBJSGL_MQ);
            this.panel23.Controls.Add(this.m_rdbTNBJSGL_WQ);
            this.panel23.Location = new System.Drawing.Point(119, 162);
            this.panel23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(288, 36);
            this.panel23.TabIndex = 7;
            // 
            // m_rdbTNBJSGL_BJS
            // 
            this.m_rdbTNBJSGL_BJS.AutoSize = true;
            this.m_rdbTNBJSGL_BJS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBJSGL_BJS.Location = new System.Drawing.Point(194, 6);
            this.m_rdbTNBJSGL_BJS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBJSGL_BJS.Name = "m_rdbTNBJSGL_BJS";
            this.m_rdbTNBJSGL_BJS.Size = new System.Drawing.Size(68, 24);
            this.m_rdbTNBJSGL_BJS.TabIndex = 2;
            this.m_rdbTNBJSGL_BJS.TabStop = true;
            this.m_rdbTNBJSGL_BJS.Text = "不接受";
            this.m_rdbTNBJSGL_BJS.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBJSGL_MQ
            // 
            this.m_rdbTNBJSGL_MQ.AutoSize = true;
            this.m_rdbTNBJSGL_MQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBJSGL_MQ.Location = new System.Drawing.Point(99, 6);
            this.m_rdbTNBJSGL_MQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBJSGL_MQ.Name = "m_rdbTNBJSGL_MQ";
            this.m_rdbTNBJSGL_MQ.Size = new System.Drawing.Size(82, 24);
            this.m_rdbTNBJSGL_MQ.TabIndex = 1;
            this.m_rdbTNBJSGL_MQ.TabStop = true;
            this.m_rdbTNBJSGL_MQ.Text = "勉强接受";
            this.m_rdbTNBJSGL_MQ.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBJSGL_WQ
            // 
            this.m_rdbTNBJSGL_WQ.AutoSize = true;
            this.m_rdbTNBJSGL_WQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBJSGL_WQ.Location = new System.Drawing.Point(5, 6);
            this.m_rdbTNBJSGL_WQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBJSGL_WQ.Name = "m_rdbTNBJSGL_WQ";
            this.m_rdbTNBJSGL_WQ.Size = new System.Drawing.Size(82, 24);
            this.m_rdbTNBJSGL_WQ.TabIndex = 0;
            this.m_rdbTNBJSGL_WQ.TabStop = true;
            this.m_rdbTNBJSGL_WQ.Text = "完全接受";
            this.m_rdbTNBJSGL_WQ.UseVisualStyleBackColor = true;
            //
            // label73
            //
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(56, 130);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(68, 20);
            this.label73.TabIndex = 4;
            this.label73.Text = "转诊目的:";
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.m_chkTNBJY_XTKZ);
            this.panel25.Controls.Add(this.m_chkTNBJY_SSTLHD);
            this.panel25.Controls.Add(this.m_chkTNBJY_YWZL);
            this.panel25.Location = new System.Drawing.Point(9, 4);
            this.panel25.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(369, 37);
            this.panel25.TabIndex = 1;
            // 
            // m_chkTNBJY_XTKZ
            // 
            this.m_chkTNBJY_XTKZ.AutoSize = true;
            this.m_chkTNBJY_XTKZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBJY_XTKZ.Location = new System.Drawing.Point(258, 6);
            this.m_chkTNBJY_XTKZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBJY_XTKZ.Name = "m_chkTNBJY_XTKZ";
            this.m_chkTNBJY_XTKZ.Size = new System.Drawing.Size(89, 24);
            this.m_chkTNBJY_XTKZ.TabIndex = 2;
            this.m_chkTNBJY_XTKZ.Text = "3血糖控制";
            this.m_chkTNBJY_XTKZ.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBJY_SSTLHD
            // 
            this.m_chkTNBJY_SSTLHD.AutoSize = true;
            this.m_chkTNBJY_SSTLHD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBJY_SSTLHD.Location = new System.Drawing.Point(108, 6);
            this.m_chkTNBJY_SSTLHD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBJY_SSTLHD.Name = "m_chkTNBJY_SSTLHD";
            this.m_chkTNBJY_SSTLHD.Size = new System.Drawing.Size(131, 24);
            this.m_chkTNBJY_SSTLHD.TabIndex = 1;
            this.m_chkTNBJY_SSTLHD.Text = "2膳食和体力活动";
            this.m_chkTNBJY_SSTLHD.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBJY_YWZL
            // 
            this.m_chkTNBJY_YWZL.AutoSize = true;
            this.m_chkTNBJY_YWZL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBJY_YWZL.Location = new System.Drawing.Point(6, 6);
            this.m_chkTNBJY_YWZL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBJY_YWZL.Name = "m_chkTNBJY_YWZL";
            this.m_chkTNBJY_YWZL.Size = new System.Drawing.Size(89, 24);
            this.m_chkTNBJY_YWZL.TabIndex = 0;
            this.m_chkTNBJY_YWZL.Text = "1药物治疗";
            this.m_chkTNBJY_YWZL.UseVisualStyleBackColor = true;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.m_chkTNBZZ_HZYQ);
            this.panel27.Controls.Add(this.m_chkTNBZZ_FHTJ);
            this.panel27.Enabled = false;
            this.panel27.Location = new System.Drawing.Point(382, 85);
            this.panel27.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(251, 36);
            this.panel27.TabIndex = 5;
            // 
            // m_chkTNBZZ_HZYQ
            // 
            this.m_chkTNBZZ_HZYQ.AutoSize = true;
            this.m_chkTNBZZ_HZYQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBZZ_HZYQ.Location = new System.Drawing.Point(141, 6);
            this.m_chkTNBZZ_HZYQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBZZ_HZYQ.Name = "m_chkTNBZZ_HZYQ";
            this.m_chkTNBZZ_HZYQ.Size = new System.Drawing.Size(81, 24);
            this.m_chkTNBZZ_HZYQ.TabIndex = 1;
            this.m_chkTNBZZ_HZYQ.Text = "患者要求";
            this.m_chkTNBZZ_HZYQ.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBZZ_FHTJ
            // 
            this.m_chkTNBZZ_FHTJ.AutoSize = true;
            this.m_chkTNBZZ_FHTJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBZZ_FHTJ.Location = new System.Drawing.Point(6, 6);
            this.m_chkTNBZZ_FHTJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBZZ_FHTJ.Name = "m_chkTNBZZ_FHTJ";
            this.m_chkTNBZZ_FHTJ.Size = new System.Drawing.Size(109, 24);
            this.m_chkTNBZZ_FHTJ.TabIndex = 0;
            this.m_chkTNBZZ_FHTJ.Text = "符合转诊条件";
            this.m_chkTNBZZ_FHTJ.UseVisualStyleBackColor = true;
            // 
            // label72
            //
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(15, 170);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(96, 20);
            this.label72.TabIndex = 6;
            this.label72.Text = "接受管理程度:";
            // 
            // label74
            //
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(306, 94);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(68, 20);
            this.label74.TabIndex = 2;
            this.label74.Text = "转诊原因:";
            // 
            // label82
            //
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(10, 53);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(104, 20);
            this.label82.TabIndex = 2;
            this.label82.Text = "4建议检查项目:";
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.m_rdbTNBZZ_F);
            this.panel28.Controls.Add(this.m_rdbTNBZZ_S);
            this.panel28.Location = new System.Drawing.Point(154, 84);
            this.panel28.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(127, 36);
            this.panel28.TabIndex = 4;
            // 
            // m_rdbTNBZZ_F
            // 
            this.m_rdbTNBZZ_F.AutoSize = true;
            this.m_rdbTNBZZ_F.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBZZ_F.Location = new System.Drawing.Point(58, 6);
            this.m_rdbTNBZZ_F.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBZZ_F.Name = "m_rdbTNBZZ_F";
            this.m_rdbTNBZZ_F.Size = new System.Drawing.Size(40, 24);
            this.m_rdbTNBZZ_F.TabIndex = 1;
            this.m_rdbTNBZZ_F.TabStop = true;
            this.m_rdbTNBZZ_F.Text = "否";
            this.m_rdbTNBZZ_F.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBZZ_S
            // 
            this.m_rdbTNBZZ_S.AutoSize = true;
            this.m_rdbTNBZZ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBZZ_S.Location = new System.Drawing.Point(5, 6);
            this.m_rdbTNBZZ_S.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBZZ_S.Name = "m_rdbTNBZZ_S";
            this.m_rdbTNBZZ_S.Size = new System.Drawing.Size(40, 24);
            this.m_rdbTNBZZ_S.TabIndex = 0;
            this.m_rdbTNBZZ_S.TabStop = true;
            this.m_rdbTNBZZ_S.Text = "是";
            this.m_rdbTNBZZ_S.UseVisualStyleBackColor = true;
            this.m_rdbTNBZZ_S.CheckedChanged += new System.EventHandler(this.m_rdbTNBZZ_S_CheckedChanged);
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.m_chkTNBJY_JC_QT);
            this.panel24.Controls.Add(this.m_chkTNBJY_JC_XY);
            this.panel24.Controls.Add(this.m_chkTNBJY_JC_NTO);
            this.panel24.Controls.Add(this.m_chkTNBJY_JC_XHDB);
            this.panel24.Controls.Add(this.m_chkTNBJY_JC_NT);
            this.panel24.Controls.Add(this.m_chkTNBJY_JC_XT);
            this.panel24.Location = new System.Drawing.Point(122, 44);
            this.panel24.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(543, 37);
            this.panel24.TabIndex = 3;
            // 
            // m_chkTNBJY_JC_QT
            // 
            this.m_chkTNBJY_JC_QT.AutoSize = true;
            this.m_chkTNBJY_JC_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBJY_JC_QT.Location = new System.Drawing.Point(432, 6);
            this.m_chkTNBJY_JC_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBJY_JC_QT.Name = "m_chkTNBJY_JC_QT";
            this.m_chkTNBJY_JC_QT.Size = new System.Drawing.Size(53, 24);
            this.m_chkTNBJY_JC_QT.TabIndex = 5;
            this.m_chkTNBJY_JC_QT.Text = "其他";
            this.m_chkTNBJY_JC_QT.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBJY_JC_XY
            // 
            this.m_chkTNBJY_JC_XY.AutoSize = true;
            this.m_chkTNBJY_JC_XY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBJY_JC_XY.Location = new System.Drawing.Point(360, 6);
            this.m_chkTNBJY_JC_XY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBJY_JC_XY.Name = "m_chkTNBJY_JC_XY";
            this.m_chkTNBJY_JC_XY.Size = new System.Drawing.Size(53, 24);
            this.m_chkTNBJY_JC_XY.TabIndex = 4;
            this.m_chkTNBJY_JC_XY.Text = "血压";
            this.m_chkTNBJY_JC_XY.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBJY_JC_NTO
            // 
            this.m_chkTNBJY_JC_NTO.AutoSize = true;
            this.m_chkTNBJY_JC_NTO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBJY_JC_NTO.Location = new System.Drawing.Point(284, 6);
            this.m_chkTNBJY_JC_NTO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBJY_JC_NTO.Name = "m_chkTNBJY_JC_NTO";
            this.m_chkTNBJY_JC_NTO.Size = new System.Drawing.Size(53, 24);
            this.m_chkTNBJY_JC_NTO.TabIndex = 3;
            this.m_chkTNBJY_JC_NTO.Text = "尿酮";
            this.m_chkTNBJY_JC_NTO.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBJY_JC_XHDB
            // 
            this.m_chkTNBJY_JC_XHDB.AutoSize = true;
            this.m_chkTNBJY_JC_XHDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBJY_JC_XHDB.Location = new System.Drawing.Point(152, 6);
            this.m_chkTNBJY_JC_XHDB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBJY_JC_XHDB.Name = "m_chkTNBJY_JC_XHDB";
            this.m_chkTNBJY_JC_XHDB.Size = new System.Drawing.Size(109, 24);
            this.m_chkTNBJY_JC_XHDB.TabIndex = 2;
            this.m_chkTNBJY_JC_XHDB.Text = "糖化血红蛋白";
            this.m_chkTNBJY_JC_XHDB.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBJY_JC_NT
            // 
            this.m_chkTNBJY_JC_NT.AutoSize = true;
            this.m_chkTNBJY_JC_NT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBJY_JC_NT.Location = new System.Drawing.Point(80, 6);
            this.m_chkTNBJY_JC_NT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBJY_JC_NT.Name = "m_chkTNBJY_JC_NT";
            this.m_chkTNBJY_JC_NT.Size = new System.Drawing.Size(53, 24);
            this.m_chkTNBJY_JC_NT.TabIndex = 1;
            this.m_chkTNBJY_JC_NT.Text = "尿糖";
            this.m_chkTNBJY_JC_NT.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBJY_JC_XT
            // 
            this.m_chkTNBJY_JC_XT.AutoSize = true;
            this.m_chkTNBJY_JC_XT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBJY_JC_XT.Location = new System.Drawing.Point(8, 6);
            this.m_chkTNBJY_JC_XT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBJY_JC_XT.Name = "m_chkTNBJY_JC_XT";
            this.m_chkTNBJY_JC_XT.Size = new System.Drawing.Size(53, 24);
            this.m_chkTNBJY_JC_XT.TabIndex = 0;
            this.m_chkTNBJY_JC_XT.Text = "血糖";
            this.m_chkTNBJY_JC_XT.UseVisualStyleBackColor = true;
            // 
            // label75
            //
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(10, 92);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(135, 20);
            this.label75.TabIndex = 0;
            this.label75.Text = "5转诊:是否需要转诊:";
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.m_chkTNBFYWZL_W);
            this.panel22.Controls.Add(this.m_chkTNBFYWZL_QT);
            this.panel22.Controls.Add(this.m_chkTNBFYWZL_JQYY);
            this.panel22.Controls.Add(this.m_chkTNBFYWZL_JYJ);
            this.panel22.Controls.Add(this.m_chkTNBFYWZL_SDDL);
            this.panel22.Controls.Add(this.m_chkTNBFYWZL_LGQX);
            this.panel22.Location = new System.Drawing.Point(95, 113);
            this.panel22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(873, 41);
            this.panel22.TabIndex = 300;
            this.panel22.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_chkTNBFYWZL_W
            // 
            this.m_chkTNBFYWZL_W.AutoSize = true;
            this.m_chkTNBFYWZL_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBFYWZL_W.Location = new System.Drawing.Point(647, 7);
            this.m_chkTNBFYWZL_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBFYWZL_W.Name = "m_chkTNBFYWZL_W";
            this.m_chkTNBFYWZL_W.Size = new System.Drawing.Size(109, 24);
            this.m_chkTNBFYWZL_W.TabIndex = 8;
            this.m_chkTNBFYWZL_W.Text = "以上情况全无";
            this.m_chkTNBFYWZL_W.UseVisualStyleBackColor = true;
            this.m_chkTNBFYWZL_W.CheckedChanged += new System.EventHandler(this.m_chkTNBFYWZL_W_CheckedChanged);
            // 
            // m_chkTNBFYWZL_QT
            // 
            this.m_chkTNBFYWZL_QT.AutoSize = true;
            this.m_chkTNBFYWZL_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBFYWZL_QT.Location = new System.Drawing.Point(517, 7);
            this.m_chkTNBFYWZL_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBFYWZL_QT.Name = "m_chkTNBFYWZL_QT";
            this.m_chkTNBFYWZL_QT.Size = new System.Drawing.Size(81, 24);
            this.m_chkTNBFYWZL_QT.TabIndex = 7;
            this.m_chkTNBFYWZL_QT.Text = "其他措施";
            this.m_chkTNBFYWZL_QT.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBFYWZL_JQYY
            // 
            this.m_chkTNBFYWZL_JQYY.AutoSize = true;
            this.m_chkTNBFYWZL_JQYY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBFYWZL_JQYY.Location = new System.Drawing.Point(386, 7);
            this.m_chkTNBFYWZL_JQYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBFYWZL_JQYY.Name = "m_chkTNBFYWZL_JQYY";
            this.m_chkTNBFYWZL_JQYY.Size = new System.Drawing.Size(81, 24);
            this.m_chkTNBFYWZL_JQYY.TabIndex = 3;
            this.m_chkTNBFYWZL_JQYY.Text = "加强营养";
            this.m_chkTNBFYWZL_JQYY.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBFYWZL_JYJ
            // 
            this.m_chkTNBFYWZL_JYJ.AutoSize = true;
            this.m_chkTNBFYWZL_JYJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBFYWZL_JYJ.Location = new System.Drawing.Point(272, 7);
            this.m_chkTNBFYWZL_JYJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBFYWZL_JYJ.Name = "m_chkTNBFYWZL_JYJ";
            this.m_chkTNBFYWZL_JYJ.Size = new System.Drawing.Size(67, 24);
            this.m_chkTNBFYWZL_JYJ.TabIndex = 2;
            this.m_chkTNBFYWZL_JYJ.Text = "戒烟酒";
            this.m_chkTNBFYWZL_JYJ.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBFYWZL_SDDL
            // 
            this.m_chkTNBFYWZL_SDDL.AutoSize = true;
            this.m_chkTNBFYWZL_SDDL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBFYWZL_SDDL.Location = new System.Drawing.Point(142, 7);
            this.m_chkTNBFYWZL_SDDL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBFYWZL_SDDL.Name = "m_chkTNBFYWZL_SDDL";
            this.m_chkTNBFYWZL_SDDL.Size = new System.Drawing.Size(81, 24);
            this.m_chkTNBFYWZL_SDDL.TabIndex = 1;
            this.m_chkTNBFYWZL_SDDL.Text = "适当锻炼";
            this.m_chkTNBFYWZL_SDDL.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBFYWZL_LGQX
            // 
            this.m_chkTNBFYWZL_LGQX.AutoSize = true;
            this.m_chkTNBFYWZL_LGQX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBFYWZL_LGQX.Location = new System.Drawing.Point(11, 7);
            this.m_chkTNBFYWZL_LGQX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBFYWZL_LGQX.Name = "m_chkTNBFYWZL_LGQX";
            this.m_chkTNBFYWZL_LGQX.Size = new System.Drawing.Size(81, 24);
            this.m_chkTNBFYWZL_LGQX.TabIndex = 0;
            this.m_chkTNBFYWZL_LGQX.Text = "乐观情绪";
            this.m_chkTNBFYWZL_LGQX.UseVisualStyleBackColor = true;
            //
            // label269
            //
            this.label269.AutoSize = true;
            this.label269.Location = new System.Drawing.Point(18, 169);
            this.label269.Name = "label269";
            this.label269.Size = new System.Drawing.Size(68, 40);
            this.label269.TabIndex = 1;
            this.label269.Text = "本次随访\r\n医师建议:";
            //
            // label71
            //
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(18, 114);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(68, 40);
            this.label71.TabIndex = 1;
            this.label71.Text = "非  药  物\r\n治疗措施:";
            // 
            // panel92
            // 
            this.panel92.Controls.Add(this.panel21);
            this.panel92.Controls.Add(this.label70);
            this.panel92.Controls.Add(this.panel20);
            this.panel92.Location = new System.Drawing.Point(95, 11);
            this.panel92.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel92.Name = "panel92";
            this.panel92.Size = new System.Drawing.Size(873, 89);
            this.panel92.TabIndex = 200;
            this.panel92.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.m_rdbTNBFY_BFY);
            this.panel21.Controls.Add(this.m_rdbTNBFY_BGZ);
            this.panel21.Controls.Add(this.m_rdbTNBFY_GZ);
            this.panel21.Location = new System.Drawing.Point(8, 7);
            this.panel21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(328, 34);
            this.panel21.TabIndex = 0;
            // 
            // m_rdbTNBFY_BFY
            // 
            this.m_rdbTNBFY_BFY.AutoSize = true;
            this.m_rdbTNBFY_BFY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBFY_BFY.Location = new System.Drawing.Point(210, 5);
            this.m_rdbTNBFY_BFY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBFY_BFY.Name = "m_rdbTNBFY_BFY";
            this.m_rdbTNBFY_BFY.Size = new System.Drawing.Size(68, 24);
            this.m_rdbTNBFY_BFY.TabIndex = 5;
            this.m_rdbTNBFY_BFY.TabStop = true;
            this.m_rdbTNBFY_BFY.Text = "不服药";
            this.m_rdbTNBFY_BFY.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBFY_BGZ
            // 
            this.m_rdbTNBFY_BGZ.AutoSize = true;
            this.m_rdbTNBFY_BGZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBFY_BGZ.Location = new System.Drawing.Point(98, 5);
            this.m_rdbTNBFY_BGZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBFY_BGZ.Name = "m_rdbTNBFY_BGZ";
            this.m_rdbTNBFY_BGZ.Size = new System.Drawing.Size(96, 24);
            this.m_rdbTNBFY_BGZ.TabIndex = 4;
            this.m_rdbTNBFY_BGZ.TabStop = true;
            this.m_rdbTNBFY_BGZ.Text = "不规则服药";
            this.m_rdbTNBFY_BGZ.UseVisualStyleBackColor = true;
            this.m_rdbTNBFY_BGZ.CheckedChanged += new System.EventHandler(this.m_rdbTNBFY_BGZ_CheckedChanged);
            // 
            // m_rdbTNBFY_GZ
            // 
            this.m_rdbTNBFY_GZ.AutoSize = true;
            this.m_rdbTNBFY_GZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTNBFY_GZ.Location = new System.Drawing.Point(5, 5);
            this.m_rdbTNBFY_GZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTNBFY_GZ.Name = "m_rdbTNBFY_GZ";
            this.m_rdbTNBFY_GZ.Size = new System.Drawing.Size(82, 24);
            this.m_rdbTNBFY_GZ.TabIndex = 3;
            this.m_rdbTNBFY_GZ.TabStop = true;
            this.m_rdbTNBFY_GZ.Text = "规则服药";
            this.m_rdbTNBFY_GZ.UseVisualStyleBackColor = true;
            //
            // label70
            //
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(9, 53);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(110, 20);
            this.label70.TabIndex = 1;
            this.label70.Text = "不规则服药原因:";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.m_txtTNBBGZFY_QT);
            this.panel20.Controls.Add(this.m_chkTNBBGZFY_QT);
            this.panel20.Controls.Add(this.m_chkTNBBGZFY_BXY);
            this.panel20.Controls.Add(this.m_chkTNBBGZFY_PYBFB);
            this.panel20.Controls.Add(this.m_chkTNBBGZFY_BLFY);
            this.panel20.Controls.Add(this.m_chkTNBBGZFY_WJ);
            this.panel20.Controls.Add(this.m_chkTNBBGZFY_JJYY);
            this.panel20.Enabled = false;
            this.panel20.Location = new System.Drawing.Point(126, 46);
            this.panel20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(728, 34);
            this.panel20.TabIndex = 2;
            // 
            // m_txtTNBBGZFY_QT
            // 
            this.m_txtTNBBGZFY_QT.AccessibleDescription = "糖尿病患者随访记录(第二页)>>不规则服药>>其他";
            this.m_txtTNBBGZFY_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_txtTNBBGZFY_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtTNBBGZFY_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtTNBBGZFY_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtTNBBGZFY_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtTNBBGZFY_QT.Enabled = false;
            this.m_txtTNBBGZFY_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtTNBBGZFY_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtTNBBGZFY_QT.ListBackColor = System.Drawing.Color.White;
            this.m_txtTNBBGZFY_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_txtTNBBGZFY_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtTNBBGZFY_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtTNBBGZFY_QT.Location = new System.Drawing.Point(560, 4);
            this.m_txtTNBBGZFY_QT.m_BlnEnableItemEventMenu = true;
            this.m_txtTNBBGZFY_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTNBBGZFY_QT.MaxLength = 32767;
            this.m_txtTNBBGZFY_QT.Name = "m_txtTNBBGZFY_QT";
            this.m_txtTNBBGZFY_QT.SelectedIndex = -1;
            this.m_txtTNBBGZFY_QT.SelectedItem = null;
            this.m_txtTNBBGZFY_QT.SelectionStart = 0;
            this.m_txtTNBBGZFY_QT.Size = new System.Drawing.Size(154, 26);
            this.m_txtTNBBGZFY_QT.TabIndex = 108;
            this.m_txtTNBBGZFY_QT.TextBackColor = System.Drawing.Color.White;
            this.m_txtTNBBGZFY_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkTNBBGZFY_QT
            // 
            this.m_chkTNBBGZFY_QT.AutoSize = true;
            this.m_chkTNBBGZFY_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBBGZFY_QT.Location = new System.Drawing.Point(504, 5);
            this.m_chkTNBBGZFY_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBBGZFY_QT.Name = "m_chkTNBBGZFY_QT";
            this.m_chkTNBBGZFY_QT.Size = new System.Drawing.Size(53, 24);
            this.m_chkTNBBGZFY_QT.TabIndex = 5;
            this.m_chkTNBBGZFY_QT.Text = "其他";
            this.m_chkTNBBGZFY_QT.UseVisualStyleBackColor = true;
            this.m_chkTNBBGZFY_QT.CheckedChanged += new System.EventHandler(this.m_chkTNBBGZFY_QT_CheckedChanged);
            // 
            // m_chkTNBBGZFY_BXY
            // 
            this.m_chkTNBBGZFY_BXY.AutoSize = true;
            this.m_chkTNBBGZFY_BXY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBBGZFY_BXY.Location = new System.Drawing.Point(362, 5);
            this.m_chkTNBBGZFY_BXY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBBGZFY_BXY.Name = "m_chkTNBBGZFY_BXY";
            this.m_chkTNBBGZFY_BXY.Size = new System.Drawing.Size(123, 24);
            this.m_chkTNBBGZFY_BXY.TabIndex = 4;
            this.m_chkTNBBGZFY_BXY.Text = "不需要药物治疗";
            this.m_chkTNBBGZFY_BXY.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBBGZFY_PYBFB
            // 
            this.m_chkTNBBGZFY_PYBFB.AutoSize = true;
            this.m_chkTNBBGZFY_PYBFB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBBGZFY_PYBFB.Location = new System.Drawing.Point(253, 5);
            this.m_chkTNBBGZFY_PYBFB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBBGZFY_PYBFB.Name = "m_chkTNBBGZFY_PYBFB";
            this.m_chkTNBBGZFY_PYBFB.Size = new System.Drawing.Size(95, 24);
            this.m_chkTNBBGZFY_PYBFB.TabIndex = 3;
            this.m_chkTNBBGZFY_PYBFB.Text = "配药不方便";
            this.m_chkTNBBGZFY_PYBFB.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBBGZFY_BLFY
            // 
            this.m_chkTNBBGZFY_BLFY.AutoSize = true;
            this.m_chkTNBBGZFY_BLFY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBBGZFY_BLFY.Location = new System.Drawing.Point(159, 5);
            this.m_chkTNBBGZFY_BLFY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBBGZFY_BLFY.Name = "m_chkTNBBGZFY_BLFY";
            this.m_chkTNBBGZFY_BLFY.Size = new System.Drawing.Size(81, 24);
            this.m_chkTNBBGZFY_BLFY.TabIndex = 2;
            this.m_chkTNBBGZFY_BLFY.Text = "不良反应";
            this.m_chkTNBBGZFY_BLFY.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBBGZFY_WJ
            // 
            this.m_chkTNBBGZFY_WJ.AutoSize = true;
            this.m_chkTNBBGZFY_WJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBBGZFY_WJ.Location = new System.Drawing.Point(96, 5);
            this.m_chkTNBBGZFY_WJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBBGZFY_WJ.Name = "m_chkTNBBGZFY_WJ";
            this.m_chkTNBBGZFY_WJ.Size = new System.Drawing.Size(53, 24);
            this.m_chkTNBBGZFY_WJ.TabIndex = 1;
            this.m_chkTNBBGZFY_WJ.Text = "忘记";
            this.m_chkTNBBGZFY_WJ.UseVisualStyleBackColor = true;
            // 
            // m_chkTNBBGZFY_JJYY
            // 
            this.m_chkTNBBGZFY_JJYY.AutoSize = true;
            this.m_chkTNBBGZFY_JJYY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkTNBBGZFY_JJYY.Location = new System.Drawing.Point(3, 5);
            this.m_chkTNBBGZFY_JJYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkTNBBGZFY_JJYY.Name = "m_chkTNBBGZFY_JJYY";
            this.m_chkTNBBGZFY_JJYY.Size = new System.Drawing.Size(81, 24);
            this.m_chkTNBBGZFY_JJYY.TabIndex = 0;
            this.m_chkTNBBGZFY_JJYY.Text = "经济原因";
            this.m_chkTNBBGZFY_JJYY.UseVisualStyleBackColor = true;
            //
            // label69
            //
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(18, 15);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(68, 20);
            this.label69.TabIndex = 3;
            this.label69.Text = "服药情况:";
            //
            // m_txtListEntryPersonTNBSF
            //
            this.m_txtListEntryPersonTNBSF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListEntryPersonTNBSF.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Contain;
            this.m_txtListEntryPersonTNBSF.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtListEntryPersonTNBSF.Location = new System.Drawing.Point(737, 388);
            this.m_txtListEntryPersonTNBSF.m_blnFocuseShow = true;
            this.m_txtListEntryPersonTNBSF.m_blnIsReGetData = false;
            this.m_txtListEntryPersonTNBSF.m_blnPagination = true;
            this.m_txtListEntryPersonTNBSF.m_BlnSendTabSelectOK = true;
            this.m_txtListEntryPersonTNBSF.m_dtbDataSourse = null;
            this.m_txtListEntryPersonTNBSF.m_intDelayTime = 100;
            this.m_txtListEntryPersonTNBSF.m_intPageRows = 10;
            this.m_txtListEntryPersonTNBSF.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.ResultBelow;
            this.m_txtListEntryPersonTNBSF.m_listViewSize = new System.Drawing.Point(220, 110);
            this.m_txtListEntryPersonTNBSF.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtListEntryPersonTNBSF.m_strSaveField = "empid_chr";
            this.m_txtListEntryPersonTNBSF.m_strShowField = "lastname_vchr";
            this.m_txtListEntryPersonTNBSF.m_strSQL = null;
            this.m_txtListEntryPersonTNBSF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListEntryPersonTNBSF.Name = "m_txtListEntryPersonTNBSF";
            this.m_txtListEntryPersonTNBSF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListEntryPersonTNBSF.Size = new System.Drawing.Size(161, 23);
            this.m_txtListEntryPersonTNBSF.TabIndex = 470;
            this.m_txtListEntryPersonTNBSF.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
            //
            // m_lbEntryPersonTNBSF
            //
            this.m_lbEntryPersonTNBSF.AutoSize = true;
            this.m_lbEntryPersonTNBSF.Location = new System.Drawing.Point(673, 389);
            this.m_lbEntryPersonTNBSF.Name = "m_lbEntryPersonTNBSF";
            this.m_lbEntryPersonTNBSF.Size = new System.Drawing.Size(60, 20);
            this.m_lbEntryPersonTNBSF.TabIndex = 198;
            this.m_lbEntryPersonTNBSF.Text = "*录入人:";
            //
            // m_txtTNBRecord
            //
            this.m_txtTNBRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTNBRecord.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Contain;
            this.m_txtTNBRecord.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtTNBRecord.Location = new System.Drawing.Point(464, 388);
            this.m_txtTNBRecord.m_blnFocuseShow = true;
            this.m_txtTNBRecord.m_blnIsReGetData = false;
            this.m_txtTNBRecord.m_blnPagination = true;
            this.m_txtTNBRecord.m_BlnSendTabSelectOK = true;
            this.m_txtTNBRecord.m_dtbDataSourse = null;
            this.m_txtTNBRecord.m_intDelayTime = 100;
            this.m_txtTNBRecord.m_intPageRows = 10;
            this.m_txtTNBRecord.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.ResultBelow;
            this.m_txtTNBRecord.m_listViewSize = new System.Drawing.Point(220, 110);
            this.m_txtTNBRecord.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtTNBRecord.m_strSaveField = "empid_chr";
            this.m_txtTNBRecord.m_strShowField = "lastname_vchr";
            this.m_txtTNBRecord.m_strSQL = null;
            this.m_txtTNBRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTNBRecord.Name = "m_txtTNBRecord";
            this.m_txtTNBRecord.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtTNBRecord.Size = new System.Drawing.Size(161, 23);
            this.m_txtTNBRecord.TabIndex = 460;
            this.m_txtTNBRecord.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListDutyDoctor_GetListDataSource);
            //
            // label67
            //
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(356, 389);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(102, 20);
            this.label67.TabIndex = 196;
            this.label67.Text = "*随访医生签名:";
            //
            // m_dtpTNBNextDate
            //
            this.m_dtpTNBNextDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpTNBNextDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpTNBNextDate.Location = new System.Drawing.Point(157, 386);
            this.m_dtpTNBNextDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.LongDateTime;
            this.m_dtpTNBNextDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpTNBNextDate.Mask = "0000年90月90日";
            this.m_dtpTNBNextDate.Name = "m_dtpTNBNextDate";
            this.m_dtpTNBNextDate.Size = new System.Drawing.Size(148, 26);
            this.m_dtpTNBNextDate.TabIndex = 450;
            this.m_dtpTNBNextDate.ValidatingType = typeof(System.DateTime);
            //
            // label68
            //
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(49, 389);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(102, 20);
            this.label68.TabIndex = 194;
            this.label68.Text = "*下次随访日期:";
            // 
            // m_tbpGXBVisitRecord
            // 
            this.m_tbpGXBVisitRecord.AutoScroll = true;
            this.m_tbpGXBVisitRecord.BackColor = System.Drawing.Color.White;
            this.m_tbpGXBVisitRecord.Controls.Add(this.tabControl3);
            this.m_tbpGXBVisitRecord.Location = new System.Drawing.Point(4, 38);
            this.m_tbpGXBVisitRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbpGXBVisitRecord.Name = "m_tbpGXBVisitRecord";
            this.m_tbpGXBVisitRecord.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbpGXBVisitRecord.Size = new System.Drawing.Size(992, 243);
            this.m_tbpGXBVisitRecord.TabIndex = 6;
            this.m_tbpGXBVisitRecord.Text = "冠心病患者随访记录";
            // 
            // tabControl3
            // 
            this.tabControl3.BackBolor = System.Drawing.Color.White;
            this.tabControl3.Controls.Add(this.tabPage3);
            this.tabControl3.Controls.Add(this.tabPage6);
            this.tabControl3.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl3.ItemSize = new System.Drawing.Size(90, 25);
            this.tabControl3.LineColor = System.Drawing.Color.FromArgb(206, 206, 206);
            this.tabControl3.Location = new System.Drawing.Point(3, 4);
            this.tabControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.SelectItemBackColor = System.Drawing.Color.White;
            this.tabControl3.SelectItemFontColor = System.Drawing.Color.FromArgb(246, 142, 53);
            this.tabControl3.Size = new System.Drawing.Size(986, 562);
            this.tabControl3.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl3.TabIndex = 1;
            this.tabControl3.UnSelectItemBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
            this.tabControl3.UnSelectItemFontColor = System.Drawing.Color.White;
            this.tabControl3.SelectedIndexChanged += new System.EventHandler(this.tabControl3_SelectedIndexChanged);
            //
            // tabPage3
            //
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.m_lsvGXBEidtDrug);
            this.tabPage3.Controls.Add(this.panel95);
            this.tabPage3.Controls.Add(this.panel94);
            this.tabPage3.Controls.Add(this.panel29);
            this.tabPage3.Controls.Add(this.label271);
            this.tabPage3.Controls.Add(this.label270);
            this.tabPage3.Controls.Add(this.label102);
            this.tabPage3.Controls.Add(this.m_dtpGXBRecordDate);
            this.tabPage3.Controls.Add(this.label76);
            this.tabPage3.Controls.Add(this.label103);
            this.tabPage3.Controls.Add(this.m_cboGXBHistoryRecord);
            this.tabPage3.Controls.Add(this.label104);
            this.tabPage3.ForeColor = System.Drawing.Color.Black;
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Size = new System.Drawing.Size(978, 529);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "第一页";
            //
            // m_lsvGXBEidtDrug
            //
            this.m_lsvGXBEidtDrug.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader17,
        this.columnHeader59,
        this.columnHeader18,
        this.columnHeader19,
        this.columnHeader20,
        this.columnHeader21,
        this.columnHeader22,
        this.columnHeader23,
        this.columnHeader24});
            this.m_lsvGXBEidtDrug.ContextMenuStrip = this.contextMenuStrip1;
            this.m_lsvGXBEidtDrug.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvGXBEidtDrug.ForeColor = System.Drawing.Color.Black;
            this.m_lsvGXBEidtDrug.FullRowSelect = true;
            this.m_lsvGXBEidtDrug.GridLines = true;
            this.m_lsvGXBEidtDrug.HideSelection = false;
            this.m_lsvGXBEidtDrug.Location = new System.Drawing.Point(94, 279);
            this.m_lsvGXBEidtDrug.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvGXBEidtDrug.MultiSelect = false;
            this.m_lsvGXBEidtDrug.Name = "m_lsvGXBEidtDrug";
            this.m_lsvGXBEidtDrug.OwnerDraw = true;
            this.m_lsvGXBEidtDrug.Size = new System.Drawing.Size(860, 185);
            this.m_lsvGXBEidtDrug.TabIndex = 50;
            this.m_lsvGXBEidtDrug.UseCompatibleStateImageBehavior = false;
            this.m_lsvGXBEidtDrug.View = System.Windows.Forms.View.Details;
            this.m_lsvGXBEidtDrug.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvGXBEidtDrug.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvGXBEidtDrug.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvGXBEidtDrug.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvGXBEidtDrug.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "序号";
            this.columnHeader17.Width = 45;
            // 
            // columnHeader59
            // 
            this.columnHeader59.Text = "用药时间";
            this.columnHeader59.Width = 120;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "药物名称";
            this.columnHeader18.Width = 180;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "用法";
            this.columnHeader19.Width = 70;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "次剂量";
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "单位";
            this.columnHeader21.Width = 50;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "总剂量";
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "频率";
            this.columnHeader23.Width = 50;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "副作用";
            this.columnHeader24.Width = 90;
            //
            // panel95
            //
            this.panel95.Controls.Add(this.label107);
            this.panel95.Controls.Add(this.label113);
            this.panel95.Controls.Add(this.m_txtGXBJC_Breathe);
            this.panel95.Controls.Add(this.m_txtGXBJC_SBP);
            this.panel95.Controls.Add(this.label108);
            this.panel95.Controls.Add(this.m_txtGXBJC_DBP);
            this.panel95.Controls.Add(this.label109);
            this.panel95.Controls.Add(this.label112);
            this.panel95.Controls.Add(this.m_txtGXBJC_Pulstar);
            this.panel95.Controls.Add(this.label111);
            this.panel95.Controls.Add(this.label110);
            this.panel95.Location = new System.Drawing.Point(94, 219);
            this.panel95.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel95.Name = "panel95";
            this.panel95.Size = new System.Drawing.Size(860, 46);
            this.panel95.TabIndex = 40;
            this.panel95.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(743, 11);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(57, 20);
            this.label107.TabIndex = 110;
            this.label107.Text = "次/分钟";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(7, 12);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(40, 20);
            this.label113.TabIndex = 100;
            this.label113.Text = "血压:";
            // 
            // m_txtGXBJC_Breathe
            // 
            this.m_txtGXBJC_Breathe.AccessibleDescription = "";
            this.m_txtGXBJC_Breathe.BorderColor = System.Drawing.Color.Silver;
            this.m_txtGXBJC_Breathe.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_Breathe.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtGXBJC_Breathe.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtGXBJC_Breathe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtGXBJC_Breathe.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGXBJC_Breathe.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGXBJC_Breathe.ListBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_Breathe.ListForeColor = System.Drawing.Color.Black;
            this.m_txtGXBJC_Breathe.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtGXBJC_Breathe.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtGXBJC_Breathe.Location = new System.Drawing.Point(654, 9);
            this.m_txtGXBJC_Breathe.m_BlnEnableItemEventMenu = true;
            this.m_txtGXBJC_Breathe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGXBJC_Breathe.MaxLength = 32767;
            this.m_txtGXBJC_Breathe.Name = "m_txtGXBJC_Breathe";
            this.m_txtGXBJC_Breathe.SelectedIndex = -1;
            this.m_txtGXBJC_Breathe.SelectedItem = null;
            this.m_txtGXBJC_Breathe.SelectionStart = 0;
            this.m_txtGXBJC_Breathe.Size = new System.Drawing.Size(87, 26);
            this.m_txtGXBJC_Breathe.TabIndex = 109;
            this.m_txtGXBJC_Breathe.TextBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_Breathe.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_txtGXBJC_SBP
            // 
            this.m_txtGXBJC_SBP.AccessibleDescription = "";
            this.m_txtGXBJC_SBP.BorderColor = System.Drawing.Color.Silver;
            this.m_txtGXBJC_SBP.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_SBP.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtGXBJC_SBP.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtGXBJC_SBP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtGXBJC_SBP.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGXBJC_SBP.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGXBJC_SBP.ListBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_SBP.ListForeColor = System.Drawing.Color.Black;
            this.m_txtGXBJC_SBP.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtGXBJC_SBP.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtGXBJC_SBP.Location = new System.Drawing.Point(48, 10);
            this.m_txtGXBJC_SBP.m_BlnEnableItemEventMenu = true;
            this.m_txtGXBJC_SBP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGXBJC_SBP.MaxLength = 32767;
            this.m_txtGXBJC_SBP.Name = "m_txtGXBJC_SBP";
            this.m_txtGXBJC_SBP.SelectedIndex = -1;
            this.m_txtGXBJC_SBP.SelectedItem = null;
            this.m_txtGXBJC_SBP.SelectionStart = 0;
            this.m_txtGXBJC_SBP.Size = new System.Drawing.Size(87, 26);
            this.m_txtGXBJC_SBP.TabIndex = 101;
            this.m_txtGXBJC_SBP.TextBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_SBP.TextForeColor = System.Drawing.Color.Black;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(611, 11);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(40, 20);
            this.label108.TabIndex = 108;
            this.label108.Text = "呼吸:";
            // 
            // m_txtGXBJC_DBP
            // 
            this.m_txtGXBJC_DBP.AccessibleDescription = "";
            this.m_txtGXBJC_DBP.BorderColor = System.Drawing.Color.Silver;
            this.m_txtGXBJC_DBP.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_DBP.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtGXBJC_DBP.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtGXBJC_DBP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtGXBJC_DBP.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGXBJC_DBP.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGXBJC_DBP.ListBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_DBP.ListForeColor = System.Drawing.Color.Black;
            this.m_txtGXBJC_DBP.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtGXBJC_DBP.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtGXBJC_DBP.Location = new System.Drawing.Point(193, 10);
            this.m_txtGXBJC_DBP.m_BlnEnableItemEventMenu = true;
            this.m_txtGXBJC_DBP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGXBJC_DBP.MaxLength = 32767;
            this.m_txtGXBJC_DBP.Name = "m_txtGXBJC_DBP";
            this.m_txtGXBJC_DBP.SelectedIndex = -1;
            this.m_txtGXBJC_DBP.SelectedItem = null;
            this.m_txtGXBJC_DBP.SelectionStart = 0;
            this.m_txtGXBJC_DBP.Size = new System.Drawing.Size(87, 26);
            this.m_txtGXBJC_DBP.TabIndex = 102;
            this.m_txtGXBJC_DBP.TextBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_DBP.TextForeColor = System.Drawing.Color.Black;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(511, 11);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(57, 20);
            this.label109.TabIndex = 107;
            this.label109.Text = "次/分钟";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(134, 12);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(61, 20);
            this.label112.TabIndex = 103;
            this.label112.Text = "mmHg/";
            // 
            // m_txtGXBJC_Pulstar
            // 
            this.m_txtGXBJC_Pulstar.AccessibleDescription = "";
            this.m_txtGXBJC_Pulstar.BorderColor = System.Drawing.Color.Silver;
            this.m_txtGXBJC_Pulstar.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_Pulstar.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtGXBJC_Pulstar.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtGXBJC_Pulstar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtGXBJC_Pulstar.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGXBJC_Pulstar.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGXBJC_Pulstar.ListBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_Pulstar.ListForeColor = System.Drawing.Color.Black;
            this.m_txtGXBJC_Pulstar.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtGXBJC_Pulstar.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtGXBJC_Pulstar.Location = new System.Drawing.Point(422, 9);
            this.m_txtGXBJC_Pulstar.m_BlnEnableItemEventMenu = true;
            this.m_txtGXBJC_Pulstar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGXBJC_Pulstar.MaxLength = 32767;
            this.m_txtGXBJC_Pulstar.Name = "m_txtGXBJC_Pulstar";
            this.m_txtGXBJC_Pulstar.SelectedIndex = -1;
            this.m_txtGXBJC_Pulstar.SelectedItem = null;
            this.m_txtGXBJC_Pulstar.SelectionStart = 0;
            this.m_txtGXBJC_Pulstar.Size = new System.Drawing.Size(87, 26);
            this.m_txtGXBJC_Pulstar.TabIndex = 106;
            this.m_txtGXBJC_Pulstar.TextBackColor = System.Drawing.Color.White;
            this.m_txtGXBJC_Pulstar.TextForeColor = System.Drawing.Color.Black;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(280, 12);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(55, 20);
            this.label111.TabIndex = 104;
            this.label111.Text = "mmHg";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(382, 12);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(40, 20);
            this.label110.TabIndex = 105;
            this.label110.Text = "脉搏:";
            // 
            // panel94
            // 
            this.panel94.Controls.Add(this.label114);
            this.panel94.Controls.Add(this.label115);
            this.panel94.Controls.Add(this.panel30);
            this.panel94.Controls.Add(this.panel31);
            this.panel94.Location = new System.Drawing.Point(94, 46);
            this.panel94.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel94.Name = "panel94";
            this.panel94.Size = new System.Drawing.Size(860, 114);
            this.panel94.TabIndex = 20;
            this.panel94.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(11, 79);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(54, 20);
            this.label114.TabIndex = 98;
            this.label114.Text = "并发症:";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(10, 8);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(52, 20);
            this.label115.TabIndex = 96;
            this.label115.Text = "症   状:";
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.m_chkGXBBFZ_XZPL);
            this.panel30.Controls.Add(this.m_chkGXBBFZ_XLSJ);
            this.panel30.Controls.Add(this.m_chkGXBBFZ_XYXXK);
            this.panel30.Controls.Add(this.m_chkGXBBFZ_XLSC);
            this.panel30.Location = new System.Drawing.Point(69, 69);
            this.panel30.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(783, 41);
            this.panel30.TabIndex = 99;
            //
            // m_chkGXBBFZ_XZPL
            //
            this.m_chkGXBBFZ_XZPL.AutoSize = true;
            this.m_chkGXBBFZ_XZPL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGXBBFZ_XZPL.Location = new System.Drawing.Point(322, 8);
            this.m_chkGXBBFZ_XZPL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGXBBFZ_XZPL.Name = "m_chkGXBBFZ_XZPL";
            this.m_chkGXBBFZ_XZPL.Size = new System.Drawing.Size(123, 24);
            this.m_chkGXBBFZ_XZPL.TabIndex = 3;
            this.m_chkGXBBFZ_XZPL.Text = "室壁瘤心脏破裂";
            this.m_chkGXBBFZ_XZPL.UseVisualStyleBackColor = true;
            //
            // m_chkGXBBFZ_XLSJ
            //
            this.m_chkGXBBFZ_XLSJ.AutoSize = true;
            this.m_chkGXBBFZ_XLSJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGXBBFZ_XLSJ.Location = new System.Drawing.Point(222, 8);
            this.m_chkGXBBFZ_XLSJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGXBBFZ_XLSJ.Name = "m_chkGXBBFZ_XLSJ";
            this.m_chkGXBBFZ_XLSJ.Size = new System.Drawing.Size(81, 24);
        }

        #endregion
    }
}

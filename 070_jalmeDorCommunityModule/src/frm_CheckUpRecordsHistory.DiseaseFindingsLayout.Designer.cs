namespace jalmeDor.CommunityModule
{
    partial class frm_CheckUpRecordsHistory
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart8()
        {
            this.panel64.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel64.Name = "panel64";
            this.panel64.Size = new System.Drawing.Size(912, 34);
            this.panel64.TabIndex = 1;
            // 
            // m_cboYBJB_QT
            // 
            this.m_cboYBJB_QT.AccessibleDescription = "";
            this.m_cboYBJB_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboYBJB_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboYBJB_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboYBJB_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboYBJB_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboYBJB_QT.Enabled = false;
            this.m_cboYBJB_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboYBJB_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboYBJB_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboYBJB_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboYBJB_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboYBJB_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboYBJB_QT.Location = new System.Drawing.Point(606, 4);
            this.m_cboYBJB_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboYBJB_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboYBJB_QT.MaxLength = 200;
            this.m_cboYBJB_QT.Name = "m_cboYBJB_QT";
            this.m_cboYBJB_QT.SelectedIndex = -1;
            this.m_cboYBJB_QT.SelectedItem = null;
            this.m_cboYBJB_QT.SelectionStart = 0;
            this.m_cboYBJB_QT.Size = new System.Drawing.Size(275, 26);
            this.m_cboYBJB_QT.TabIndex = 5;
            this.m_cboYBJB_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboYBJB_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkYBJB_BNZ
            // 
            this.m_chkYBJB_BNZ.AutoSize = true;
            this.m_chkYBJB_BNZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYBJB_BNZ.Location = new System.Drawing.Point(442, 5);
            this.m_chkYBJB_BNZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYBJB_BNZ.Name = "m_chkYBJB_BNZ";
            this.m_chkYBJB_BNZ.Size = new System.Drawing.Size(57, 16);
            this.m_chkYBJB_BNZ.TabIndex = 3;
            this.m_chkYBJB_BNZ.Text = "白内障";
            this.m_chkYBJB_BNZ.UseVisualStyleBackColor = true;
            // 
            // m_chkYBJB_SRTSZ
            // 
            this.m_chkYBJB_SRTSZ.AutoSize = true;
            this.m_chkYBJB_SRTSZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYBJB_SRTSZ.Location = new System.Drawing.Point(298, 5);
            this.m_chkYBJB_SRTSZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYBJB_SRTSZ.Name = "m_chkYBJB_SRTSZ";
            this.m_chkYBJB_SRTSZ.Size = new System.Drawing.Size(81, 16);
            this.m_chkYBJB_SRTSZ.TabIndex = 2;
            this.m_chkYBJB_SRTSZ.Text = "视乳头水肿";
            this.m_chkYBJB_SRTSZ.UseVisualStyleBackColor = true;
            // 
            // m_chkYBJB_WFX
            // 
            this.m_chkYBJB_WFX.AutoSize = true;
            this.m_chkYBJB_WFX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYBJB_WFX.Location = new System.Drawing.Point(10, 5);
            this.m_chkYBJB_WFX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYBJB_WFX.Name = "m_chkYBJB_WFX";
            this.m_chkYBJB_WFX.Size = new System.Drawing.Size(57, 16);
            this.m_chkYBJB_WFX.TabIndex = 0;
            this.m_chkYBJB_WFX.Text = "未发现";
            this.m_chkYBJB_WFX.UseVisualStyleBackColor = true;
            // 
            // m_chkYBJB_SWM
            // 
            this.m_chkYBJB_SWM.AutoSize = true;
            this.m_chkYBJB_SWM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYBJB_SWM.Location = new System.Drawing.Point(113, 5);
            this.m_chkYBJB_SWM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYBJB_SWM.Name = "m_chkYBJB_SWM";
            this.m_chkYBJB_SWM.Size = new System.Drawing.Size(117, 16);
            this.m_chkYBJB_SWM.TabIndex = 1;
            this.m_chkYBJB_SWM.Text = "视网膜出血或渗出";
            this.m_chkYBJB_SWM.UseVisualStyleBackColor = true;
            // 
            // m_chkYBJB_QT
            // 
            this.m_chkYBJB_QT.AutoSize = true;
            this.m_chkYBJB_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYBJB_QT.Location = new System.Drawing.Point(546, 5);
            this.m_chkYBJB_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYBJB_QT.Name = "m_chkYBJB_QT";
            this.m_chkYBJB_QT.Size = new System.Drawing.Size(45, 16);
            this.m_chkYBJB_QT.TabIndex = 4;
            this.m_chkYBJB_QT.Text = "其他";
            this.m_chkYBJB_QT.UseVisualStyleBackColor = true;
            // 
            // panel62
            // 
            this.panel62.Controls.Add(this.m_cboXZJB_QT);
            this.panel62.Controls.Add(this.m_chkXZJB_XJT);
            this.panel62.Controls.Add(this.m_chkXZJB_WFX);
            this.panel62.Controls.Add(this.m_chkXZJB_XJGS);
            this.panel62.Controls.Add(this.m_chkXZJB_QT);
            this.panel62.Controls.Add(this.m_chkXZJB_XQQTT);
            this.panel62.Controls.Add(this.m_chkXZJB_CXX);
            this.panel62.Controls.Add(this.m_chkXZJB_GZD);
            this.panel62.Location = new System.Drawing.Point(196, 331);
            this.panel62.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel62.Name = "panel62";
            this.panel62.Size = new System.Drawing.Size(947, 66);
            this.panel62.TabIndex = 16;
            // 
            // m_cboXZJB_QT
            // 
            this.m_cboXZJB_QT.AccessibleDescription = "";
            this.m_cboXZJB_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboXZJB_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboXZJB_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboXZJB_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboXZJB_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboXZJB_QT.Enabled = false;
            this.m_cboXZJB_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXZJB_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXZJB_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboXZJB_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboXZJB_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboXZJB_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboXZJB_QT.Location = new System.Drawing.Point(71, 34);
            this.m_cboXZJB_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboXZJB_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboXZJB_QT.MaxLength = 200;
            this.m_cboXZJB_QT.Name = "m_cboXZJB_QT";
            this.m_cboXZJB_QT.SelectedIndex = -1;
            this.m_cboXZJB_QT.SelectedItem = null;
            this.m_cboXZJB_QT.SelectionStart = 0;
            this.m_cboXZJB_QT.Size = new System.Drawing.Size(833, 26);
            this.m_cboXZJB_QT.TabIndex = 7;
            this.m_cboXZJB_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboXZJB_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkXZJB_XJT
            // 
            this.m_chkXZJB_XJT.AutoSize = true;
            this.m_chkXZJB_XJT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkXZJB_XJT.Location = new System.Drawing.Point(306, 5);
            this.m_chkXZJB_XJT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkXZJB_XJT.Name = "m_chkXZJB_XJT";
            this.m_chkXZJB_XJT.Size = new System.Drawing.Size(57, 16);
            this.m_chkXZJB_XJT.TabIndex = 2;
            this.m_chkXZJB_XJT.Text = "心绞痛";
            this.m_chkXZJB_XJT.UseVisualStyleBackColor = true;
            // 
            // m_chkXZJB_WFX
            // 
            this.m_chkXZJB_WFX.AutoSize = true;
            this.m_chkXZJB_WFX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkXZJB_WFX.Location = new System.Drawing.Point(10, 5);
            this.m_chkXZJB_WFX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkXZJB_WFX.Name = "m_chkXZJB_WFX";
            this.m_chkXZJB_WFX.Size = new System.Drawing.Size(57, 16);
            this.m_chkXZJB_WFX.TabIndex = 0;
            this.m_chkXZJB_WFX.Text = "未发现";
            this.m_chkXZJB_WFX.UseVisualStyleBackColor = true;
            // 
            // m_chkXZJB_XJGS
            // 
            this.m_chkXZJB_XJGS.AutoSize = true;
            this.m_chkXZJB_XJGS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkXZJB_XJGS.Location = new System.Drawing.Point(131, 5);
            this.m_chkXZJB_XJGS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkXZJB_XJGS.Name = "m_chkXZJB_XJGS";
            this.m_chkXZJB_XJGS.Size = new System.Drawing.Size(69, 16);
            this.m_chkXZJB_XJGS.TabIndex = 1;
            this.m_chkXZJB_XJGS.Text = "心肌梗死";
            this.m_chkXZJB_XJGS.UseVisualStyleBackColor = true;
            // 
            // m_chkXZJB_QT
            // 
            this.m_chkXZJB_QT.AutoSize = true;
            this.m_chkXZJB_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkXZJB_QT.Location = new System.Drawing.Point(10, 34);
            this.m_chkXZJB_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkXZJB_QT.Name = "m_chkXZJB_QT";
            this.m_chkXZJB_QT.Size = new System.Drawing.Size(45, 16);
            this.m_chkXZJB_QT.TabIndex = 6;
            this.m_chkXZJB_QT.Text = "其他";
            this.m_chkXZJB_QT.UseVisualStyleBackColor = true;
            // 
            // m_chkXZJB_XQQTT
            // 
            this.m_chkXZJB_XQQTT.AutoSize = true;
            this.m_chkXZJB_XQQTT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkXZJB_XQQTT.Location = new System.Drawing.Point(849, 5);
            this.m_chkXZJB_XQQTT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkXZJB_XQQTT.Name = "m_chkXZJB_XQQTT";
            this.m_chkXZJB_XQQTT.Size = new System.Drawing.Size(81, 16);
            this.m_chkXZJB_XQQTT.TabIndex = 5;
            this.m_chkXZJB_XQQTT.Text = "心前区疼痛";
            this.m_chkXZJB_XQQTT.UseVisualStyleBackColor = true;
            // 
            // m_chkXZJB_CXX
            // 
            this.m_chkXZJB_CXX.AutoSize = true;
            this.m_chkXZJB_CXX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkXZJB_CXX.Location = new System.Drawing.Point(670, 5);
            this.m_chkXZJB_CXX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkXZJB_CXX.Name = "m_chkXZJB_CXX";
            this.m_chkXZJB_CXX.Size = new System.Drawing.Size(105, 16);
            this.m_chkXZJB_CXX.TabIndex = 4;
            this.m_chkXZJB_CXX.Text = "充血性心力衰竭";
            this.m_chkXZJB_CXX.UseVisualStyleBackColor = true;
            // 
            // m_chkXZJB_GZD
            // 
            this.m_chkXZJB_GZD.AutoSize = true;
            this.m_chkXZJB_GZD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkXZJB_GZD.Location = new System.Drawing.Point(472, 5);
            this.m_chkXZJB_GZD.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkXZJB_GZD.Name = "m_chkXZJB_GZD";
            this.m_chkXZJB_GZD.Size = new System.Drawing.Size(117, 16);
            this.m_chkXZJB_GZD.TabIndex = 3;
            this.m_chkXZJB_GZD.Text = "冠状动脉血运重建";
            this.m_chkXZJB_GZD.UseVisualStyleBackColor = true;
            // 
            // panel61
            // 
            this.panel61.Controls.Add(this.m_cboSZJB_QT);
            this.panel61.Controls.Add(this.m_chkSZJB_SGNSJ);
            this.panel61.Controls.Add(this.m_chkSZJB_WFX);
            this.panel61.Controls.Add(this.m_chkSZJB_TNBSB);
            this.panel61.Controls.Add(this.m_chkSZJB_QT);
            this.panel61.Controls.Add(this.m_chkSZJB_MXSY);
            this.panel61.Controls.Add(this.m_chkSZJB_JXSY);
            this.panel61.Location = new System.Drawing.Point(196, 257);
            this.panel61.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel61.Name = "panel61";
            this.panel61.Size = new System.Drawing.Size(947, 64);
            this.panel61.TabIndex = 15;
            // 
            // m_cboSZJB_QT
            // 
            this.m_cboSZJB_QT.AccessibleDescription = "";
            this.m_cboSZJB_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboSZJB_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboSZJB_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSZJB_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSZJB_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSZJB_QT.Enabled = false;
            this.m_cboSZJB_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSZJB_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSZJB_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboSZJB_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSZJB_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSZJB_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSZJB_QT.Location = new System.Drawing.Point(71, 32);
            this.m_cboSZJB_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboSZJB_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboSZJB_QT.MaxLength = 200;
            this.m_cboSZJB_QT.Name = "m_cboSZJB_QT";
            this.m_cboSZJB_QT.SelectedIndex = -1;
            this.m_cboSZJB_QT.SelectedItem = null;
            this.m_cboSZJB_QT.SelectionStart = 0;
            this.m_cboSZJB_QT.Size = new System.Drawing.Size(833, 26);
            this.m_cboSZJB_QT.TabIndex = 6;
            this.m_cboSZJB_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboSZJB_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkSZJB_SGNSJ
            // 
            this.m_chkSZJB_SGNSJ.AutoSize = true;
            this.m_chkSZJB_SGNSJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkSZJB_SGNSJ.Location = new System.Drawing.Point(306, 5);
            this.m_chkSZJB_SGNSJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkSZJB_SGNSJ.Name = "m_chkSZJB_SGNSJ";
            this.m_chkSZJB_SGNSJ.Size = new System.Drawing.Size(81, 16);
            this.m_chkSZJB_SGNSJ.TabIndex = 2;
            this.m_chkSZJB_SGNSJ.Text = "肾功能衰竭";
            this.m_chkSZJB_SGNSJ.UseVisualStyleBackColor = true;
            // 
            // m_chkSZJB_WFX
            // 
            this.m_chkSZJB_WFX.AutoSize = true;
            this.m_chkSZJB_WFX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkSZJB_WFX.Location = new System.Drawing.Point(10, 5);
            this.m_chkSZJB_WFX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkSZJB_WFX.Name = "m_chkSZJB_WFX";
            this.m_chkSZJB_WFX.Size = new System.Drawing.Size(57, 16);
            this.m_chkSZJB_WFX.TabIndex = 0;
            this.m_chkSZJB_WFX.Text = "未发现";
            this.m_chkSZJB_WFX.UseVisualStyleBackColor = true;
            // 
            // m_chkSZJB_TNBSB
            // 
            this.m_chkSZJB_TNBSB.AutoSize = true;
            this.m_chkSZJB_TNBSB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkSZJB_TNBSB.Location = new System.Drawing.Point(131, 5);
            this.m_chkSZJB_TNBSB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkSZJB_TNBSB.Name = "m_chkSZJB_TNBSB";
            this.m_chkSZJB_TNBSB.Size = new System.Drawing.Size(81, 16);
            this.m_chkSZJB_TNBSB.TabIndex = 1;
            this.m_chkSZJB_TNBSB.Text = "糖尿病肾病";
            this.m_chkSZJB_TNBSB.UseVisualStyleBackColor = true;
            // 
            // m_chkSZJB_QT
            // 
            this.m_chkSZJB_QT.AutoSize = true;
            this.m_chkSZJB_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkSZJB_QT.Location = new System.Drawing.Point(10, 33);
            this.m_chkSZJB_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkSZJB_QT.Name = "m_chkSZJB_QT";
            this.m_chkSZJB_QT.Size = new System.Drawing.Size(45, 16);
            this.m_chkSZJB_QT.TabIndex = 5;
            this.m_chkSZJB_QT.Text = "其他";
            this.m_chkSZJB_QT.UseVisualStyleBackColor = true;
            // 
            // m_chkSZJB_MXSY
            // 
            this.m_chkSZJB_MXSY.AutoSize = true;
            this.m_chkSZJB_MXSY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkSZJB_MXSY.Location = new System.Drawing.Point(670, 5);
            this.m_chkSZJB_MXSY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkSZJB_MXSY.Name = "m_chkSZJB_MXSY";
            this.m_chkSZJB_MXSY.Size = new System.Drawing.Size(69, 16);
            this.m_chkSZJB_MXSY.TabIndex = 4;
            this.m_chkSZJB_MXSY.Text = "慢性肾炎";
            this.m_chkSZJB_MXSY.UseVisualStyleBackColor = true;
            // 
            // m_chkSZJB_JXSY
            // 
            this.m_chkSZJB_JXSY.AutoSize = true;
            this.m_chkSZJB_JXSY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkSZJB_JXSY.Location = new System.Drawing.Point(472, 5);
            this.m_chkSZJB_JXSY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkSZJB_JXSY.Name = "m_chkSZJB_JXSY";
            this.m_chkSZJB_JXSY.Size = new System.Drawing.Size(69, 16);
            this.m_chkSZJB_JXSY.TabIndex = 3;
            this.m_chkSZJB_JXSY.Text = "急性肾炎";
            this.m_chkSZJB_JXSY.UseVisualStyleBackColor = true;
            // 
            // panel66
            // 
            this.panel66.Controls.Add(this.m_rdbSJXTJB_Y);
            this.panel66.Controls.Add(this.m_rdbSJXTJB_WFX);
            this.panel66.Location = new System.Drawing.Point(196, 495);
            this.panel66.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel66.Name = "panel66";
            this.panel66.Size = new System.Drawing.Size(169, 34);
            this.panel66.TabIndex = 2;
            // 
            // m_rdbSJXTJB_Y
            // 
            this.m_rdbSJXTJB_Y.AutoSize = true;
            this.m_rdbSJXTJB_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSJXTJB_Y.Location = new System.Drawing.Point(105, 5);
            this.m_rdbSJXTJB_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbSJXTJB_Y.Name = "m_rdbSJXTJB_Y";
            this.m_rdbSJXTJB_Y.Size = new System.Drawing.Size(34, 16);
            this.m_rdbSJXTJB_Y.TabIndex = 1;
            this.m_rdbSJXTJB_Y.TabStop = true;
            this.m_rdbSJXTJB_Y.Text = "有";
            this.m_rdbSJXTJB_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbSJXTJB_WFX
            // 
            this.m_rdbSJXTJB_WFX.AutoSize = true;
            this.m_rdbSJXTJB_WFX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSJXTJB_WFX.Location = new System.Drawing.Point(10, 5);
            this.m_rdbSJXTJB_WFX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbSJXTJB_WFX.Name = "m_rdbSJXTJB_WFX";
            this.m_rdbSJXTJB_WFX.Size = new System.Drawing.Size(58, 16);
            this.m_rdbSJXTJB_WFX.TabIndex = 0;
            this.m_rdbSJXTJB_WFX.TabStop = true;
            this.m_rdbSJXTJB_WFX.Text = "未发现";
            this.m_rdbSJXTJB_WFX.UseVisualStyleBackColor = true;
            // 
            // panel60
            // 
            this.panel60.Controls.Add(this.m_cboNXGJB_QT);
            this.panel60.Controls.Add(this.m_chkNXGJB_NCX);
            this.panel60.Controls.Add(this.m_chkNXGJB_WFX);
            this.panel60.Controls.Add(this.m_chkNXGJB_QXXZZ);
            this.panel60.Controls.Add(this.m_chkNXGJB_QT);
            this.panel60.Controls.Add(this.m_chkNXGJB_DZX);
            this.panel60.Controls.Add(this.m_chkNXGJB_ZWM);
            this.panel60.Location = new System.Drawing.Point(196, 183);
            this.panel60.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel60.Name = "panel60";
            this.panel60.Size = new System.Drawing.Size(947, 64);
            this.panel60.TabIndex = 14;
            // 
            // m_cboNXGJB_QT
            // 
            this.m_cboNXGJB_QT.AccessibleDescription = "";
            this.m_cboNXGJB_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboNXGJB_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboNXGJB_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboNXGJB_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboNXGJB_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboNXGJB_QT.Enabled = false;
            this.m_cboNXGJB_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNXGJB_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboNXGJB_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboNXGJB_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboNXGJB_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboNXGJB_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboNXGJB_QT.Location = new System.Drawing.Point(71, 32);
            this.m_cboNXGJB_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboNXGJB_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboNXGJB_QT.MaxLength = 200;
            this.m_cboNXGJB_QT.Name = "m_cboNXGJB_QT";
            this.m_cboNXGJB_QT.SelectedIndex = -1;
            this.m_cboNXGJB_QT.SelectedItem = null;
            this.m_cboNXGJB_QT.SelectionStart = 0;
            this.m_cboNXGJB_QT.Size = new System.Drawing.Size(833, 26);
            this.m_cboNXGJB_QT.TabIndex = 6;
            this.m_cboNXGJB_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboNXGJB_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkNXGJB_NCX
            // 
            this.m_chkNXGJB_NCX.AutoSize = true;
            this.m_chkNXGJB_NCX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkNXGJB_NCX.Location = new System.Drawing.Point(306, 5);
            this.m_chkNXGJB_NCX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkNXGJB_NCX.Name = "m_chkNXGJB_NCX";
            this.m_chkNXGJB_NCX.Size = new System.Drawing.Size(57, 16);
            this.m_chkNXGJB_NCX.TabIndex = 2;
            this.m_chkNXGJB_NCX.Text = "脑出血";
            this.m_chkNXGJB_NCX.UseVisualStyleBackColor = true;
            // 
            // m_chkNXGJB_WFX
            // 
            this.m_chkNXGJB_WFX.AutoSize = true;
            this.m_chkNXGJB_WFX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkNXGJB_WFX.Location = new System.Drawing.Point(10, 5);
            this.m_chkNXGJB_WFX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkNXGJB_WFX.Name = "m_chkNXGJB_WFX";
            this.m_chkNXGJB_WFX.Size = new System.Drawing.Size(57, 16);
            this.m_chkNXGJB_WFX.TabIndex = 0;
            this.m_chkNXGJB_WFX.Text = "未发现";
            this.m_chkNXGJB_WFX.UseVisualStyleBackColor = true;
            // 
            // m_chkNXGJB_QXXZZ
            // 
            this.m_chkNXGJB_QXXZZ.AutoSize = true;
            this.m_chkNXGJB_QXXZZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkNXGJB_QXXZZ.Location = new System.Drawing.Point(131, 5);
            this.m_chkNXGJB_QXXZZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkNXGJB_QXXZZ.Name = "m_chkNXGJB_QXXZZ";
            this.m_chkNXGJB_QXXZZ.Size = new System.Drawing.Size(81, 16);
            this.m_chkNXGJB_QXXZZ.TabIndex = 1;
            this.m_chkNXGJB_QXXZZ.Text = "缺血性卒中";
            this.m_chkNXGJB_QXXZZ.UseVisualStyleBackColor = true;
            // 
            // m_chkNXGJB_QT
            // 
            this.m_chkNXGJB_QT.AutoSize = true;
            this.m_chkNXGJB_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkNXGJB_QT.Location = new System.Drawing.Point(10, 33);
            this.m_chkNXGJB_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkNXGJB_QT.Name = "m_chkNXGJB_QT";
            this.m_chkNXGJB_QT.Size = new System.Drawing.Size(45, 16);
            this.m_chkNXGJB_QT.TabIndex = 5;
            this.m_chkNXGJB_QT.Text = "其他";
            this.m_chkNXGJB_QT.UseVisualStyleBackColor = true;
            // 
            // m_chkNXGJB_DZX
            // 
            this.m_chkNXGJB_DZX.AutoSize = true;
            this.m_chkNXGJB_DZX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkNXGJB_DZX.Location = new System.Drawing.Point(670, 6);
            this.m_chkNXGJB_DZX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkNXGJB_DZX.Name = "m_chkNXGJB_DZX";
            this.m_chkNXGJB_DZX.Size = new System.Drawing.Size(117, 16);
            this.m_chkNXGJB_DZX.TabIndex = 4;
            this.m_chkNXGJB_DZX.Text = "短暂性脑缺血发作";
            this.m_chkNXGJB_DZX.UseVisualStyleBackColor = true;
            // 
            // m_chkNXGJB_ZWM
            // 
            this.m_chkNXGJB_ZWM.AutoSize = true;
            this.m_chkNXGJB_ZWM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkNXGJB_ZWM.Location = new System.Drawing.Point(472, 6);
            this.m_chkNXGJB_ZWM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkNXGJB_ZWM.Name = "m_chkNXGJB_ZWM";
            this.m_chkNXGJB_ZWM.Size = new System.Drawing.Size(105, 16);
            this.m_chkNXGJB_ZWM.TabIndex = 3;
            this.m_chkNXGJB_ZWM.Text = "蛛网膜下腔出血";
            this.m_chkNXGJB_ZWM.UseVisualStyleBackColor = true;
            // 
            // panel59
            // 
            this.panel59.Controls.Add(this.m_rdbTBZ_QXS);
            this.panel59.Controls.Add(this.m_rdbTBZ_S);
            this.panel59.Location = new System.Drawing.Point(790, 107);
            this.panel59.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel59.Name = "panel59";
            this.panel59.Size = new System.Drawing.Size(183, 34);
            this.panel59.TabIndex = 13;
            // 
            // m_rdbTBZ_QXS
            // 
            this.m_rdbTBZ_QXS.AutoSize = true;
            this.m_rdbTBZ_QXS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTBZ_QXS.Location = new System.Drawing.Point(78, 5);
            this.m_rdbTBZ_QXS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbTBZ_QXS.Name = "m_rdbTBZ_QXS";
            this.m_rdbTBZ_QXS.Size = new System.Drawing.Size(58, 16);
            this.m_rdbTBZ_QXS.TabIndex = 1;
            this.m_rdbTBZ_QXS.TabStop = true;
            this.m_rdbTBZ_QXS.Text = "倾向是";
            this.m_rdbTBZ_QXS.UseVisualStyleBackColor = true;
            // 
            // m_rdbTBZ_S
            // 
            this.m_rdbTBZ_S.AutoSize = true;
            this.m_rdbTBZ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTBZ_S.Location = new System.Drawing.Point(11, 5);
            this.m_rdbTBZ_S.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbTBZ_S.Name = "m_rdbTBZ_S";
            this.m_rdbTBZ_S.Size = new System.Drawing.Size(34, 16);
            this.m_rdbTBZ_S.TabIndex = 0;
            this.m_rdbTBZ_S.TabStop = true;
            this.m_rdbTBZ_S.Text = "是";
            this.m_rdbTBZ_S.UseVisualStyleBackColor = true;
            // 
            // m_cboSJXTJB
            // 
            this.m_cboSJXTJB.AccessibleDescription = "";
            this.m_cboSJXTJB.BorderColor = System.Drawing.Color.Silver;
            this.m_cboSJXTJB.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboSJXTJB.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSJXTJB.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSJXTJB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSJXTJB.Enabled = false;
            this.m_cboSJXTJB.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSJXTJB.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSJXTJB.ListBackColor = System.Drawing.Color.White;
            this.m_cboSJXTJB.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSJXTJB.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSJXTJB.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSJXTJB.Location = new System.Drawing.Point(370, 499);
            this.m_cboSJXTJB.m_BlnEnableItemEventMenu = true;
            this.m_cboSJXTJB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboSJXTJB.MaxLength = 200;
            this.m_cboSJXTJB.Name = "m_cboSJXTJB";
            this.m_cboSJXTJB.SelectedIndex = -1;
            this.m_cboSJXTJB.SelectedItem = null;
            this.m_cboSJXTJB.SelectionStart = 0;
            this.m_cboSJXTJB.Size = new System.Drawing.Size(686, 26);
            this.m_cboSJXTJB.TabIndex = 3;
            this.m_cboSJXTJB.TextBackColor = System.Drawing.Color.White;
            this.m_cboSJXTJB.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel56
            // 
            this.panel56.Controls.Add(this.m_rdbSRZ_QXS);
            this.panel56.Controls.Add(this.m_rdbSRZ_S);
            this.panel56.Location = new System.Drawing.Point(790, 74);
            this.panel56.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel56.Name = "panel56";
            this.panel56.Size = new System.Drawing.Size(183, 34);
            this.panel56.TabIndex = 10;
            // 
            // m_rdbSRZ_QXS
            // 
            this.m_rdbSRZ_QXS.AutoSize = true;
            this.m_rdbSRZ_QXS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSRZ_QXS.Location = new System.Drawing.Point(78, 5);
            this.m_rdbSRZ_QXS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbSRZ_QXS.Name = "m_rdbSRZ_QXS";
            this.m_rdbSRZ_QXS.Size = new System.Drawing.Size(58, 16);
            this.m_rdbSRZ_QXS.TabIndex = 1;
            this.m_rdbSRZ_QXS.TabStop = true;
            this.m_rdbSRZ_QXS.Text = "倾向是";
            this.m_rdbSRZ_QXS.UseVisualStyleBackColor = true;
            // 
            // m_rdbSRZ_S
            // 
            this.m_rdbSRZ_S.AutoSize = true;
            this.m_rdbSRZ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSRZ_S.Location = new System.Drawing.Point(11, 5);
            this.m_rdbSRZ_S.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbSRZ_S.Name = "m_rdbSRZ_S";
            this.m_rdbSRZ_S.Size = new System.Drawing.Size(34, 16);
            this.m_rdbSRZ_S.TabIndex = 0;
            this.m_rdbSRZ_S.TabStop = true;
            this.m_rdbSRZ_S.Text = "是";
            this.m_rdbSRZ_S.UseVisualStyleBackColor = true;
            // 
            // panel53
            // 
            this.panel53.Controls.Add(this.m_rdbYANGXZ_QXS);
            this.panel53.Controls.Add(this.m_rdbYANGXZ_S);
            this.panel53.Location = new System.Drawing.Point(790, 41);
            this.panel53.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel53.Name = "panel53";
            this.panel53.Size = new System.Drawing.Size(183, 34);
            this.panel53.TabIndex = 7;
            // 
            // m_rdbYANGXZ_QXS
            // 
            this.m_rdbYANGXZ_QXS.AutoSize = true;
            this.m_rdbYANGXZ_QXS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYANGXZ_QXS.Location = new System.Drawing.Point(78, 5);
            this.m_rdbYANGXZ_QXS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYANGXZ_QXS.Name = "m_rdbYANGXZ_QXS";
            this.m_rdbYANGXZ_QXS.Size = new System.Drawing.Size(58, 16);
            this.m_rdbYANGXZ_QXS.TabIndex = 1;
            this.m_rdbYANGXZ_QXS.TabStop = true;
            this.m_rdbYANGXZ_QXS.Text = "倾向是";
            this.m_rdbYANGXZ_QXS.UseVisualStyleBackColor = true;
            // 
            // m_rdbYANGXZ_S
            // 
            this.m_rdbYANGXZ_S.AutoSize = true;
            this.m_rdbYANGXZ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYANGXZ_S.Location = new System.Drawing.Point(11, 5);
            this.m_rdbYANGXZ_S.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYANGXZ_S.Name = "m_rdbYANGXZ_S";
            this.m_rdbYANGXZ_S.Size = new System.Drawing.Size(34, 16);
            this.m_rdbYANGXZ_S.TabIndex = 0;
            this.m_rdbYANGXZ_S.TabStop = true;
            this.m_rdbYANGXZ_S.Text = "是";
            this.m_rdbYANGXZ_S.UseVisualStyleBackColor = true;
            // 
            // label197
            // 
            this.label197.AutoSize = true;
            this.label197.Location = new System.Drawing.Point(94, 546);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(96, 20);
            this.label197.TabIndex = 55;
            this.label197.Text = "其他系统疾病:";
            // 
            // panel58
            // 
            this.panel58.Controls.Add(this.m_rdbQYZ_QXS);
            this.panel58.Controls.Add(this.m_rdbQYZ_S);
            this.panel58.Location = new System.Drawing.Point(496, 107);
            this.panel58.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel58.Name = "panel58";
            this.panel58.Size = new System.Drawing.Size(183, 34);
            this.panel58.TabIndex = 12;
            // 
            // m_rdbQYZ_QXS
            // 
            this.m_rdbQYZ_QXS.AutoSize = true;
            this.m_rdbQYZ_QXS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQYZ_QXS.Location = new System.Drawing.Point(78, 5);
            this.m_rdbQYZ_QXS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbQYZ_QXS.Name = "m_rdbQYZ_QXS";
            this.m_rdbQYZ_QXS.Size = new System.Drawing.Size(58, 16);
            this.m_rdbQYZ_QXS.TabIndex = 1;
            this.m_rdbQYZ_QXS.TabStop = true;
            this.m_rdbQYZ_QXS.Text = "倾向是";
            this.m_rdbQYZ_QXS.UseVisualStyleBackColor = true;
            // 
            // m_rdbQYZ_S
            // 
            this.m_rdbQYZ_S.AutoSize = true;
            this.m_rdbQYZ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQYZ_S.Location = new System.Drawing.Point(11, 5);
            this.m_rdbQYZ_S.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbQYZ_S.Name = "m_rdbQYZ_S";
            this.m_rdbQYZ_S.Size = new System.Drawing.Size(34, 16);
            this.m_rdbQYZ_S.TabIndex = 0;
            this.m_rdbQYZ_S.TabStop = true;
            this.m_rdbQYZ_S.Text = "是";
            this.m_rdbQYZ_S.UseVisualStyleBackColor = true;
            // 
            // panel55
            // 
            this.panel55.Controls.Add(this.m_rdbDSZ_QXS);
            this.panel55.Controls.Add(this.m_rdbDSZ_S);
            this.panel55.Location = new System.Drawing.Point(496, 74);
            this.panel55.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel55.Name = "panel55";
            this.panel55.Size = new System.Drawing.Size(183, 34);
            this.panel55.TabIndex = 9;
            // 
            // m_rdbDSZ_QXS
            // 
            this.m_rdbDSZ_QXS.AutoSize = true;
            this.m_rdbDSZ_QXS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbDSZ_QXS.Location = new System.Drawing.Point(78, 5);
            this.m_rdbDSZ_QXS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbDSZ_QXS.Name = "m_rdbDSZ_QXS";
            this.m_rdbDSZ_QXS.Size = new System.Drawing.Size(58, 16);
            this.m_rdbDSZ_QXS.TabIndex = 1;
            this.m_rdbDSZ_QXS.TabStop = true;
            this.m_rdbDSZ_QXS.Text = "倾向是";
            this.m_rdbDSZ_QXS.UseVisualStyleBackColor = true;
            // 
            // m_rdbDSZ_S
            // 
            this.m_rdbDSZ_S.AutoSize = true;
            this.m_rdbDSZ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbDSZ_S.Location = new System.Drawing.Point(11, 5);
            this.m_rdbDSZ_S.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbDSZ_S.Name = "m_rdbDSZ_S";
            this.m_rdbDSZ_S.Size = new System.Drawing.Size(34, 16);
            this.m_rdbDSZ_S.TabIndex = 0;
            this.m_rdbDSZ_S.TabStop = true;
            this.m_rdbDSZ_S.Text = "是";
            this.m_rdbDSZ_S.UseVisualStyleBackColor = true;
            // 
            // m_cboQTXTJB
            // 
            this.m_cboQTXTJB.AccessibleDescription = "";
            this.m_cboQTXTJB.BorderColor = System.Drawing.Color.Silver;
            this.m_cboQTXTJB.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboQTXTJB.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboQTXTJB.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboQTXTJB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboQTXTJB.Enabled = false;
            this.m_cboQTXTJB.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboQTXTJB.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboQTXTJB.ListBackColor = System.Drawing.Color.White;
            this.m_cboQTXTJB.ListForeColor = System.Drawing.Color.Black;
            this.m_cboQTXTJB.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboQTXTJB.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboQTXTJB.Location = new System.Drawing.Point(370, 544);
            this.m_cboQTXTJB.m_BlnEnableItemEventMenu = true;
            this.m_cboQTXTJB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboQTXTJB.MaxLength = 200;
            this.m_cboQTXTJB.Name = "m_cboQTXTJB";
            this.m_cboQTXTJB.SelectedIndex = -1;
            this.m_cboQTXTJB.SelectedItem = null;
            this.m_cboQTXTJB.SelectionStart = 0;
            this.m_cboQTXTJB.Size = new System.Drawing.Size(686, 26);
            this.m_cboQTXTJB.TabIndex = 5;
            this.m_cboQTXTJB.TextBackColor = System.Drawing.Color.White;
            this.m_cboQTXTJB.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel52
            // 
            this.panel52.Controls.Add(this.m_rdbQXZ_QXS);
            this.panel52.Controls.Add(this.m_rdbQXZ_S);
            this.panel52.Location = new System.Drawing.Point(496, 41);
            this.panel52.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel52.Name = "panel52";
            this.panel52.Size = new System.Drawing.Size(183, 34);
            this.panel52.TabIndex = 6;
            // 
            // m_rdbQXZ_QXS
            // 
            this.m_rdbQXZ_QXS.AutoSize = true;
            this.m_rdbQXZ_QXS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQXZ_QXS.Location = new System.Drawing.Point(78, 5);
            this.m_rdbQXZ_QXS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbQXZ_QXS.Name = "m_rdbQXZ_QXS";
            this.m_rdbQXZ_QXS.Size = new System.Drawing.Size(58, 16);
            this.m_rdbQXZ_QXS.TabIndex = 1;
            this.m_rdbQXZ_QXS.TabStop = true;
            this.m_rdbQXZ_QXS.Text = "倾向是";
            this.m_rdbQXZ_QXS.UseVisualStyleBackColor = true;
            // 
            // m_rdbQXZ_S
            // 
            this.m_rdbQXZ_S.AutoSize = true;
            this.m_rdbQXZ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQXZ_S.Location = new System.Drawing.Point(11, 5);
            this.m_rdbQXZ_S.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbQXZ_S.Name = "m_rdbQXZ_S";
            this.m_rdbQXZ_S.Size = new System.Drawing.Size(34, 16);
            this.m_rdbQXZ_S.TabIndex = 0;
            this.m_rdbQXZ_S.TabStop = true;
            this.m_rdbQXZ_S.Text = "是";
            this.m_rdbQXZ_S.UseVisualStyleBackColor = true;
            // 
            // panel57
            // 
            this.panel57.Controls.Add(this.m_rdbXYZ_QXS);
            this.panel57.Controls.Add(this.m_rdbXYZ_S);
            this.panel57.Location = new System.Drawing.Point(196, 107);
            this.panel57.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel57.Name = "panel57";
            this.panel57.Size = new System.Drawing.Size(183, 34);
            this.panel57.TabIndex = 11;
            // 
            // m_rdbXYZ_QXS
            // 
            this.m_rdbXYZ_QXS.AutoSize = true;
            this.m_rdbXYZ_QXS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXYZ_QXS.Location = new System.Drawing.Point(78, 5);
            this.m_rdbXYZ_QXS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXYZ_QXS.Name = "m_rdbXYZ_QXS";
            this.m_rdbXYZ_QXS.Size = new System.Drawing.Size(58, 16);
            this.m_rdbXYZ_QXS.TabIndex = 1;
            this.m_rdbXYZ_QXS.TabStop = true;
            this.m_rdbXYZ_QXS.Text = "倾向是";
            this.m_rdbXYZ_QXS.UseVisualStyleBackColor = true;
            // 
            // m_rdbXYZ_S
            // 
            this.m_rdbXYZ_S.AutoSize = true;
            this.m_rdbXYZ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXYZ_S.Location = new System.Drawing.Point(11, 5);
            this.m_rdbXYZ_S.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXYZ_S.Name = "m_rdbXYZ_S";
            this.m_rdbXYZ_S.Size = new System.Drawing.Size(34, 16);
            this.m_rdbXYZ_S.TabIndex = 0;
            this.m_rdbXYZ_S.TabStop = true;
            this.m_rdbXYZ_S.Text = "是";
            this.m_rdbXYZ_S.UseVisualStyleBackColor = true;
            // 
            // label198
            // 
            this.label198.AutoSize = true;
            this.label198.Location = new System.Drawing.Point(94, 502);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(96, 20);
            this.label198.TabIndex = 54;
            this.label198.Text = "神经系统疾病:";
            // 
            // panel54
            // 
            this.panel54.Controls.Add(this.m_rdbYXZ_QXS);
            this.panel54.Controls.Add(this.m_rdbYXZ_S);
            this.panel54.Location = new System.Drawing.Point(196, 74);
            this.panel54.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel54.Name = "panel54";
            this.panel54.Size = new System.Drawing.Size(183, 34);
            this.panel54.TabIndex = 8;
            // 
            // m_rdbYXZ_QXS
            // 
            this.m_rdbYXZ_QXS.AutoSize = true;
            this.m_rdbYXZ_QXS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYXZ_QXS.Location = new System.Drawing.Point(78, 5);
            this.m_rdbYXZ_QXS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYXZ_QXS.Name = "m_rdbYXZ_QXS";
            this.m_rdbYXZ_QXS.Size = new System.Drawing.Size(58, 16);
            this.m_rdbYXZ_QXS.TabIndex = 1;
            this.m_rdbYXZ_QXS.TabStop = true;
            this.m_rdbYXZ_QXS.Text = "倾向是";
            this.m_rdbYXZ_QXS.UseVisualStyleBackColor = true;
            // 
            // m_rdbYXZ_S
            // 
            this.m_rdbYXZ_S.AutoSize = true;
            this.m_rdbYXZ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYXZ_S.Location = new System.Drawing.Point(11, 5);
            this.m_rdbYXZ_S.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYXZ_S.Name = "m_rdbYXZ_S";
            this.m_rdbYXZ_S.Size = new System.Drawing.Size(34, 16);
            this.m_rdbYXZ_S.TabIndex = 0;
            this.m_rdbYXZ_S.TabStop = true;
            this.m_rdbYXZ_S.Text = "是";
            this.m_rdbYXZ_S.UseVisualStyleBackColor = true;
            // 
            // panel51
            // 
            this.panel51.Controls.Add(this.m_rdbHPZ_JBS);
            this.panel51.Controls.Add(this.m_rdbHPZ_S);
            this.panel51.Location = new System.Drawing.Point(196, 41);
            this.panel51.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(183, 34);
            this.panel51.TabIndex = 5;
            // 
            // m_rdbHPZ_JBS
            // 
            this.m_rdbHPZ_JBS.AutoSize = true;
            this.m_rdbHPZ_JBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHPZ_JBS.Location = new System.Drawing.Point(78, 5);
            this.m_rdbHPZ_JBS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbHPZ_JBS.Name = "m_rdbHPZ_JBS";
            this.m_rdbHPZ_JBS.Size = new System.Drawing.Size(58, 16);
            this.m_rdbHPZ_JBS.TabIndex = 1;
            this.m_rdbHPZ_JBS.TabStop = true;
            this.m_rdbHPZ_JBS.Text = "基本是";
            this.m_rdbHPZ_JBS.UseVisualStyleBackColor = true;
            // 
            // m_rdbHPZ_S
            // 
            this.m_rdbHPZ_S.AutoSize = true;
            this.m_rdbHPZ_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHPZ_S.Location = new System.Drawing.Point(11, 5);
            this.m_rdbHPZ_S.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbHPZ_S.Name = "m_rdbHPZ_S";
            this.m_rdbHPZ_S.Size = new System.Drawing.Size(34, 16);
            this.m_rdbHPZ_S.TabIndex = 0;
            this.m_rdbHPZ_S.TabStop = true;
            this.m_rdbHPZ_S.Text = "是";
            this.m_rdbHPZ_S.UseVisualStyleBackColor = true;
            // 
            // label190
            // 
            this.label190.AutoSize = true;
            this.label190.Location = new System.Drawing.Point(730, 116);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(54, 20);
            this.label190.TabIndex = 46;
            this.label190.Text = "特秉质:";
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.Location = new System.Drawing.Point(730, 81);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(54, 20);
            this.label187.TabIndex = 46;
            this.label187.Text = "湿热质:";
            // 
            // label184
            // 
            this.label184.AutoSize = true;
            this.label184.Location = new System.Drawing.Point(730, 48);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(54, 20);
            this.label184.TabIndex = 46;
            this.label184.Text = "阳虚质:";
            // 
            // label189
            // 
            this.label189.AutoSize = true;
            this.label189.Location = new System.Drawing.Point(436, 116);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(54, 20);
            this.label189.TabIndex = 46;
            this.label189.Text = "气郁质:";
            // 
            // label186
            // 
            this.label186.AutoSize = true;
            this.label186.Location = new System.Drawing.Point(436, 81);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(54, 20);
            this.label186.TabIndex = 46;
            this.label186.Text = "痰湿质:";
            // 
            // label183
            // 
            this.label183.AutoSize = true;
            this.label183.Location = new System.Drawing.Point(436, 48);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(54, 20);
            this.label183.TabIndex = 46;
            this.label183.Text = "气虚质:";
            // 
            // label194
            // 
            this.label194.AutoSize = true;
            this.label194.Location = new System.Drawing.Point(110, 338);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(80, 20);
            this.label194.TabIndex = 46;
            this.label194.Text = "心 脏 疾 病:";
            // 
            // label193
            // 
            this.label193.AutoSize = true;
            this.label193.Location = new System.Drawing.Point(110, 262);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(80, 20);
            this.label193.TabIndex = 46;
            this.label193.Text = "肾 脏 疾 病:";
            // 
            // label192
            // 
            this.label192.AutoSize = true;
            this.label192.Location = new System.Drawing.Point(104, 189);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(86, 20);
            this.label192.TabIndex = 46;
            this.label192.Text = "脑血管疾病 :";
            // 
            // label188
            // 
            this.label188.AutoSize = true;
            this.label188.Location = new System.Drawing.Point(136, 115);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(54, 20);
            this.label188.TabIndex = 46;
            this.label188.Text = "血瘀质:";
            // 
            // label185
            // 
            this.label185.AutoSize = true;
            this.label185.Location = new System.Drawing.Point(136, 81);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(54, 20);
            this.label185.TabIndex = 46;
            this.label185.Text = "阴虚质:";
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(136, 48);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(54, 20);
            this.label182.TabIndex = 46;
            this.label182.Text = "平和质:";
            // 
            // label191
            // 
            this.label191.AutoSize = true;
            this.label191.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label191.Location = new System.Drawing.Point(37, 156);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(135, 14);
            this.label191.TabIndex = 41;
            this.label191.Text = "现存主要健康问题:";
            // 
            // lbl_showZYWeb
            // 
            this.lbl_showZYWeb.AutoSize = true;
            this.lbl_showZYWeb.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_showZYWeb.Location = new System.Drawing.Point(42, 12);
            this.lbl_showZYWeb.Name = "lbl_showZYWeb";
            this.lbl_showZYWeb.Size = new System.Drawing.Size(113, 14);
            this.lbl_showZYWeb.TabIndex = 41;
            this.lbl_showZYWeb.Text = "中医体质辨识*:";
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.BackColor = System.Drawing.Color.White;
            this.tabPage7.Controls.Add(this.panel69);
            this.tabPage7.Controls.Add(this.label205);
            this.tabPage7.Controls.Add(this.label206);
            this.tabPage7.Controls.Add(this.panel68);
            this.tabPage7.Controls.Add(this.label200);
            this.tabPage7.Controls.Add(this.label201);
            this.tabPage7.Controls.Add(this.groupBox4);
            this.tabPage7.Controls.Add(this.panel65);
            this.tabPage7.Controls.Add(this.groupBox3);
            this.tabPage7.Controls.Add(this.label204);
            this.tabPage7.Controls.Add(this.groupBox2);
            this.tabPage7.Controls.Add(this.m_cboJKPJ_YC2);
            this.tabPage7.Controls.Add(this.label53);
            this.tabPage7.Controls.Add(this.label202);
            this.tabPage7.Controls.Add(this.groupBox1);
            this.tabPage7.Controls.Add(this.label203);
            this.tabPage7.Controls.Add(this.m_cboJKPJ_YC3);
            this.tabPage7.Controls.Add(this.m_cboJKPJ_YC1);
            this.tabPage7.Controls.Add(this.m_cboJKPJ_YC4);
            this.tabPage7.Location = new System.Drawing.Point(4, 38);
            this.tabPage7.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(1256, 608);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "体检内容(四)";
            // 
            // panel69
            // 
            this.panel69.Controls.Add(this.label219);
            this.panel69.Controls.Add(this.m_chkWXYSKZ_YS);
            this.panel69.Controls.Add(this.m_chkWXYSKZ_JY);
            this.panel69.Controls.Add(this.m_chkWXYSKZ_JKYJ);
            this.panel69.Controls.Add(this.m_chkWXYSKZ_JTZ);
            this.panel69.Controls.Add(this.m_chkWXYSKZ_QT);
            this.panel69.Controls.Add(this.m_chkWXYSKZ_JYYMJZ);
            this.panel69.Controls.Add(this.m_cboWXYSKZ_QT);
            this.panel69.Controls.Add(this.m_chkWXYSKZ_DL);
            this.panel69.Controls.Add(this.m_cboWXYSKZ_JYYMJZ);
            this.panel69.Controls.Add(this.m_cboWXYSKZ_JTZMB);
            this.panel69.Location = new System.Drawing.Point(113, 1474);
            this.panel69.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel69.Name = "panel69";
            this.panel69.Size = new System.Drawing.Size(982, 97);
            this.panel69.TabIndex = 7;
            // 
            // label219
            // 
            this.label219.AutoSize = true;
            this.label219.Location = new System.Drawing.Point(618, 7);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(26, 20);
            this.label219.TabIndex = 10;
            this.label219.Text = "kg";
            // 
            // m_chkWXYSKZ_YS
            // 
            this.m_chkWXYSKZ_YS.AutoSize = true;
            this.m_chkWXYSKZ_YS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkWXYSKZ_YS.Location = new System.Drawing.Point(207, 5);
            this.m_chkWXYSKZ_YS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkWXYSKZ_YS.Name = "m_chkWXYSKZ_YS";
            this.m_chkWXYSKZ_YS.Size = new System.Drawing.Size(45, 16);
            this.m_chkWXYSKZ_YS.TabIndex = 2;
            this.m_chkWXYSKZ_YS.Text = "饮食";
            this.m_chkWXYSKZ_YS.UseVisualStyleBackColor = true;
            // 
            // m_chkWXYSKZ_JY
            // 
            this.m_chkWXYSKZ_JY.AutoSize = true;
            this.m_chkWXYSKZ_JY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkWXYSKZ_JY.Location = new System.Drawing.Point(11, 5);
            this.m_chkWXYSKZ_JY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkWXYSKZ_JY.Name = "m_chkWXYSKZ_JY";
            this.m_chkWXYSKZ_JY.Size = new System.Drawing.Size(45, 16);
            this.m_chkWXYSKZ_JY.TabIndex = 0;
            this.m_chkWXYSKZ_JY.Text = "戒烟";
            this.m_chkWXYSKZ_JY.UseVisualStyleBackColor = true;
            // 
            // m_chkWXYSKZ_JKYJ
            // 
            this.m_chkWXYSKZ_JKYJ.AutoSize = true;
            this.m_chkWXYSKZ_JKYJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkWXYSKZ_JKYJ.Location = new System.Drawing.Point(94, 5);
            this.m_chkWXYSKZ_JKYJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkWXYSKZ_JKYJ.Name = "m_chkWXYSKZ_JKYJ";
            this.m_chkWXYSKZ_JKYJ.Size = new System.Drawing.Size(69, 16);
            this.m_chkWXYSKZ_JKYJ.TabIndex = 1;
            this.m_chkWXYSKZ_JKYJ.Text = "健康饮酒";
            this.m_chkWXYSKZ_JKYJ.UseVisualStyleBackColor = true;
            // 
            // m_chkWXYSKZ_JTZ
            // 
            this.m_chkWXYSKZ_JTZ.AutoSize = true;
            this.m_chkWXYSKZ_JTZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkWXYSKZ_JTZ.Location = new System.Drawing.Point(382, 5);
            this.m_chkWXYSKZ_JTZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkWXYSKZ_JTZ.Name = "m_chkWXYSKZ_JTZ";
            this.m_chkWXYSKZ_JTZ.Size = new System.Drawing.Size(93, 16);
            this.m_chkWXYSKZ_JTZ.TabIndex = 4;
            this.m_chkWXYSKZ_JTZ.Text = "减体重，目标";
            this.m_chkWXYSKZ_JTZ.UseVisualStyleBackColor = true;
            // 
            // m_chkWXYSKZ_QT
            // 
            this.m_chkWXYSKZ_QT.AutoSize = true;
            this.m_chkWXYSKZ_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkWXYSKZ_QT.Location = new System.Drawing.Point(11, 67);
            this.m_chkWXYSKZ_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkWXYSKZ_QT.Name = "m_chkWXYSKZ_QT";
            this.m_chkWXYSKZ_QT.Size = new System.Drawing.Size(45, 16);
            this.m_chkWXYSKZ_QT.TabIndex = 8;
            this.m_chkWXYSKZ_QT.Text = "其他";
            this.m_chkWXYSKZ_QT.UseVisualStyleBackColor = true;
            // 
            // m_chkWXYSKZ_JYYMJZ
            // 
            this.m_chkWXYSKZ_JYYMJZ.AutoSize = true;
            this.m_chkWXYSKZ_JYYMJZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkWXYSKZ_JYYMJZ.Location = new System.Drawing.Point(11, 35);
            this.m_chkWXYSKZ_JYYMJZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkWXYSKZ_JYYMJZ.Name = "m_chkWXYSKZ_JYYMJZ";
            this.m_chkWXYSKZ_JYYMJZ.Size = new System.Drawing.Size(93, 16);
            this.m_chkWXYSKZ_JYYMJZ.TabIndex = 6;
            this.m_chkWXYSKZ_JYYMJZ.Text = "建议疫苗接种";
            this.m_chkWXYSKZ_JYYMJZ.UseVisualStyleBackColor = true;
            // 
            // m_cboWXYSKZ_QT
            // 
            this.m_cboWXYSKZ_QT.AccessibleDescription = "";
            this.m_cboWXYSKZ_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboWXYSKZ_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboWXYSKZ_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboWXYSKZ_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboWXYSKZ_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboWXYSKZ_QT.Enabled = false;
            this.m_cboWXYSKZ_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboWXYSKZ_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboWXYSKZ_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboWXYSKZ_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboWXYSKZ_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboWXYSKZ_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboWXYSKZ_QT.Location = new System.Drawing.Point(73, 66);
            this.m_cboWXYSKZ_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboWXYSKZ_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboWXYSKZ_QT.MaxLength = 200;
            this.m_cboWXYSKZ_QT.Name = "m_cboWXYSKZ_QT";
            this.m_cboWXYSKZ_QT.SelectedIndex = -1;
            this.m_cboWXYSKZ_QT.SelectedItem = null;
            this.m_cboWXYSKZ_QT.SelectionStart = 0;
            this.m_cboWXYSKZ_QT.Size = new System.Drawing.Size(895, 26);
            this.m_cboWXYSKZ_QT.TabIndex = 9;
            this.m_cboWXYSKZ_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboWXYSKZ_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkWXYSKZ_DL
            // 
            this.m_chkWXYSKZ_DL.AutoSize = true;
            this.m_chkWXYSKZ_DL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkWXYSKZ_DL.Location = new System.Drawing.Point(293, 5);
            this.m_chkWXYSKZ_DL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkWXYSKZ_DL.Name = "m_chkWXYSKZ_DL";
            this.m_chkWXYSKZ_DL.Size = new System.Drawing.Size(45, 16);
            this.m_chkWXYSKZ_DL.TabIndex = 3;
            this.m_chkWXYSKZ_DL.Text = "锻炼";
            this.m_chkWXYSKZ_DL.UseVisualStyleBackColor = true;
            // 
            // m_cboWXYSKZ_JYYMJZ
            // 
            this.m_cboWXYSKZ_JYYMJZ.AccessibleDescription = "";
            this.m_cboWXYSKZ_JYYMJZ.BorderColor = System.Drawing.Color.Silver;
            this.m_cboWXYSKZ_JYYMJZ.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboWXYSKZ_JYYMJZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboWXYSKZ_JYYMJZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboWXYSKZ_JYYMJZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboWXYSKZ_JYYMJZ.Enabled = false;
            this.m_cboWXYSKZ_JYYMJZ.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboWXYSKZ_JYYMJZ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboWXYSKZ_JYYMJZ.ListBackColor = System.Drawing.Color.White;
            this.m_cboWXYSKZ_JYYMJZ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboWXYSKZ_JYYMJZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboWXYSKZ_JYYMJZ.ListSelectedForeColor = System.Drawing.Color.White;
        }

        #endregion
    }
}

#pragma warning disable 1591

namespace jalmeDor.CommunityModule
{
    partial class frm_CheckUpRecordsHistory
    {
        #region Windows Form Designer generated code

        private void InitializeComponentPart7()
        {

            this.m_cboGMZZ_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboGMZZ_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGMZZ_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGMZZ_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGMZZ_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGMZZ_QT.Enabled = false;
            this.m_cboGMZZ_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGMZZ_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGMZZ_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboGMZZ_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGMZZ_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGMZZ_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGMZZ_QT.Location = new System.Drawing.Point(719, 425);
            this.m_cboGMZZ_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboGMZZ_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboGMZZ_QT.MaxLength = 100;
            this.m_cboGMZZ_QT.Name = "m_cboGMZZ_QT";
            this.m_cboGMZZ_QT.SelectedIndex = -1;
            this.m_cboGMZZ_QT.SelectedItem = null;
            this.m_cboGMZZ_QT.SelectionStart = 0;
            this.m_cboGMZZ_QT.Size = new System.Drawing.Size(404, 26);
            this.m_cboGMZZ_QT.TabIndex = 3;
            this.m_cboGMZZ_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboGMZZ_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboFB_YDXZY
            // 
            this.m_cboFB_YDXZY.AccessibleDescription = "";
            this.m_cboFB_YDXZY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboFB_YDXZY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboFB_YDXZY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFB_YDXZY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFB_YDXZY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFB_YDXZY.Enabled = false;
            this.m_cboFB_YDXZY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboFB_YDXZY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboFB_YDXZY.ListBackColor = System.Drawing.Color.White;
            this.m_cboFB_YDXZY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFB_YDXZY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFB_YDXZY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFB_YDXZY.Location = new System.Drawing.Point(387, 295);
            this.m_cboFB_YDXZY.m_BlnEnableItemEventMenu = true;
            this.m_cboFB_YDXZY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboFB_YDXZY.MaxLength = 100;
            this.m_cboFB_YDXZY.Name = "m_cboFB_YDXZY";
            this.m_cboFB_YDXZY.SelectedIndex = -1;
            this.m_cboFB_YDXZY.SelectedItem = null;
            this.m_cboFB_YDXZY.SelectionStart = 0;
            this.m_cboFB_YDXZY.Size = new System.Drawing.Size(737, 26);
            this.m_cboFB_YDXZY.TabIndex = 30;
            this.m_cboFB_YDXZY.TextBackColor = System.Drawing.Color.White;
            this.m_cboFB_YDXZY.TextForeColor = System.Drawing.Color.Black;

            // 
            // m_cboFB_GD
            // 
            this.m_cboFB_GD.AccessibleDescription = "";
            this.m_cboFB_GD.BorderColor = System.Drawing.Color.Silver;
            this.m_cboFB_GD.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboFB_GD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFB_GD.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFB_GD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFB_GD.Enabled = false;
            this.m_cboFB_GD.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboFB_GD.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboFB_GD.ListBackColor = System.Drawing.Color.White;
            this.m_cboFB_GD.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFB_GD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFB_GD.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFB_GD.Location = new System.Drawing.Point(387, 262);
            this.m_cboFB_GD.m_BlnEnableItemEventMenu = true;
            this.m_cboFB_GD.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboFB_GD.MaxLength = 100;
            this.m_cboFB_GD.Name = "m_cboFB_GD";
            this.m_cboFB_GD.SelectedIndex = -1;
            this.m_cboFB_GD.SelectedItem = null;
            this.m_cboFB_GD.SelectionStart = 0;
            this.m_cboFB_GD.Size = new System.Drawing.Size(274, 26);
            this.m_cboFB_GD.TabIndex = 26;
            this.m_cboFB_GD.TextBackColor = System.Drawing.Color.White;
            this.m_cboFB_GD.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboFB_YT
            // 
            this.m_cboFB_YT.AccessibleDescription = "";
            this.m_cboFB_YT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboFB_YT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboFB_YT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFB_YT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFB_YT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFB_YT.Enabled = false;
            this.m_cboFB_YT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboFB_YT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboFB_YT.ListBackColor = System.Drawing.Color.White;
            this.m_cboFB_YT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFB_YT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFB_YT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFB_YT.Location = new System.Drawing.Point(387, 228);
            this.m_cboFB_YT.m_BlnEnableItemEventMenu = true;
            this.m_cboFB_YT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboFB_YT.MaxLength = 100;
            this.m_cboFB_YT.Name = "m_cboFB_YT";
            this.m_cboFB_YT.SelectedIndex = -1;
            this.m_cboFB_YT.SelectedItem = null;
            this.m_cboFB_YT.SelectionStart = 0;
            this.m_cboFB_YT.Size = new System.Drawing.Size(274, 26);
            this.m_cboFB_YT.TabIndex = 22;
            this.m_cboFB_YT.TextBackColor = System.Drawing.Color.White;
            this.m_cboFB_YT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboZY
            // 
            this.m_cboZY.AccessibleDescription = "";
            this.m_cboZY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboZY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboZY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboZY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboZY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboZY.Enabled = false;
            this.m_cboZY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboZY.ListBackColor = System.Drawing.Color.White;
            this.m_cboZY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboZY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboZY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboZY.Location = new System.Drawing.Point(976, 191);
            this.m_cboZY.m_BlnEnableItemEventMenu = true;
            this.m_cboZY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboZY.MaxLength = 100;
            this.m_cboZY.Name = "m_cboZY";
            this.m_cboZY.SelectedIndex = -1;
            this.m_cboZY.SelectedItem = null;
            this.m_cboZY.SelectionStart = 0;
            this.m_cboZY.Size = new System.Drawing.Size(148, 26);
            this.m_cboZY.TabIndex = 20;
            this.m_cboZY.TextBackColor = System.Drawing.Color.White;
            this.m_cboZY.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboHXY_YC
            // 
            this.m_cboHXY_YC.AccessibleDescription = "";
            this.m_cboHXY_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboHXY_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboHXY_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboHXY_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboHXY_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboHXY_YC.Enabled = false;
            this.m_cboHXY_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboHXY_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboHXY_YC.ListBackColor = System.Drawing.Color.White;
            this.m_cboHXY_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboHXY_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboHXY_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboHXY_YC.Location = new System.Drawing.Point(655, 124);
            this.m_cboHXY_YC.m_BlnEnableItemEventMenu = true;
            this.m_cboHXY_YC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboHXY_YC.MaxLength = 100;
            this.m_cboHXY_YC.Name = "m_cboHXY_YC";
            this.m_cboHXY_YC.SelectedIndex = -1;
            this.m_cboHXY_YC.SelectedItem = null;
            this.m_cboHXY_YC.SelectionStart = 0;
            this.m_cboHXY_YC.Size = new System.Drawing.Size(469, 26);
            this.m_cboHXY_YC.TabIndex = 14;
            this.m_cboHXY_YC.TextBackColor = System.Drawing.Color.White;
            this.m_cboHXY_YC.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboXL
            // 
            this.m_cboXL.AccessibleDescription = "";
            this.m_cboXL.BorderColor = System.Drawing.Color.Silver;
            this.m_cboXL.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboXL.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboXL.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboXL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboXL.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXL.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXL.ListBackColor = System.Drawing.Color.White;
            this.m_cboXL.ListForeColor = System.Drawing.Color.Black;
            this.m_cboXL.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboXL.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboXL.Location = new System.Drawing.Point(258, 191);
            this.m_cboXL.m_BlnEnableItemEventMenu = true;
            this.m_cboXL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboXL.MaxLength = 3;
            this.m_cboXL.Name = "m_cboXL";
            this.m_cboXL.SelectedIndex = -1;
            this.m_cboXL.SelectedItem = null;
            this.m_cboXL.SelectionStart = 0;
            this.m_cboXL.Size = new System.Drawing.Size(102, 26);
            this.m_cboXL.TabIndex = 17;
            this.m_cboXL.TextBackColor = System.Drawing.Color.White;
            this.m_cboXL.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboPF_QT
            // 
            this.m_cboPF_QT.AccessibleDescription = "";
            this.m_cboPF_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboPF_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboPF_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboPF_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboPF_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboPF_QT.Enabled = false;
            this.m_cboPF_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboPF_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboPF_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboPF_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboPF_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboPF_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboPF_QT.Location = new System.Drawing.Point(770, 13);
            this.m_cboPF_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboPF_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboPF_QT.MaxLength = 100;
            this.m_cboPF_QT.Name = "m_cboPF_QT";
            this.m_cboPF_QT.SelectedIndex = -1;
            this.m_cboPF_QT.SelectedItem = null;
            this.m_cboPF_QT.SelectionStart = 0;
            this.m_cboPF_QT.Size = new System.Drawing.Size(355, 26);
            this.m_cboPF_QT.TabIndex = 7;
            this.m_cboPF_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboPF_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.m_rdbXL_JDBQ);
            this.panel28.Controls.Add(this.m_rdbXL_BQ);
            this.panel28.Controls.Add(this.m_rdbXL_Q);
            this.panel28.Location = new System.Drawing.Point(496, 187);
            this.panel28.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(263, 34);
            this.panel28.TabIndex = 18;
            // 
            // m_rdbXL_JDBQ
            // 
            this.m_rdbXL_JDBQ.AutoSize = true;
            this.m_rdbXL_JDBQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXL_JDBQ.Location = new System.Drawing.Point(145, 5);
            this.m_rdbXL_JDBQ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXL_JDBQ.Name = "m_rdbXL_JDBQ";
            this.m_rdbXL_JDBQ.Size = new System.Drawing.Size(70, 16);
            this.m_rdbXL_JDBQ.TabIndex = 2;
            this.m_rdbXL_JDBQ.TabStop = true;
            this.m_rdbXL_JDBQ.Text = "绝对不齐";
            this.m_rdbXL_JDBQ.UseVisualStyleBackColor = true;
            // 
            // m_rdbXL_BQ
            // 
            this.m_rdbXL_BQ.AutoSize = true;
            this.m_rdbXL_BQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXL_BQ.Location = new System.Drawing.Point(69, 5);
            this.m_rdbXL_BQ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXL_BQ.Name = "m_rdbXL_BQ";
            this.m_rdbXL_BQ.Size = new System.Drawing.Size(46, 16);
            this.m_rdbXL_BQ.TabIndex = 1;
            this.m_rdbXL_BQ.TabStop = true;
            this.m_rdbXL_BQ.Text = "不齐";
            this.m_rdbXL_BQ.UseVisualStyleBackColor = true;
            // 
            // m_rdbXL_Q
            // 
            this.m_rdbXL_Q.AutoSize = true;
            this.m_rdbXL_Q.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbXL_Q.Location = new System.Drawing.Point(10, 5);
            this.m_rdbXL_Q.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbXL_Q.Name = "m_rdbXL_Q";
            this.m_rdbXL_Q.Size = new System.Drawing.Size(34, 16);
            this.m_rdbXL_Q.TabIndex = 0;
            this.m_rdbXL_Q.TabStop = true;
            this.m_rdbXL_Q.Text = "齐";
            this.m_rdbXL_Q.UseVisualStyleBackColor = true;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.m_rdbLY_QT);
            this.panel27.Controls.Add(this.m_rdbLY_SLY);
            this.panel27.Controls.Add(this.m_rdbLY_GLY);
            this.panel27.Controls.Add(this.m_rdbLY_W);
            this.panel27.Location = new System.Drawing.Point(258, 153);
            this.panel27.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(318, 34);
            this.panel27.TabIndex = 15;
            // 
            // m_rdbLY_QT
            // 
            this.m_rdbLY_QT.AutoSize = true;
            this.m_rdbLY_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbLY_QT.Location = new System.Drawing.Point(256, 5);
            this.m_rdbLY_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbLY_QT.Name = "m_rdbLY_QT";
            this.m_rdbLY_QT.Size = new System.Drawing.Size(46, 16);
            this.m_rdbLY_QT.TabIndex = 3;
            this.m_rdbLY_QT.TabStop = true;
            this.m_rdbLY_QT.Text = "其他";
            this.m_rdbLY_QT.UseVisualStyleBackColor = true;
            // 
            // m_rdbLY_SLY
            // 
            this.m_rdbLY_SLY.AutoSize = true;
            this.m_rdbLY_SLY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbLY_SLY.Location = new System.Drawing.Point(163, 5);
            this.m_rdbLY_SLY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbLY_SLY.Name = "m_rdbLY_SLY";
            this.m_rdbLY_SLY.Size = new System.Drawing.Size(58, 16);
            this.m_rdbLY_SLY.TabIndex = 2;
            this.m_rdbLY_SLY.TabStop = true;
            this.m_rdbLY_SLY.Text = "湿罗音";
            this.m_rdbLY_SLY.UseVisualStyleBackColor = true;
            // 
            // m_rdbLY_GLY
            // 
            this.m_rdbLY_GLY.AutoSize = true;
            this.m_rdbLY_GLY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbLY_GLY.Location = new System.Drawing.Point(73, 5);
            this.m_rdbLY_GLY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbLY_GLY.Name = "m_rdbLY_GLY";
            this.m_rdbLY_GLY.Size = new System.Drawing.Size(58, 16);
            this.m_rdbLY_GLY.TabIndex = 1;
            this.m_rdbLY_GLY.TabStop = true;
            this.m_rdbLY_GLY.Text = "干罗音";
            this.m_rdbLY_GLY.UseVisualStyleBackColor = true;
            // 
            // m_rdbLY_W
            // 
            this.m_rdbLY_W.AutoSize = true;
            this.m_rdbLY_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbLY_W.Location = new System.Drawing.Point(11, 5);
            this.m_rdbLY_W.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbLY_W.Name = "m_rdbLY_W";
            this.m_rdbLY_W.Size = new System.Drawing.Size(34, 16);
            this.m_rdbLY_W.TabIndex = 0;
            this.m_rdbLY_W.TabStop = true;
            this.m_rdbLY_W.Text = "无";
            this.m_rdbLY_W.UseVisualStyleBackColor = true;
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.m_rdbLBJ_QT);
            this.panel24.Controls.Add(this.m_rdbLBJ_YW);
            this.panel24.Controls.Add(this.m_rdbLBJ_SGS);
            this.panel24.Controls.Add(this.m_rdbLBJ_WCJ);
            this.panel24.Location = new System.Drawing.Point(199, 77);
            this.panel24.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(305, 34);
            this.panel24.TabIndex = 10;
            // 
            // m_rdbLBJ_QT
            // 
            this.m_rdbLBJ_QT.AutoSize = true;
            this.m_rdbLBJ_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbLBJ_QT.Location = new System.Drawing.Point(243, 5);
            this.m_rdbLBJ_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbLBJ_QT.Name = "m_rdbLBJ_QT";
            this.m_rdbLBJ_QT.Size = new System.Drawing.Size(46, 16);
            this.m_rdbLBJ_QT.TabIndex = 3;
            this.m_rdbLBJ_QT.TabStop = true;
            this.m_rdbLBJ_QT.Text = "其他";
            this.m_rdbLBJ_QT.UseVisualStyleBackColor = true;
            // 
            // m_rdbLBJ_YW
            // 
            this.m_rdbLBJ_YW.AutoSize = true;
            this.m_rdbLBJ_YW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbLBJ_YW.Location = new System.Drawing.Point(164, 5);
            this.m_rdbLBJ_YW.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbLBJ_YW.Name = "m_rdbLBJ_YW";
            this.m_rdbLBJ_YW.Size = new System.Drawing.Size(46, 16);
            this.m_rdbLBJ_YW.TabIndex = 2;
            this.m_rdbLBJ_YW.TabStop = true;
            this.m_rdbLBJ_YW.Text = "腋窝";
            this.m_rdbLBJ_YW.UseVisualStyleBackColor = true;
            // 
            // m_rdbLBJ_SGS
            // 
            this.m_rdbLBJ_SGS.AutoSize = true;
            this.m_rdbLBJ_SGS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbLBJ_SGS.Location = new System.Drawing.Point(89, 5);
            this.m_rdbLBJ_SGS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbLBJ_SGS.Name = "m_rdbLBJ_SGS";
            this.m_rdbLBJ_SGS.Size = new System.Drawing.Size(58, 16);
            this.m_rdbLBJ_SGS.TabIndex = 1;
            this.m_rdbLBJ_SGS.TabStop = true;
            this.m_rdbLBJ_SGS.Text = "锁骨上";
            this.m_rdbLBJ_SGS.UseVisualStyleBackColor = true;
            // 
            // m_rdbLBJ_WCJ
            // 
            this.m_rdbLBJ_WCJ.AutoSize = true;
            this.m_rdbLBJ_WCJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbLBJ_WCJ.Location = new System.Drawing.Point(10, 5);
            this.m_rdbLBJ_WCJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbLBJ_WCJ.Name = "m_rdbLBJ_WCJ";
            this.m_rdbLBJ_WCJ.Size = new System.Drawing.Size(58, 16);
            this.m_rdbLBJ_WCJ.TabIndex = 0;
            this.m_rdbLBJ_WCJ.TabStop = true;
            this.m_rdbLBJ_WCJ.Text = "未触及";
            this.m_rdbLBJ_WCJ.UseVisualStyleBackColor = true;
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.m_rdbZY_Y);
            this.panel29.Controls.Add(this.m_rdbZY_W);
            this.panel29.Location = new System.Drawing.Point(841, 187);
            this.panel29.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(130, 34);
            this.panel29.TabIndex = 19;
            // 
            // m_rdbZY_Y
            // 
            this.m_rdbZY_Y.AutoSize = true;
            this.m_rdbZY_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZY_Y.Location = new System.Drawing.Point(79, 5);
            this.m_rdbZY_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbZY_Y.Name = "m_rdbZY_Y";
            this.m_rdbZY_Y.Size = new System.Drawing.Size(34, 16);
            this.m_rdbZY_Y.TabIndex = 1;
            this.m_rdbZY_Y.TabStop = true;
            this.m_rdbZY_Y.Text = "有";
            this.m_rdbZY_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbZY_W
            // 
            this.m_rdbZY_W.AutoSize = true;
            this.m_rdbZY_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZY_W.Location = new System.Drawing.Point(12, 5);
            this.m_rdbZY_W.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbZY_W.Name = "m_rdbZY_W";
            this.m_rdbZY_W.Size = new System.Drawing.Size(34, 16);
            this.m_rdbZY_W.TabIndex = 0;
            this.m_rdbZY_W.TabStop = true;
            this.m_rdbZY_W.Text = "无";
            this.m_rdbZY_W.UseVisualStyleBackColor = true;
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.m_rdbHXY_YC);
            this.panel26.Controls.Add(this.m_rdbHXY_ZC);
            this.panel26.Location = new System.Drawing.Point(500, 119);
            this.panel26.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(150, 34);
            this.panel26.TabIndex = 13;
            // 
            // m_rdbHXY_YC
            // 
            this.m_rdbHXY_YC.AutoSize = true;
            this.m_rdbHXY_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHXY_YC.Location = new System.Drawing.Point(89, 5);
            this.m_rdbHXY_YC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbHXY_YC.Name = "m_rdbHXY_YC";
            this.m_rdbHXY_YC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbHXY_YC.TabIndex = 1;
            this.m_rdbHXY_YC.TabStop = true;
            this.m_rdbHXY_YC.Text = "异常";
            this.m_rdbHXY_YC.UseVisualStyleBackColor = true;
            // 
            // m_rdbHXY_ZC
            // 
            this.m_rdbHXY_ZC.AutoSize = true;
            this.m_rdbHXY_ZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHXY_ZC.Location = new System.Drawing.Point(10, 5);
            this.m_rdbHXY_ZC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbHXY_ZC.Name = "m_rdbHXY_ZC";
            this.m_rdbHXY_ZC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbHXY_ZC.TabIndex = 0;
            this.m_rdbHXY_ZC.TabStop = true;
            this.m_rdbHXY_ZC.Text = "正常";
            this.m_rdbHXY_ZC.UseVisualStyleBackColor = true;
            // 
            // panel33
            // 
            this.panel33.Controls.Add(this.m_rdbPD_Y);
            this.panel33.Controls.Add(this.m_rdbPD_W);
            this.panel33.Location = new System.Drawing.Point(727, 256);
            this.panel33.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(126, 34);
            this.panel33.TabIndex = 27;
            // 
            // m_rdbPD_Y
            // 
            this.m_rdbPD_Y.AutoSize = true;
            this.m_rdbPD_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPD_Y.Location = new System.Drawing.Point(70, 5);
            this.m_rdbPD_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbPD_Y.Name = "m_rdbPD_Y";
            this.m_rdbPD_Y.Size = new System.Drawing.Size(34, 16);
            this.m_rdbPD_Y.TabIndex = 1;
            this.m_rdbPD_Y.TabStop = true;
            this.m_rdbPD_Y.Text = "有";
            this.m_rdbPD_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbPD_W
            // 
            this.m_rdbPD_W.AutoSize = true;
            this.m_rdbPD_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPD_W.Location = new System.Drawing.Point(11, 5);
            this.m_rdbPD_W.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbPD_W.Name = "m_rdbPD_W";
            this.m_rdbPD_W.Size = new System.Drawing.Size(34, 16);
            this.m_rdbPD_W.TabIndex = 0;
            this.m_rdbPD_W.TabStop = true;
            this.m_rdbPD_W.Text = "无";
            this.m_rdbPD_W.UseVisualStyleBackColor = true;
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.m_rdbBK_Y);
            this.panel31.Controls.Add(this.m_rdbBK_W);
            this.panel31.Location = new System.Drawing.Point(727, 222);
            this.panel31.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(126, 34);
            this.panel31.TabIndex = 23;
            // 
            // m_rdbBK_Y
            // 
            this.m_rdbBK_Y.AutoSize = true;
            this.m_rdbBK_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbBK_Y.Location = new System.Drawing.Point(70, 5);
            this.m_rdbBK_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbBK_Y.Name = "m_rdbBK_Y";
            this.m_rdbBK_Y.Size = new System.Drawing.Size(34, 16);
            this.m_rdbBK_Y.TabIndex = 1;
            this.m_rdbBK_Y.TabStop = true;
            this.m_rdbBK_Y.Text = "有";
            this.m_rdbBK_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbBK_W
            // 
            this.m_rdbBK_W.AutoSize = true;
            this.m_rdbBK_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbBK_W.Location = new System.Drawing.Point(11, 5);
            this.m_rdbBK_W.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbBK_W.Name = "m_rdbBK_W";
            this.m_rdbBK_W.Size = new System.Drawing.Size(34, 16);
            this.m_rdbBK_W.TabIndex = 0;
            this.m_rdbBK_W.TabStop = true;
            this.m_rdbBK_W.Text = "无";
            this.m_rdbBK_W.UseVisualStyleBackColor = true;
            // 
            // panel34
            // 
            this.panel34.Controls.Add(this.m_rdbYDXZY_Y);
            this.panel34.Controls.Add(this.m_rdbYDXZY_W);
            this.panel34.Location = new System.Drawing.Point(256, 290);
            this.panel34.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(126, 34);
            this.panel34.TabIndex = 29;
            // 
            // m_rdbYDXZY_Y
            // 
            this.m_rdbYDXZY_Y.AutoSize = true;
            this.m_rdbYDXZY_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYDXZY_Y.Location = new System.Drawing.Point(70, 5);
            this.m_rdbYDXZY_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYDXZY_Y.Name = "m_rdbYDXZY_Y";
            this.m_rdbYDXZY_Y.Size = new System.Drawing.Size(34, 16);
            this.m_rdbYDXZY_Y.TabIndex = 1;
            this.m_rdbYDXZY_Y.TabStop = true;
            this.m_rdbYDXZY_Y.Text = "有";
            this.m_rdbYDXZY_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbYDXZY_W
            // 
            this.m_rdbYDXZY_W.AutoSize = true;
            this.m_rdbYDXZY_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYDXZY_W.Location = new System.Drawing.Point(11, 5);
            this.m_rdbYDXZY_W.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYDXZY_W.Name = "m_rdbYDXZY_W";
            this.m_rdbYDXZY_W.Size = new System.Drawing.Size(34, 16);
            this.m_rdbYDXZY_W.TabIndex = 0;
            this.m_rdbYDXZY_W.TabStop = true;
            this.m_rdbYDXZY_W.Text = "无";
            this.m_rdbYDXZY_W.UseVisualStyleBackColor = true;
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.m_rdbGD_Y);
            this.panel32.Controls.Add(this.m_rdbGD_W);
            this.panel32.Location = new System.Drawing.Point(256, 256);
            this.panel32.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(126, 34);
            this.panel32.TabIndex = 25;
            // 
            // m_rdbGD_Y
            // 
            this.m_rdbGD_Y.AutoSize = true;
            this.m_rdbGD_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGD_Y.Location = new System.Drawing.Point(70, 5);
            this.m_rdbGD_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbGD_Y.Name = "m_rdbGD_Y";
            this.m_rdbGD_Y.Size = new System.Drawing.Size(34, 16);
            this.m_rdbGD_Y.TabIndex = 1;
            this.m_rdbGD_Y.TabStop = true;
            this.m_rdbGD_Y.Text = "有";
            this.m_rdbGD_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbGD_W
            // 
            this.m_rdbGD_W.AutoSize = true;
            this.m_rdbGD_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGD_W.Location = new System.Drawing.Point(11, 5);
            this.m_rdbGD_W.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbGD_W.Name = "m_rdbGD_W";
            this.m_rdbGD_W.Size = new System.Drawing.Size(34, 16);
            this.m_rdbGD_W.TabIndex = 0;
            this.m_rdbGD_W.TabStop = true;
            this.m_rdbGD_W.Text = "无";
            this.m_rdbGD_W.UseVisualStyleBackColor = true;
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.m_rdbYT_Y);
            this.panel30.Controls.Add(this.m_rdbYT_W);
            this.panel30.Location = new System.Drawing.Point(256, 222);
            this.panel30.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(126, 34);
            this.panel30.TabIndex = 21;
            // 
            // m_rdbYT_Y
            // 
            this.m_rdbYT_Y.AutoSize = true;
            this.m_rdbYT_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYT_Y.Location = new System.Drawing.Point(70, 5);
            this.m_rdbYT_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYT_Y.Name = "m_rdbYT_Y";
            this.m_rdbYT_Y.Size = new System.Drawing.Size(34, 16);
            this.m_rdbYT_Y.TabIndex = 1;
            this.m_rdbYT_Y.TabStop = true;
            this.m_rdbYT_Y.Text = "有";
            this.m_rdbYT_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbYT_W
            // 
            this.m_rdbYT_W.AutoSize = true;
            this.m_rdbYT_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYT_W.Location = new System.Drawing.Point(11, 5);
            this.m_rdbYT_W.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYT_W.Name = "m_rdbYT_W";
            this.m_rdbYT_W.Size = new System.Drawing.Size(34, 16);
            this.m_rdbYT_W.TabIndex = 0;
            this.m_rdbYT_W.TabStop = true;
            this.m_rdbYT_W.Text = "无";
            this.m_rdbYT_W.UseVisualStyleBackColor = true;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.m_rdbTZX_S);
            this.panel25.Controls.Add(this.m_rdbTZX_F);
            this.panel25.Location = new System.Drawing.Point(258, 119);
            this.panel25.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(150, 34);
            this.panel25.TabIndex = 12;
            // 
            // m_rdbTZX_S
            // 
            this.m_rdbTZX_S.AutoSize = true;
            this.m_rdbTZX_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTZX_S.Location = new System.Drawing.Point(70, 5);
            this.m_rdbTZX_S.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbTZX_S.Name = "m_rdbTZX_S";
            this.m_rdbTZX_S.Size = new System.Drawing.Size(34, 16);
            this.m_rdbTZX_S.TabIndex = 1;
            this.m_rdbTZX_S.TabStop = true;
            this.m_rdbTZX_S.Text = "是";
            this.m_rdbTZX_S.UseVisualStyleBackColor = true;
            // 
            // m_rdbTZX_F
            // 
            this.m_rdbTZX_F.AutoSize = true;
            this.m_rdbTZX_F.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTZX_F.Location = new System.Drawing.Point(11, 5);
            this.m_rdbTZX_F.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbTZX_F.Name = "m_rdbTZX_F";
            this.m_rdbTZX_F.Size = new System.Drawing.Size(34, 16);
            this.m_rdbTZX_F.TabIndex = 0;
            this.m_rdbTZX_F.TabStop = true;
            this.m_rdbTZX_F.Text = "否";
            this.m_rdbTZX_F.UseVisualStyleBackColor = true;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.m_rdbGM_QT);
            this.panel23.Controls.Add(this.m_rdbGM_CX);
            this.panel23.Controls.Add(this.m_rdbGM_HR);
            this.panel23.Controls.Add(this.m_rdbGM_ZC);
            this.panel23.Location = new System.Drawing.Point(199, 43);
            this.panel23.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(305, 34);
            this.panel23.TabIndex = 8;
            // 
            // m_rdbGM_QT
            // 
            this.m_rdbGM_QT.AutoSize = true;
            this.m_rdbGM_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGM_QT.Location = new System.Drawing.Point(244, 5);
            this.m_rdbGM_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbGM_QT.Name = "m_rdbGM_QT";
            this.m_rdbGM_QT.Size = new System.Drawing.Size(46, 16);
            this.m_rdbGM_QT.TabIndex = 3;
            this.m_rdbGM_QT.TabStop = true;
            this.m_rdbGM_QT.Text = "其他";
            this.m_rdbGM_QT.UseVisualStyleBackColor = true;
            // 
            // m_rdbGM_CX
            // 
            this.m_rdbGM_CX.AutoSize = true;
            this.m_rdbGM_CX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGM_CX.Location = new System.Drawing.Point(164, 4);
            this.m_rdbGM_CX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbGM_CX.Name = "m_rdbGM_CX";
            this.m_rdbGM_CX.Size = new System.Drawing.Size(46, 16);
            this.m_rdbGM_CX.TabIndex = 2;
            this.m_rdbGM_CX.TabStop = true;
            this.m_rdbGM_CX.Text = "充血";
            this.m_rdbGM_CX.UseVisualStyleBackColor = true;
            // 
            // m_rdbGM_HR
            // 
            this.m_rdbGM_HR.AutoSize = true;
            this.m_rdbGM_HR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGM_HR.Location = new System.Drawing.Point(89, 5);
            this.m_rdbGM_HR.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbGM_HR.Name = "m_rdbGM_HR";
            this.m_rdbGM_HR.Size = new System.Drawing.Size(46, 16);
            this.m_rdbGM_HR.TabIndex = 1;
            this.m_rdbGM_HR.TabStop = true;
            this.m_rdbGM_HR.Text = "黄染";
            this.m_rdbGM_HR.UseVisualStyleBackColor = true;
            // 
            // m_rdbGM_ZC
            // 
            this.m_rdbGM_ZC.AutoSize = true;
            this.m_rdbGM_ZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGM_ZC.Location = new System.Drawing.Point(10, 5);
            this.m_rdbGM_ZC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbGM_ZC.Name = "m_rdbGM_ZC";
            this.m_rdbGM_ZC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbGM_ZC.TabIndex = 0;
            this.m_rdbGM_ZC.TabStop = true;
            this.m_rdbGM_ZC.Text = "正常";
            this.m_rdbGM_ZC.UseVisualStyleBackColor = true;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.m_rdbPF_QT);
            this.panel22.Controls.Add(this.m_rdbPF_FG);
            this.panel22.Controls.Add(this.m_rdbPF_SSCZ);
            this.panel22.Controls.Add(this.m_rdbPF_CB);
            this.panel22.Controls.Add(this.m_rdbPF_HR);
            this.panel22.Controls.Add(this.m_rdbPF_CH);
            this.panel22.Controls.Add(this.m_rdbPF_ZC);
            this.panel22.Location = new System.Drawing.Point(199, 9);
            this.panel22.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(566, 34);
            this.panel22.TabIndex = 6;
            // 
            // m_rdbPF_QT
            // 
            this.m_rdbPF_QT.AutoSize = true;
            this.m_rdbPF_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPF_QT.Location = new System.Drawing.Point(505, 5);
            this.m_rdbPF_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbPF_QT.Name = "m_rdbPF_QT";
            this.m_rdbPF_QT.Size = new System.Drawing.Size(46, 16);
            this.m_rdbPF_QT.TabIndex = 6;
            this.m_rdbPF_QT.TabStop = true;
            this.m_rdbPF_QT.Text = "其他";
            this.m_rdbPF_QT.UseVisualStyleBackColor = true;
            // 
            // m_rdbPF_FG
            // 
            this.m_rdbPF_FG.AutoSize = true;
            this.m_rdbPF_FG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPF_FG.Location = new System.Drawing.Point(243, 5);
            this.m_rdbPF_FG.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbPF_FG.Name = "m_rdbPF_FG";
            this.m_rdbPF_FG.Size = new System.Drawing.Size(46, 16);
            this.m_rdbPF_FG.TabIndex = 3;
            this.m_rdbPF_FG.TabStop = true;
            this.m_rdbPF_FG.Text = "发绀";
            this.m_rdbPF_FG.UseVisualStyleBackColor = true;
            // 
            // m_rdbPF_SSCZ
            // 
            this.m_rdbPF_SSCZ.AutoSize = true;
            this.m_rdbPF_SSCZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPF_SSCZ.Location = new System.Drawing.Point(398, 5);
            this.m_rdbPF_SSCZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbPF_SSCZ.Name = "m_rdbPF_SSCZ";
            this.m_rdbPF_SSCZ.Size = new System.Drawing.Size(70, 16);
            this.m_rdbPF_SSCZ.TabIndex = 5;
            this.m_rdbPF_SSCZ.TabStop = true;
            this.m_rdbPF_SSCZ.Text = "色素沉着";
            this.m_rdbPF_SSCZ.UseVisualStyleBackColor = true;
            // 
            // m_rdbPF_CB
            // 
            this.m_rdbPF_CB.AutoSize = true;
            this.m_rdbPF_CB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPF_CB.Location = new System.Drawing.Point(164, 5);
            this.m_rdbPF_CB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbPF_CB.Name = "m_rdbPF_CB";
            this.m_rdbPF_CB.Size = new System.Drawing.Size(46, 16);
            this.m_rdbPF_CB.TabIndex = 2;
            this.m_rdbPF_CB.TabStop = true;
            this.m_rdbPF_CB.Text = "苍白";
            this.m_rdbPF_CB.UseVisualStyleBackColor = true;
            // 
            // m_rdbPF_HR
            // 
            this.m_rdbPF_HR.AutoSize = true;
            this.m_rdbPF_HR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPF_HR.Location = new System.Drawing.Point(320, 5);
            this.m_rdbPF_HR.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbPF_HR.Name = "m_rdbPF_HR";
            this.m_rdbPF_HR.Size = new System.Drawing.Size(46, 16);
            this.m_rdbPF_HR.TabIndex = 4;
            this.m_rdbPF_HR.TabStop = true;
            this.m_rdbPF_HR.Text = "黄染";
            this.m_rdbPF_HR.UseVisualStyleBackColor = true;
            // 
            // m_rdbPF_CH
            // 
            this.m_rdbPF_CH.AutoSize = true;
            this.m_rdbPF_CH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPF_CH.Location = new System.Drawing.Point(88, 5);
            this.m_rdbPF_CH.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbPF_CH.Name = "m_rdbPF_CH";
            this.m_rdbPF_CH.Size = new System.Drawing.Size(46, 16);
            this.m_rdbPF_CH.TabIndex = 1;
            this.m_rdbPF_CH.TabStop = true;
            this.m_rdbPF_CH.Text = "潮红";
            this.m_rdbPF_CH.UseVisualStyleBackColor = true;
            // 
            // m_rdbPF_ZC
            // 
            this.m_rdbPF_ZC.AutoSize = true;
            this.m_rdbPF_ZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPF_ZC.Location = new System.Drawing.Point(10, 5);
            this.m_rdbPF_ZC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbPF_ZC.Name = "m_rdbPF_ZC";
            this.m_rdbPF_ZC.Size = new System.Drawing.Size(46, 16);
            this.m_rdbPF_ZC.TabIndex = 0;
            this.m_rdbPF_ZC.TabStop = true;
            this.m_rdbPF_ZC.Text = "正常";
            this.m_rdbPF_ZC.UseVisualStyleBackColor = true;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(364, 194);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(57, 20);
            this.label99.TabIndex = 14;
            this.label99.Text = "次/分钟";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(203, 193);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(49, 20);
            this.label98.TabIndex = 14;
            this.label98.Text = "心   率";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(441, 194);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(49, 20);
            this.label100.TabIndex = 14;
            this.label100.Text = "心   律";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(203, 161);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(49, 20);
            this.label96.TabIndex = 14;
            this.label96.Text = "罗   音";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(131, 84);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(62, 20);
            this.label92.TabIndex = 14;
            this.label92.Text = "淋 巴 结:";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(787, 194);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(49, 20);
            this.label101.TabIndex = 14;
            this.label101.Text = "杂   音";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(443, 127);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(51, 20);
            this.label95.TabIndex = 14;
            this.label95.Text = "呼吸音";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(674, 263);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(49, 20);
            this.label106.TabIndex = 14;
            this.label106.Text = "脾   大";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(674, 229);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(49, 20);
            this.label104.TabIndex = 14;
            this.label104.Text = "包   块";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(173, 297);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(79, 20);
            this.label107.TabIndex = 14;
            this.label107.Text = "移动性浊音";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(203, 263);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(49, 20);
            this.label105.TabIndex = 14;
            this.label105.Text = "肝   大";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(203, 229);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(49, 20);
            this.label103.TabIndex = 14;
            this.label103.Text = "压   痛";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(201, 125);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(51, 20);
            this.label94.TabIndex = 14;
            this.label94.Text = "桶装胸";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(133, 229);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(60, 20);
            this.label102.TabIndex = 14;
            this.label102.Text = "腹     部:";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(134, 125);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(62, 20);
            this.label93.TabIndex = 14;
            this.label93.Text = "肺        : ";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(129, 193);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(60, 20);
            this.label97.TabIndex = 14;
            this.label97.Text = "心     脏:";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(129, 49);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(64, 20);
            this.label91.TabIndex = 14;
            this.label91.Text = "巩      膜:";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(129, 15);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(64, 20);
            this.label90.TabIndex = 14;
            this.label90.Text = "皮      肤:";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label89.Location = new System.Drawing.Point(46, 16);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(69, 19);
            this.label89.TabIndex = 13;
            this.label89.Text = "查       体:";
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.Controls.Add(this.label196);
            this.tabPage6.Controls.Add(this.panel67);
            this.tabPage6.Controls.Add(this.label195);
            this.tabPage6.Controls.Add(this.panel63);
            this.tabPage6.Controls.Add(this.panel64);
            this.tabPage6.Controls.Add(this.panel62);
            this.tabPage6.Controls.Add(this.panel61);
            this.tabPage6.Controls.Add(this.panel66);
            this.tabPage6.Controls.Add(this.panel60);
            this.tabPage6.Controls.Add(this.panel59);
            this.tabPage6.Controls.Add(this.m_cboSJXTJB);
            this.tabPage6.Controls.Add(this.panel56);
            this.tabPage6.Controls.Add(this.panel53);
            this.tabPage6.Controls.Add(this.label197);
            this.tabPage6.Controls.Add(this.panel58);
            this.tabPage6.Controls.Add(this.panel55);
            this.tabPage6.Controls.Add(this.m_cboQTXTJB);
            this.tabPage6.Controls.Add(this.panel52);
            this.tabPage6.Controls.Add(this.panel57);
            this.tabPage6.Controls.Add(this.label198);
            this.tabPage6.Controls.Add(this.panel54);
            this.tabPage6.Controls.Add(this.panel51);
            this.tabPage6.Controls.Add(this.label190);
            this.tabPage6.Controls.Add(this.label187);
            this.tabPage6.Controls.Add(this.label184);
            this.tabPage6.Controls.Add(this.label189);
            this.tabPage6.Controls.Add(this.label186);
            this.tabPage6.Controls.Add(this.label183);
            this.tabPage6.Controls.Add(this.label194);
            this.tabPage6.Controls.Add(this.label193);
            this.tabPage6.Controls.Add(this.label192);
            this.tabPage6.Controls.Add(this.label188);
            this.tabPage6.Controls.Add(this.label185);
            this.tabPage6.Controls.Add(this.label182);
            this.tabPage6.Controls.Add(this.label191);
            this.tabPage6.Controls.Add(this.lbl_showZYWeb);
            this.tabPage6.Location = new System.Drawing.Point(4, 38);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1256, 608);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "体检内容(三)";
            //
            // label196
            //
            this.label196.AutoSize = true;
            this.label196.Location = new System.Drawing.Point(110, 457);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(80, 20);
            this.label196.TabIndex = 50;
            this.label196.Text = "眼 部 疾 病:";
            //
            // panel67
            //
            this.panel67.Controls.Add(this.m_rdbQTXTJB_Y);
            this.panel67.Controls.Add(this.m_rdbQTXTJB_WFX);
            this.panel67.Location = new System.Drawing.Point(196, 539);
            this.panel67.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel67.Name = "panel67";
            this.panel67.Size = new System.Drawing.Size(169, 34);
            this.panel67.TabIndex = 4;
            //
            // m_rdbQTXTJB_Y
            //
            this.m_rdbQTXTJB_Y.AutoSize = true;
            this.m_rdbQTXTJB_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQTXTJB_Y.Location = new System.Drawing.Point(104, 5);
            this.m_rdbQTXTJB_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbQTXTJB_Y.Name = "m_rdbQTXTJB_Y";
            this.m_rdbQTXTJB_Y.Size = new System.Drawing.Size(34, 16);
            this.m_rdbQTXTJB_Y.TabIndex = 1;
            this.m_rdbQTXTJB_Y.TabStop = true;
            this.m_rdbQTXTJB_Y.Text = "有";
            this.m_rdbQTXTJB_Y.UseVisualStyleBackColor = true;
            //
            // m_rdbQTXTJB_WFX
            //
            this.m_rdbQTXTJB_WFX.AutoSize = true;
            this.m_rdbQTXTJB_WFX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQTXTJB_WFX.Location = new System.Drawing.Point(9, 5);
            this.m_rdbQTXTJB_WFX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbQTXTJB_WFX.Name = "m_rdbQTXTJB_WFX";
            this.m_rdbQTXTJB_WFX.Size = new System.Drawing.Size(58, 16);
            this.m_rdbQTXTJB_WFX.TabIndex = 0;
            this.m_rdbQTXTJB_WFX.TabStop = true;
            this.m_rdbQTXTJB_WFX.Text = "未发现";
            this.m_rdbQTXTJB_WFX.UseVisualStyleBackColor = true;
            //
            // label195
            //
            this.label195.AutoSize = true;
            this.label195.Location = new System.Drawing.Point(110, 413);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(80, 20);
            this.label195.TabIndex = 50;
            this.label195.Text = "血 管 疾 病:";
            //
            // panel63
            //
            this.panel63.Controls.Add(this.m_cboXGJB_QT);
            this.panel63.Controls.Add(this.m_chkXGJB_DMB);
            this.panel63.Controls.Add(this.m_chkXGJB_WFX);
            this.panel63.Controls.Add(this.m_chkXGJB_JCDML);
            this.panel63.Controls.Add(this.m_chkXGJB_QT);
            this.panel63.Location = new System.Drawing.Point(196, 407);
            this.panel63.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel63.Name = "panel63";
            this.panel63.Size = new System.Drawing.Size(912, 34);
            this.panel63.TabIndex = 0;
            //
            // m_cboXGJB_QT
            //
            this.m_cboXGJB_QT.AccessibleDescription = "";
            this.m_cboXGJB_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboXGJB_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboXGJB_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboXGJB_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboXGJB_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboXGJB_QT.Enabled = false;
            this.m_cboXGJB_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXGJB_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboXGJB_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboXGJB_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboXGJB_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboXGJB_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboXGJB_QT.Location = new System.Drawing.Point(502, 4);
            this.m_cboXGJB_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboXGJB_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboXGJB_QT.MaxLength = 200;
            this.m_cboXGJB_QT.Name = "m_cboXGJB_QT";
            this.m_cboXGJB_QT.SelectedIndex = -1;
            this.m_cboXGJB_QT.SelectedItem = null;
            this.m_cboXGJB_QT.SelectionStart = 0;
            this.m_cboXGJB_QT.Size = new System.Drawing.Size(379, 26);
            this.m_cboXGJB_QT.TabIndex = 4;
            this.m_cboXGJB_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboXGJB_QT.TextForeColor = System.Drawing.Color.Black;
            //
            // m_chkXGJB_DMB
            //
            this.m_chkXGJB_DMB.AutoSize = true;
            this.m_chkXGJB_DMB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkXGJB_DMB.Location = new System.Drawing.Point(270, 5);
            this.m_chkXGJB_DMB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkXGJB_DMB.Name = "m_chkXGJB_DMB";
            this.m_chkXGJB_DMB.Size = new System.Drawing.Size(105, 16);
            this.m_chkXGJB_DMB.TabIndex = 2;
            this.m_chkXGJB_DMB.Text = "动脉闭塞性疾病";
            this.m_chkXGJB_DMB.UseVisualStyleBackColor = true;
            //
            // m_chkXGJB_WFX
            //
            this.m_chkXGJB_WFX.AutoSize = true;
            this.m_chkXGJB_WFX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkXGJB_WFX.Location = new System.Drawing.Point(10, 5);
            this.m_chkXGJB_WFX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkXGJB_WFX.Name = "m_chkXGJB_WFX";
            this.m_chkXGJB_WFX.Size = new System.Drawing.Size(57, 16);
            this.m_chkXGJB_WFX.TabIndex = 0;
            this.m_chkXGJB_WFX.Text = "未发现";
            this.m_chkXGJB_WFX.UseVisualStyleBackColor = true;
            //
            // m_chkXGJB_JCDML
            //
            this.m_chkXGJB_JCDML.AutoSize = true;
            this.m_chkXGJB_JCDML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkXGJB_JCDML.Location = new System.Drawing.Point(113, 5);
            this.m_chkXGJB_JCDML.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkXGJB_JCDML.Name = "m_chkXGJB_JCDML";
            this.m_chkXGJB_JCDML.Size = new System.Drawing.Size(81, 16);
            this.m_chkXGJB_JCDML.TabIndex = 1;
            this.m_chkXGJB_JCDML.Text = "夹层动脉瘤";
            this.m_chkXGJB_JCDML.UseVisualStyleBackColor = true;
            //
            // m_chkXGJB_QT
            //
            this.m_chkXGJB_QT.AutoSize = true;
            this.m_chkXGJB_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkXGJB_QT.Location = new System.Drawing.Point(442, 5);
            this.m_chkXGJB_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkXGJB_QT.Name = "m_chkXGJB_QT";
            this.m_chkXGJB_QT.Size = new System.Drawing.Size(45, 16);
            this.m_chkXGJB_QT.TabIndex = 3;
            this.m_chkXGJB_QT.Text = "其他";
            this.m_chkXGJB_QT.UseVisualStyleBackColor = true;
            //
            // panel64
            //
            this.panel64.Controls.Add(this.m_cboYBJB_QT);
            this.panel64.Controls.Add(this.m_chkYBJB_BNZ);
            this.panel64.Controls.Add(this.m_chkYBJB_SRTSZ);
            this.panel64.Controls.Add(this.m_chkYBJB_WFX);
            this.panel64.Controls.Add(this.m_chkYBJB_SWM);
            this.panel64.Controls.Add(this.m_chkYBJB_QT);
            this.panel64.Location = new System.Drawing.Point(196, 451);
        }

        #endregion


    }
}

#pragma warning restore 1591

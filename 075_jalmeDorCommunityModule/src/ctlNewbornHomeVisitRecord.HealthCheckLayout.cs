/*
 * Positions the checkup section's controls and wires their shared event handlers.
 */
#pragma warning disable 1591

namespace jalmeDor.CommunityModule
{
    partial class ctlNewbornHomeVisitRecord
    {
        /// <summary>
        /// Detail boxes start disabled, with CheckedChanged handlers wired on their radio buttons.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // m_txtToothNum
            // 
            this.m_txtToothNum.ListBackColor = System.Drawing.Color.White;
            this.m_txtToothNum.ListForeColor = System.Drawing.Color.Black;
            this.m_txtToothNum.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtToothNum.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtToothNum.Location = new System.Drawing.Point(565, 203);
            this.m_txtToothNum.m_BlnEnableItemEventMenu = true;
            this.m_txtToothNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtToothNum.MaxLength = 32767;
            this.m_txtToothNum.Name = "m_txtToothNum";
            this.m_txtToothNum.SelectedIndex = -1;
            this.m_txtToothNum.SelectedItem = null;
            this.m_txtToothNum.SelectionStart = 0;
            this.m_txtToothNum.Size = new System.Drawing.Size(100, 26);
            this.m_txtToothNum.TabIndex = 35;
            this.m_txtToothNum.TextBackColor = System.Drawing.Color.White;
            this.m_txtToothNum.TextForeColor = System.Drawing.Color.Black;
            this.m_txtToothNum.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtToothNum.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtToothNum.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtToothNum.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_txtXHDBZ
            // 
            this.m_txtXHDBZ.AccessibleDescription = "";
            this.m_txtXHDBZ.BorderColor = System.Drawing.Color.Silver;
            this.m_txtXHDBZ.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtXHDBZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtXHDBZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtXHDBZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtXHDBZ.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtXHDBZ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtXHDBZ.ListBackColor = System.Drawing.Color.White;
            this.m_txtXHDBZ.ListForeColor = System.Drawing.Color.Black;
            this.m_txtXHDBZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtXHDBZ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtXHDBZ.Location = new System.Drawing.Point(570, 360);
            this.m_txtXHDBZ.m_BlnEnableItemEventMenu = true;
            this.m_txtXHDBZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtXHDBZ.MaxLength = 32767;
            this.m_txtXHDBZ.Name = "m_txtXHDBZ";
            this.m_txtXHDBZ.SelectedIndex = -1;
            this.m_txtXHDBZ.SelectedItem = null;
            this.m_txtXHDBZ.SelectionStart = 0;
            this.m_txtXHDBZ.Size = new System.Drawing.Size(98, 26);
            this.m_txtXHDBZ.TabIndex = 55;
            this.m_txtXHDBZ.TextBackColor = System.Drawing.Color.White;
            this.m_txtXHDBZ.TextForeColor = System.Drawing.Color.Black;
            this.m_txtXHDBZ.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtXHDBZ.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtXHDBZ.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtXHDBZ.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(672, 362);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(31, 20);
            this.label53.TabIndex = 196;
            this.label53.Text = "g/L";
            // 
            // m_pnlGLBTZ
            // 
            this.m_pnlGLBTZ.Controls.Add(this.m_chkGLBTZ_SZZ);
            this.m_pnlGLBTZ.Controls.Add(this.m_chkGLBTZ_XXT);
            this.m_pnlGLBTZ.Controls.Add(this.m_chkGLBTZ_OXT);
            this.m_pnlGLBTZ.Controls.Add(this.m_chkGLBTZ_JX);
            this.m_pnlGLBTZ.Controls.Add(this.m_chkGLBTZ_LCZ);
            this.m_pnlGLBTZ.Controls.Add(this.m_chkGLBTZ_RLGG);
            this.m_pnlGLBTZ.Controls.Add(this.m_chkGLBTZ_LWF);
            this.m_pnlGLBTZ.Controls.Add(this.m_chkGLBTZ_ZT);
            this.m_pnlGLBTZ.Controls.Add(this.m_chkGLBTZ_W);
            this.m_pnlGLBTZ.Controls.Add(this.m_chkGLBTZ_FL);
            this.m_pnlGLBTZ.Controls.Add(this.m_chkGLBTZ_LGRH);
            this.m_pnlGLBTZ.Location = new System.Drawing.Point(105, 393);
            this.m_pnlGLBTZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlGLBTZ.Name = "m_pnlGLBTZ";
            this.m_pnlGLBTZ.Size = new System.Drawing.Size(849, 57);
            this.m_pnlGLBTZ.TabIndex = 60;
            // 
            // m_chkGLBTZ_SZZ
            // 
            this.m_chkGLBTZ_SZZ.AutoSize = true;
            this.m_chkGLBTZ_SZZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBTZ_SZZ.Location = new System.Drawing.Point(725, 4);
            this.m_chkGLBTZ_SZZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBTZ_SZZ.Name = "m_chkGLBTZ_SZZ";
            this.m_chkGLBTZ_SZZ.Size = new System.Drawing.Size(67, 24);
            this.m_chkGLBTZ_SZZ.TabIndex = 201;
            this.m_chkGLBTZ_SZZ.Text = "手镯征";
            this.m_chkGLBTZ_SZZ.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBTZ_XXT
            // 
            this.m_chkGLBTZ_XXT.AutoSize = true;
            this.m_chkGLBTZ_XXT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBTZ_XXT.Location = new System.Drawing.Point(130, 28);
            this.m_chkGLBTZ_XXT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBTZ_XXT.Name = "m_chkGLBTZ_XXT";
            this.m_chkGLBTZ_XXT.Size = new System.Drawing.Size(90, 24);
            this.m_chkGLBTZ_XXT.TabIndex = 203;
            this.m_chkGLBTZ_XXT.Text = "“X”型腿";
            this.m_chkGLBTZ_XXT.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBTZ_OXT
            // 
            this.m_chkGLBTZ_OXT.AutoSize = true;
            this.m_chkGLBTZ_OXT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBTZ_OXT.Location = new System.Drawing.Point(5, 28);
            this.m_chkGLBTZ_OXT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBTZ_OXT.Name = "m_chkGLBTZ_OXT";
            this.m_chkGLBTZ_OXT.Size = new System.Drawing.Size(92, 24);
            this.m_chkGLBTZ_OXT.TabIndex = 202;
            this.m_chkGLBTZ_OXT.Text = "“O”型腿";
            this.m_chkGLBTZ_OXT.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBTZ_JX
            // 
            this.m_chkGLBTZ_JX.AutoSize = true;
            this.m_chkGLBTZ_JX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBTZ_JX.Location = new System.Drawing.Point(645, 4);
            this.m_chkGLBTZ_JX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBTZ_JX.Name = "m_chkGLBTZ_JX";
            this.m_chkGLBTZ_JX.Size = new System.Drawing.Size(53, 24);
            this.m_chkGLBTZ_JX.TabIndex = 200;
            this.m_chkGLBTZ_JX.Text = "鸡胸";
            this.m_chkGLBTZ_JX.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBTZ_LCZ
            // 
            this.m_chkGLBTZ_LCZ.AutoSize = true;
            this.m_chkGLBTZ_LCZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBTZ_LCZ.Location = new System.Drawing.Point(341, 4);
            this.m_chkGLBTZ_LCZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBTZ_LCZ.Name = "m_chkGLBTZ_LCZ";
            this.m_chkGLBTZ_LCZ.Size = new System.Drawing.Size(67, 24);
            this.m_chkGLBTZ_LCZ.TabIndex = 197;
            this.m_chkGLBTZ_LCZ.Text = "肋串珠";
            this.m_chkGLBTZ_LCZ.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBTZ_RLGG
            // 
            this.m_chkGLBTZ_RLGG.AutoSize = true;
            this.m_chkGLBTZ_RLGG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBTZ_RLGG.Location = new System.Drawing.Point(533, 4);
            this.m_chkGLBTZ_RLGG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBTZ_RLGG.Name = "m_chkGLBTZ_RLGG";
            this.m_chkGLBTZ_RLGG.Size = new System.Drawing.Size(81, 24);
            this.m_chkGLBTZ_RLGG.TabIndex = 199;
            this.m_chkGLBTZ_RLGG.Text = "肋软骨沟";
            this.m_chkGLBTZ_RLGG.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBTZ_LWF
            // 
            this.m_chkGLBTZ_LWF.AutoSize = true;
            this.m_chkGLBTZ_LWF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBTZ_LWF.Location = new System.Drawing.Point(437, 4);
            this.m_chkGLBTZ_LWF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBTZ_LWF.Name = "m_chkGLBTZ_LWF";
            this.m_chkGLBTZ_LWF.Size = new System.Drawing.Size(67, 24);
            this.m_chkGLBTZ_LWF.TabIndex = 198;
            this.m_chkGLBTZ_LWF.Text = "肋外翻";
            this.m_chkGLBTZ_LWF.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBTZ_ZT
            // 
            this.m_chkGLBTZ_ZT.AutoSize = true;
            this.m_chkGLBTZ_ZT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBTZ_ZT.Location = new System.Drawing.Point(261, 5);
            this.m_chkGLBTZ_ZT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBTZ_ZT.Name = "m_chkGLBTZ_ZT";
            this.m_chkGLBTZ_ZT.Size = new System.Drawing.Size(53, 24);
            this.m_chkGLBTZ_ZT.TabIndex = 196;
            this.m_chkGLBTZ_ZT.Text = "枕秃";
            this.m_chkGLBTZ_ZT.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBTZ_W
            // 
            this.m_chkGLBTZ_W.AutoSize = true;
            this.m_chkGLBTZ_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBTZ_W.Location = new System.Drawing.Point(5, 5);
            this.m_chkGLBTZ_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBTZ_W.Name = "m_chkGLBTZ_W";
            this.m_chkGLBTZ_W.Size = new System.Drawing.Size(39, 24);
            this.m_chkGLBTZ_W.TabIndex = 193;
            this.m_chkGLBTZ_W.Text = "无";
            this.m_chkGLBTZ_W.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBTZ_FL
            // 
            this.m_chkGLBTZ_FL.AutoSize = true;
            this.m_chkGLBTZ_FL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBTZ_FL.Location = new System.Drawing.Point(181, 5);
            this.m_chkGLBTZ_FL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBTZ_FL.Name = "m_chkGLBTZ_FL";
            this.m_chkGLBTZ_FL.Size = new System.Drawing.Size(53, 24);
            this.m_chkGLBTZ_FL.TabIndex = 195;
            this.m_chkGLBTZ_FL.Text = "方颅";
            this.m_chkGLBTZ_FL.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBTZ_LGRH
            // 
            this.m_chkGLBTZ_LGRH.AutoSize = true;
            this.m_chkGLBTZ_LGRH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBTZ_LGRH.Location = new System.Drawing.Point(69, 5);
            this.m_chkGLBTZ_LGRH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBTZ_LGRH.Name = "m_chkGLBTZ_LGRH";
            this.m_chkGLBTZ_LGRH.Size = new System.Drawing.Size(81, 24);
            this.m_chkGLBTZ_LGRH.TabIndex = 194;
            this.m_chkGLBTZ_LGRH.Text = "颅骨软化";
            this.m_chkGLBTZ_LGRH.UseVisualStyleBackColor = true;
            // 
            // m_pnlTGFY
            // 
            this.m_pnlTGFY.Controls.Add(this.m_rdbTGFY_FP);
            this.m_pnlTGFY.Controls.Add(this.m_rdbTGFY_FYCH);
            this.m_pnlTGFY.Controls.Add(this.m_rdbTGFY_XS);
            this.m_pnlTGFY.Controls.Add(this.m_rdbTGFY_DTZ);
            this.m_pnlTGFY.Controls.Add(this.m_rdbTGFY_ZC);
            this.m_pnlTGFY.Location = new System.Drawing.Point(105, 47);
            this.m_pnlTGFY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlTGFY.Name = "m_pnlTGFY";
            this.m_pnlTGFY.Size = new System.Drawing.Size(403, 39);
            this.m_pnlTGFY.TabIndex = 7;
            // 
            // m_rdbTGFY_FP
            // 
            this.m_rdbTGFY_FP.AutoSize = true;
            this.m_rdbTGFY_FP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTGFY_FP.Location = new System.Drawing.Point(327, 7);
            this.m_rdbTGFY_FP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTGFY_FP.Name = "m_rdbTGFY_FP";
            this.m_rdbTGFY_FP.Size = new System.Drawing.Size(54, 24);
            this.m_rdbTGFY_FP.TabIndex = 198;
            this.m_rdbTGFY_FP.TabStop = true;
            this.m_rdbTGFY_FP.Text = "肥胖";
            this.m_rdbTGFY_FP.UseVisualStyleBackColor = true;
            // 
            // m_rdbTGFY_FYCH
            // 
            this.m_rdbTGFY_FYCH.AutoSize = true;
            this.m_rdbTGFY_FYCH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTGFY_FYCH.Location = new System.Drawing.Point(226, 7);
            this.m_rdbTGFY_FYCH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTGFY_FYCH.Name = "m_rdbTGFY_FYCH";
            this.m_rdbTGFY_FYCH.Size = new System.Drawing.Size(82, 24);
            this.m_rdbTGFY_FYCH.TabIndex = 197;
            this.m_rdbTGFY_FYCH.TabStop = true;
            this.m_rdbTGFY_FYCH.Text = "发育迟缓";
            this.m_rdbTGFY_FYCH.UseVisualStyleBackColor = true;
            // 
            // m_rdbTGFY_XS
            // 
            this.m_rdbTGFY_XS.AutoSize = true;
            this.m_rdbTGFY_XS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTGFY_XS.Location = new System.Drawing.Point(158, 7);
            this.m_rdbTGFY_XS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTGFY_XS.Name = "m_rdbTGFY_XS";
            this.m_rdbTGFY_XS.Size = new System.Drawing.Size(54, 24);
            this.m_rdbTGFY_XS.TabIndex = 196;
            this.m_rdbTGFY_XS.TabStop = true;
            this.m_rdbTGFY_XS.Text = "消瘦";
            this.m_rdbTGFY_XS.UseVisualStyleBackColor = true;
            // 
            // m_rdbTGFY_DTZ
            // 
            this.m_rdbTGFY_DTZ.AutoSize = true;
            this.m_rdbTGFY_DTZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTGFY_DTZ.Location = new System.Drawing.Point(73, 7);
            this.m_rdbTGFY_DTZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTGFY_DTZ.Name = "m_rdbTGFY_DTZ";
            this.m_rdbTGFY_DTZ.Size = new System.Drawing.Size(68, 24);
            this.m_rdbTGFY_DTZ.TabIndex = 195;
            this.m_rdbTGFY_DTZ.TabStop = true;
            this.m_rdbTGFY_DTZ.Text = "低体重";
            this.m_rdbTGFY_DTZ.UseVisualStyleBackColor = true;
            // 
            // m_rdbTGFY_ZC
            // 
            this.m_rdbTGFY_ZC.AutoSize = true;
            this.m_rdbTGFY_ZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTGFY_ZC.Location = new System.Drawing.Point(5, 7);
            this.m_rdbTGFY_ZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbTGFY_ZC.Name = "m_rdbTGFY_ZC";
            this.m_rdbTGFY_ZC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbTGFY_ZC.TabIndex = 194;
            this.m_rdbTGFY_ZC.TabStop = true;
            this.m_rdbTGFY_ZC.Text = "正常";
            this.m_rdbTGFY_ZC.UseVisualStyleBackColor = true;
            // 
            // m_pnlGLBZZ
            // 
            this.m_pnlGLBZZ.Controls.Add(this.m_chkGLBZZ_FZ);
            this.m_pnlGLBZZ.Controls.Add(this.m_chkGLBZZ_W);
            this.m_pnlGLBZZ.Controls.Add(this.m_chkGLBZZ_DH);
            this.m_pnlGLBZZ.Controls.Add(this.m_chkGLBZZ_YJ);
            this.m_pnlGLBZZ.Location = new System.Drawing.Point(105, 353);
            this.m_pnlGLBZZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlGLBZZ.Name = "m_pnlGLBZZ";
            this.m_pnlGLBZZ.Size = new System.Drawing.Size(314, 39);
            this.m_pnlGLBZZ.TabIndex = 53;
            // 
            // m_chkGLBZZ_FZ
            // 
            this.m_chkGLBZZ_FZ.AutoSize = true;
            this.m_chkGLBZZ_FZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBZZ_FZ.Location = new System.Drawing.Point(229, 7);
            this.m_chkGLBZZ_FZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBZZ_FZ.Name = "m_chkGLBZZ_FZ";
            this.m_chkGLBZZ_FZ.Size = new System.Drawing.Size(53, 24);
            this.m_chkGLBZZ_FZ.TabIndex = 196;
            this.m_chkGLBZZ_FZ.Text = "烦躁";
            this.m_chkGLBZZ_FZ.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBZZ_W
            // 
            this.m_chkGLBZZ_W.AutoSize = true;
            this.m_chkGLBZZ_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBZZ_W.Location = new System.Drawing.Point(5, 7);
            this.m_chkGLBZZ_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBZZ_W.Name = "m_chkGLBZZ_W";
            this.m_chkGLBZZ_W.Size = new System.Drawing.Size(39, 24);
            this.m_chkGLBZZ_W.TabIndex = 193;
            this.m_chkGLBZZ_W.Text = "无";
            this.m_chkGLBZZ_W.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBZZ_DH
            // 
            this.m_chkGLBZZ_DH.AutoSize = true;
            this.m_chkGLBZZ_DH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBZZ_DH.Location = new System.Drawing.Point(149, 7);
            this.m_chkGLBZZ_DH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBZZ_DH.Name = "m_chkGLBZZ_DH";
            this.m_chkGLBZZ_DH.Size = new System.Drawing.Size(53, 24);
            this.m_chkGLBZZ_DH.TabIndex = 195;
            this.m_chkGLBZZ_DH.Text = "多汗";
            this.m_chkGLBZZ_DH.UseVisualStyleBackColor = true;
            // 
            // m_chkGLBZZ_YJ
            // 
            this.m_chkGLBZZ_YJ.AutoSize = true;
            this.m_chkGLBZZ_YJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkGLBZZ_YJ.Location = new System.Drawing.Point(69, 7);
            this.m_chkGLBZZ_YJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkGLBZZ_YJ.Name = "m_chkGLBZZ_YJ";
            this.m_chkGLBZZ_YJ.Size = new System.Drawing.Size(53, 24);
            this.m_chkGLBZZ_YJ.TabIndex = 194;
            this.m_chkGLBZZ_YJ.Text = "夜惊";
            this.m_chkGLBZZ_YJ.UseVisualStyleBackColor = true;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(842, 19);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(29, 20);
            this.label86.TabIndex = 5;
            this.label86.Text = "cm";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(723, 19);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(37, 20);
            this.label85.TabIndex = 5;
            this.label85.Text = "头围";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(495, 19);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(67, 20);
            this.label34.TabIndex = 5;
            this.label34.Text = "身长(cm)";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(254, 19);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(65, 20);
            this.label33.TabIndex = 2;
            this.label33.Text = "体重(Kg)";
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.m_txtMS_QT);
            this.panel26.Controls.Add(this.m_rdbMS_QT);
            this.panel26.Controls.Add(this.m_rdbMS_HRuan);
            this.panel26.Controls.Add(this.m_rdbMS_HR);
            this.panel26.Location = new System.Drawing.Point(65, 121);
            this.panel26.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(403, 39);
            this.panel26.TabIndex = 8;
            // 
            // m_txtMS_QT
            // 
            this.m_txtMS_QT.AccessibleDescription = "";
            this.m_txtMS_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_txtMS_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtMS_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtMS_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtMS_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtMS_QT.Enabled = false;
            this.m_txtMS_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtMS_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtMS_QT.ListBackColor = System.Drawing.Color.White;
            this.m_txtMS_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_txtMS_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtMS_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtMS_QT.Location = new System.Drawing.Point(201, 6);
            this.m_txtMS_QT.m_BlnEnableItemEventMenu = true;
            this.m_txtMS_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtMS_QT.MaxLength = 32767;
            this.m_txtMS_QT.Name = "m_txtMS_QT";
            this.m_txtMS_QT.SelectedIndex = -1;
            this.m_txtMS_QT.SelectedItem = null;
            this.m_txtMS_QT.SelectionStart = 0;
            this.m_txtMS_QT.Size = new System.Drawing.Size(196, 26);
            this.m_txtMS_QT.TabIndex = 5;
            this.m_txtMS_QT.TextBackColor = System.Drawing.Color.White;
            this.m_txtMS_QT.TextForeColor = System.Drawing.Color.Black;
            this.m_txtMS_QT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtMS_QT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtMS_QT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtMS_QT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdbMS_QT
            // 
            this.m_rdbMS_QT.AutoSize = true;
            this.m_rdbMS_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMS_QT.Location = new System.Drawing.Point(139, 7);
            this.m_rdbMS_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMS_QT.Name = "m_rdbMS_QT";
            this.m_rdbMS_QT.Size = new System.Drawing.Size(54, 24);
            this.m_rdbMS_QT.TabIndex = 4;
            this.m_rdbMS_QT.TabStop = true;
            this.m_rdbMS_QT.Text = "其他";
            this.m_rdbMS_QT.UseVisualStyleBackColor = true;
            this.m_rdbMS_QT.CheckedChanged += new System.EventHandler(this.m_rdbMS_QT_CheckedChanged);
            // 
            // m_rdbMS_HRuan
            // 
            this.m_rdbMS_HRuan.AutoSize = true;
            this.m_rdbMS_HRuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMS_HRuan.Location = new System.Drawing.Point(73, 7);
            this.m_rdbMS_HRuan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMS_HRuan.Name = "m_rdbMS_HRuan";
            this.m_rdbMS_HRuan.Size = new System.Drawing.Size(54, 24);
            this.m_rdbMS_HRuan.TabIndex = 3;
            this.m_rdbMS_HRuan.TabStop = true;
            this.m_rdbMS_HRuan.Text = "黄染";
            this.m_rdbMS_HRuan.UseVisualStyleBackColor = true;
            // 
            // m_rdbMS_HR
            // 
            this.m_rdbMS_HR.AutoSize = true;
            this.m_rdbMS_HR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMS_HR.Location = new System.Drawing.Point(5, 7);
            this.m_rdbMS_HR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbMS_HR.Name = "m_rdbMS_HR";
            this.m_rdbMS_HR.Size = new System.Drawing.Size(54, 24);
            this.m_rdbMS_HR.TabIndex = 2;
            this.m_rdbMS_HR.TabStop = true;
            this.m_rdbMS_HR.Text = "红润";
            this.m_rdbMS_HR.UseVisualStyleBackColor = true;
            // 
            // m_cboSC
            // 
            this.m_cboSC.FormattingEnabled = true;
            this.m_cboSC.Items.AddRange(new object[] {
            "上",
            "中",
            "下"});
            this.m_cboSC.Location = new System.Drawing.Point(622, 15);
            this.m_cboSC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboSC.Name = "m_cboSC";
            this.m_cboSC.Size = new System.Drawing.Size(58, 28);
            this.m_cboSC.TabIndex = 5;
            // 
            // m_pnlQX
            // 
            this.m_pnlQX.Controls.Add(this.label39);
            this.m_pnlQX.Controls.Add(this.label37);
            this.m_pnlQX.Controls.Add(this.m_txtQX_WB_V);
            this.m_pnlQX.Controls.Add(this.m_txtQX_WB_H);
            this.m_pnlQX.Controls.Add(this.m_rdbQX_WB);
            this.m_pnlQX.Controls.Add(this.m_rdbQX_BH);
            this.m_pnlQX.Location = new System.Drawing.Point(65, 160);
            this.m_pnlQX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlQX.Name = "m_pnlQX";
            this.m_pnlQX.Size = new System.Drawing.Size(403, 39);
            this.m_pnlQX.TabIndex = 28;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(370, 9);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(29, 20);
            this.label39.TabIndex = 11;
            this.label39.Text = "cm";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(231, 9);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(46, 20);
            this.label37.TabIndex = 10;
            this.label37.Text = "cm  X";
            // 
            // m_txtQX_WB_V
            // 
            this.m_txtQX_WB_V.AccessibleDescription = "";
            this.m_txtQX_WB_V.BorderColor = System.Drawing.Color.Silver;
            this.m_txtQX_WB_V.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtQX_WB_V.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtQX_WB_V.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtQX_WB_V.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtQX_WB_V.Enabled = false;
            this.m_txtQX_WB_V.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtQX_WB_V.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtQX_WB_V.ListBackColor = System.Drawing.Color.White;
            this.m_txtQX_WB_V.ListForeColor = System.Drawing.Color.Black;
            this.m_txtQX_WB_V.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtQX_WB_V.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtQX_WB_V.Location = new System.Drawing.Point(282, 6);
            this.m_txtQX_WB_V.m_BlnEnableItemEventMenu = true;
            this.m_txtQX_WB_V.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtQX_WB_V.MaxLength = 32767;
            this.m_txtQX_WB_V.Name = "m_txtQX_WB_V";
            this.m_txtQX_WB_V.SelectedIndex = -1;
            this.m_txtQX_WB_V.SelectedItem = null;
            this.m_txtQX_WB_V.SelectionStart = 0;
            this.m_txtQX_WB_V.Size = new System.Drawing.Size(82, 26);
            this.m_txtQX_WB_V.TabIndex = 9;
            this.m_txtQX_WB_V.TextBackColor = System.Drawing.Color.White;
            this.m_txtQX_WB_V.TextForeColor = System.Drawing.Color.Black;
            this.m_txtQX_WB_V.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtQX_WB_V.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtQX_WB_V.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtQX_WB_V.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_txtQX_WB_H
            // 
            this.m_txtQX_WB_H.AccessibleDescription = "";
            this.m_txtQX_WB_H.BorderColor = System.Drawing.Color.Silver;
            this.m_txtQX_WB_H.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtQX_WB_H.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtQX_WB_H.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtQX_WB_H.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtQX_WB_H.Enabled = false;
            this.m_txtQX_WB_H.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtQX_WB_H.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtQX_WB_H.ListBackColor = System.Drawing.Color.White;
            this.m_txtQX_WB_H.ListForeColor = System.Drawing.Color.Black;
            this.m_txtQX_WB_H.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtQX_WB_H.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtQX_WB_H.Location = new System.Drawing.Point(143, 6);
            this.m_txtQX_WB_H.m_BlnEnableItemEventMenu = true;
            this.m_txtQX_WB_H.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtQX_WB_H.MaxLength = 32767;
            this.m_txtQX_WB_H.Name = "m_txtQX_WB_H";
            this.m_txtQX_WB_H.SelectedIndex = -1;
            this.m_txtQX_WB_H.SelectedItem = null;
            this.m_txtQX_WB_H.SelectionStart = 0;
            this.m_txtQX_WB_H.Size = new System.Drawing.Size(82, 26);
            this.m_txtQX_WB_H.TabIndex = 8;
            this.m_txtQX_WB_H.TextBackColor = System.Drawing.Color.White;
            this.m_txtQX_WB_H.TextForeColor = System.Drawing.Color.Black;
            this.m_txtQX_WB_H.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtQX_WB_H.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtQX_WB_H.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtQX_WB_H.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdbQX_WB
            // 
            this.m_rdbQX_WB.AutoSize = true;
            this.m_rdbQX_WB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQX_WB.Location = new System.Drawing.Point(73, 7);
            this.m_rdbQX_WB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbQX_WB.Name = "m_rdbQX_WB";
            this.m_rdbQX_WB.Size = new System.Drawing.Size(54, 24);
            this.m_rdbQX_WB.TabIndex = 3;
            this.m_rdbQX_WB.TabStop = true;
            this.m_rdbQX_WB.Text = "未闭";
            this.m_rdbQX_WB.UseVisualStyleBackColor = true;
            this.m_rdbQX_WB.CheckedChanged += new System.EventHandler(this.m_rdbQX_WB_CheckedChanged);
            // 
            // m_rdbQX_BH
            // 
            this.m_rdbQX_BH.AutoSize = true;
            this.m_rdbQX_BH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQX_BH.Location = new System.Drawing.Point(5, 7);
            this.m_rdbQX_BH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbQX_BH.Name = "m_rdbQX_BH";
            this.m_rdbQX_BH.Size = new System.Drawing.Size(54, 24);
            this.m_rdbQX_BH.TabIndex = 2;
            this.m_rdbQX_BH.TabStop = true;
            this.m_rdbQX_BH.Text = "闭合";
            this.m_rdbQX_BH.UseVisualStyleBackColor = true;
            // 
            // m_cboTZ
            // 
            this.m_cboTZ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboTZ.FormattingEnabled = true;
            this.m_cboTZ.Items.AddRange(new object[] {
            "上",
            "中",
            "下"});
            this.m_cboTZ.Location = new System.Drawing.Point(379, 15);
            this.m_cboTZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboTZ.Name = "m_cboTZ";
            this.m_cboTZ.Size = new System.Drawing.Size(58, 28);
            this.m_cboTZ.TabIndex = 3;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(488, 130);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(37, 20);
            this.label73.TabIndex = 197;
            this.label73.Text = "皮肤";
            // 
            // m_txtTW
            // 
            this.m_txtTW.Location = new System.Drawing.Point(765, 16);
            this.m_txtTW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTW.MaxLength = 6;
            this.m_txtTW.Name = "m_txtTW";
            this.m_txtTW.Size = new System.Drawing.Size(73, 26);
            this.m_txtTW.TabIndex = 6;
            // 
            // m_txtSC
            // 
            this.m_txtSC.Location = new System.Drawing.Point(566, 16);
            this.m_txtSC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtSC.Name = "m_txtSC";
            this.m_txtSC.Size = new System.Drawing.Size(53, 26);
            this.m_txtSC.TabIndex = 4;
            this.m_txtSC.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtSC_Validating);
            // 
            // m_pnlPF
            // 
            this.m_pnlPF.Controls.Add(this.m_txtPF_YC);
            this.m_pnlPF.Controls.Add(this.m_rdbPF_YC);
            this.m_pnlPF.Controls.Add(this.m_rdbPF_WJYC);
            this.m_pnlPF.Location = new System.Drawing.Point(529, 121);
            this.m_pnlPF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlPF.Name = "m_pnlPF";
            this.m_pnlPF.Size = new System.Drawing.Size(433, 39);
            this.m_pnlPF.TabIndex = 9;
            // 
            // m_txtPF_YC
            // 
            this.m_txtPF_YC.AccessibleDescription = "";
            this.m_txtPF_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txtPF_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtPF_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtPF_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtPF_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtPF_YC.Enabled = false;
            this.m_txtPF_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtPF_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtPF_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txtPF_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txtPF_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtPF_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtPF_YC.Location = new System.Drawing.Point(161, 6);
            this.m_txtPF_YC.m_BlnEnableItemEventMenu = true;
            this.m_txtPF_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPF_YC.MaxLength = 32767;
            this.m_txtPF_YC.Name = "m_txtPF_YC";
            this.m_txtPF_YC.SelectedIndex = -1;
            this.m_txtPF_YC.SelectedItem = null;
            this.m_txtPF_YC.SelectionStart = 0;
            this.m_txtPF_YC.Size = new System.Drawing.Size(258, 26);
            this.m_txtPF_YC.TabIndex = 5;
            this.m_txtPF_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txtPF_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txtPF_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtPF_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtPF_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtPF_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdbPF_YC
            // 
            this.m_rdbPF_YC.AutoSize = true;
            this.m_rdbPF_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPF_YC.Location = new System.Drawing.Point(99, 7);
            this.m_rdbPF_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbPF_YC.Name = "m_rdbPF_YC";
            this.m_rdbPF_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbPF_YC.TabIndex = 1;
            this.m_rdbPF_YC.TabStop = true;
            this.m_rdbPF_YC.Text = "异常";
            this.m_rdbPF_YC.UseVisualStyleBackColor = true;
            this.m_rdbPF_YC.CheckedChanged += new System.EventHandler(this.m_rdbPF_YC_CheckedChanged);
            // 
            // m_rdbPF_WJYC
            // 
            this.m_rdbPF_WJYC.AutoSize = true;
            this.m_rdbPF_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPF_WJYC.Location = new System.Drawing.Point(3, 7);
            this.m_rdbPF_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbPF_WJYC.Name = "m_rdbPF_WJYC";
            this.m_rdbPF_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbPF_WJYC.TabIndex = 0;
            this.m_rdbPF_WJYC.TabStop = true;
            this.m_rdbPF_WJYC.Text = "未见异常";
            this.m_rdbPF_WJYC.UseVisualStyleBackColor = true;
            // 
            // m_txtTZ
            // 
            this.m_txtTZ.Location = new System.Drawing.Point(323, 16);
            this.m_txtTZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTZ.Name = "m_txtTZ";
            this.m_txtTZ.Size = new System.Drawing.Size(53, 26);
            this.m_txtTZ.TabIndex = 2;
            this.m_txtTZ.Validating += new System.ComponentModel.CancelEventHandler(this.m_txtTZ_Validating);
            // 
            // m_pnlBT
            // 
            this.m_pnlBT.Controls.Add(this.m_txtBT_YC);
            this.m_pnlBT.Controls.Add(this.m_rdbBT_YC);
            this.m_pnlBT.Controls.Add(this.m_rdbBT_WJYC);
            this.m_pnlBT.Location = new System.Drawing.Point(65, 314);
            this.m_pnlBT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlBT.Name = "m_pnlBT";
            this.m_pnlBT.Size = new System.Drawing.Size(403, 39);
            this.m_pnlBT.TabIndex = 48;
            // 
            // m_txtBT_YC
            // 
            this.m_txtBT_YC.AccessibleDescription = "";
            this.m_txtBT_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txtBT_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtBT_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtBT_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtBT_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtBT_YC.Enabled = false;
            this.m_txtBT_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtBT_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtBT_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txtBT_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txtBT_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtBT_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtBT_YC.Location = new System.Drawing.Point(173, 6);
            this.m_txtBT_YC.m_BlnEnableItemEventMenu = true;
            this.m_txtBT_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtBT_YC.MaxLength = 32767;
            this.m_txtBT_YC.Name = "m_txtBT_YC";
            this.m_txtBT_YC.SelectedIndex = -1;
            this.m_txtBT_YC.SelectedItem = null;
            this.m_txtBT_YC.SelectionStart = 0;
            this.m_txtBT_YC.Size = new System.Drawing.Size(225, 26);
            this.m_txtBT_YC.TabIndex = 5;
            this.m_txtBT_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txtBT_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txtBT_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtBT_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtBT_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtBT_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdbBT_YC
            // 
            this.m_rdbBT_YC.AutoSize = true;
            this.m_rdbBT_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbBT_YC.Location = new System.Drawing.Point(107, 7);
            this.m_rdbBT_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbBT_YC.Name = "m_rdbBT_YC";
            this.m_rdbBT_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbBT_YC.TabIndex = 1;
            this.m_rdbBT_YC.TabStop = true;
            this.m_rdbBT_YC.Text = "异常";
            this.m_rdbBT_YC.UseVisualStyleBackColor = true;
            this.m_rdbBT_YC.CheckedChanged += new System.EventHandler(this.m_rdbBT_YC_CheckedChanged);
            // 
            // m_rdbBT_WJYC
            // 
            this.m_rdbBT_WJYC.AutoSize = true;
            this.m_rdbBT_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbBT_WJYC.Location = new System.Drawing.Point(5, 7);
            this.m_rdbBT_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbBT_WJYC.Name = "m_rdbBT_WJYC";
            this.m_rdbBT_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbBT_WJYC.TabIndex = 0;
            this.m_rdbBT_WJYC.TabStop = true;
            this.m_rdbBT_WJYC.Text = "未见异常";
            this.m_rdbBT_WJYC.UseVisualStyleBackColor = true;
            // 
            // m_cboCheckAge
            // 
            this.m_cboCheckAge.FormattingEnabled = true;
            this.m_cboCheckAge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_cboCheckAge.Items.AddRange(new object[] {
            "满月",
            "3月龄",
            "6月龄",
            "8月龄",
            "12月龄",
            "18月龄",
            "24月龄",
            "30月龄",
            "3岁",
            "4岁",
            "5岁",
            "6岁"});
            this.m_cboCheckAge.Location = new System.Drawing.Point(91, 15);
            this.m_cboCheckAge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCheckAge.Name = "m_cboCheckAge";
            this.m_cboCheckAge.Size = new System.Drawing.Size(116, 28);
            this.m_cboCheckAge.TabIndex = 1;
            this.m_cboCheckAge.SelectedIndexChanged += new System.EventHandler(this.m_cboCheckAge_SelectedIndexChanged);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label75.Location = new System.Drawing.Point(7, 91);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(65, 20);
            this.label75.TabIndex = 200;
            this.label75.Text = "体格检查";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(7, 56);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(93, 20);
            this.label74.TabIndex = 200;
            this.label74.Text = "体格发育评价";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(487, 362);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(79, 20);
            this.label52.TabIndex = 194;
            this.label52.Text = "血红蛋白值";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(22, 411);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(79, 20);
            this.label51.TabIndex = 192;
            this.label51.Text = "佝偻病体征";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(7, 18);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(79, 20);
            this.label29.TabIndex = 0;
            this.label29.Text = "检查时月龄";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(22, 362);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(79, 20);
            this.label50.TabIndex = 190;
            this.label50.Text = "佝偻病症状";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(24, 129);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(37, 20);
            this.label35.TabIndex = 0;
            this.label35.Text = "面色";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(486, 206);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(75, 20);
            this.label42.TabIndex = 169;
            this.label42.Text = "出牙数(颗)";
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.m_txtY_YC);
            this.panel28.Controls.Add(this.m_rdbY_YC);
            this.panel28.Controls.Add(this.m_rdbY_WJYC);
            this.panel28.Location = new System.Drawing.Point(529, 160);
            this.panel28.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(433, 39);
            this.panel28.TabIndex = 30;
            // 
            // m_txtY_YC
            // 
            this.m_txtY_YC.AccessibleDescription = "";
            this.m_txtY_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txtY_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtY_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtY_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtY_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtY_YC.Enabled = false;
            this.m_txtY_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtY_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtY_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txtY_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txtY_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtY_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtY_YC.Location = new System.Drawing.Point(161, 6);
            this.m_txtY_YC.m_BlnEnableItemEventMenu = true;
            this.m_txtY_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtY_YC.MaxLength = 32767;
            this.m_txtY_YC.Name = "m_txtY_YC";
            this.m_txtY_YC.SelectedIndex = -1;
            this.m_txtY_YC.SelectedItem = null;
            this.m_txtY_YC.SelectionStart = 0;
            this.m_txtY_YC.Size = new System.Drawing.Size(258, 26);
            this.m_txtY_YC.TabIndex = 5;
            this.m_txtY_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txtY_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txtY_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtY_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtY_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtY_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdbY_YC
            // 
            this.m_rdbY_YC.AutoSize = true;
            this.m_rdbY_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbY_YC.Location = new System.Drawing.Point(99, 7);
            this.m_rdbY_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbY_YC.Name = "m_rdbY_YC";
            this.m_rdbY_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbY_YC.TabIndex = 1;
            this.m_rdbY_YC.TabStop = true;
            this.m_rdbY_YC.Text = "异常";
            this.m_rdbY_YC.UseVisualStyleBackColor = true;
            this.m_rdbY_YC.CheckedChanged += new System.EventHandler(this.m_rdbY_YC_CheckedChanged);
            // 
            // m_rdbY_WJYC
            // 
            this.m_rdbY_WJYC.AutoSize = true;
            this.m_rdbY_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbY_WJYC.Location = new System.Drawing.Point(3, 7);
            this.m_rdbY_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbY_WJYC.Name = "m_rdbY_WJYC";
            this.m_rdbY_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbY_WJYC.TabIndex = 0;
            this.m_rdbY_WJYC.TabStop = true;
            this.m_rdbY_WJYC.Text = "未见异常";
            this.m_rdbY_WJYC.UseVisualStyleBackColor = true;
            // 
            // m_pnlGMSZQ
            // 
            this.m_pnlGMSZQ.Controls.Add(this.m_txtGMSZQ_YC);
            this.m_pnlGMSZQ.Controls.Add(this.m_rdbGMSZQ_YC);
            this.m_pnlGMSZQ.Controls.Add(this.m_rdbGMSZQ_WJYC);
            this.m_pnlGMSZQ.Location = new System.Drawing.Point(590, 310);
            this.m_pnlGMSZQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlGMSZQ.Name = "m_pnlGMSZQ";
            this.m_pnlGMSZQ.Size = new System.Drawing.Size(372, 39);
            this.m_pnlGMSZQ.TabIndex = 50;
            // 
            // m_txtGMSZQ_YC
            // 
            this.m_txtGMSZQ_YC.AccessibleDescription = "";
            this.m_txtGMSZQ_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txtGMSZQ_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtGMSZQ_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtGMSZQ_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtGMSZQ_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtGMSZQ_YC.Enabled = false;
            this.m_txtGMSZQ_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGMSZQ_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtGMSZQ_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txtGMSZQ_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txtGMSZQ_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtGMSZQ_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtGMSZQ_YC.Location = new System.Drawing.Point(161, 7);
            this.m_txtGMSZQ_YC.m_BlnEnableItemEventMenu = true;
            this.m_txtGMSZQ_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGMSZQ_YC.MaxLength = 32767;
            this.m_txtGMSZQ_YC.Name = "m_txtGMSZQ_YC";
            this.m_txtGMSZQ_YC.SelectedIndex = -1;
            this.m_txtGMSZQ_YC.SelectedItem = null;
            this.m_txtGMSZQ_YC.SelectionStart = 0;
            this.m_txtGMSZQ_YC.Size = new System.Drawing.Size(196, 26);
            this.m_txtGMSZQ_YC.TabIndex = 5;
            this.m_txtGMSZQ_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txtGMSZQ_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txtGMSZQ_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtGMSZQ_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtGMSZQ_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtGMSZQ_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdbGMSZQ_YC
            // 
            this.m_rdbGMSZQ_YC.AutoSize = true;
            this.m_rdbGMSZQ_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGMSZQ_YC.Location = new System.Drawing.Point(99, 7);
            this.m_rdbGMSZQ_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGMSZQ_YC.Name = "m_rdbGMSZQ_YC";
            this.m_rdbGMSZQ_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbGMSZQ_YC.TabIndex = 1;
            this.m_rdbGMSZQ_YC.TabStop = true;
            this.m_rdbGMSZQ_YC.Text = "异常";
            this.m_rdbGMSZQ_YC.UseVisualStyleBackColor = true;
            this.m_rdbGMSZQ_YC.CheckedChanged += new System.EventHandler(this.m_rdbGMSZQ_YC_CheckedChanged);
            // 
            // m_rdbGMSZQ_WJYC
            // 
            this.m_rdbGMSZQ_WJYC.AutoSize = true;
            this.m_rdbGMSZQ_WJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGMSZQ_WJYC.Location = new System.Drawing.Point(7, 7);
            this.m_rdbGMSZQ_WJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbGMSZQ_WJYC.Name = "m_rdbGMSZQ_WJYC";
            this.m_rdbGMSZQ_WJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbGMSZQ_WJYC.TabIndex = 0;
            this.m_rdbGMSZQ_WJYC.TabStop = true;
            this.m_rdbGMSZQ_WJYC.Text = "未见异常";
            this.m_rdbGMSZQ_WJYC.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(487, 169);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(23, 20);
            this.label40.TabIndex = 165;
            this.label40.Text = "眼";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(486, 319);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(99, 20);
            this.label49.TabIndex = 188;
            this.label49.Text = "肛门/外生殖器";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(23, 208);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(23, 20);
            this.label41.TabIndex = 167;
            this.label41.Text = "耳";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(23, 323);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(37, 20);
            this.label48.TabIndex = 186;
            this.label48.Text = "步态";
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.m_txtE_YC);
            this.panel29.Controls.Add(this.m_rdbE_YC);
            this.panel29.Controls.Add(this.m_rdbE_WCJY);
            this.panel29.Location = new System.Drawing.Point(65, 199);
            this.panel29.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(403, 39);
            this.panel29.TabIndex = 33;
            // 
            // m_txtE_YC
            // 
            this.m_txtE_YC.AccessibleDescription = "";
            this.m_txtE_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txtE_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtE_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtE_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtE_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtE_YC.Enabled = false;
            this.m_txtE_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtE_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtE_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txtE_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txtE_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtE_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtE_YC.Location = new System.Drawing.Point(173, 6);
            this.m_txtE_YC.m_BlnEnableItemEventMenu = true;
            this.m_txtE_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtE_YC.MaxLength = 32767;
            this.m_txtE_YC.Name = "m_txtE_YC";
            this.m_txtE_YC.SelectedIndex = -1;
            this.m_txtE_YC.SelectedItem = null;
            this.m_txtE_YC.SelectionStart = 0;
            this.m_txtE_YC.Size = new System.Drawing.Size(225, 26);
            this.m_txtE_YC.TabIndex = 5;
            this.m_txtE_YC.TextBackColor = System.Drawing.Color.White;
            this.m_txtE_YC.TextForeColor = System.Drawing.Color.Black;
            this.m_txtE_YC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtE_YC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtE_YC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtE_YC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_rdbE_YC
            // 
            this.m_rdbE_YC.AutoSize = true;
            this.m_rdbE_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbE_YC.Location = new System.Drawing.Point(107, 7);
            this.m_rdbE_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbE_YC.Name = "m_rdbE_YC";
            this.m_rdbE_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbE_YC.TabIndex = 1;
            this.m_rdbE_YC.TabStop = true;
            this.m_rdbE_YC.Text = "异常";
            this.m_rdbE_YC.UseVisualStyleBackColor = true;
            this.m_rdbE_YC.CheckedChanged += new System.EventHandler(this.m_rdbE_YC_CheckedChanged);
            // 
            // m_rdbE_WCJY
            // 
            this.m_rdbE_WCJY.AutoSize = true;
            this.m_rdbE_WCJY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbE_WCJY.Location = new System.Drawing.Point(5, 7);
            this.m_rdbE_WCJY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbE_WCJY.Name = "m_rdbE_WCJY";
            this.m_rdbE_WCJY.Size = new System.Drawing.Size(82, 24);
            this.m_rdbE_WCJY.TabIndex = 0;
            this.m_rdbE_WCJY.TabStop = true;
            this.m_rdbE_WCJY.Text = "未见异常";
            this.m_rdbE_WCJY.UseVisualStyleBackColor = true;
            // 
            // m_pnlSZ
            // 
            this.m_pnlSZ.Controls.Add(this.m_txtSZ_YC);
            this.m_pnlSZ.Controls.Add(this.m_rdbSZ_YC);
            this.m_pnlSZ.Controls.Add(this.m_rdbSZ_WJYC);
            this.m_pnlSZ.Location = new System.Drawing.Point(529, 272);
            this.m_pnlSZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlSZ.Name = "m_pnlSZ";
            this.m_pnlSZ.Size = new System.Drawing.Size(433, 39);
            this.m_pnlSZ.TabIndex = 45;
            // 
            // m_txtSZ_YC
            // 
            this.m_txtSZ_YC.AccessibleDescription = "";
            this.m_txtSZ_YC.BorderColor = System.Drawing.Color.Silver;
            this.m_txtSZ_YC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtSZ_YC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtSZ_YC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtSZ_YC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtSZ_YC.Enabled = false;
            this.m_txtSZ_YC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtSZ_YC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtSZ_YC.ListBackColor = System.Drawing.Color.White;
            this.m_txtSZ_YC.ListForeColor = System.Drawing.Color.Black;
            this.m_txtSZ_YC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtSZ_YC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtSZ_YC.Location = new System.Drawing.Point(161, 6);
        }
    }
}

#pragma warning restore 1591

namespace jalmeDor.CommunityModule
{
    public partial class ctlChildHealthChecked : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        private void InitializeComponentPart4()
        {
            this.m_cboKinDecRightUp.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinDecRightUp.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinDecRightUp.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinDecRightUp.Location = new System.Drawing.Point(399, 91);
            this.m_cboKinDecRightUp.m_BlnEnableItemEventMenu = true;
            this.m_cboKinDecRightUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinDecRightUp.MaxLength = 2;
            this.m_cboKinDecRightUp.Name = "m_cboKinDecRightUp";
            this.m_cboKinDecRightUp.SelectedIndex = -1;
            this.m_cboKinDecRightUp.SelectedItem = null;
            this.m_cboKinDecRightUp.SelectionStart = 0;
            this.m_cboKinDecRightUp.Size = new System.Drawing.Size(66, 26);
            this.m_cboKinDecRightUp.TabIndex = 29;
            this.m_cboKinDecRightUp.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinDecRightUp.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinDecRightUp.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinDecRightUp.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinDecRightUp.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinDecRightUp.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinLeftEar
            // 
            this.m_cboKinLeftEar.AccessibleDescription = "";
            this.m_cboKinLeftEar.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinLeftEar.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinLeftEar.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinLeftEar.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinLeftEar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinLeftEar.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLeftEar.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLeftEar.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinLeftEar.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinLeftEar.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinLeftEar.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinLeftEar.Location = new System.Drawing.Point(399, 58);
            this.m_cboKinLeftEar.m_BlnEnableItemEventMenu = true;
            this.m_cboKinLeftEar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinLeftEar.MaxLength = 30;
            this.m_cboKinLeftEar.Name = "m_cboKinLeftEar";
            this.m_cboKinLeftEar.SelectedIndex = -1;
            this.m_cboKinLeftEar.SelectedItem = null;
            this.m_cboKinLeftEar.SelectionStart = 0;
            this.m_cboKinLeftEar.Size = new System.Drawing.Size(66, 26);
            this.m_cboKinLeftEar.TabIndex = 17;
            this.m_cboKinLeftEar.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinLeftEar.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinLeftEar.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinLeftEar.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinLeftEar.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinLeftEar.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboBodyOther
            // 
            this.m_cboBodyOther.AccessibleDescription = "";
            this.m_cboBodyOther.BorderColor = System.Drawing.Color.Silver;
            this.m_cboBodyOther.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboBodyOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBodyOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBodyOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBodyOther.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboBodyOther.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboBodyOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboBodyOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBodyOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBodyOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBodyOther.Location = new System.Drawing.Point(397, 126);
            this.m_cboBodyOther.m_BlnEnableItemEventMenu = true;
            this.m_cboBodyOther.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboBodyOther.MaxLength = 30;
            this.m_cboBodyOther.Name = "m_cboBodyOther";
            this.m_cboBodyOther.SelectedIndex = -1;
            this.m_cboBodyOther.SelectedItem = null;
            this.m_cboBodyOther.SelectionStart = 0;
            this.m_cboBodyOther.Size = new System.Drawing.Size(548, 26);
            this.m_cboBodyOther.TabIndex = 41;
            this.m_cboBodyOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboBodyOther.TextForeColor = System.Drawing.Color.Black;
            this.m_cboBodyOther.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboBodyOther.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboBodyOther.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboBodyOther.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboGenitalia
            // 
            this.m_cboGenitalia.AccessibleDescription = "";
            this.m_cboGenitalia.BorderColor = System.Drawing.Color.Silver;
            this.m_cboGenitalia.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboGenitalia.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGenitalia.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGenitalia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGenitalia.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGenitalia.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboGenitalia.ListBackColor = System.Drawing.Color.White;
            this.m_cboGenitalia.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGenitalia.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGenitalia.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGenitalia.Location = new System.Drawing.Point(235, 126);
            this.m_cboGenitalia.m_BlnEnableItemEventMenu = true;
            this.m_cboGenitalia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboGenitalia.MaxLength = 30;
            this.m_cboGenitalia.Name = "m_cboGenitalia";
            this.m_cboGenitalia.SelectedIndex = -1;
            this.m_cboGenitalia.SelectedItem = null;
            this.m_cboGenitalia.SelectionStart = 0;
            this.m_cboGenitalia.Size = new System.Drawing.Size(88, 26);
            this.m_cboGenitalia.TabIndex = 39;
            this.m_cboGenitalia.TextBackColor = System.Drawing.Color.White;
            this.m_cboGenitalia.TextForeColor = System.Drawing.Color.Black;
            this.m_cboGenitalia.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboGenitalia.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboGenitalia.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboGenitalia.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinDecLeftUp
            // 
            this.m_cboKinDecLeftUp.AccessibleDescription = "";
            this.m_cboKinDecLeftUp.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinDecLeftUp.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinDecLeftUp.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinDecLeftUp.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinDecLeftUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinDecLeftUp.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinDecLeftUp.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinDecLeftUp.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinDecLeftUp.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinDecLeftUp.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinDecLeftUp.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinDecLeftUp.Location = new System.Drawing.Point(237, 92);
            this.m_cboKinDecLeftUp.m_BlnEnableItemEventMenu = true;
            this.m_cboKinDecLeftUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinDecLeftUp.MaxLength = 2;
            this.m_cboKinDecLeftUp.Name = "m_cboKinDecLeftUp";
            this.m_cboKinDecLeftUp.SelectedIndex = -1;
            this.m_cboKinDecLeftUp.SelectedItem = null;
            this.m_cboKinDecLeftUp.SelectionStart = 0;
            this.m_cboKinDecLeftUp.Size = new System.Drawing.Size(88, 26);
            this.m_cboKinDecLeftUp.TabIndex = 27;
            this.m_cboKinDecLeftUp.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinDecLeftUp.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinDecLeftUp.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinDecLeftUp.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinDecLeftUp.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinDecLeftUp.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinRightEye
            // 
            this.m_cboKinRightEye.AccessibleDescription = "";
            this.m_cboKinRightEye.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinRightEye.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinRightEye.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinRightEye.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinRightEye.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinRightEye.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinRightEye.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinRightEye.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinRightEye.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinRightEye.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinRightEye.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinRightEye.Location = new System.Drawing.Point(237, 58);
            this.m_cboKinRightEye.m_BlnEnableItemEventMenu = true;
            this.m_cboKinRightEye.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinRightEye.MaxLength = 5;
            this.m_cboKinRightEye.Name = "m_cboKinRightEye";
            this.m_cboKinRightEye.SelectedIndex = -1;
            this.m_cboKinRightEye.SelectedItem = null;
            this.m_cboKinRightEye.SelectionStart = 0;
            this.m_cboKinRightEye.Size = new System.Drawing.Size(88, 26);
            this.m_cboKinRightEye.TabIndex = 15;
            this.m_cboKinRightEye.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinRightEye.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinRightEye.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinRightEye.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinRightEye.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinRightEye.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboSpleen
            // 
            this.m_cboSpleen.AccessibleDescription = "";
            this.m_cboSpleen.BorderColor = System.Drawing.Color.Silver;
            this.m_cboSpleen.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboSpleen.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSpleen.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSpleen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSpleen.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSpleen.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSpleen.ListBackColor = System.Drawing.Color.White;
            this.m_cboSpleen.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSpleen.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSpleen.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSpleen.Location = new System.Drawing.Point(75, 126);
            this.m_cboSpleen.m_BlnEnableItemEventMenu = true;
            this.m_cboSpleen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboSpleen.MaxLength = 30;
            this.m_cboSpleen.Name = "m_cboSpleen";
            this.m_cboSpleen.SelectedIndex = -1;
            this.m_cboSpleen.SelectedItem = null;
            this.m_cboSpleen.SelectionStart = 0;
            this.m_cboSpleen.Size = new System.Drawing.Size(79, 26);
            this.m_cboSpleen.TabIndex = 37;
            this.m_cboSpleen.TextBackColor = System.Drawing.Color.White;
            this.m_cboSpleen.TextForeColor = System.Drawing.Color.Black;
            this.m_cboSpleen.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboSpleen.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboSpleen.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboSpleen.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinToothCount
            // 
            this.m_cboKinToothCount.AccessibleDescription = "";
            this.m_cboKinToothCount.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinToothCount.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinToothCount.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinToothCount.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinToothCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinToothCount.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinToothCount.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinToothCount.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinToothCount.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinToothCount.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinToothCount.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinToothCount.Location = new System.Drawing.Point(76, 92);
            this.m_cboKinToothCount.m_BlnEnableItemEventMenu = true;
            this.m_cboKinToothCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinToothCount.MaxLength = 2;
            this.m_cboKinToothCount.Name = "m_cboKinToothCount";
            this.m_cboKinToothCount.SelectedIndex = -1;
            this.m_cboKinToothCount.SelectedItem = null;
            this.m_cboKinToothCount.SelectionStart = 0;
            this.m_cboKinToothCount.Size = new System.Drawing.Size(79, 26);
            this.m_cboKinToothCount.TabIndex = 25;
            this.m_cboKinToothCount.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinToothCount.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinToothCount.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinToothCount.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinToothCount.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinToothCount.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinLeftEye
            // 
            this.m_cboKinLeftEye.AccessibleDescription = "";
            this.m_cboKinLeftEye.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinLeftEye.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinLeftEye.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinLeftEye.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinLeftEye.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinLeftEye.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLeftEye.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLeftEye.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinLeftEye.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinLeftEye.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinLeftEye.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinLeftEye.Location = new System.Drawing.Point(76, 58);
            this.m_cboKinLeftEye.m_BlnEnableItemEventMenu = true;
            this.m_cboKinLeftEye.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinLeftEye.MaxLength = 5;
            this.m_cboKinLeftEye.Name = "m_cboKinLeftEye";
            this.m_cboKinLeftEye.SelectedIndex = -1;
            this.m_cboKinLeftEye.SelectedItem = null;
            this.m_cboKinLeftEye.SelectionStart = 0;
            this.m_cboKinLeftEye.Size = new System.Drawing.Size(79, 26);
            this.m_cboKinLeftEye.TabIndex = 13;
            this.m_cboKinLeftEye.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinLeftEye.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinLeftEye.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinLeftEye.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinLeftEye.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinLeftEye.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinRachis
            // 
            this.m_cboKinRachis.AccessibleDescription = "";
            this.m_cboKinRachis.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinRachis.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinRachis.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinRachis.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinRachis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinRachis.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinRachis.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinRachis.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinRachis.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinRachis.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinRachis.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinRachis.Location = new System.Drawing.Point(682, 23);
            this.m_cboKinRachis.m_BlnEnableItemEventMenu = true;
            this.m_cboKinRachis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinRachis.MaxLength = 30;
            this.m_cboKinRachis.Name = "m_cboKinRachis";
            this.m_cboKinRachis.SelectedIndex = -1;
            this.m_cboKinRachis.SelectedItem = null;
            this.m_cboKinRachis.SelectionStart = 0;
            this.m_cboKinRachis.Size = new System.Drawing.Size(95, 26);
            this.m_cboKinRachis.TabIndex = 9;
            this.m_cboKinRachis.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinRachis.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinRachis.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinRachis.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinRachis.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinRachis.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_chkKinCry
            // 
            this.m_chkKinCry.Controls.Add(this.label67);
            this.m_chkKinCry.Controls.Add(this.label66);
            this.m_chkKinCry.Controls.Add(this.label68);
            this.m_chkKinCry.Controls.Add(this.label65);
            this.m_chkKinCry.Controls.Add(this.label64);
            this.m_chkKinCry.Controls.Add(this.label63);
            this.m_chkKinCry.Controls.Add(this.label62);
            this.m_chkKinCry.Controls.Add(this.label61);
            this.m_chkKinCry.Controls.Add(this.label60);
            this.m_chkKinCry.Controls.Add(this.label59);
            this.m_chkKinCry.Controls.Add(this.label58);
            this.m_chkKinCry.Controls.Add(this.label57);
            this.m_chkKinCry.Controls.Add(this.m_chkKinFantod);
            this.m_chkKinCry.Controls.Add(this.m_chkNightCry);
            this.m_chkKinCry.Controls.Add(this.m_chkKinSweat);
            this.m_chkKinCry.Controls.Add(this.m_cboKinBoll);
            this.m_chkKinCry.Controls.Add(this.m_cboKinSkull2);
            this.m_chkKinCry.Controls.Add(this.m_cboKinOther);
            this.m_chkKinCry.Controls.Add(this.m_cboKinBangle);
            this.m_chkKinCry.Controls.Add(this.m_cboKinLimb);
            this.m_chkKinCry.Controls.Add(this.m_cbospine);
            this.m_chkKinCry.Controls.Add(this.m_cboKinBreast);
            this.m_chkKinCry.Controls.Add(this.m_cboKinRib);
            this.m_chkKinCry.Controls.Add(this.m_cboKinSkull);
            this.m_chkKinCry.Controls.Add(this.m_cboKinAnterior);
            this.m_chkKinCry.Location = new System.Drawing.Point(4, 156);
            this.m_chkKinCry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkKinCry.Name = "m_chkKinCry";
            this.m_chkKinCry.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkKinCry.Size = new System.Drawing.Size(951, 97);
            this.m_chkKinCry.TabIndex = 42;
            this.m_chkKinCry.TabStop = false;
            this.m_chkKinCry.Text = "佝偻病(3岁以下)";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(265, 60);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(65, 20);
            this.label67.TabIndex = 17;
            this.label67.Text = "脊柱变形";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(417, 61);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(65, 20);
            this.label66.TabIndex = 19;
            this.label66.Text = "四肢畸形";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(699, 61);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(37, 20);
            this.label68.TabIndex = 23;
            this.label68.Text = "其他";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(571, 61);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(37, 20);
            this.label65.TabIndex = 21;
            this.label65.Text = "手镯";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(145, 59);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(37, 20);
            this.label64.TabIndex = 15;
            this.label64.Text = "鸡胸";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(7, 58);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(51, 20);
            this.label63.TabIndex = 13;
            this.label63.Text = "肋外翻";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(828, 26);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(37, 20);
            this.label62.TabIndex = 11;
            this.label62.Text = "串珠";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(699, 25);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(37, 20);
            this.label61.TabIndex = 9;
            this.label61.Text = "方颅";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(571, 26);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(37, 20);
            this.label60.TabIndex = 7;
            this.label60.Text = "颅软";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(406, 27);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(67, 20);
            this.label59.TabIndex = 5;
            this.label59.Text = "前囱(cm)";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(359, 27);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(40, 20);
            this.label58.TabIndex = 4;
            this.label58.Text = "体征:";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(16, 27);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(40, 20);
            this.label57.TabIndex = 0;
            this.label57.Text = "症状:";
            // 
            // m_chkKinFantod
            // 
            this.m_chkKinFantod.AutoSize = true;
            this.m_chkKinFantod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkKinFantod.Location = new System.Drawing.Point(241, 26);
            this.m_chkKinFantod.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkKinFantod.Name = "m_chkKinFantod";
            this.m_chkKinFantod.Size = new System.Drawing.Size(81, 24);
            this.m_chkKinFantod.TabIndex = 3;
            this.m_chkKinFantod.Text = "烦燥不安";
            this.m_chkKinFantod.UseVisualStyleBackColor = true;
            // 
            // m_chkNightCry
            // 
            this.m_chkNightCry.AutoSize = true;
            this.m_chkNightCry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkNightCry.Location = new System.Drawing.Point(133, 26);
            this.m_chkNightCry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkNightCry.Name = "m_chkNightCry";
            this.m_chkNightCry.Size = new System.Drawing.Size(81, 24);
            this.m_chkNightCry.TabIndex = 2;
            this.m_chkNightCry.Text = "夜惊啼哭";
            this.m_chkNightCry.UseVisualStyleBackColor = true;
            // 
            // m_chkKinSweat
            // 
            this.m_chkKinSweat.AutoSize = true;
            this.m_chkKinSweat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkKinSweat.Location = new System.Drawing.Point(62, 26);
            this.m_chkKinSweat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkKinSweat.Name = "m_chkKinSweat";
            this.m_chkKinSweat.Size = new System.Drawing.Size(53, 24);
            this.m_chkKinSweat.TabIndex = 1;
            this.m_chkKinSweat.Text = "多汗";
            this.m_chkKinSweat.UseVisualStyleBackColor = true;
            // 
            // m_cboKinBoll
            // 
            this.m_cboKinBoll.AccessibleDescription = "";
            this.m_cboKinBoll.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinBoll.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinBoll.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinBoll.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinBoll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinBoll.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinBoll.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinBoll.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinBoll.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinBoll.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinBoll.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinBoll.Location = new System.Drawing.Point(868, 23);
            this.m_cboKinBoll.m_BlnEnableItemEventMenu = true;
            this.m_cboKinBoll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinBoll.MaxLength = 30;
            this.m_cboKinBoll.Name = "m_cboKinBoll";
            this.m_cboKinBoll.SelectedIndex = -1;
            this.m_cboKinBoll.SelectedItem = null;
            this.m_cboKinBoll.SelectionStart = 0;
            this.m_cboKinBoll.Size = new System.Drawing.Size(74, 26);
            this.m_cboKinBoll.TabIndex = 12;
            this.m_cboKinBoll.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinBoll.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinBoll.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinBoll.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinBoll.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinBoll.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinSkull2
            // 
            this.m_cboKinSkull2.AccessibleDescription = "";
            this.m_cboKinSkull2.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinSkull2.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinSkull2.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinSkull2.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinSkull2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinSkull2.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinSkull2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinSkull2.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinSkull2.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinSkull2.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinSkull2.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinSkull2.Location = new System.Drawing.Point(740, 23);
            this.m_cboKinSkull2.m_BlnEnableItemEventMenu = true;
            this.m_cboKinSkull2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinSkull2.MaxLength = 30;
            this.m_cboKinSkull2.Name = "m_cboKinSkull2";
            this.m_cboKinSkull2.SelectedIndex = -1;
            this.m_cboKinSkull2.SelectedItem = null;
            this.m_cboKinSkull2.SelectionStart = 0;
            this.m_cboKinSkull2.Size = new System.Drawing.Size(81, 26);
            this.m_cboKinSkull2.TabIndex = 10;
            this.m_cboKinSkull2.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinSkull2.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinSkull2.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinSkull2.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinSkull2.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinSkull2.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinOther
            // 
            this.m_cboKinOther.AccessibleDescription = "";
            this.m_cboKinOther.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinOther.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinOther.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinOther.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinOther.Location = new System.Drawing.Point(740, 59);
            this.m_cboKinOther.m_BlnEnableItemEventMenu = true;
            this.m_cboKinOther.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinOther.MaxLength = 30;
            this.m_cboKinOther.Name = "m_cboKinOther";
            this.m_cboKinOther.SelectedIndex = -1;
            this.m_cboKinOther.SelectedItem = null;
            this.m_cboKinOther.SelectionStart = 0;
            this.m_cboKinOther.Size = new System.Drawing.Size(201, 26);
            this.m_cboKinOther.TabIndex = 24;
            this.m_cboKinOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinOther.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinOther.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinOther.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinOther.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinOther.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinBangle
            // 
            this.m_cboKinBangle.AccessibleDescription = "";
            this.m_cboKinBangle.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinBangle.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinBangle.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinBangle.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinBangle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinBangle.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinBangle.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinBangle.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinBangle.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinBangle.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinBangle.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinBangle.Location = new System.Drawing.Point(612, 59);
            this.m_cboKinBangle.m_BlnEnableItemEventMenu = true;
            this.m_cboKinBangle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinBangle.MaxLength = 30;
            this.m_cboKinBangle.Name = "m_cboKinBangle";
            this.m_cboKinBangle.SelectedIndex = -1;
            this.m_cboKinBangle.SelectedItem = null;
            this.m_cboKinBangle.SelectionStart = 0;
            this.m_cboKinBangle.Size = new System.Drawing.Size(78, 26);
            this.m_cboKinBangle.TabIndex = 22;
            this.m_cboKinBangle.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinBangle.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinBangle.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinBangle.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinBangle.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinBangle.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinLimb
            // 
            this.m_cboKinLimb.AccessibleDescription = "";
            this.m_cboKinLimb.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinLimb.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinLimb.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinLimb.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinLimb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinLimb.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLimb.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinLimb.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinLimb.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinLimb.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinLimb.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinLimb.Location = new System.Drawing.Point(485, 59);
            this.m_cboKinLimb.m_BlnEnableItemEventMenu = true;
            this.m_cboKinLimb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinLimb.MaxLength = 30;
            this.m_cboKinLimb.Name = "m_cboKinLimb";
            this.m_cboKinLimb.SelectedIndex = -1;
            this.m_cboKinLimb.SelectedItem = null;
            this.m_cboKinLimb.SelectionStart = 0;
            this.m_cboKinLimb.Size = new System.Drawing.Size(78, 26);
            this.m_cboKinLimb.TabIndex = 20;
            this.m_cboKinLimb.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinLimb.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinLimb.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinLimb.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinLimb.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinLimb.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cbospine
            // 
            this.m_cbospine.AccessibleDescription = "";
            this.m_cbospine.BorderColor = System.Drawing.Color.Silver;
            this.m_cbospine.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cbospine.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cbospine.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cbospine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cbospine.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cbospine.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cbospine.ListBackColor = System.Drawing.Color.White;
            this.m_cbospine.ListForeColor = System.Drawing.Color.Black;
            this.m_cbospine.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cbospine.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cbospine.Location = new System.Drawing.Point(334, 58);
            this.m_cbospine.m_BlnEnableItemEventMenu = true;
            this.m_cbospine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cbospine.MaxLength = 30;
            this.m_cbospine.Name = "m_cbospine";
            this.m_cbospine.SelectedIndex = -1;
            this.m_cbospine.SelectedItem = null;
            this.m_cbospine.SelectionStart = 0;
            this.m_cbospine.Size = new System.Drawing.Size(77, 26);
            this.m_cbospine.TabIndex = 18;
            this.m_cbospine.TextBackColor = System.Drawing.Color.White;
            this.m_cbospine.TextForeColor = System.Drawing.Color.Black;
            this.m_cbospine.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cbospine.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cbospine.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cbospine.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinBreast
            // 
            this.m_cboKinBreast.AccessibleDescription = "";
            this.m_cboKinBreast.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinBreast.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinBreast.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinBreast.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinBreast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinBreast.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinBreast.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinBreast.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinBreast.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinBreast.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinBreast.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinBreast.Location = new System.Drawing.Point(185, 57);
            this.m_cboKinBreast.m_BlnEnableItemEventMenu = true;
            this.m_cboKinBreast.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinBreast.MaxLength = 30;
            this.m_cboKinBreast.Name = "m_cboKinBreast";
            this.m_cboKinBreast.SelectedIndex = -1;
            this.m_cboKinBreast.SelectedItem = null;
            this.m_cboKinBreast.SelectionStart = 0;
            this.m_cboKinBreast.Size = new System.Drawing.Size(72, 26);
            this.m_cboKinBreast.TabIndex = 16;
            this.m_cboKinBreast.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinBreast.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinBreast.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinBreast.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinBreast.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinBreast.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinRib
            // 
            this.m_cboKinRib.AccessibleDescription = "";
            this.m_cboKinRib.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinRib.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinRib.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinRib.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinRib.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinRib.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinRib.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinRib.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinRib.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinRib.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinRib.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinRib.Location = new System.Drawing.Point(61, 56);
            this.m_cboKinRib.m_BlnEnableItemEventMenu = true;
            this.m_cboKinRib.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinRib.MaxLength = 30;
            this.m_cboKinRib.Name = "m_cboKinRib";
            this.m_cboKinRib.SelectedIndex = -1;
            this.m_cboKinRib.SelectedItem = null;
            this.m_cboKinRib.SelectionStart = 0;
            this.m_cboKinRib.Size = new System.Drawing.Size(73, 26);
            this.m_cboKinRib.TabIndex = 14;
            this.m_cboKinRib.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinRib.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinRib.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinRib.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinRib.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinRib.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinSkull
            // 
            this.m_cboKinSkull.AccessibleDescription = "";
            this.m_cboKinSkull.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinSkull.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinSkull.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinSkull.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinSkull.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinSkull.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinSkull.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinSkull.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinSkull.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinSkull.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinSkull.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinSkull.Location = new System.Drawing.Point(612, 24);
            this.m_cboKinSkull.m_BlnEnableItemEventMenu = true;
            this.m_cboKinSkull.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinSkull.MaxLength = 30;
            this.m_cboKinSkull.Name = "m_cboKinSkull";
            this.m_cboKinSkull.SelectedIndex = -1;
            this.m_cboKinSkull.SelectedItem = null;
            this.m_cboKinSkull.SelectionStart = 0;
            this.m_cboKinSkull.Size = new System.Drawing.Size(78, 26);
            this.m_cboKinSkull.TabIndex = 8;
            this.m_cboKinSkull.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinSkull.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinSkull.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinSkull.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinSkull.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinSkull.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboKinAnterior
            // 
            this.m_cboKinAnterior.AccessibleDescription = "";
            this.m_cboKinAnterior.BorderColor = System.Drawing.Color.Silver;
            this.m_cboKinAnterior.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboKinAnterior.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboKinAnterior.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboKinAnterior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboKinAnterior.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinAnterior.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboKinAnterior.ListBackColor = System.Drawing.Color.White;
            this.m_cboKinAnterior.ListForeColor = System.Drawing.Color.Black;
            this.m_cboKinAnterior.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboKinAnterior.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboKinAnterior.Location = new System.Drawing.Point(477, 24);
            this.m_cboKinAnterior.m_BlnEnableItemEventMenu = true;
            this.m_cboKinAnterior.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboKinAnterior.MaxLength = 5;
            this.m_cboKinAnterior.Name = "m_cboKinAnterior";
            this.m_cboKinAnterior.SelectedIndex = -1;
            this.m_cboKinAnterior.SelectedItem = null;
            this.m_cboKinAnterior.SelectionStart = 0;
            this.m_cboKinAnterior.Size = new System.Drawing.Size(86, 26);
            this.m_cboKinAnterior.TabIndex = 6;
            this.m_cboKinAnterior.TextBackColor = System.Drawing.Color.White;
            this.m_cboKinAnterior.TextForeColor = System.Drawing.Color.Black;
            this.m_cboKinAnterior.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboKinAnterior.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboKinAnterior.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboKinAnterior.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(181, 60);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(51, 20);
            this.label27.TabIndex = 14;
            this.label27.Text = "视力右";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(803, 95);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(37, 20);
            this.label16.TabIndex = 34;
            this.label16.Text = "肝脏";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(789, 26);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(51, 20);
            this.label53.TabIndex = 10;
            this.label53.Text = "扁桃体";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(817, 61);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 20);
            this.label10.TabIndex = 22;
            this.label10.Text = "肺";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(642, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 20);
            this.label9.TabIndex = 20;
            this.label9.Text = "心脏";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(500, 61);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(37, 20);
            this.label52.TabIndex = 18;
            this.label52.Text = "右耳";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(356, 60);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(37, 20);
            this.label51.TabIndex = 16;
            this.label51.Text = "左耳";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(642, 95);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 20);
            this.label15.TabIndex = 32;
            this.label15.Text = "右下";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(500, 95);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 20);
            this.label14.TabIndex = 30;
            this.label14.Text = "左下";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(354, 128);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(37, 20);
            this.label56.TabIndex = 40;
            this.label56.Text = "其他";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(356, 93);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 20);
            this.label13.TabIndex = 28;
            this.label13.Text = "右上";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(166, 128);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(65, 20);
            this.label55.TabIndex = 38;
            this.label55.Text = "外生殖器";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(165, 94);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 26;
            this.label12.Text = "龋齿:左上";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(29, 128);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(37, 20);
            this.label54.TabIndex = 36;
            this.label54.Text = "脾脏";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 94);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 20);
            this.label11.TabIndex = 24;
            this.label11.Text = "牙数目";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 61);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(51, 20);
        }
    }
}

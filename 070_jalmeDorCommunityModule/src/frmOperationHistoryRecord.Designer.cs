namespace jalmeDor.CommunityModule
{
    partial class frmOperationHistoryRecord
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtOperationName = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtAddress = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtRemark = new jalmeDor.Base.Control.ctlComboBox();
            this.m_dtpOperationDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.labRemark = new System.Windows.Forms.Label();
            this.m_lsvOperationHistory = new System.Windows.Forms.ListView();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "备注";
            this.columnHeader30.Width = 240;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "手术时间";
            this.columnHeader27.Width = 110;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "手术名称";
            this.columnHeader29.Width = 230;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label5.Location = new System.Drawing.Point(25, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "手术名称:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_txtOperationName);
            this.panel1.Controls.Add(this.m_txtAddress);
            this.panel1.Controls.Add(this.m_txtRemark);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.m_dtpOperationDate);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.labRemark);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(614, 79);
            this.panel1.TabIndex = 0;
            // 
            // m_txtOperationName
            // 
            this.m_txtOperationName.AccessibleDescription = "";
            this.m_txtOperationName.BorderColor = System.Drawing.Color.Silver;
            this.m_txtOperationName.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtOperationName.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtOperationName.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtOperationName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtOperationName.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtOperationName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtOperationName.ListBackColor = System.Drawing.Color.White;
            this.m_txtOperationName.ListForeColor = System.Drawing.Color.Black;
            this.m_txtOperationName.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtOperationName.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtOperationName.Location = new System.Drawing.Point(97, 10);
            this.m_txtOperationName.m_BlnEnableItemEventMenu = true;
            this.m_txtOperationName.MaxLength = 200;
            this.m_txtOperationName.Name = "m_txtOperationName";
            this.m_txtOperationName.SelectedIndex = -1;
            this.m_txtOperationName.SelectedItem = null;
            this.m_txtOperationName.SelectionStart = 0;
            this.m_txtOperationName.Size = new System.Drawing.Size(248, 26);
            this.m_txtOperationName.TabIndex = 0;
            this.m_txtOperationName.TextBackColor = System.Drawing.Color.White;
            this.m_txtOperationName.TextForeColor = System.Drawing.Color.Black;
            this.m_txtOperationName.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtOperationName.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtOperationName.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtOperationName.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            this.m_txtOperationName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_txtAddress
            // 
            this.m_txtAddress.AccessibleDescription = "";
            this.m_txtAddress.BorderColor = System.Drawing.Color.Silver;
            this.m_txtAddress.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtAddress.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtAddress.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtAddress.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtAddress.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtAddress.ListBackColor = System.Drawing.Color.White;
            this.m_txtAddress.ListForeColor = System.Drawing.Color.Black;
            this.m_txtAddress.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtAddress.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtAddress.Location = new System.Drawing.Point(97, 65);
            this.m_txtAddress.m_BlnEnableItemEventMenu = true;
            this.m_txtAddress.MaxLength = 200;
            this.m_txtAddress.Name = "m_txtAddress";
            this.m_txtAddress.SelectedIndex = -1;
            this.m_txtAddress.SelectedItem = null;
            this.m_txtAddress.SelectionStart = 0;
            this.m_txtAddress.Size = new System.Drawing.Size(479, 26);
            this.m_txtAddress.TabIndex = 3;
            this.m_txtAddress.TextBackColor = System.Drawing.Color.White;
            this.m_txtAddress.TextForeColor = System.Drawing.Color.Black;
            this.m_txtAddress.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtAddress.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtAddress.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtAddress.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            this.m_txtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.AccessibleDescription = "";
            this.m_txtRemark.BorderColor = System.Drawing.Color.Silver;
            this.m_txtRemark.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtRemark.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtRemark.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtRemark.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtRemark.ListBackColor = System.Drawing.Color.White;
            this.m_txtRemark.ListForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtRemark.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtRemark.Location = new System.Drawing.Point(97, 43);
            this.m_txtRemark.m_BlnEnableItemEventMenu = true;
            this.m_txtRemark.MaxLength = 200;
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.SelectedIndex = -1;
            this.m_txtRemark.SelectedItem = null;
            this.m_txtRemark.SelectionStart = 0;
            this.m_txtRemark.Size = new System.Drawing.Size(479, 26);
            this.m_txtRemark.TabIndex = 3;
            this.m_txtRemark.TextBackColor = System.Drawing.Color.White;
            this.m_txtRemark.TextForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtRemark.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtRemark.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtRemark.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            this.m_txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_dtpOperationDate
            // 
            this.m_dtpOperationDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpOperationDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpOperationDate.Location = new System.Drawing.Point(446, 11);
            this.m_dtpOperationDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearAndMonth;
            this.m_dtpOperationDate.Mask = "0000年90月";
            this.m_dtpOperationDate.Name = "m_dtpOperationDate";
            this.m_dtpOperationDate.Size = new System.Drawing.Size(130, 26);
            this.m_dtpOperationDate.TabIndex = 1;
            this.m_dtpOperationDate.ValidatingType = typeof(System.DateTime);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label7.Location = new System.Drawing.Point(374, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.TabIndex = 2;
            this.label7.Text = "手术日期:";
            // 
            // labRemark
            // 
            this.labRemark.AutoSize = true;
            this.labRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labRemark.Location = new System.Drawing.Point(29, 45);
            this.labRemark.Name = "labRemark";
            this.labRemark.Size = new System.Drawing.Size(64, 20);
            this.labRemark.TabIndex = 2;
            this.labRemark.Text = "备      注:";
            // 
            // m_lsvOperationHistory
            // 
            this.m_lsvOperationHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader27,
            this.columnHeader30});
            this.m_lsvOperationHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvOperationHistory.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvOperationHistory.FullRowSelect = true;
            this.m_lsvOperationHistory.GridLines = true;
            this.m_lsvOperationHistory.Location = new System.Drawing.Point(0, 79);
            this.m_lsvOperationHistory.MultiSelect = false;
            this.m_lsvOperationHistory.Name = "m_lsvOperationHistory";
            this.m_lsvOperationHistory.OwnerDraw = true;
            this.m_lsvOperationHistory.Size = new System.Drawing.Size(614, 249);
            this.m_lsvOperationHistory.TabIndex = 1;
            this.m_lsvOperationHistory.TabStop = false;
            this.m_lsvOperationHistory.UseCompatibleStateImageBehavior = false;
            this.m_lsvOperationHistory.View = System.Windows.Forms.View.Details;
            this.m_lsvOperationHistory.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvOperationHistory.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvOperationHistory.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvOperationHistory.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvOperationHistory.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lsvOperationHistory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvOperationHistoryRecord_MouseClick);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdAdd.Location = new System.Drawing.Point(40, 31);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(110, 34);
            this.m_cmdAdd.TabIndex = 1;
            this.m_cmdAdd.Text = "新加(&A)";
            this.m_cmdAdd.UseVisualStyleBackColor = true;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            this.m_cmdAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdAdd.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSave.Location = new System.Drawing.Point(181, 31);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(110, 34);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdCancel.Location = new System.Drawing.Point(464, 31);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(110, 34);
            this.m_cmdCancel.TabIndex = 3;
            this.m_cmdCancel.Text = "返回(&C)";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            this.m_cmdCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdCancel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdDel.Location = new System.Drawing.Point(322, 31);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(110, 34);
            this.m_cmdDel.TabIndex = 2;
            this.m_cmdDel.Text = "删除(&D)";
            this.m_cmdDel.UseVisualStyleBackColor = true;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            this.m_cmdDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdDel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.m_lblMessage);
            this.panel2.Controls.Add(this.m_cmdAdd);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_cmdCancel);
            this.panel2.Controls.Add(this.m_cmdDel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 328);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(614, 85);
            this.panel2.TabIndex = 1;
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.AutoSize = true;
            this.m_lblMessage.ForeColor = System.Drawing.Color.Red;
            this.m_lblMessage.Location = new System.Drawing.Point(12, 7);
            this.m_lblMessage.Name = "m_lblMessage";
            this.m_lblMessage.Size = new System.Drawing.Size(252, 14);
            this.m_lblMessage.TabIndex = 5;
            this.m_lblMessage.Text = "当前记录从HIS读取，不能修改或删除。";
            this.m_lblMessage.Visible = false;
            // 
            // frmOperationHistoryRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new System.Drawing.Size(614, 413);
            this.Controls.Add(this.m_lsvOperationHistory);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmOperationHistoryRecord";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "手术史";
            this.Load += new System.EventHandler(this.frmOperationHistoryRecord_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        internal jalmeDor.Base.Control.ctlComboBox m_txtOperationName;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpOperationDate;
        private System.Windows.Forms.Label label7;
        internal jalmeDor.Base.Control.ctlComboBox m_txtRemark;
        private System.Windows.Forms.Label labRemark;
        internal System.Windows.Forms.ListView m_lsvOperationHistory;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.Button m_cmdDel;
        private System.Windows.Forms.Panel panel2;
        internal jalmeDor.Base.Control.ctlComboBox m_txtAddress;
        private System.Windows.Forms.Label m_lblMessage;
    }
}

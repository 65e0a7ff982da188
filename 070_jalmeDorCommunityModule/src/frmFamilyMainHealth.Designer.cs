using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    partial class frmFamilyMainHealth : Base.Gui.frmMDI_Child_Base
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
            this.label5 = new System.Windows.Forms.Label();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.m_lsvFamilyMainHealth = new System.Windows.Forms.ListView();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.m_txtRemark = new System.Windows.Forms.TextBox();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_dtpHappenDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtDoctorName = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtHealthName = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.m_dtpRecordDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_txtICPCCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "问题名称:";
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdDel.Location = new System.Drawing.Point(427, 25);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(110, 35);
            this.m_cmdDel.TabIndex = 2;
            this.m_cmdDel.Text = "删除(&D)";
            this.m_cmdDel.UseVisualStyleBackColor = true;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            this.m_cmdDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdDel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_lsvFamilyMainHealth
            // 
            this.m_lsvFamilyMainHealth.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader27,
            this.columnHeader30,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.m_lsvFamilyMainHealth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvFamilyMainHealth.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvFamilyMainHealth.FullRowSelect = true;
            this.m_lsvFamilyMainHealth.GridLines = true;
            this.m_lsvFamilyMainHealth.Location = new System.Drawing.Point(0, 96);
            this.m_lsvFamilyMainHealth.MultiSelect = false;
            this.m_lsvFamilyMainHealth.Name = "m_lsvFamilyMainHealth";
            this.m_lsvFamilyMainHealth.OwnerDraw = true;
            this.m_lsvFamilyMainHealth.Size = new System.Drawing.Size(817, 361);
            this.m_lsvFamilyMainHealth.TabIndex = 1;
            this.m_lsvFamilyMainHealth.UseCompatibleStateImageBehavior = false;
            this.m_lsvFamilyMainHealth.View = System.Windows.Forms.View.Details;
            this.m_lsvFamilyMainHealth.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvFamilyMainHealth.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvFamilyMainHealth.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvFamilyMainHealth.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvFamilyMainHealth.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lsvFamilyMainHealth.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvFamilyMainHealth_MouseClick);
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "序";
            this.columnHeader29.Width = 30;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "问题名称";
            this.columnHeader27.Width = 200;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "ICPC 编码";
            this.columnHeader30.Width = 120;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "发生日期";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "记录日期";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "接诊医生";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "备注";
            this.columnHeader4.Width = 150;
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.Location = new System.Drawing.Point(601, 54);
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.Size = new System.Drawing.Size(175, 26);
            this.m_txtRemark.TabIndex = 5;
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdAdd.Location = new System.Drawing.Point(145, 25);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(110, 35);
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
            this.m_cmdSave.Location = new System.Drawing.Point(286, 25);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(110, 35);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.m_cmdAdd);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_cmdCancel);
            this.panel2.Controls.Add(this.m_cmdDel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 457);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(817, 85);
            this.panel2.TabIndex = 0;
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdCancel.Location = new System.Drawing.Point(569, 25);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(110, 35);
            this.m_cmdCancel.TabIndex = 3;
            this.m_cmdCancel.Text = "返回(&C)";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            this.m_cmdCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdCancel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_dtpHappenDate
            // 
            this.m_dtpHappenDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpHappenDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpHappenDate.Location = new System.Drawing.Point(366, 16);
            this.m_dtpHappenDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YMD;
            this.m_dtpHappenDate.Mask = "0000年90月90日";
            this.m_dtpHappenDate.Name = "m_dtpHappenDate";
            this.m_dtpHappenDate.Size = new System.Drawing.Size(130, 26);
            this.m_dtpHappenDate.TabIndex = 2;
            this.m_dtpHappenDate.ValidatingType = typeof(System.DateTime);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(294, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.TabIndex = 2;
            this.label7.Text = "发生日期:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_txtDoctorName);
            this.panel1.Controls.Add(this.m_txtHealthName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.m_txtRemark);
            this.panel1.Controls.Add(this.m_dtpRecordDate);
            this.panel1.Controls.Add(this.m_dtpHappenDate);
            this.panel1.Controls.Add(this.m_txtICPCCode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(817, 96);
            this.panel1.TabIndex = 1;
            // 
            // m_txtDoctorName
            // 
            this.m_txtDoctorName.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Contains;
            this.m_txtDoctorName.Location = new System.Drawing.Point(601, 16);
            this.m_txtDoctorName.m_blnFocuseShow = true;
            this.m_txtDoctorName.m_blnIsReGetData = false;
            this.m_txtDoctorName.m_blnPagination = false;
            this.m_txtDoctorName.m_BlnSendTabSelectOK = true;
            this.m_txtDoctorName.m_dtbDataSourse = null;
            this.m_txtDoctorName.m_intDelayTime = 100;
            this.m_txtDoctorName.m_intPageRows = 10;
            this.m_txtDoctorName.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftOrBottom;
            this.m_txtDoctorName.m_listViewSize = new System.Drawing.Point(260, 50);
            this.m_txtDoctorName.m_strFieldsArr = new string[] {
        "icd_name",
        "icd_code"};
            this.m_txtDoctorName.m_strSaveField = "empid_chr";
            this.m_txtDoctorName.m_strShowField = "lastname_vchr";
            this.m_txtDoctorName.m_strSQL = null;
            this.m_txtDoctorName.Name = "m_txtDoctorName";
            this.m_txtDoctorName.Size = new System.Drawing.Size(175, 26);
            this.m_txtDoctorName.TabIndex = 4;
            this.m_txtDoctorName.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDoctorName_GetListDataSource);
            // 
            // m_txtHealthName
            // 
            this.m_txtHealthName.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Contains;
            this.m_txtHealthName.Location = new System.Drawing.Point(97, 16);
            this.m_txtHealthName.m_blnFocuseShow = true;
            this.m_txtHealthName.m_blnIsReGetData = false;
            this.m_txtHealthName.m_blnPagination = false;
            this.m_txtHealthName.m_BlnSendTabSelectOK = true;
            this.m_txtHealthName.m_dtbDataSourse = null;
            this.m_txtHealthName.m_intDelayTime = 100;
            this.m_txtHealthName.m_intPageRows = 10;
            this.m_txtHealthName.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.RightOrBottom;
            this.m_txtHealthName.m_listViewSize = new System.Drawing.Point(220, 220);
            this.m_txtHealthName.m_strFieldsArr = new string[] {
        "icd_name",
        "icd_code"};
            this.m_txtHealthName.m_strSaveField = "icd_code";
            this.m_txtHealthName.m_strShowField = "icd_name";
            this.m_txtHealthName.m_strSQL = null;
            this.m_txtHealthName.Name = "m_txtHealthName";
            this.m_txtHealthName.Size = new System.Drawing.Size(175, 26);
            this.m_txtHealthName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "ICPC编码:";
            // 
            // m_dtpRecordDate
            // 
            this.m_dtpRecordDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpRecordDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpRecordDate.Location = new System.Drawing.Point(366, 54);
            this.m_dtpRecordDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YMD;
            this.m_dtpRecordDate.Mask = "0000年90月90日";
            this.m_dtpRecordDate.Name = "m_dtpRecordDate";
            this.m_dtpRecordDate.Size = new System.Drawing.Size(130, 26);
            this.m_dtpRecordDate.TabIndex = 3;
            this.m_dtpRecordDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtICPCCode
            // 
            this.m_txtICPCCode.Location = new System.Drawing.Point(97, 54);
            this.m_txtICPCCode.Name = "m_txtICPCCode";
            this.m_txtICPCCode.Size = new System.Drawing.Size(175, 26);
            this.m_txtICPCCode.TabIndex = 1;
            this.m_txtICPCCode.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(294, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "记录日期:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(529, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "接诊医生:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(529, 57);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 2;
            this.label10.Text = "备       注:";
            // 
            // frmFamilyMainHealth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new System.Drawing.Size(817, 542);
            this.Controls.Add(this.m_lsvFamilyMainHealth);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(833, 580);
            this.Name = "frmFamilyMainHealth";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "家庭主要健康问题";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Label label5;
        private Button m_cmdDel;
        internal ListView m_lsvFamilyMainHealth;
        private TextBox m_txtRemark;
        private Button m_cmdAdd;
        private ColumnHeader columnHeader29;
        private ColumnHeader columnHeader27;
        private ColumnHeader columnHeader30;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button m_cmdSave;
        private Panel panel2;
        private Button m_cmdCancel;
        private Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpHappenDate;
        private Label label7;
        private Panel panel1;
        private Label label10;
        private Label label1;
        internal TextBox m_txtICPCCode;
        internal Ehr.Control.txtListView m_txtHealthName;
        private Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpRecordDate;
        private Label label2;
        private Label label4;
        internal Ehr.Control.txtListView m_txtDoctorName;
    }
}

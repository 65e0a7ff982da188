namespace jalmeDor.Ipd.Nurse.Gui
{
    partial class frmOrdersPrint
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_rdoOther = new System.Windows.Forms.RadioButton();
            this.m_rdoAll = new System.Windows.Forms.RadioButton();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_rdoShort = new System.Windows.Forms.RadioButton();
            this.m_rdoLong = new System.Windows.Forms.RadioButton();
            this.m_dtpEndDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_dtvPatients = new System.Windows.Forms.DataGridView();
            this.m_colTag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_colRegisterid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colinpatientid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_collastname_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colsex_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_coldeptname_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colbed_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colINPATIENT_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colouthjalriria_dat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colBIRTH_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSysdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtvPatients)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.m_btnPrint);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.m_dtpEndDat);
            this.panel1.Controls.Add(this.m_dtpBeginDat);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.m_txtArea);
            this.panel1.Controls.Add(this.m_cmdQuery);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(827, 123);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.m_rdoOther);
            this.panel3.Controls.Add(this.m_rdoAll);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 90);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(825, 31);
            this.panel3.TabIndex = 74;
            // 
            // m_rdoOther
            // 
            this.m_rdoOther.AutoSize = true;
            this.m_rdoOther.Location = new System.Drawing.Point(91, 6);
            this.m_rdoOther.Name = "m_rdoOther";
            this.m_rdoOther.Size = new System.Drawing.Size(60, 18);
            this.m_rdoOther.TabIndex = 1;
            this.m_rdoOther.Text = "反 选";
            this.m_rdoOther.UseVisualStyleBackColor = true;
            this.m_rdoOther.CheckedChanged += new System.EventHandler(this.m_rdoOther_CheckedChanged);
            // 
            // m_rdoAll
            // 
            this.m_rdoAll.AutoSize = true;
            this.m_rdoAll.Checked = true;
            this.m_rdoAll.Location = new System.Drawing.Point(7, 6);
            this.m_rdoAll.Name = "m_rdoAll";
            this.m_rdoAll.Size = new System.Drawing.Size(60, 18);
            this.m_rdoAll.TabIndex = 0;
            this.m_rdoAll.TabStop = true;
            this.m_rdoAll.Text = "全 选";
            this.m_rdoAll.UseVisualStyleBackColor = true;
            this.m_rdoAll.CheckedChanged += new System.EventHandler(this.m_rdoAll_CheckedChanged);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnPrint.Location = new System.Drawing.Point(707, 53);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(97, 31);
            this.m_btnPrint.TabIndex = 65;
            this.m_btnPrint.Text = "打印 F2";
            this.m_btnPrint.UseVisualStyleBackColor = false;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(482, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 72;
            this.label2.Text = "~~~";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(221, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 14);
            this.label1.TabIndex = 71;
            this.label1.Text = "出院时间段:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_rdoShort);
            this.groupBox1.Controls.Add(this.m_rdoLong);
            this.groupBox1.Location = new System.Drawing.Point(3, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(687, 46);
            this.groupBox1.TabIndex = 70;
            this.groupBox1.TabStop = false;
            // 
            // m_rdoShort
            // 
            this.m_rdoShort.AutoSize = true;
            this.m_rdoShort.Location = new System.Drawing.Point(91, 18);
            this.m_rdoShort.Name = "m_rdoShort";
            this.m_rdoShort.Size = new System.Drawing.Size(71, 16);
            this.m_rdoShort.TabIndex = 1;
            this.m_rdoShort.Text = "临嘱打印";
            this.m_rdoShort.UseVisualStyleBackColor = true;
            // 
            // m_rdoLong
            // 
            this.m_rdoLong.AutoSize = true;
            this.m_rdoLong.Checked = true;
            this.m_rdoLong.Location = new System.Drawing.Point(7, 18);
            this.m_rdoLong.Name = "m_rdoLong";
            this.m_rdoLong.Size = new System.Drawing.Size(71, 16);
            this.m_rdoLong.TabIndex = 0;
            this.m_rdoLong.TabStop = true;
            this.m_rdoLong.Text = "长嘱打印";
            this.m_rdoLong.UseVisualStyleBackColor = true;
            // 
            // m_dtpEndDat
            // 
            this.m_dtpEndDat.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpEndDat.Location = new System.Drawing.Point(516, 15);
            this.m_dtpEndDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpEndDat.Name = "m_dtpEndDat";
            this.m_dtpEndDat.Size = new System.Drawing.Size(174, 23);
            this.m_dtpEndDat.TabIndex = 69;
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpBeginDat.Location = new System.Drawing.Point(308, 15);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(172, 23);
            this.m_dtpBeginDat.TabIndex = 68;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(-2, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 31);
            this.label3.TabIndex = 66;
            this.label3.Text = "病 区";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(60, 15);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(155, 23);
            this.m_txtArea.TabIndex = 67;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdQuery.Location = new System.Drawing.Point(707, 11);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(97, 33);
            this.m_cmdQuery.TabIndex = 64;
            this.m_cmdQuery.Text = "查询 F1";
            this.m_cmdQuery.UseVisualStyleBackColor = false;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_dtvPatients);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 123);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(827, 487);
            this.panel2.TabIndex = 1;
            // 
            // m_dtvPatients
            // 
            this.m_dtvPatients.AllowUserToAddRows = false;
            this.m_dtvPatients.AllowUserToOrderColumns = true;
            this.m_dtvPatients.BackgroundColor = System.Drawing.Color.White;
            this.m_dtvPatients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dtvPatients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colTag,
            this.m_colRegisterid_chr,
            this.m_colinpatientid_chr,
            this.m_collastname_vchr,
            this.m_colsex_chr,
            this.m_coldeptname_vchr,
            this.m_colbed_no,
            this.m_colINPATIENT_DAT,
            this.m_colouthjalriria_dat,
            this.m_colBIRTH_DAT,
            this.m_colSysdate});
            this.m_dtvPatients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dtvPatients.Location = new System.Drawing.Point(0, 0);
            this.m_dtvPatients.MultiSelect = false;
            this.m_dtvPatients.Name = "m_dtvPatients";
            this.m_dtvPatients.ReadOnly = true;
            this.m_dtvPatients.RowHeadersVisible = false;
            this.m_dtvPatients.RowTemplate.Height = 23;
            this.m_dtvPatients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dtvPatients.Size = new System.Drawing.Size(827, 487);
            this.m_dtvPatients.TabIndex = 0;
            this.m_dtvPatients.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dtvPatients_CellClick);
            // 
            // m_colTag
            // 
            this.m_colTag.DataPropertyName = "Tag";
            this.m_colTag.FalseValue = "0";
            this.m_colTag.HeaderText = "";
            this.m_colTag.Name = "m_colTag";
            this.m_colTag.ReadOnly = true;
            this.m_colTag.TrueValue = "1";
            this.m_colTag.Width = 30;
            // 
            // m_colRegisterid_chr
            // 
            this.m_colRegisterid_chr.DataPropertyName = "registerid_chr";
            this.m_colRegisterid_chr.HeaderText = "流水号";
            this.m_colRegisterid_chr.Name = "m_colRegisterid_chr";
            this.m_colRegisterid_chr.ReadOnly = true;
            this.m_colRegisterid_chr.Visible = false;
            // 
            // m_colinpatientid_chr
            // 
            this.m_colinpatientid_chr.DataPropertyName = "inpatientid_chr";
            this.m_colinpatientid_chr.HeaderText = "住院号";
            this.m_colinpatientid_chr.Name = "m_colinpatientid_chr";
            this.m_colinpatientid_chr.ReadOnly = true;
            // 
            // m_collastname_vchr
            // 
            this.m_collastname_vchr.DataPropertyName = "lastname_vchr";
            this.m_collastname_vchr.HeaderText = "病人姓名";
            this.m_collastname_vchr.Name = "m_collastname_vchr";
            this.m_collastname_vchr.ReadOnly = true;
            this.m_collastname_vchr.Width = 120;
            // 
            // m_colsex_chr
            // 
            this.m_colsex_chr.DataPropertyName = "sex_chr";
            this.m_colsex_chr.HeaderText = "姓别";
            this.m_colsex_chr.Name = "m_colsex_chr";
            this.m_colsex_chr.ReadOnly = true;
            this.m_colsex_chr.Width = 60;
            // 
            // m_coldeptname_vchr
            // 
            this.m_coldeptname_vchr.DataPropertyName = "deptname_vchr";
            this.m_coldeptname_vchr.HeaderText = "病区名称";
            this.m_coldeptname_vchr.Name = "m_coldeptname_vchr";
            this.m_coldeptname_vchr.ReadOnly = true;
            this.m_coldeptname_vchr.Width = 150;
            // 
            // m_colbed_no
            // 
            this.m_colbed_no.DataPropertyName = "code_chr";
            this.m_colbed_no.HeaderText = "床号";
            this.m_colbed_no.Name = "m_colbed_no";
            this.m_colbed_no.ReadOnly = true;
            this.m_colbed_no.Width = 60;
            // 
            // m_colINPATIENT_DAT
            // 
            this.m_colINPATIENT_DAT.DataPropertyName = "INPATIENT_DAT";
            this.m_colINPATIENT_DAT.HeaderText = "入院时间";
            this.m_colINPATIENT_DAT.Name = "m_colINPATIENT_DAT";
            this.m_colINPATIENT_DAT.ReadOnly = true;
            this.m_colINPATIENT_DAT.Width = 150;
            // 
            // m_colouthjalriria_dat
            // 
            this.m_colouthjalriria_dat.DataPropertyName = "outhjalriria_dat";
            this.m_colouthjalriria_dat.HeaderText = "出院日期";
            this.m_colouthjalriria_dat.Name = "m_colouthjalriria_dat";
            this.m_colouthjalriria_dat.ReadOnly = true;
            this.m_colouthjalriria_dat.Width = 150;
            // 
            // m_colBIRTH_DAT
            // 
            this.m_colBIRTH_DAT.DataPropertyName = "BIRTH_DAT";
            this.m_colBIRTH_DAT.HeaderText = "生日";
            this.m_colBIRTH_DAT.Name = "m_colBIRTH_DAT";
            this.m_colBIRTH_DAT.ReadOnly = true;
            this.m_colBIRTH_DAT.Visible = false;
            // 
            // m_colSysdate
            // 
            this.m_colSysdate.DataPropertyName = "sysdate";
            this.m_colSysdate.HeaderText = "今日";
            this.m_colSysdate.Name = "m_colSysdate";
            this.m_colSysdate.ReadOnly = true;
            this.m_colSysdate.Visible = false;
            // 
            // frmOrdersPrint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(827, 610);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOrdersPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "医嘱批量打印";
            this.Load += new System.EventHandler(this.frmOrdersPrint_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOrdersPrint_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dtvPatients)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Button m_cmdQuery;
        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.Label label3;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
        private System.Windows.Forms.GroupBox groupBox1;
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpEndDat;
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpBeginDat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DataGridView m_dtvPatients;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.RadioButton m_rdoAll;
        internal System.Windows.Forms.RadioButton m_rdoOther;
        internal System.Windows.Forms.RadioButton m_rdoShort;
        internal System.Windows.Forms.RadioButton m_rdoLong;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_colTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colRegisterid_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colinpatientid_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_collastname_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colsex_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_coldeptname_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colbed_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colINPATIENT_DAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colouthjalriria_dat;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colBIRTH_DAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colSysdate;
    }
}

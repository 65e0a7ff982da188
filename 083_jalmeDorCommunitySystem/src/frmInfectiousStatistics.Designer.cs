namespace jalmeDor.CommunitySystem
{
    partial class frmInfectiousStatistics
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_rdbInHos = new System.Windows.Forms.RadioButton();
            this.m_rdbMZ = new System.Windows.Forms.RadioButton();
            this.chb_BZ = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dteEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dteBegin = new System.Windows.Forms.DateTimePicker();
            this.label34 = new System.Windows.Forms.Label();
            this.m_txtListInfection = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListInfectionType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label26 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.m_txtListInfect = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.pnlQueryBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.label35);
            this.pnlQueryBox.Controls.Add(this.m_txtListInfect);
            this.pnlQueryBox.Controls.Add(this.label34);
            this.pnlQueryBox.Controls.Add(this.m_txtListInfection);
            this.pnlQueryBox.Controls.Add(this.m_txtListInfectionType);
            this.pnlQueryBox.Controls.Add(this.label26);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.dteEnd);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.dteBegin);
            this.pnlQueryBox.Controls.Add(this.chb_BZ);
            this.pnlQueryBox.Controls.Add(this.panel1);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 554);
            this.pnlQueryBox.Controls.SetChildIndex(this.panel1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.chb_BZ, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dteBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dteEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label26, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_txtListInfectionType, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_txtListInfection, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label34, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_txtListInfect, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label35, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(138, 383);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_rdbInHos);
            this.panel1.Controls.Add(this.m_rdbMZ);
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(224, 39);
            this.panel1.TabIndex = 48;
            // 
            // m_rdbInHos
            // 
            this.m_rdbInHos.AutoSize = true;
            this.m_rdbInHos.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbInHos.Checked = true;
            this.m_rdbInHos.ForeColor = System.Drawing.Color.Black;
            this.m_rdbInHos.Location = new System.Drawing.Point(14, 7);
            this.m_rdbInHos.Name = "m_rdbInHos";
            this.m_rdbInHos.Size = new System.Drawing.Size(55, 24);
            this.m_rdbInHos.TabIndex = 42;
            this.m_rdbInHos.TabStop = true;
            this.m_rdbInHos.Text = "住院";
            this.m_rdbInHos.UseVisualStyleBackColor = false;
            // 
            // m_rdbMZ
            // 
            this.m_rdbMZ.AutoSize = true;
            this.m_rdbMZ.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbMZ.ForeColor = System.Drawing.Color.Black;
            this.m_rdbMZ.Location = new System.Drawing.Point(111, 7);
            this.m_rdbMZ.Name = "m_rdbMZ";
            this.m_rdbMZ.Size = new System.Drawing.Size(55, 24);
            this.m_rdbMZ.TabIndex = 43;
            this.m_rdbMZ.Text = "门诊";
            this.m_rdbMZ.UseVisualStyleBackColor = false;
            // 
            // chb_BZ
            // 
            this.chb_BZ.AutoSize = true;
            this.chb_BZ.Location = new System.Drawing.Point(76, 66);
            this.chb_BZ.Name = "chb_BZ";
            this.chb_BZ.Size = new System.Drawing.Size(98, 24);
            this.chb_BZ.TabIndex = 49;
            this.chb_BZ.Text = "按病种统计";
            this.chb_BZ.UseVisualStyleBackColor = true;
            this.chb_BZ.CheckedChanged += new System.EventHandler(this.chb_BZ_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(7, 270);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 53;
            this.label1.Text = "开始日期：";
            // 
            // dteEnd
            // 
            this.dteEnd.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.dteEnd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dteEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dteEnd.Location = new System.Drawing.Point(7, 344);
            this.dteEnd.Name = "dteEnd";
            this.dteEnd.Size = new System.Drawing.Size(210, 26);
            this.dteEnd.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(7, 322);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 51;
            this.label2.Text = "结束日期：";
            // 
            // dteBegin
            // 
            this.dteBegin.CalendarForeColor = System.Drawing.Color.Black;
            this.dteBegin.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.dteBegin.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dteBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dteBegin.Location = new System.Drawing.Point(7, 292);
            this.dteBegin.Name = "dteBegin";
            this.dteBegin.Size = new System.Drawing.Size(210, 26);
            this.dteBegin.TabIndex = 50;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(13, 131);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(29, 20);
            this.label34.TabIndex = 294;
            this.label34.Text = ">>";
            // 
            // m_txtListInfection
            // 
            this.m_txtListInfection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListInfection.Enabled = false;
            this.m_txtListInfection.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSource;
            this.m_txtListInfection.Location = new System.Drawing.Point(10, 158);
            this.m_txtListInfection.m_blnFocuseShow = true;
            this.m_txtListInfection.m_blnIsReGetData = false;
            this.m_txtListInfection.m_blnPagination = false;
            this.m_txtListInfection.m_BlnSendTabSelectOK = true;
            this.m_txtListInfection.m_dtbDataSourse = null;
            this.m_txtListInfection.m_intDelayTime = 300;
            this.m_txtListInfection.m_intPageRows = 10;
            this.m_txtListInfection.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftDown;
            this.m_txtListInfection.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtListInfection.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListInfection.m_strSaveField = "dictseqid_chr";
            this.m_txtListInfection.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListInfection.m_strSQL = null;
            this.m_txtListInfection.MaxLength = 20;
            this.m_txtListInfection.Name = "m_txtListInfection";
            this.m_txtListInfection.Size = new System.Drawing.Size(161, 26);
            this.m_txtListInfection.TabIndex = 293;
            this.m_txtListInfection.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListInfection_ItemSelectedOK);
            this.m_txtListInfection.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListInfection_GetListDataSource);
            // 
            // m_txtListInfectionType
            // 
            this.m_txtListInfectionType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListInfectionType.Enabled = false;
            this.m_txtListInfectionType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSource;
            this.m_txtListInfectionType.Location = new System.Drawing.Point(10, 89);
            this.m_txtListInfectionType.m_blnFocuseShow = true;
            this.m_txtListInfectionType.m_blnIsReGetData = false;
            this.m_txtListInfectionType.m_blnPagination = false;
            this.m_txtListInfectionType.m_BlnSendTabSelectOK = true;
            this.m_txtListInfectionType.m_dtbDataSourse = null;
            this.m_txtListInfectionType.m_intDelayTime = 300;
            this.m_txtListInfectionType.m_intPageRows = 10;
            this.m_txtListInfectionType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftDown;
            this.m_txtListInfectionType.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtListInfectionType.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListInfectionType.m_strSaveField = "dictseqid_chr";
            this.m_txtListInfectionType.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListInfectionType.m_strSQL = null;
            this.m_txtListInfectionType.MaxLength = 20;
            this.m_txtListInfectionType.Name = "m_txtListInfectionType";
            this.m_txtListInfectionType.Size = new System.Drawing.Size(161, 26);
            this.m_txtListInfectionType.TabIndex = 292;
            this.m_txtListInfectionType.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListInfectionType_ItemSelectedOK);
            this.m_txtListInfectionType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListInfectionType_GetListDataSource);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 66);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 20);
            this.label26.TabIndex = 291;
            this.label26.Text = "*传染病:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(13, 198);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(29, 20);
            this.label35.TabIndex = 296;
            this.label35.Text = ">>";
            // 
            // m_txtListInfect
            // 
            this.m_txtListInfect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListInfect.Enabled = false;
            this.m_txtListInfect.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSource;
            this.m_txtListInfect.Location = new System.Drawing.Point(10, 223);
            this.m_txtListInfect.m_blnFocuseShow = true;
            this.m_txtListInfect.m_blnIsReGetData = false;
            this.m_txtListInfect.m_blnPagination = false;
            this.m_txtListInfect.m_BlnSendTabSelectOK = true;
            this.m_txtListInfect.m_dtbDataSourse = null;
            this.m_txtListInfect.m_intDelayTime = 300;
            this.m_txtListInfect.m_intPageRows = 10;
            this.m_txtListInfect.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LeftDown;
            this.m_txtListInfect.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtListInfect.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr"};
            this.m_txtListInfect.m_strSaveField = "dictseqid_chr";
            this.m_txtListInfect.m_strShowField = "DICTNAME_VCHR";
            this.m_txtListInfect.m_strSQL = null;
            this.m_txtListInfect.MaxLength = 20;
            this.m_txtListInfect.Name = "m_txtListInfect";
            this.m_txtListInfect.Size = new System.Drawing.Size(161, 26);
            this.m_txtListInfect.TabIndex = 295;
            this.m_txtListInfect.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListInfect_GetListDataSource);
            // 
            // frmInfectiousStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 726);
            this.ConditionPanelSize = new System.Drawing.Size(240, 726);
            this.FooterPanelSize = new System.Drawing.Size(772, 0);
            this.Name = "frmInfectiousStatistics";
            this.Text = "frmInfectiousStatistics";
            this.Load += new System.EventHandler(this.frmInfectiousStatistics_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DateTimePicker dteEnd;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker dteBegin;
        private System.Windows.Forms.CheckBox chb_BZ;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton m_rdbInHos;
        private System.Windows.Forms.RadioButton m_rdbMZ;
        private System.Windows.Forms.Label label35;
        internal jalmeDor.Ehr.Control.txtListView m_txtListInfect;
        private System.Windows.Forms.Label label34;
        internal jalmeDor.Ehr.Control.txtListView m_txtListInfection;
        internal jalmeDor.Ehr.Control.txtListView m_txtListInfectionType;
        private System.Windows.Forms.Label label26;
    }
}

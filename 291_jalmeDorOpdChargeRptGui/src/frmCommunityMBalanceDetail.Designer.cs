using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Rpt.Gui;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 社区（或职工）医保结算汇总、明细报表
    /// </summary>
    public class frmCommunityMBalanceDetail :  frmDataWindowReportBase
    {
        public frmCommunityMBalanceDetail()
            : base()
        {
            InitializeComponent();
        }

        string m_strFormType = "1";

        private void frmCommunityMBalanceDetail_Load(object sender, EventArgs e)
        {
            System.Data.DataTable dtbHjalririaList = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_dtbGetHjalririaList();
            if (dtbHjalririaList != null && dtbHjalririaList.Rows.Count > 0)
            {
                this.ctlHospSelected.DataSource = dtbHjalririaList;
                this.ctlHospSelected.ValueMember = "hjalririaid";
                this.ctlHospSelected.DisplayMember = "hjalririaname";
                this.ctlHospSelected.SelectedValue = base.LoginInfo.m_strHjalririaId;
            }
            base.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            if (m_strFormType == "1")
            {
                this.m_chkCommunity.Checked = true;
                this.m_cboEmployee.Visible = false;
                this.m_chkemployee.Visible=false;
                this.m_cboCommunity.SelectedIndex = 0;
                base.DataWindowObject = "d_opr_communityinsure_stat";
                base.DataWindowControl.Modify("t_2.text = '医院：" + this.ctlHospSelected.Text + "'");
            }
            else if (m_strFormType == "2")
            {
                this.m_chkemployee.Checked = true;
                this.m_cboCommunity.Visible = false;
                this.m_chkCommunity.Visible = false;
                this.m_cboEmployee.SelectedIndex = 0;
                base.DataWindowObject = "d_opr_empzalranexfee_stat";
                base.DataWindowControl.Modify("t_2.text = '医院：" + this.ctlHospSelected.Text + "'");
            }
        }

        /// <summary>
        /// 打开界面
        /// </summary>
        /// <param name="p_strFormType">界面类型(1:社区医疗明细;2:职工医保)</param>
        /// <param name="p_strStatTypeID">统计类型主键串</param>
        public void m_mthShow(string p_strFormType,string p_strStatTypeID)
        {
            m_strFormType = p_strFormType.Trim();
            //链接模块的时候，由于URL中的“&”与“，”冲突，所以需要用到替换“*”
            //收到外来串后还原成，
            string p_strnoid = p_strStatTypeID ;
            if (!string.IsNullOrEmpty(p_strnoid))
            {
                p_strnoid = p_strnoid.Replace('*', ',');
            }
            string strFromText = "费用统计报表";
            try
            {
                ((clsCtl_Report_CommunityMBalanceDetail)objController).m_lngFindModeName(p_strnoid, "com.obsania.jalmeDor.gui.HIS.Reports.frmCommunityMBalanceDetail"
                    , "m_mthShow(" + p_strFormType + "," + p_strStatTypeID + ")", out strFromText);
            }
            catch
            {
                MessageBox.Show("模块挂接名称出错，系统将以默认名称命名当前窗体！", "慧诊通", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.Text = strFromText;

            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_strGetHjalririaName(LoginInfo.m_strHjalririaId);

            this.Show();
        }

        /// <summary>
        /// 社保类型单选处理
        /// </summary>
        private void m_chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            ((clsCtl_Report_CommunityMBalanceDetail)objController).m_chk_CheckedChanged(chk);
        }
        private void m_cbo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox chk = (ComboBox)sender;
            ((clsCtl_Report_CommunityMBalanceDetail)objController).m_chk_CheckedChanged(chk);
        }

        public override void CreateController()
        {
            objController = new clsCtl_Report_CommunityMBalanceDetail();
            objController.Set_GUI_Apperance(this);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            string hjalririaid = string.Empty;
            if (this.ctlHospSelected.SelectedValue != null)
            {
                hjalririaid = this.ctlHospSelected.SelectedValue.ToString().Trim();
            }
            ((clsCtl_Report_CommunityMBalanceDetail)objController).m_lngFindCommunityMBalanceDetail(
                hjalririaid, base.LoginInfo.m_strEmpName);
        }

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

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlHospSelected = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.m_chkemployee = new System.Windows.Forms.CheckBox();
            this.m_chkCommunity = new System.Windows.Forms.CheckBox();
            this.m_cboEmployee = new System.Windows.Forms.ComboBox();
            this.m_cboCommunity = new System.Windows.Forms.ComboBox();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.m_cboEmployee);
            this.pnlQueryBox.Controls.Add(this.m_cboCommunity);
            this.pnlQueryBox.Controls.Add(this.m_chkemployee);
            this.pnlQueryBox.Controls.Add(this.dtpEnd);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.dtpStart);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.ctlHospSelected);
            this.pnlQueryBox.Controls.Add(this.label6);
            this.pnlQueryBox.Controls.Add(this.m_chkCommunity);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 510);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_chkCommunity, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label6, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlHospSelected, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpStart, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_chkemployee, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_cboCommunity, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_cboEmployee, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.Location = new System.Drawing.Point(114, 286);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // ctlHospSelected
            // 
            this.ctlHospSelected.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ctlHospSelected.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.ctlHospSelected.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.ctlHospSelected.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctlHospSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlHospSelected.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlHospSelected.FormattingEnabled = true;
            this.ctlHospSelected.Location = new System.Drawing.Point(21, 47);
            this.ctlHospSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlHospSelected.Name = "ctlHospSelected";
            this.ctlHospSelected.SelectedHjalririaId = "";
            this.ctlHospSelected.SelectedHjalririaName = "";
            this.ctlHospSelected.Size = new System.Drawing.Size(196, 24);
            this.ctlHospSelected.TabIndex = 75;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(13, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 74;
            this.label6.Text = "医院名称:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(22, 237);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(196, 26);
            this.dtpEnd.TabIndex = 79;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 211);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 78;
            this.label2.Text = "结束日期:";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy年MM月dd日";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(21, 174);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(196, 26);
            this.dtpStart.TabIndex = 77;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 76;
            this.label1.Text = "开始日期:";
            // 
            // m_chkemployee
            // 
            this.m_chkemployee.AutoSize = true;
            this.m_chkemployee.Location = new System.Drawing.Point(17, 84);
            this.m_chkemployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkemployee.Name = "m_chkemployee";
            this.m_chkemployee.Size = new System.Drawing.Size(84, 24);
            this.m_chkemployee.TabIndex = 80;
            this.m_chkemployee.Text = "职工医保";
            this.m_chkemployee.UseVisualStyleBackColor = true;
            this.m_chkemployee.CheckedChanged += new System.EventHandler(this.m_chk_CheckedChanged);
            // 
            // m_chkCommunity
            // 
            this.m_chkCommunity.AutoSize = true;
            this.m_chkCommunity.Checked = true;
            this.m_chkCommunity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkCommunity.Location = new System.Drawing.Point(21, 80);
            this.m_chkCommunity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCommunity.Name = "m_chkCommunity";
            this.m_chkCommunity.Size = new System.Drawing.Size(84, 24);
            this.m_chkCommunity.TabIndex = 361;
            this.m_chkCommunity.Text = "社区医保";
            this.m_chkCommunity.UseVisualStyleBackColor = true;
            this.m_chkCommunity.CheckStateChanged += new System.EventHandler(this.m_chk_CheckedChanged);
            // 
            // m_cboEmployee
            // 
            this.m_cboEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboEmployee.FormattingEnabled = true;
            this.m_cboEmployee.Items.AddRange(new object[] {
            "医保费用汇总",
            "医保费用明细"});
            this.m_cboEmployee.Location = new System.Drawing.Point(21, 110);
            this.m_cboEmployee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboEmployee.Name = "m_cboEmployee";
            this.m_cboEmployee.Size = new System.Drawing.Size(196, 28);
            this.m_cboEmployee.TabIndex = 363;
            this.m_cboEmployee.SelectedIndexChanged += new System.EventHandler(this.m_cbo_SelectedIndexChanged);
            // 
            // m_cboCommunity
            // 
            this.m_cboCommunity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboCommunity.FormattingEnabled = true;
            this.m_cboCommunity.Items.AddRange(new object[] {
            "社区医保结算汇总",
            "社区医保结算明细"});
            this.m_cboCommunity.Location = new System.Drawing.Point(21, 110);
            this.m_cboCommunity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCommunity.Name = "m_cboCommunity";
            this.m_cboCommunity.Size = new System.Drawing.Size(196, 28);
            this.m_cboCommunity.TabIndex = 362;
            this.m_cboCommunity.SelectedIndexChanged += new System.EventHandler(this.m_cbo_SelectedIndexChanged);
            // 
            // frmCommunityMBalanceDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1154, 749);
            this.ConditionPanelSize = new System.Drawing.Size(240, 735);
            this.FooterPanelSize = new System.Drawing.Size(902, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmCommunityMBalanceDetail";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "社区、职工医保报表";
            this.Load += new System.EventHandler(this.frmCommunityMBalanceDetail_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        internal CheckBox m_chkemployee;
        internal DateTimePicker dtpEnd;
        private Label label2;
        internal DateTimePicker dtpStart;
        private Label label1;
        internal ctlHjalririaSelected ctlHospSelected;
        internal Label label6;
        internal CheckBox m_chkCommunity;
        internal ComboBox m_cboEmployee;
        internal ComboBox m_cboCommunity;
    }
}

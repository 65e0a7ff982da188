/*
 * Runs a window that reverses outpatient settlements through the interface handle opened on load.
 * A person is looked up by the card number read from the reader or by a typed ID card number. The
 * businesses registered for this hjalriria over the last seven days are then listed, and picking
 * one fetches its fee lines. Cancelling sends those fee lines back with negated amounts; when the
 * interface accepts, the business is removed from the list and a refund is recorded locally. Every
 * exchange on pInterface follows the same order: start with a function code, put the request
 * fields, run, then switch to a named result set and read rows with getbyname and nextrow.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.Base;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// Cancels outpatient settlements of the railway insurance scheme: it looks up a person, lists
    /// that person's recent businesses at this hjalriria, shows their fee lines, and reverses the
    /// selected one.
    /// </summary>
    public class frmYB_NewGZRailway_MZ_Cancel : frmMDI_Child_Base
    {
        #region Members
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label lblAcctSum;
        internal System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label lblDiag;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label lblRylb;
        internal System.Windows.Forms.DataGridView dgvBizDetail;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label lblRyjb;
        internal System.Windows.Forms.DataGridView dgvBiz;
        internal System.Windows.Forms.Label lblPersonNo;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox txtICNo;
        internal System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.ComboBox cboDease;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label lblLnc;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtIDCardNo;
        internal System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXmxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn 项目编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXmmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn 用量;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJe;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 登记人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 诊断;
        private System.Windows.Forms.DataGridViewTextBoxColumn 业务序列号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 业务申请号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最大费用批次;
        internal string m_strIDCardNo = string.Empty;//身份证号码
        /// <summary>
        /// Sent as oper_centerid in every request, and also as center_id in the person lookup and
        /// the cancel request.
        /// </summary>
        internal string m_strCenterID = "620013";//中心编码
        /// <summary>
        /// Internal and empty by default. Whatever the caller assigns here is sent as biz_type in
        /// the person lookup and the cancel request, and m_strTreatmentType is sent the same way as
        /// treatment_type.
        /// </summary>
        internal string m_strBizType = string.Empty;//业务类型
        internal string m_strTreatmentType = string.Empty;//待遇类别
        /// <summary>
        /// Filled by m_mthInit in the Load handler and passed to every later interface call.
        /// Requests on it run one after another, and each reads its results before the next start.
        /// </summary>
        private IntPtr pInterface = new IntPtr();
        private StringBuilder ErrInfo = new StringBuilder(5000);
        /// <summary>
        /// Must be assigned before the form loads. Load passes it to m_mthInit, and the reader port
        /// choice and every hjalriria id field sent to the interface read its members.
        /// </summary>
        internal clsYBConnectParm_VO YBConnParm_VO;
        /// <summary>
        /// Holds the insr_code of the person last shown.
        /// </summary>
        private string YBCardNo = "";
        /// <summary>
        /// Card number from the last card read, used as the iccardno lookup value.
        /// </summary>
        private string ICNo = "";
        /// <summary>
        /// Starts as "-1" and is set to "1" or "0" by the Load handler from configuration.
        /// </summary>
        private string ICFlag = "-1";
        private Label labLoading;
        /// <summary>
        /// Businesses currently listed. A new table replaces it on each lookup that finds business
        /// rows, and it is bound to dgvBiz. The cancel step finds the selected business here by
        /// serial number.
        /// </summary>
        private DataTable dtbBizInfo = new DataTable();
        /// <summary>
        /// Fee lines of the current business, replaced on each row change and bound to
        /// dgvBizDetail. The cancel step sends each of its rows as a negated fee line.
        /// </summary>
        private DataTable dtbBizInfoDetail = new DataTable();
        #endregion

        #region Method
        public frmYB_NewGZRailway_MZ_Cancel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The null check covers the case where components was never assigned; base disposal runs
        /// in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: a top panel with the card and ID inputs and the person labels, a left
        /// grid for businesses, a right grid for fee lines, and a bottom bar with the cancel and
        /// close buttons. dgvBiz is read-only, selects whole rows and allows one selection, and the
        /// cancel step relies on this when it reads SelectedRows[0]. The hidden 业务申请号 and 最大费用批次
        /// columns keep values that the row-change and cancel steps read from each row.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmYB_NewGZRailway_MZ_Cancel));
            this.lblAcctSum = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.lblDiag = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblRylb = new System.Windows.Forms.Label();
            this.dgvBizDetail = new System.Windows.Forms.DataGridView();
            this.colXmxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.项目编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colXmmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.用量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblRyjb = new System.Windows.Forms.Label();
            this.dgvBiz = new System.Windows.Forms.DataGridView();
            this.日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.登记人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.诊断 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.业务序列号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.业务申请号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.最大费用批次 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblPersonNo = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtICNo = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.cboDease = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLnc = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtIDCardNo = new System.Windows.Forms.TextBox();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.labLoading = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBizDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBiz)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAcctSum
            // 
            this.lblAcctSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcctSum.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcctSum.ForeColor = System.Drawing.Color.Blue;
            this.lblAcctSum.Location = new System.Drawing.Point(692, 87);
            this.lblAcctSum.Name = "lblAcctSum";
            this.lblAcctSum.Size = new System.Drawing.Size(125, 25);
            this.lblAcctSum.TabIndex = 29;
            this.lblAcctSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(606, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(152, 35);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "关闭 Esc";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(619, 92);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 14);
            this.label15.TabIndex = 28;
            this.label15.Text = "账户余额：";
            // 
            // lblDiag
            // 
            this.lblDiag.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDiag.Location = new System.Drawing.Point(402, 87);
            this.lblDiag.Name = "lblDiag";
            this.lblDiag.Size = new System.Drawing.Size(209, 25);
            this.lblDiag.TabIndex = 27;
            this.lblDiag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(331, 92);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 14);
            this.label13.TabIndex = 26;
            this.label13.Text = "诊断：";
            // 
            // lblRylb
            // 
            this.lblRylb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRylb.Location = new System.Drawing.Point(692, 49);
            this.lblRylb.Name = "lblRylb";
            this.lblRylb.Size = new System.Drawing.Size(125, 25);
            this.lblRylb.TabIndex = 25;
            this.lblRylb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvBizDetail
            // 
            this.dgvBizDetail.AllowUserToAddRows = false;
            this.dgvBizDetail.AllowUserToDeleteRows = false;
            this.dgvBizDetail.AllowUserToResizeRows = false;
            this.dgvBizDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvBizDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvBizDetail.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvBizDetail.ColumnHeadersHeight = 26;
            this.dgvBizDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colXmxh,
            this.项目编码,
            this.colXmmc,
            this.用量,
            this.colJe});
            this.dgvBizDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBizDetail.Location = new System.Drawing.Point(3, 19);
            this.dgvBizDetail.Name = "dgvBizDetail";
            this.dgvBizDetail.ReadOnly = true;
            this.dgvBizDetail.RowHeadersVisible = false;
            this.dgvBizDetail.RowTemplate.Height = 23;
            this.dgvBizDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBizDetail.Size = new System.Drawing.Size(625, 480);
            this.dgvBizDetail.TabIndex = 7;
            // 
            // colXmxh
            // 
            this.colXmxh.DataPropertyName = "费用序列号";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colXmxh.DefaultCellStyle = dataGridViewCellStyle1;
            this.colXmxh.HeaderText = "NO";
            this.colXmxh.Name = "colXmxh";
            this.colXmxh.ReadOnly = true;
            this.colXmxh.Width = 35;
            // 
            // 项目编码
            // 
            this.项目编码.DataPropertyName = "项目编码";
            this.项目编码.HeaderText = "项目编码";
            this.项目编码.Name = "项目编码";
            this.项目编码.ReadOnly = true;
            // 
            // colXmmc
            // 
            this.colXmmc.DataPropertyName = "医院药品项目名称";
            this.colXmmc.HeaderText = "项目名称";
            this.colXmmc.Name = "colXmmc";
            this.colXmmc.ReadOnly = true;
            this.colXmmc.Width = 210;
            // 
            // 用量
            // 
            this.用量.DataPropertyName = "用量";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.用量.DefaultCellStyle = dataGridViewCellStyle2;
            this.用量.HeaderText = "用量";
            this.用量.Name = "用量";
            this.用量.ReadOnly = true;
            // 
            // colJe
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colJe.DefaultCellStyle = dataGridViewCellStyle3;
            this.colJe.HeaderText = "金额";
            this.colJe.Name = "colJe";
            this.colJe.ReadOnly = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(619, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 14);
            this.label11.TabIndex = 24;
            this.label11.Text = "人员类别：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 14);
            this.label9.TabIndex = 22;
            this.label9.Text = "个人编号：";
            // 
            // lblRyjb
            // 
            this.lblRyjb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRyjb.Location = new System.Drawing.Point(691, 12);
            this.lblRyjb.Name = "lblRyjb";
            this.lblRyjb.Size = new System.Drawing.Size(125, 25);
            this.lblRyjb.TabIndex = 21;
            this.lblRyjb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvBiz
            // 
            this.dgvBiz.AllowUserToAddRows = false;
            this.dgvBiz.AllowUserToDeleteRows = false;
            this.dgvBiz.AllowUserToResizeRows = false;
            this.dgvBiz.BackgroundColor = System.Drawing.Color.White;
            this.dgvBiz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvBiz.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvBiz.ColumnHeadersHeight = 26;
            this.dgvBiz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.日期,
            this.登记人,
            this.金额,
            this.诊断,
            this.业务序列号,
            this.业务申请号,
            this.最大费用批次});
            this.dgvBiz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBiz.Location = new System.Drawing.Point(3, 19);
            this.dgvBiz.MultiSelect = false;
            this.dgvBiz.Name = "dgvBiz";
            this.dgvBiz.ReadOnly = true;
            this.dgvBiz.RowHeadersVisible = false;
            this.dgvBiz.RowTemplate.Height = 23;
            this.dgvBiz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBiz.Size = new System.Drawing.Size(194, 480);
            this.dgvBiz.TabIndex = 10;
            this.dgvBiz.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtSerial_RowEnter);
            // 
            // 日期
            // 
            this.日期.DataPropertyName = "登记日期";
            this.日期.HeaderText = "日期";
            this.日期.Name = "日期";
            this.日期.ReadOnly = true;
            // 
            // 登记人
            // 
            this.登记人.DataPropertyName = "登记人工号";
            this.登记人.HeaderText = "登记人";
            this.登记人.Name = "登记人";
            this.登记人.ReadOnly = true;
            this.登记人.Width = 80;
            // 
            // 金额
            // 
            this.金额.DataPropertyName = "总费用金额";
            this.金额.HeaderText = "金额";
            this.金额.Name = "金额";
            this.金额.ReadOnly = true;
            // 
            // 诊断
            // 
            this.诊断.DataPropertyName = "确诊疾病名称";
            this.诊断.HeaderText = "诊断";
            this.诊断.Name = "诊断";
            this.诊断.ReadOnly = true;
            // 
            // 业务序列号
            // 
            this.业务序列号.DataPropertyName = "业务序列号";
            this.业务序列号.HeaderText = "业务序列号";
            this.业务序列号.Name = "业务序列号";
            this.业务序列号.ReadOnly = true;
            // 
            // 业务申请号
            // 
            this.业务申请号.DataPropertyName = "业务申请号";
            this.业务申请号.HeaderText = "业务申请号";
            this.业务申请号.Name = "业务申请号";
            this.业务申请号.ReadOnly = true;
            this.业务申请号.Visible = false;
            // 
            // 最大费用批次
            // 
            this.最大费用批次.DataPropertyName = "最大费用批次";
            this.最大费用批次.HeaderText = "最大费用批次";
            this.最大费用批次.Name = "最大费用批次";
            this.最大费用批次.ReadOnly = true;
            this.最大费用批次.Visible = false;
            // 
            // lblPersonNo
            // 
            this.lblPersonNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPersonNo.Location = new System.Drawing.Point(78, 49);
            this.lblPersonNo.Name = "lblPersonNo";
            this.lblPersonNo.Size = new System.Drawing.Size(250, 25);
            this.lblPersonNo.TabIndex = 23;
            this.lblPersonNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 623);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(834, 48);
            this.panel2.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(414, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(152, 35);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "取消业务 F3";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(619, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 14);
            this.label7.TabIndex = 20;
            this.label7.Text = "人员级别：";
            // 
            // txtICNo
            // 
            this.txtICNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtICNo.Location = new System.Drawing.Point(78, 12);
            this.txtICNo.MaxLength = 18;
            this.txtICNo.Name = "txtICNo";
            this.txtICNo.Size = new System.Drawing.Size(250, 26);
            this.txtICNo.TabIndex = 19;
            // 
            // lblSex
            // 
            this.lblSex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSex.Location = new System.Drawing.Point(570, 12);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(41, 25);
            this.lblSex.TabIndex = 14;
            this.lblSex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboDease
            // 
            this.cboDease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDease.Enabled = false;
            this.cboDease.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.cboDease.FormattingEnabled = true;
            this.cboDease.Location = new System.Drawing.Point(402, 87);
            this.cboDease.Name = "cboDease";
            this.cboDease.Size = new System.Drawing.Size(209, 24);
            this.cboDease.TabIndex = 30;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboDease);
            this.panel1.Controls.Add(this.lblLnc);
            this.panel1.Controls.Add(this.lblPersonNo);
            this.panel1.Controls.Add(this.lblAcctSum);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.lblDiag);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.lblRylb);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lblRyjb);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtICNo);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.lblSex);
            this.panel1.Controls.Add(this.txtIDCardNo);
            this.panel1.Controls.Add(this.btnReadCard);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(834, 121);
            this.panel1.TabIndex = 8;
            // 
            // lblLnc
            // 
            this.lblLnc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLnc.Location = new System.Drawing.Point(78, 87);
            this.lblLnc.Name = "lblLnc";
            this.lblLnc.Size = new System.Drawing.Size(250, 25);
            this.lblLnc.TabIndex = 16;
            this.lblLnc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblName.Location = new System.Drawing.Point(445, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(78, 25);
            this.lblName.TabIndex = 13;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIDCardNo
            // 
            this.txtIDCardNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDCardNo.Location = new System.Drawing.Point(402, 49);
            this.txtIDCardNo.MaxLength = 18;
            this.txtIDCardNo.Name = "txtIDCardNo";
            this.txtIDCardNo.Size = new System.Drawing.Size(209, 26);
            this.txtIDCardNo.TabIndex = 11;
            this.txtIDCardNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIDCardNo_KeyDown);
            // 
            // btnReadCard
            // 
            this.btnReadCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnReadCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReadCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReadCard.Location = new System.Drawing.Point(332, 8);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(59, 34);
            this.btnReadCard.TabIndex = 9;
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.UseVisualStyleBackColor = false;
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(331, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "身份证号：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 14);
            this.label5.TabIndex = 4;
            this.label5.Text = "ＩＣ卡号：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "单位名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(528, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "性别：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(399, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "姓名：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvBiz);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 121);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 502);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "业务信息";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvBizDetail);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(203, 121);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(631, 502);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "费用信息";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 121);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 502);
            this.splitter1.TabIndex = 12;
            this.splitter1.TabStop = false;
            // 
            // labLoading
            // 
            this.labLoading.BackColor = System.Drawing.Color.Lavender;
            this.labLoading.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labLoading.ForeColor = System.Drawing.Color.Red;
            this.labLoading.Location = new System.Drawing.Point(319, 318);
            this.labLoading.Name = "labLoading";
            this.labLoading.Size = new System.Drawing.Size(196, 34);
            this.labLoading.TabIndex = 13;
            this.labLoading.Text = "正在加载......";
            this.labLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labLoading.Visible = false;
            // 
            // frmYB_NewGZRailway_MZ_Cancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 671);
            this.Controls.Add(this.labLoading);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmYB_NewGZRailway_MZ_Cancel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "铁路医保取消业务";
            this.Load += new System.EventHandler(this.frmYB_GZRailway_Cancel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBizDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBiz)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Sets ICFlag from the configuration table, comparing case-insensitively so "YES" and
        /// "Yes" both give "1". It then opens the interface, and when m_mthInit reports success it
        /// hides the diagnosis label, text and drop-down. Any exception, including one from reading
        /// the configuration value, is shown in a message box. The finally block restores the
        /// cursor on every path.
        /// </summary>
        private void frmYB_GZRailway_Cancel_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-LogPassWord"].ToString().ToLower() == "yes")
                {//身份证
                    ICFlag = "1";
                }
                else
                {
                    ICFlag = "0";//读ＩＣ卡
                }
                this.Cursor = Cursors.WaitCursor;
                if (clsCtl_NewGZRailwayUtil.m_mthInit(YBConnParm_VO, out pInterface))
                {
                    label13.Visible = false;
                    lblDiag.Visible = false;
                    cboDease.Visible = false;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// F3 runs the cancel handler with null arguments, which that handler does not read. Esc
        /// closes the form.
        /// </summary>
        private void frmYB_GZRailway_Cancel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                this.btnCancel_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Reads the card through the interface, then looks the person up by the card number. The
        /// port is set first: 1 when GZRail_Com1 is "1" after trimming, and 2 for any other value.
        /// A negative return from set_ic_commport, start or run shows the interface error and
        /// stops. Every exit after the loading message appears hides it again, including the
        /// exception path.
        /// </summary>
        private void btnReadCard_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (YBConnParm_VO.GZRail_Com1.Trim() == "1")
                {//1为com1
                    if (clsCtl_NewGZRailwayUtil.set_ic_commport(pInterface, 1) < 0)
                    {
                        clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                        return;
                    }
                }
                else
                {//2为usb
                    if (clsCtl_NewGZRailwayUtil.set_ic_commport(pInterface, 2) < 0)
                    {
                        clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                        return;
                    }
                }
                m_mthShowLoading("正在读卡...");
                if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC200900") < 0)
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                    m_mthHideLoading();
                    return;
                }
                // The card read, the lookups and the cancel all carry the same three operator
                // fields: the centre code, this hjalriria's id and the logged-in employee number.
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", YBConnParm_VO.GZRail_Hosp_ID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", this.LoginInfo.m_strEmpNo);
                if (clsCtl_NewGZRailwayUtil.run(pInterface) < 0)
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                    m_mthHideLoading();
                    return;
                }
                // Reads card_no from the icinfo result set into a fresh buffer. The value is
                // stored in ICNo and shown in txtICNo before the lookup by iccardno.
                StringBuilder null_ic_info = new StringBuilder(5000);
                clsCtl_NewGZRailwayUtil.setresultset(pInterface, "icinfo");
                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "card_no", null_ic_info);
                ICNo = null_ic_info.ToString();
                txtICNo.Text = null_ic_info.ToString();

                //获取人员信息
                m_mthShowLoading("正在获取人员信息...");
                this.m_blnGetPersonInfo("iccardno", this.ICNo);
                m_mthHideLoading();
            }
            catch (Exception ex)
            {
                m_mthHideLoading();
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Looks a person up by the given parameter (iccardno, idcard or indi_id) and fills the
        /// person labels. When exactly one person matches, it also fills the business list. Returns
        /// false when start or run fails or the chooser is closed without OK. Returns true
        /// otherwise, including when nothing matched. Neither caller checks the result.
        /// </summary>
        private bool m_blnGetPersonInfo(string p_strParaName, string p_strParaValue)
        {
            // Clears the rows of the tables currently bound to both grids, so a previous person's
            // businesses and fees disappear before the new request, even if that request then
            // fails.
            dtbBizInfo.Clear();
            dtbBizInfoDetail.Clear();
            if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC131110") < 0)//取个人信息
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return false;
            }
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", YBConnParm_VO.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", this.LoginInfo.m_strEmpNo);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, p_strParaName, p_strParaValue);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "biz_type", m_strBizType);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "center_id", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "treatment_type", m_strTreatmentType);
            // The window covers today and the seven days before it, both as yyyy-MM-dd. Businesses
            // registered earlier are not listed, so they cannot be selected for cancelling here.
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "fromdate", DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "todate", DateTime.Now.ToString("yyyy-MM-dd"));
            long lngRes = clsCtl_NewGZRailwayUtil.run(pInterface);
            if (lngRes < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return false;
            }
            List<string[]> lst = new List<string[]>();
            // One buffer is reused for every field, and each value is read right after its
            // getbyname call, before the next field is fetched.
            StringBuilder sb = new StringBuilder(5000);
            if (clsCtl_NewGZRailwayUtil.setresultset(pInterface, "personinfo") > 0)
            {
                // Each personinfo row becomes a nine-string array in a fixed order. Both the
                // chooser columns and the label assignments at the end depend on that order.
                int rc = clsCtl_NewGZRailwayUtil.getrowcount(pInterface);
                for (int i = 0; i < rc; i++)
                {
                    string[] row = new string[9];
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "indi_id", sb);//个人编号
                    row[0] = sb.ToString().Trim();

                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "insr_code", sb);//保险号
                    row[1] = sb.ToString().Trim();

                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "name", sb);//姓名
                    row[2] = sb.ToString().Trim();

                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "sex", sb);//性别
                    string strSex = "";
                    // Codes 1, 2 and 9 map to their labels. Any other value is shown as received;
                    // an empty code, for example, stays empty.
                    switch (sb.ToString().Trim())
                    {
                        case "1":
                            strSex = "男";
                            break;
                        case "2":
                            strSex = "女";
                            break;
                        case "9":
                            strSex = "未说明";
                            break;
                        default:
                            strSex = sb.ToString().Trim();
                            break;
                    }
                    row[3] = strSex;

                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "idcard", sb);//身份证号
                    row[4] = sb.ToString().Trim();

                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "pers_name", sb);//人员类别
                    row[5] = sb.ToString().Trim();

                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "official_name", sb);//公务员级别name
                    row[6] = sb.ToString().Trim();

                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "corp_name", sb);//参保人单位名称
                    row[7] = sb.ToString().Trim();

                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "last_balance", sb);//帐户余额
                    row[8] = sb.ToString().Trim();

                    lst.Add(row);
                    clsCtl_NewGZRailwayUtil.nextrow(pInterface);
                }
                string[] person = null;
                // When no person row is found, the method shows a message and returns true. Labels
                // from any earlier person stay on screen.
                if (lst.Count == 0)
                {
                    MessageBox.Show("没找到满足条件的信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                // With several matches, the user picks one in the chooser and the lookup runs
                // again by that person's indi_id. If that second query returns a single row, it
                // takes the single-person path, which loads businesses and fills the labels.
                if (lst.Count > 1)
                {
                    DataTable dtb = new DataTable();
                    dtb.Columns.Add("个人编号", typeof(string));
                    dtb.Columns.Add("保险号", typeof(string));
                    dtb.Columns.Add("姓名", typeof(string));
                    dtb.Columns.Add("性别", typeof(string));
                    dtb.Columns.Add("身份证号码", typeof(string));
                    dtb.Columns.Add("人员类别名称", typeof(string));
                    dtb.Columns.Add("公务员级别名称", typeof(string));
                    dtb.Columns.Add("参保人单位名称", typeof(string));
                    dtb.Columns.Add("个人帐户余额", typeof(string));
                    foreach (string[] rows in lst)
                    {
                        dtb.Rows.Add(rows);
                    }
                    frmYB_NewGZRailway_MultiRecChoose frm = new frmYB_NewGZRailway_MultiRecChoose();
                    frm.m_mthSetInfo("请选择人员信息", dtb, null);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        foreach (string[] rows in lst)
                        {
                            // The chosen row is matched back to lst through the 个人编号 column, which
                            // is the first element of each array.
                            if (rows[0] == frm.m_drwSelectRow["个人编号"].ToString())
                            {
                                this.m_blnGetPersonInfo("indi_id", rows[0]);
                                return true;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("业务取消！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
                else
                {
                    // With exactly one person, businesses are read from the bizinfo result set of
                    // the same response, so no second request is made.
                    if (clsCtl_NewGZRailwayUtil.setresultset(pInterface, "bizinfo") > 0)
                    {
                        int bc_rc = clsCtl_NewGZRailwayUtil.getrowcount(pInterface);
                        if (bc_rc > 0)
                        {
                            DataTable dtbBiz = new DataTable();
                            dtbBiz.Columns.Add("业务序列号", typeof(string));
                            dtbBiz.Columns.Add("业务类型", typeof(string));
                            dtbBiz.Columns.Add("待遇类别", typeof(string));
                            dtbBiz.Columns.Add("登记日期", typeof(string));
                            dtbBiz.Columns.Add("开始时间", typeof(string));
                            dtbBiz.Columns.Add("终结日期", typeof(string));
                            dtbBiz.Columns.Add("完成时间", typeof(string));
                            dtbBiz.Columns.Add("医院业务号", typeof(string));
                            dtbBiz.Columns.Add("业务申请号", typeof(string));
                            dtbBiz.Columns.Add("确诊疾病名称", typeof(string));
                            dtbBiz.Columns.Add("最大费用批次", typeof(string));
                            dtbBiz.Columns.Add("入院诊断", typeof(string));
                            dtbBiz.Columns.Add("锁定标志", typeof(string));
                            dtbBiz.Columns.Add("总费用金额", typeof(string));
                            dtbBiz.Columns.Add("登记人工号", typeof(string));
                            for (int i = 0; i < bc_rc; i++)
                            {
                                // The fifteen elements follow the column order of dtbBiz, because
                                // Rows.Add with an array fills columns by position.
                                string[] bc_row = new string[15];

                                clsCtl_NewGZRailwayUtil.getbyname(pInterface, "hjalriria_id", sb);
                                // Businesses of other hjalririas are skipped. nextrow still runs
                                // below for them, so the cursor keeps pace with the loop.
                                if (sb.ToString().Trim() == this.YBConnParm_VO.GZRail_Hosp_ID)
                                {

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "serial_no", sb);
                                    bc_row[0] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "biz_type", sb);
                                    bc_row[1] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "treatment_type", sb);
                                    bc_row[2] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "reg_date", sb);
                                    bc_row[3] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "begin_date", sb);
                                    bc_row[4] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "end_date", sb);
                                    bc_row[5] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "fin_date", sb);
                                    bc_row[6] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "patient_id", sb);
                                    bc_row[7] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "serial_apply", sb);
                                    bc_row[8] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "disease", sb);
                                    bc_row[9] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "fee_batch", sb);
                                    bc_row[10] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "in_disease", sb);
                                    bc_row[11] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "lock_flag", sb);
                                    bc_row[12] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "sum_fee", sb);
                                    bc_row[13] = sb.ToString().Trim();

                                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "reg_staff", sb);
                                    bc_row[14] = sb.ToString().Trim();
                                    dtbBiz.Rows.Add(bc_row);
                                }
                                clsCtl_NewGZRailwayUtil.nextrow(pInterface);
                            }
                            // The sort compares serial numbers as text in descending order, so "9"
                            // comes before "10". ToTable returns a new sorted table, which
                            // replaces dtbBizInfo and is bound to the grid.
                            DataView dv = dtbBiz.DefaultView;
                            dv.Sort = "业务序列号 desc";
                            dtbBizInfo = dv.ToTable();
                            dgvBiz.DataSource = dtbBizInfo;
                        }
                        else
                        {
                            // With no business rows, the grid keeps showing the table that was
                            // emptied at the start of the method.
                            MessageBox.Show("暂无业务信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    person = lst[0];
                }
                // Person fields go to the labels in array order; index 1 goes to YBCardNo instead
                // of a label.
                lblPersonNo.Text = person[0];
                this.YBCardNo = person[1];
                lblName.Text = person[2];
                lblSex.Text = person[3];
                txtIDCardNo.Text = person[4];
                lblRylb.Text = person[5];
                lblRyjb.Text = person[6];
                lblLnc.Text = person[7];
                lblAcctSum.Text = person[8];
            }
            else
            {
                MessageBox.Show("没找到满足条件的信息。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return true;
        }
        /// <summary>
        /// Pressing Enter with a non-empty trimmed ID card number starts a lookup by idcard. Other
        /// keys do nothing here.
        /// </summary>
        private void txtIDCardNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string strCardNo = this.txtIDCardNo.Text.Trim();
                if (string.IsNullOrEmpty(strCardNo))
                {
                    MessageBox.Show("请输入身份证号!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                //获取人员信息
                m_mthShowLoading("正在获取人员信息...");
                this.m_blnGetPersonInfo("idcard", strCardNo);
                m_mthHideLoading();
            }
        }
        /// <summary>
        /// Runs when a business row becomes current. It reads the row's serial number and the
        /// hidden 最大费用批次 cell, requests that business's fee lines, and binds dgvBizDetail to a new
        /// table. Rows.Clear runs first, so after a failed request or an empty result the fee grid
        /// stays empty. Negative row indexes are ignored.
        /// </summary>
        private void dtSerial_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                dtbBizInfoDetail.Rows.Clear();
                string strSerial = dgvBiz.Rows[e.RowIndex].Cells["业务序列号"].Value.ToString();
                string strFeeBatch = dgvBiz.Rows[e.RowIndex].Cells["最大费用批次"].Value.ToString();
                m_mthShowLoading("正在获取业务信息...");
                // The fee request names the business by hjalriria id, serial number and fee batch,
                // all taken from the current grid row or the connection settings.
                if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC131111") < 0)
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                    m_mthHideLoading();
                    return;
                }
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", YBConnParm_VO.GZRail_Hosp_ID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", this.LoginInfo.m_strEmpNo);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "serial_no", strSerial);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "fee_batch", strFeeBatch);
                if (clsCtl_NewGZRailwayUtil.run(pInterface) < 0)
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                    m_mthHideLoading();
                    return;
                }
                clsCtl_NewGZRailwayUtil.setresultset(pInterface, "feeinfo");
                StringBuilder sb = new StringBuilder(5000);
                // Each fee line reads twenty-seven fields in the order of dtb's columns.
                // btnCancel_Click later reads these columns by name, so renaming one here must be
                // matched there.
                int rc = clsCtl_NewGZRailwayUtil.getrowcount(pInterface);
                if (rc > 0)
                {
                    DataTable dtb = new DataTable();
                    dtb.Columns.Add("项目药品类型", typeof(string));
                    dtb.Columns.Add("费用序列号", typeof(string));
                    dtb.Columns.Add("费用统计类别", typeof(string));
                    dtb.Columns.Add("医院药品项目编码", typeof(string));
                    dtb.Columns.Add("医院药品项目名称", typeof(string));
                    dtb.Columns.Add("剂型", typeof(string));
                    dtb.Columns.Add("厂家", typeof(string));
                    dtb.Columns.Add("规格", typeof(string));
                    dtb.Columns.Add("费用发生时间", typeof(string));
                    dtb.Columns.Add("计量单位", typeof(string));
                    dtb.Columns.Add("单价", typeof(string));
                    dtb.Columns.Add("用量", typeof(string));
                    dtb.Columns.Add("金额", typeof(string));
                    dtb.Columns.Add("用药标志", typeof(string));
                    dtb.Columns.Add("出院带药天数", typeof(string));
                    dtb.Columns.Add("对应费用序列号", typeof(string));
                    dtb.Columns.Add("冲减金额", typeof(string));
                    dtb.Columns.Add("录入工号", typeof(string));
                    dtb.Columns.Add("录入人", typeof(string));
                    dtb.Columns.Add("录入日期", typeof(string));
                    dtb.Columns.Add("医院费用序列号", typeof(string));
                    dtb.Columns.Add("处方医生编号", typeof(string));
                    dtb.Columns.Add("处方医生姓名", typeof(string));
                    dtb.Columns.Add("审核标志", typeof(string));
                    dtb.Columns.Add("传输标志", typeof(string));
                    dtb.Columns.Add("有效标志", typeof(string));
                    dtb.Columns.Add("先支付类型", typeof(string));
                    for (int i = 0; i < rc; i++)
                    {
                        string[] row = new string[27];

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "medi_item_type", sb);
                        row[0] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "serial_fee", sb);
                        row[1] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "stat_type", sb);
                        row[2] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "his_item_code", sb);
                        row[3] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "his_item_name", sb);
                        row[4] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "model", sb);
                        row[5] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "factory", sb);
                        row[6] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "standard", sb);
                        row[7] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "fee_date", sb);
                        row[8] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "unit", sb);
                        row[9] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "price", sb);
                        row[10] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "dosage", sb);
                        row[11] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "money", sb);
                        row[12] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "usage_flag", sb);
                        row[13] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "usage_days", sb);
                        row[14] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "opp_serial_fee", sb);
                        row[15] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "reduce_money", sb);
                        row[16] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "input_staff", sb);
                        row[17] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "input_man", sb);
                        row[18] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "input_date", sb);
                        row[19] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "hos_serial", sb);
                        row[20] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "doctor_no", sb);
                        row[21] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "doctor_name", sb);
                        row[22] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "aduit_flag", sb);
                        row[23] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "trans_flag", sb);
                        row[24] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "valid_flag", sb);
                        row[25] = sb.ToString().Trim();

                        clsCtl_NewGZRailwayUtil.getbyname(pInterface, "defray_type", sb);
                        row[26] = sb.ToString().Trim();

                        dtb.Rows.Add(row);
                        clsCtl_NewGZRailwayUtil.nextrow(pInterface);
                    }
                    DataView dv = dtb.DefaultView;
                    // ToTable returns a new table, so dtbBizInfoDetail now refers to a different
                    // object than the one cleared at the top.
                    dtbBizInfoDetail = dv.ToTable();
                    dgvBizDetail.DataSource = dtbBizInfoDetail;
                }
                else
                {
                    MessageBox.Show("该业务并未含有业务信息", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Reached after both the filled and the empty result, so the form is enabled again
                // in either case.
                m_mthHideLoading();
            }
        }
        /// <summary>
        /// Reverses the selected business. The guards run in order: an empty list returns silently,
        /// a missing selection or missing fee lines shows a message, and the confirmation defaults
        /// to No. The selected row's serial number is used to fetch the matching DataRow from
        /// dtbBizInfo. The rest of the method reads that row and later removes it.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            //判断界面中的值
            if (dgvBiz.Rows.Count == 0)
            {
                return;
            }
            if (dgvBiz.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择要取消的业务。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (dgvBizDetail.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("缺少费用信息!", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show("是否确定取消选中的业务?", "历史结算业务信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            // Single quotes are doubled for the Select filter; for example, a serial A'1 gives the
            // filter 业务序列号='A''1'.
            DataRow drwBiz = dtbBizInfo.Select("业务序列号='" + dgvBiz.SelectedRows[0].Cells["业务序列号"].Value.ToString().Replace("'", "''") + "'")[0];
            this.m_mthShowLoading("正在取消业务...");
            if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC131104") < 0)//取消结算
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                this.m_mthHideLoading();
                return;
            }
            // Header fields go to index 1. oper_staffid comes from this.LoginInfo, while reg_staff
            // and reg_man come from the global login info.
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", YBConnParm_VO.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", this.LoginInfo.m_strEmpNo);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "center_id", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", YBConnParm_VO.GZRail_Hosp_ID);
            string strSerial = drwBiz["业务序列号"].ToString();
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "serial_no", strSerial);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "indi_id", this.lblPersonNo.Text.Trim());
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "biz_type", m_strBizType);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "treatment_type", m_strTreatmentType);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "reg_staff", clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "reg_man", clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "serial_apply", drwBiz["业务申请号"].ToString());
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "save_flag", "1");
            // After switching to feeinfo, each fee line is written under its own index starting at
            // 1, so n lines use indexes 1 to n.
            clsCtl_NewGZRailwayUtil.setresultset(pInterface, "feeinfo");
            int taskid = 1;
            foreach (DataRow fee in this.dtbBizInfoDetail.Rows)
            {
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "medi_item_type", fee["项目药品类型"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "stat_type", fee["费用统计类别"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "his_item_code", fee["医院药品项目编码"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "his_item_name", fee["医院药品项目名称"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "model", fee["剂型"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "factory", fee["厂家"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "standard", fee["规格"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "fee_date", fee["费用发生时间"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "unit", fee["计量单位"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "price", fee["单价"].ToString());
                // Each line is sent as a reversal. Dosage is fixed at 0, and the amount is negated
                // by prefixing a minus sign, so 12.50 becomes -12.50. Input staff, name and time
                // are taken from the current login and the current moment.
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "Dosage", "0");
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "money", "-" + fee["金额"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "usage_flag", fee["用药标志"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "usage_days", fee["出院带药天数"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "opp_serial_fee", fee["对应费用序列号"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "Hos_serial", fee["医院费用序列号"].ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "input_staff", clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo);
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "input_man", clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName);
                clsCtl_NewGZRailwayUtil.put(pInterface, taskid, "input_date", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                taskid++;
            }

            // A failed run only shows the interface error; the list, the fee lines and the local
            // records are left unchanged.
            if (clsCtl_NewGZRailwayUtil.run(pInterface) < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
            }
            else
            {
                MessageBox.Show("取消结算业务成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Removing the row from the bound table drops it from dgvBiz, and clearing the fee
                // lines leaves no stale lines for another cancel.
                dtbBizInfo.Rows.Remove(drwBiz);
                dtbBizInfoDetail.Rows.Clear();

                clsDcl_InsGZYB objGZYBDcl = new clsDcl_InsGZYB();
                // The local refund record is saved only after the centre has accepted the cancel.
                // A result of zero or less shows a warning, but the centre-side cancel stays in
                // effect.
                if (objGZYBDcl.m_lngSaveGZRailwayMZReCharge(strSerial, this.LoginInfo.m_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) <= 0)
                {
                    MessageBox.Show("中心退费已成功，但本地保存退费记录失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            this.m_mthHideLoading();
        }
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Shows the message and disables the whole form while the blocking interface calls run.
        /// Update repaints at once, so the message appears before the call starts.
        /// </summary>
        internal void m_mthShowLoading(string p_strMsg)
        {
            labLoading.Text = p_strMsg;
            labLoading.Show();
            this.Enabled = false;
            this.Update();
        }
        /// <summary>
        /// Every path that showed the loading message must call this, or the form stays disabled.
        /// </summary>
        internal void m_mthHideLoading()
        {
            labLoading.Hide();
            this.Enabled = true;
        }
        #endregion
    }
}

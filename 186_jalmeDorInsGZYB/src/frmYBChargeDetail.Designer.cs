using System;

namespace jalmeDor.Ins.GZYB
{
    partial class frmYBChargeDetail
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmYBChargeDetail));
            this.pnlBaseInfo = new System.Windows.Forms.Panel();
            this.txtRegisterNO = new System.Windows.Forms.TextBox();
            this.cmdGetNO = new System.Windows.Forms.Button();
            this.lblRegisterNO = new System.Windows.Forms.Label();
            this.txtIDCard = new System.Windows.Forms.TextBox();
            this.lblIDCard = new System.Windows.Forms.Label();
            this.txtDeptName = new System.Windows.Forms.TextBox();
            this.lblDeptName = new System.Windows.Forms.Label();
            this.txtBirthDate = new System.Windows.Forms.TextBox();
            this.lblBirthDate = new System.Windows.Forms.Label();
            this.txtSex = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtInsureNo = new System.Windows.Forms.TextBox();
            this.lblInsureNo = new System.Windows.Forms.Label();
            this.rdbFail = new System.Windows.Forms.RadioButton();
            this.NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdbSuccess = new System.Windows.Forms.RadioButton();
            this.txtChargeSum = new System.Windows.Forms.TextBox();
            this.lblChargeSum = new System.Windows.Forms.Label();
            this.xmbm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xmmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yply = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ypgg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.je = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cljg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ypjx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mcly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoUnRead = new System.Windows.Forms.RadioButton();
            this.dj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlCharge = new System.Windows.Forms.Panel();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdGet = new System.Windows.Forms.Button();
            this.cmdReceive = new System.Windows.Forms.Button();
            this.cmdUp = new System.Windows.Forms.Button();
            this.cmdSingleDelData = new System.Windows.Forms.Button();
            this.txtYbSum = new System.Windows.Forms.TextBox();
            this.lblYBSum = new System.Windows.Forms.Label();
            this.txtTotalSum = new System.Windows.Forms.TextBox();
            this.lblTotalSum = new System.Windows.Forms.Label();
            this.lblSuccess = new System.Windows.Forms.Label();
            this.picSuccess = new System.Windows.Forms.PictureBox();
            this.m_gdvChargeDetail = new System.Windows.Forms.DataGridView();
            this.drbz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBaseInfo.SuspendLayout();
            this.pnlCharge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSuccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gdvChargeDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBaseInfo
            // 
            this.pnlBaseInfo.Controls.Add(this.txtRegisterNO);
            this.pnlBaseInfo.Controls.Add(this.cmdGetNO);
            this.pnlBaseInfo.Controls.Add(this.lblRegisterNO);
            this.pnlBaseInfo.Controls.Add(this.txtIDCard);
            this.pnlBaseInfo.Controls.Add(this.lblIDCard);
            this.pnlBaseInfo.Controls.Add(this.txtDeptName);
            this.pnlBaseInfo.Controls.Add(this.lblDeptName);
            this.pnlBaseInfo.Controls.Add(this.txtBirthDate);
            this.pnlBaseInfo.Controls.Add(this.lblBirthDate);
            this.pnlBaseInfo.Controls.Add(this.txtSex);
            this.pnlBaseInfo.Controls.Add(this.lblSex);
            this.pnlBaseInfo.Controls.Add(this.txtName);
            this.pnlBaseInfo.Controls.Add(this.lblName);
            this.pnlBaseInfo.Controls.Add(this.txtInsureNo);
            this.pnlBaseInfo.Controls.Add(this.lblInsureNo);
            this.pnlBaseInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBaseInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlBaseInfo.Name = "pnlBaseInfo";
            this.pnlBaseInfo.Size = new System.Drawing.Size(882, 81);
            this.pnlBaseInfo.TabIndex = 2;
            // 
            // txtRegisterNO
            // 
            this.txtRegisterNO.BackColor = System.Drawing.Color.White;
            this.txtRegisterNO.ForeColor = System.Drawing.Color.Red;
            this.txtRegisterNO.Location = new System.Drawing.Point(566, 44);
            this.txtRegisterNO.Name = "txtRegisterNO";
            this.txtRegisterNO.Size = new System.Drawing.Size(167, 23);
            this.txtRegisterNO.TabIndex = 13;
            // 
            // cmdGetNO
            // 
            this.cmdGetNO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGetNO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdGetNO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdGetNO.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdGetNO.Location = new System.Drawing.Point(741, 39);
            this.cmdGetNO.Name = "cmdGetNO";
            this.cmdGetNO.Size = new System.Drawing.Size(120, 34);
            this.cmdGetNO.TabIndex = 2;
            this.cmdGetNO.Text = "获取就医登记号";
            this.cmdGetNO.UseVisualStyleBackColor = false;
            this.cmdGetNO.Click += new System.EventHandler(this.cmdGetNO_Click);
            // 
            // lblRegisterNO
            // 
            this.lblRegisterNO.AutoSize = true;
            this.lblRegisterNO.Location = new System.Drawing.Point(476, 49);
            this.lblRegisterNO.Name = "lblRegisterNO";
            this.lblRegisterNO.Size = new System.Drawing.Size(84, 14);
            this.lblRegisterNO.TabIndex = 12;
            this.lblRegisterNO.Text = "就医登记号:";
            // 
            // txtIDCard
            // 
            this.txtIDCard.BackColor = System.Drawing.Color.White;
            this.txtIDCard.Location = new System.Drawing.Point(735, 9);
            this.txtIDCard.MaxLength = 18;
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new System.Drawing.Size(124, 23);
            this.txtIDCard.TabIndex = 1;
            // 
            // lblIDCard
            // 
            this.lblIDCard.AutoSize = true;
            this.lblIDCard.Location = new System.Drawing.Point(663, 12);
            this.lblIDCard.Name = "lblIDCard";
            this.lblIDCard.Size = new System.Drawing.Size(70, 14);
            this.lblIDCard.TabIndex = 10;
            this.lblIDCard.Text = "身份证号:";
            // 
            // txtDeptName
            // 
            this.txtDeptName.BackColor = System.Drawing.Color.White;
            this.txtDeptName.Enabled = false;
            this.txtDeptName.Location = new System.Drawing.Point(88, 44);
            this.txtDeptName.Name = "txtDeptName";
            this.txtDeptName.Size = new System.Drawing.Size(379, 23);
            this.txtDeptName.TabIndex = 9;
            // 
            // lblDeptName
            // 
            this.lblDeptName.AutoSize = true;
            this.lblDeptName.Location = new System.Drawing.Point(12, 49);
            this.lblDeptName.Name = "lblDeptName";
            this.lblDeptName.Size = new System.Drawing.Size(70, 14);
            this.lblDeptName.TabIndex = 8;
            this.lblDeptName.Text = "单位名称:";
            // 
            // txtBirthDate
            // 
            this.txtBirthDate.BackColor = System.Drawing.Color.White;
            this.txtBirthDate.Enabled = false;
            this.txtBirthDate.Location = new System.Drawing.Point(547, 9);
            this.txtBirthDate.Name = "txtBirthDate";
            this.txtBirthDate.Size = new System.Drawing.Size(110, 23);
            this.txtBirthDate.TabIndex = 7;
            // 
            // lblBirthDate
            // 
            this.lblBirthDate.AutoSize = true;
            this.lblBirthDate.Location = new System.Drawing.Point(476, 12);
            this.lblBirthDate.Name = "lblBirthDate";
            this.lblBirthDate.Size = new System.Drawing.Size(70, 14);
            this.lblBirthDate.TabIndex = 6;
            this.lblBirthDate.Text = "出生日期:";
            // 
            // txtSex
            // 
            this.txtSex.BackColor = System.Drawing.Color.White;
            this.txtSex.Enabled = false;
            this.txtSex.Location = new System.Drawing.Point(402, 9);
            this.txtSex.Name = "txtSex";
            this.txtSex.Size = new System.Drawing.Size(65, 23);
            this.txtSex.TabIndex = 5;
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Location = new System.Drawing.Point(345, 12);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(56, 14);
            this.lblSex.TabIndex = 4;
            this.lblSex.Text = "性  别:";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(244, 9);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(98, 23);
            this.txtName.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(187, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(56, 14);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "姓  名:";
            // 
            // txtInsureNo
            // 
            this.txtInsureNo.BackColor = System.Drawing.Color.White;
            this.txtInsureNo.Enabled = false;
            this.txtInsureNo.Location = new System.Drawing.Point(88, 9);
            this.txtInsureNo.Name = "txtInsureNo";
            this.txtInsureNo.Size = new System.Drawing.Size(95, 23);
            this.txtInsureNo.TabIndex = 1;
            // 
            // lblInsureNo
            // 
            this.lblInsureNo.AutoSize = true;
            this.lblInsureNo.Location = new System.Drawing.Point(12, 14);
            this.lblInsureNo.Name = "lblInsureNo";
            this.lblInsureNo.Size = new System.Drawing.Size(70, 14);
            this.lblInsureNo.TabIndex = 0;
            this.lblInsureNo.Text = "诊疗卡号:";
            // 
            // rdbFail
            // 
            this.rdbFail.AutoSize = true;
            this.rdbFail.Enabled = false;
            this.rdbFail.Location = new System.Drawing.Point(787, 496);
            this.rdbFail.Name = "rdbFail";
            this.rdbFail.Size = new System.Drawing.Size(81, 18);
            this.rdbFail.TabIndex = 29;
            this.rdbFail.TabStop = true;
            this.rdbFail.Text = "效验失败";
            this.rdbFail.UseVisualStyleBackColor = true;
            this.rdbFail.Click += new System.EventHandler(this.rdbFail_Click);
            // 
            // NO
            // 
            this.NO.HeaderText = "NO";
            this.NO.Name = "NO";
            this.NO.ReadOnly = true;
            this.NO.Width = 40;
            // 
            // rdbSuccess
            // 
            this.rdbSuccess.AutoSize = true;
            this.rdbSuccess.Enabled = false;
            this.rdbSuccess.Location = new System.Drawing.Point(689, 496);
            this.rdbSuccess.Name = "rdbSuccess";
            this.rdbSuccess.Size = new System.Drawing.Size(81, 18);
            this.rdbSuccess.TabIndex = 28;
            this.rdbSuccess.TabStop = true;
            this.rdbSuccess.Text = "效验成功";
            this.rdbSuccess.UseVisualStyleBackColor = true;
            this.rdbSuccess.Click += new System.EventHandler(this.rdbSuccess_Click);
            // 
            // txtChargeSum
            // 
            this.txtChargeSum.BackColor = System.Drawing.Color.White;
            this.txtChargeSum.Location = new System.Drawing.Point(93, 493);
            this.txtChargeSum.Name = "txtChargeSum";
            this.txtChargeSum.ReadOnly = true;
            this.txtChargeSum.Size = new System.Drawing.Size(68, 23);
            this.txtChargeSum.TabIndex = 26;
            // 
            // lblChargeSum
            // 
            this.lblChargeSum.AutoSize = true;
            this.lblChargeSum.Location = new System.Drawing.Point(23, 496);
            this.lblChargeSum.Name = "lblChargeSum";
            this.lblChargeSum.Size = new System.Drawing.Size(70, 14);
            this.lblChargeSum.TabIndex = 25;
            this.lblChargeSum.Text = "项目数量:";
            // 
            // xmbm
            // 
            this.xmbm.HeaderText = "项目编码";
            this.xmbm.Name = "xmbm";
            this.xmbm.ReadOnly = true;
            // 
            // xmmc
            // 
            this.xmmc.HeaderText = "项目名称";
            this.xmmc.Name = "xmmc";
            this.xmmc.ReadOnly = true;
            this.xmmc.Width = 200;
            // 
            // yply
            // 
            this.yply.HeaderText = "药品来源";
            this.yply.Name = "yply";
            this.yply.ReadOnly = true;
            this.yply.Width = 70;
            // 
            // ypgg
            // 
            this.ypgg.HeaderText = "规格";
            this.ypgg.Name = "ypgg";
            this.ypgg.ReadOnly = true;
            this.ypgg.Width = 80;
            // 
            // je
            // 
            this.je.HeaderText = "金额";
            this.je.Name = "je";
            this.je.ReadOnly = true;
            this.je.Width = 80;
            // 
            // cljg
            // 
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Red;
            this.cljg.DefaultCellStyle = dataGridViewCellStyle5;
            this.cljg.HeaderText = "处理结果";
            this.cljg.Name = "cljg";
            // 
            // ypjx
            // 
            this.ypjx.HeaderText = "剂型";
            this.ypjx.Name = "ypjx";
            this.ypjx.ReadOnly = true;
            this.ypjx.Width = 50;
            // 
            // mcly
            // 
            this.mcly.HeaderText = "数量";
            this.mcly.Name = "mcly";
            this.mcly.ReadOnly = true;
            this.mcly.Width = 50;
            // 
            // rdoUnRead
            // 
            this.rdoUnRead.AutoSize = true;
            this.rdoUnRead.Location = new System.Drawing.Point(607, 496);
            this.rdoUnRead.Name = "rdoUnRead";
            this.rdoUnRead.Size = new System.Drawing.Size(67, 18);
            this.rdoUnRead.TabIndex = 30;
            this.rdoUnRead.TabStop = true;
            this.rdoUnRead.Text = "未效验";
            this.rdoUnRead.UseVisualStyleBackColor = true;
            this.rdoUnRead.Click += new System.EventHandler(this.rdoUnRead_Click);
            // 
            // dj
            // 
            this.dj.HeaderText = "单价";
            this.dj.Name = "dj";
            this.dj.ReadOnly = true;
            this.dj.Width = 70;
            // 
            // pnlCharge
            // 
            this.pnlCharge.Controls.Add(this.cmdCancel);
            this.pnlCharge.Controls.Add(this.cmdGet);
            this.pnlCharge.Controls.Add(this.cmdReceive);
            this.pnlCharge.Controls.Add(this.cmdUp);
            this.pnlCharge.Controls.Add(this.cmdSingleDelData);
            this.pnlCharge.Controls.Add(this.rdoUnRead);
            this.pnlCharge.Controls.Add(this.rdbFail);
            this.pnlCharge.Controls.Add(this.rdbSuccess);
            this.pnlCharge.Controls.Add(this.txtChargeSum);
            this.pnlCharge.Controls.Add(this.lblChargeSum);
            this.pnlCharge.Controls.Add(this.txtYbSum);
            this.pnlCharge.Controls.Add(this.lblYBSum);
            this.pnlCharge.Controls.Add(this.txtTotalSum);
            this.pnlCharge.Controls.Add(this.lblTotalSum);
            this.pnlCharge.Controls.Add(this.lblSuccess);
            this.pnlCharge.Controls.Add(this.picSuccess);
            this.pnlCharge.Controls.Add(this.m_gdvChargeDetail);
            this.pnlCharge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCharge.Location = new System.Drawing.Point(0, 0);
            this.pnlCharge.Name = "pnlCharge";
            this.pnlCharge.Size = new System.Drawing.Size(882, 573);
            this.pnlCharge.TabIndex = 3;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdCancel.Location = new System.Drawing.Point(771, 526);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(103, 35);
            this.cmdCancel.TabIndex = 17;
            this.cmdCancel.Text = "取消(&C)";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdGet
            // 
            this.cmdGet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdGet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdGet.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdGet.Location = new System.Drawing.Point(188, 526);
            this.cmdGet.Name = "cmdGet";
            this.cmdGet.Size = new System.Drawing.Size(135, 35);
            this.cmdGet.TabIndex = 27;
            this.cmdGet.Text = "已成功传送数据(&D)";
            this.cmdGet.UseVisualStyleBackColor = false;
            this.cmdGet.Click += new System.EventHandler(this.cmdGet_Click);
            // 
            // cmdReceive
            // 
            this.cmdReceive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdReceive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdReceive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdReceive.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdReceive.Location = new System.Drawing.Point(651, 526);
            this.cmdReceive.Name = "cmdReceive";
            this.cmdReceive.Size = new System.Drawing.Size(103, 35);
            this.cmdReceive.TabIndex = 16;
            this.cmdReceive.Text = "接收(&R)";
            this.cmdReceive.UseVisualStyleBackColor = false;
            this.cmdReceive.Click += new System.EventHandler(this.cmdReceive_Click);
            // 
            // cmdUp
            // 
            this.cmdUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdUp.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdUp.Location = new System.Drawing.Point(531, 526);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(103, 35);
            this.cmdUp.TabIndex = 3;
            this.cmdUp.Text = "上传(&U)";
            this.cmdUp.UseVisualStyleBackColor = false;
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // cmdSingleDelData
            // 
            this.cmdSingleDelData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSingleDelData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdSingleDelData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdSingleDelData.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdSingleDelData.Location = new System.Drawing.Point(31, 526);
            this.cmdSingleDelData.Name = "cmdSingleDelData";
            this.cmdSingleDelData.Size = new System.Drawing.Size(135, 35);
            this.cmdSingleDelData.TabIndex = 20;
            this.cmdSingleDelData.Text = "删除共享数据(&D)";
            this.cmdSingleDelData.UseVisualStyleBackColor = false;
            this.cmdSingleDelData.Click += new System.EventHandler(this.cmdSingleDelData_Click);
            // 
            // txtYbSum
            // 
            this.txtYbSum.BackColor = System.Drawing.Color.White;
            this.txtYbSum.Location = new System.Drawing.Point(442, 493);
            this.txtYbSum.Name = "txtYbSum";
            this.txtYbSum.ReadOnly = true;
            this.txtYbSum.Size = new System.Drawing.Size(112, 23);
            this.txtYbSum.TabIndex = 24;
            // 
            // lblYBSum
            // 
            this.lblYBSum.AutoSize = true;
            this.lblYBSum.Location = new System.Drawing.Point(366, 498);
            this.lblYBSum.Name = "lblYBSum";
            this.lblYBSum.Size = new System.Drawing.Size(70, 14);
            this.lblYBSum.TabIndex = 23;
            this.lblYBSum.Text = "医保金额:";
            // 
            // txtTotalSum
            // 
            this.txtTotalSum.BackColor = System.Drawing.Color.White;
            this.txtTotalSum.Location = new System.Drawing.Point(237, 493);
            this.txtTotalSum.Name = "txtTotalSum";
            this.txtTotalSum.ReadOnly = true;
            this.txtTotalSum.Size = new System.Drawing.Size(112, 23);
            this.txtTotalSum.TabIndex = 22;
            // 
            // lblTotalSum
            // 
            this.lblTotalSum.AutoSize = true;
            this.lblTotalSum.Location = new System.Drawing.Point(175, 496);
            this.lblTotalSum.Name = "lblTotalSum";
            this.lblTotalSum.Size = new System.Drawing.Size(56, 14);
            this.lblTotalSum.TabIndex = 21;
            this.lblTotalSum.Text = "总金额:";
            // 
            // lblSuccess
            // 
            this.lblSuccess.AutoSize = true;
            this.lblSuccess.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSuccess.ForeColor = System.Drawing.Color.Blue;
            this.lblSuccess.Location = new System.Drawing.Point(375, 537);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(152, 16);
            this.lblSuccess.TabIndex = 19;
            this.lblSuccess.Text = "上传成功,等待接收!";
            this.lblSuccess.Visible = false;
            // 
            // picSuccess
            // 
            this.picSuccess.Image = ((System.Drawing.Image)(resources.GetObject("picSuccess.Image")));
            this.picSuccess.Location = new System.Drawing.Point(337, 529);
            this.picSuccess.Name = "picSuccess";
            this.picSuccess.Size = new System.Drawing.Size(32, 32);
            this.picSuccess.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSuccess.TabIndex = 18;
            this.picSuccess.TabStop = false;
            this.picSuccess.Visible = false;
            // 
            // m_gdvChargeDetail
            // 
            this.m_gdvChargeDetail.AllowUserToAddRows = false;
            this.m_gdvChargeDetail.AllowUserToDeleteRows = false;
            this.m_gdvChargeDetail.AllowUserToResizeRows = false;
            this.m_gdvChargeDetail.BackgroundColor = System.Drawing.Color.White;
            this.m_gdvChargeDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_gdvChargeDetail.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.m_gdvChargeDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NO,
            this.xmbm,
            this.xmmc,
            this.ypgg,
            this.ypjx,
            this.dj,
            this.mcly,
            this.je,
            this.yply,
            this.cljg,
            this.drbz});
            this.m_gdvChargeDetail.Location = new System.Drawing.Point(0, 82);
            this.m_gdvChargeDetail.Name = "m_gdvChargeDetail";
            this.m_gdvChargeDetail.RowHeadersVisible = false;
            this.m_gdvChargeDetail.RowTemplate.Height = 23;
            this.m_gdvChargeDetail.Size = new System.Drawing.Size(884, 401);
            this.m_gdvChargeDetail.StandardTab = true;
            this.m_gdvChargeDetail.TabIndex = 0;
            // 
            // drbz
            // 
            this.drbz.HeaderText = "读入标志";
            this.drbz.Name = "drbz";
            this.drbz.ReadOnly = true;
            this.drbz.Width = 80;
            // 
            // frmYBChargeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 573);
            this.Controls.Add(this.pnlBaseInfo);
            this.Controls.Add(this.pnlCharge);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmYBChargeDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "费用明细上传";
            this.Load += new System.EventHandler(this.frmYBChargeDetail_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmYBChargeDetail_KeyDown);
            this.pnlBaseInfo.ResumeLayout(false);
            this.pnlBaseInfo.PerformLayout();
            this.pnlCharge.ResumeLayout(false);
            this.pnlCharge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSuccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gdvChargeDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBaseInfo;
        internal System.Windows.Forms.TextBox txtRegisterNO;
        private System.Windows.Forms.Label lblRegisterNO;
        internal System.Windows.Forms.TextBox txtIDCard;
        private System.Windows.Forms.Label lblIDCard;
        internal System.Windows.Forms.TextBox txtDeptName;
        private System.Windows.Forms.Label lblDeptName;
        internal System.Windows.Forms.TextBox txtBirthDate;
        private System.Windows.Forms.Label lblBirthDate;
        internal System.Windows.Forms.TextBox txtSex;
        private System.Windows.Forms.Label lblSex;
        internal System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtInsureNo;
        private System.Windows.Forms.Label lblInsureNo;
        internal System.Windows.Forms.RadioButton rdbFail;
        private System.Windows.Forms.DataGridViewTextBoxColumn NO;
        internal System.Windows.Forms.RadioButton rdbSuccess;
        internal System.Windows.Forms.TextBox txtChargeSum;
        private System.Windows.Forms.Label lblChargeSum;
        private System.Windows.Forms.DataGridViewTextBoxColumn xmbm;
        private System.Windows.Forms.DataGridViewTextBoxColumn xmmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn yply;
        private System.Windows.Forms.DataGridViewTextBoxColumn ypgg;
        private System.Windows.Forms.DataGridViewTextBoxColumn je;
        private System.Windows.Forms.DataGridViewTextBoxColumn cljg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ypjx;
        private System.Windows.Forms.DataGridViewTextBoxColumn mcly;
        internal System.Windows.Forms.RadioButton rdoUnRead;
        private System.Windows.Forms.DataGridViewTextBoxColumn dj;
        private System.Windows.Forms.Panel pnlCharge;
        internal System.Windows.Forms.TextBox txtYbSum;
        private System.Windows.Forms.Label lblYBSum;
        internal System.Windows.Forms.TextBox txtTotalSum;
        private System.Windows.Forms.Label lblTotalSum;
        internal System.Windows.Forms.Label lblSuccess;
        internal System.Windows.Forms.PictureBox picSuccess;
        internal System.Windows.Forms.DataGridView m_gdvChargeDetail;
        internal System.Windows.Forms.Button cmdGetNO;
        internal System.Windows.Forms.Button cmdCancel;
        internal System.Windows.Forms.Button cmdGet;
        internal System.Windows.Forms.Button cmdReceive;
        internal System.Windows.Forms.Button cmdUp;
        internal System.Windows.Forms.Button cmdSingleDelData;
        private System.Windows.Forms.DataGridViewTextBoxColumn drbz;

    }
}

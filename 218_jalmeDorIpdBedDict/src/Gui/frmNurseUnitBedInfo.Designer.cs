namespace jalmeDor.Ipd.Bed.Dict.Gui
{
    partial class frmNurseUnitBedInfo
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Timer m_timer;
        internal System.Windows.Forms.ColumnHeader ColumnCode;
        private System.Windows.Forms.ColumnHeader ColumnName;
        private System.Windows.Forms.ColumnHeader ColumnPYCode;
        private System.Windows.Forms.ColumnHeader ColumnWBCode;
        private System.Windows.Forms.ColumnHeader ColumnPrice;
        internal System.Windows.Forms.ListView lsvChargeItemInfo;
        private System.Windows.Forms.Label lblAreaName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        internal jalmeDor.Base.Control.UCComboBoxEx m_cboSTATUS_INT;
        internal jalmeDor.Base.Control.UCComboBoxEx m_cboSEX_INT;
        internal jalmeDor.Base.Control.UCComboBoxEx m_cboCATEGORY_INT;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtCODE_CHR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCButtonEx cmdOK;
        private jalmeDor.Base.Control.UCButtonEx cmdCancel;
        private System.Windows.Forms.Panel groupBox1;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtBedMoney;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtAirCondistionMoney;
        private System.Windows.Forms.Label label4;
        internal jalmeDor.Base.Control.UCDataGridViewEx m_dgvAttach;
        internal jalmeDor.Base.Control.UCComboBoxEx m_cboAIRCHARGEFLG_INT;
        internal jalmeDor.Base.Control.UCComboBoxEx m_cboSearchType;
        private System.Windows.Forms.Label label10;
        internal System.Windows.Forms.ContextMenuStrip m_ctmsBedAttach;
        private System.Windows.Forms.ToolStripMenuItem m_smiDel;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiUndoDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMID_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMCODE_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMNAME_VCHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMPRICE_MNY;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CHARGEFLAG_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEQ_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFSTOP_INT;
        private System.Windows.Forms.DataGridViewTextBoxColumn CREATEBY_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn CREATEDATE_DAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn MODIFYBY_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn MODIFYDATE_DAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMPYCODE_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMWBCODE_CHR;
        private System.Windows.Forms.Label label12;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtBedNO;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtDepName;
        private System.Windows.Forms.Label lblDefaultDept;
        internal jalmeDor.Base.Control.UCComboBoxEx m_cboDefaultDept;
        private jalmeDor.Base.Control.UCPanelEx panel1;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtNurseunitName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            this.m_ctmsBedAttach = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_smiDel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiUndoDel = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.panel1 = new jalmeDor.Base.Control.UCPanelEx();
            this.m_txtDepName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.cmdOK = new jalmeDor.Base.Control.UCButtonEx();
            this.cmdCancel = new jalmeDor.Base.Control.UCButtonEx();
            this.label3 = new System.Windows.Forms.Label();
            this.m_cboDefaultDept = new jalmeDor.Base.Control.UCComboBoxEx();
            this.lblDefaultDept = new System.Windows.Forms.Label();
            this.m_txtBedNO = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label12 = new System.Windows.Forms.Label();
            this.m_dgvAttach = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.ITEMID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITEMCODE_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITEMNAME_VCHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITEMPRICE_MNY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CHARGEFLAG_INT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SEQ_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFSTOP_INT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CREATEBY_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CREATEDATE_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MODIFYBY_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MODIFYDATE_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITEMPYCODE_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITEMWBCODE_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_cboSearchType = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label11 = new System.Windows.Forms.Label();
            this.m_cboAIRCHARGEFLG_INT = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtNurseunitName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtAirCondistionMoney = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtBedMoney = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label7 = new System.Windows.Forms.Label();
            this.m_cboSEX_INT = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.m_cboCATEGORY_INT = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.m_cboSTATUS_INT = new jalmeDor.Base.Control.UCComboBoxEx();
            this.lblAreaName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtCODE_CHR = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.m_ctmsBedAttach.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAttach)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ctmsBedAttach
            // 
            this.m_ctmsBedAttach.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_smiDel,
            this.m_tsmiUndoDel});
            this.m_ctmsBedAttach.Name = "m_ctmsBedAttach";
            this.m_ctmsBedAttach.Size = new System.Drawing.Size(125, 48);
            // 
            // m_smiDel
            // 
            this.m_smiDel.Name = "m_smiDel";
            this.m_smiDel.Size = new System.Drawing.Size(124, 22);
            this.m_smiDel.Text = "删除";
            this.m_smiDel.Click += new System.EventHandler(this.m_smiDel_Click);
            // 
            // m_tsmiUndoDel
            // 
            this.m_tsmiUndoDel.Name = "m_tsmiUndoDel";
            this.m_tsmiUndoDel.Size = new System.Drawing.Size(124, 22);
            this.m_tsmiUndoDel.Text = "撤消删除";
            this.m_tsmiUndoDel.Click += new System.EventHandler(this.m_tsmiUndoDel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.m_cboDefaultDept);
            this.groupBox1.Controls.Add(this.lblDefaultDept);
            this.groupBox1.Controls.Add(this.m_txtBedNO);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.m_dgvAttach);
            this.groupBox1.Controls.Add(this.m_cboSearchType);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.m_cboAIRCHARGEFLG_INT);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtNurseunitName);
            this.groupBox1.Controls.Add(this.m_txtAirCondistionMoney);
            this.groupBox1.Controls.Add(this.m_txtBedMoney);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.m_cboSEX_INT);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.m_cboCATEGORY_INT);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.m_cboSTATUS_INT);
            this.groupBox1.Controls.Add(this.lblAreaName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_txtCODE_CHR);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(1, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(641, 508);
            this.groupBox1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.panel1.Controls.Add(this.m_txtDepName);
            this.panel1.Controls.Add(this.cmdOK);
            this.panel1.Controls.Add(this.cmdCancel);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 462);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(641, 46);
            this.panel1.TabIndex = 27;
            // 
            // m_txtDepName
            // 
            this.m_txtDepName.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtDepName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDepName.BorderWidth = 1;
            this.m_txtDepName.EmptyTextTip = null;
            this.m_txtDepName.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDepName.Location = new System.Drawing.Point(80, 12);
            this.m_txtDepName.Name = "m_txtDepName";
            this.m_txtDepName.ReadOnly = true;
            this.m_txtDepName.Size = new System.Drawing.Size(164, 25);
            this.m_txtDepName.TabIndex = 0;
            this.m_txtDepName.TabStop = false;
            this.m_txtDepName.Visible = false;
            // 
            // cmdOK
            // 
            this.cmdOK.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cmdOK.ButtonStyle = default(jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu);
            this.cmdOK.ConerRadius = 5;
            this.cmdOK.FlatAppearance.BorderSize = 0;
            this.cmdOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.cmdOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdOK.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdOK.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.cmdOK.ImageNameDefalut = "";
            this.cmdOK.ImageNameMouseMove = "";
            this.cmdOK.IsRadius = true;
            this.cmdOK.IsShowRect = true;
            this.cmdOK.Location = new System.Drawing.Point(439, 7);
            this.cmdOK.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.cmdOK.RectWidth = 1;
            this.cmdOK.Size = new System.Drawing.Size(80, 32);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "确定(F2)";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cmdCancel.ButtonStyle = default(jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu);
            this.cmdCancel.ConerRadius = 5;
            this.cmdCancel.FlatAppearance.BorderSize = 0;
            this.cmdCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.cmdCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancel.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdCancel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.cmdCancel.ImageNameDefalut = "";
            this.cmdCancel.ImageNameMouseMove = "";
            this.cmdCancel.IsRadius = true;
            this.cmdCancel.IsShowRect = true;
            this.cmdCancel.Location = new System.Drawing.Point(538, 7);
            this.cmdCancel.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.cmdCancel.RectWidth = 1;
            this.cmdCancel.Size = new System.Drawing.Size(80, 32);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "关闭(Esc)";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(8, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "科室名称：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Visible = false;
            // 
            // m_cboDefaultDept
            // 
            this.m_cboDefaultDept.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cboDefaultDept.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.m_cboDefaultDept.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.m_cboDefaultDept.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cboDefaultDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboDefaultDept.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboDefaultDept.FormattingEnabled = true;
            this.m_cboDefaultDept.Location = new System.Drawing.Point(91, 58);
            this.m_cboDefaultDept.Name = "m_cboDefaultDept";
            this.m_cboDefaultDept.Size = new System.Drawing.Size(198, 26);
            this.m_cboDefaultDept.TabIndex = 2;
            this.m_cboDefaultDept.Enter += new System.EventHandler(this.m_cboInpatientNoType_Enter);
            // 
            // lblDefaultDept
            // 
            this.lblDefaultDept.AutoSize = true;
            this.lblDefaultDept.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDefaultDept.Location = new System.Drawing.Point(17, 61);
            this.lblDefaultDept.Name = "lblDefaultDept";
            this.lblDefaultDept.Size = new System.Drawing.Size(74, 19);
            this.lblDefaultDept.TabIndex = 26;
            this.lblDefaultDept.Text = "默认科室：";
            this.lblDefaultDept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtBedNO
            // 
            this.m_txtBedNO.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtBedNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBedNO.BorderWidth = 1;
            this.m_txtBedNO.EmptyTextTip = null;
            this.m_txtBedNO.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtBedNO.Location = new System.Drawing.Point(543, 16);
            this.m_txtBedNO.MaxLength = 10;
            this.m_txtBedNO.Name = "m_txtBedNO";
            this.m_txtBedNO.Size = new System.Drawing.Size(76, 25);
            this.m_txtBedNO.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(474, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 19);
            this.label12.TabIndex = 25;
            this.label12.Text = "排 序 号：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_dgvAttach
            // 
            this.m_dgvAttach.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvAttach.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvAttach.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvAttach.ColumnHeadersHeight = 28;
            this.m_dgvAttach.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvAttach.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ITEMID_CHR,
            this.ITEMCODE_VCHR,
            this.ITEMNAME_VCHR,
            this.ITEMPRICE_MNY,
            this.CHARGEFLAG_INT,
            this.SEQ_INT,
            this.IFSTOP_INT,
            this.CREATEBY_CHR,
            this.CREATEDATE_DAT,
            this.MODIFYBY_CHR,
            this.MODIFYDATE_DAT,
            this.ITEMPYCODE_CHR,
            this.ITEMWBCODE_CHR});
            this.m_dgvAttach.ContextMenuStrip = this.m_ctmsBedAttach;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvAttach.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvAttach.EnableHeadersVisualStyles = false;
            this.m_dgvAttach.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_dgvAttach.Location = new System.Drawing.Point(20, 245);
            this.m_dgvAttach.MultiSelect = false;
            this.m_dgvAttach.Name = "m_dgvAttach";
            this.m_dgvAttach.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_dgvAttach.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvAttach.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvAttach.RowHeadersWidth = 46;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(211, 244, 196);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.m_dgvAttach.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvAttach.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dgvAttach.RowTemplate.Height = 23;
            this.m_dgvAttach.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvAttach.Size = new System.Drawing.Size(599, 204);
            this.m_dgvAttach.TabIndex = 9;
            this.m_dgvAttach.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dgvAttach_CellBeginEdit);
            this.m_dgvAttach.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvAttach_CellEndEdit);
            // 
            // ITEMID_CHR
            // 
            this.ITEMID_CHR.HeaderText = "项目ID";
            this.ITEMID_CHR.Name = "ITEMID_CHR";
            this.ITEMID_CHR.Visible = false;
            // 
            // ITEMCODE_VCHR
            // 
            this.ITEMCODE_VCHR.HeaderText = "项目编码";
            this.ITEMCODE_VCHR.Name = "ITEMCODE_VCHR";
            // 
            // ITEMNAME_VCHR
            // 
            this.ITEMNAME_VCHR.HeaderText = "项目名称";
            this.ITEMNAME_VCHR.Name = "ITEMNAME_VCHR";
            this.ITEMNAME_VCHR.ReadOnly = true;
            this.ITEMNAME_VCHR.Width = 250;
            // 
            // ITEMPRICE_MNY
            // 
            this.ITEMPRICE_MNY.HeaderText = "项目价格";
            this.ITEMPRICE_MNY.Name = "ITEMPRICE_MNY";
            this.ITEMPRICE_MNY.ReadOnly = true;
            // 
            // CHARGEFLAG_INT
            // 
            this.CHARGEFLAG_INT.FalseValue = "0";
            this.CHARGEFLAG_INT.HeaderText = "请假收费";
            this.CHARGEFLAG_INT.Name = "CHARGEFLAG_INT";
            this.CHARGEFLAG_INT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CHARGEFLAG_INT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CHARGEFLAG_INT.TrueValue = "1";
            this.CHARGEFLAG_INT.Width = 90;
            // 
            // SEQ_INT
            // 
            this.SEQ_INT.HeaderText = "SEQ_INT";
            this.SEQ_INT.Name = "SEQ_INT";
            this.SEQ_INT.Visible = false;
            // 
            // IFSTOP_INT
            // 
            this.IFSTOP_INT.HeaderText = "IFSTOP_INT";
            this.IFSTOP_INT.Name = "IFSTOP_INT";
            this.IFSTOP_INT.Visible = false;
            // 
            // CREATEBY_CHR
            // 
            this.CREATEBY_CHR.HeaderText = "CREATEBY_CHR";
            this.CREATEBY_CHR.Name = "CREATEBY_CHR";
            this.CREATEBY_CHR.Visible = false;
            // 
            // CREATEDATE_DAT
            // 
            this.CREATEDATE_DAT.HeaderText = "CREATEDATE_DAT";
            this.CREATEDATE_DAT.Name = "CREATEDATE_DAT";
            this.CREATEDATE_DAT.Visible = false;
            // 
            // MODIFYBY_CHR
            // 
            this.MODIFYBY_CHR.HeaderText = "MODIFYBY_CHR";
            this.MODIFYBY_CHR.Name = "MODIFYBY_CHR";
            this.MODIFYBY_CHR.Visible = false;
            // 
            // MODIFYDATE_DAT
            // 
            this.MODIFYDATE_DAT.HeaderText = "MODIFYDATE_DAT";
            this.MODIFYDATE_DAT.Name = "MODIFYDATE_DAT";
            this.MODIFYDATE_DAT.Visible = false;
            // 
            // ITEMPYCODE_CHR
            // 
            this.ITEMPYCODE_CHR.HeaderText = "拼音码";
            this.ITEMPYCODE_CHR.Name = "ITEMPYCODE_CHR";
            this.ITEMPYCODE_CHR.Visible = false;
            // 
            // ITEMWBCODE_CHR
            // 
            this.ITEMWBCODE_CHR.HeaderText = "五笔码";
            this.ITEMWBCODE_CHR.Name = "ITEMWBCODE_CHR";
            this.ITEMWBCODE_CHR.Visible = false;
            // 
            // m_cboSearchType
            // 
            this.m_cboSearchType.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cboSearchType.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.m_cboSearchType.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.m_cboSearchType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cboSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboSearchType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cboSearchType.FormattingEnabled = true;
            this.m_cboSearchType.Items.AddRange(new object[] {
            "拼音码",
            "五笔码",
            "项目名称",
            "用户编码"});
            this.m_cboSearchType.Location = new System.Drawing.Point(520, 210);
            this.m_cboSearchType.Name = "m_cboSearchType";
            this.m_cboSearchType.Size = new System.Drawing.Size(99, 26);
            this.m_cboSearchType.TabIndex = 23;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(477, 216);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 19);
            this.label11.TabIndex = 22;
            this.label11.Text = "查询：";
            // 
            // m_cboAIRCHARGEFLG_INT
            // 
            this.m_cboAIRCHARGEFLG_INT.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cboAIRCHARGEFLG_INT.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.m_cboAIRCHARGEFLG_INT.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.m_cboAIRCHARGEFLG_INT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cboAIRCHARGEFLG_INT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboAIRCHARGEFLG_INT.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboAIRCHARGEFLG_INT.Items.AddRange(new object[] {
            "不收费",
            "收费"});
            this.m_cboAIRCHARGEFLG_INT.Location = new System.Drawing.Point(382, 97);
            this.m_cboAIRCHARGEFLG_INT.Name = "m_cboAIRCHARGEFLG_INT";
            this.m_cboAIRCHARGEFLG_INT.Size = new System.Drawing.Size(237, 26);
            this.m_cboAIRCHARGEFLG_INT.TabIndex = 6;
            this.m_cboAIRCHARGEFLG_INT.Enter += new System.EventHandler(this.m_cboInpatientNoType_Enter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(316, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 19);
            this.label10.TabIndex = 21;
            this.label10.Text = "空调状态：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 217);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 19);
            this.label4.TabIndex = 19;
            this.label4.Text = "附加收费项目信息：";
            // 
            // m_txtNurseunitName
            // 
            this.m_txtNurseunitName.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtNurseunitName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtNurseunitName.BorderWidth = 1;
            this.m_txtNurseunitName.EmptyTextTip = null;
            this.m_txtNurseunitName.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtNurseunitName.Location = new System.Drawing.Point(91, 14);
            this.m_txtNurseunitName.Name = "m_txtNurseunitName";
            this.m_txtNurseunitName.ReadOnly = true;
            this.m_txtNurseunitName.Size = new System.Drawing.Size(198, 25);
            this.m_txtNurseunitName.TabIndex = 0;
            this.m_txtNurseunitName.TabStop = false;
            // 
            // m_txtAirCondistionMoney
            // 
            this.m_txtAirCondistionMoney.blEmptyDefaultString = true;
            this.m_txtAirCondistionMoney.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtAirCondistionMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtAirCondistionMoney.BorderWidth = 1;
            this.m_txtAirCondistionMoney.DisplayMember = "";
            this.m_txtAirCondistionMoney.EmptyTextTip = null;
            this.m_txtAirCondistionMoney.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAirCondistionMoney.IsEnterShow = true;
            this.m_txtAirCondistionMoney.Location = new System.Drawing.Point(91, 173);
            this.m_txtAirCondistionMoney.m_objTag = listViewItem1;
            this.m_txtAirCondistionMoney.Name = "m_txtAirCondistionMoney";
            this.m_txtAirCondistionMoney.SelectedValue = "";
            this.m_txtAirCondistionMoney.Size = new System.Drawing.Size(528, 25);
            this.m_txtAirCondistionMoney.TabIndex = 8;
            this.m_txtAirCondistionMoney.Tag = listViewItem1;
            // 
            // m_txtBedMoney
            // 
            this.m_txtBedMoney.blEmptyDefaultString = true;
            this.m_txtBedMoney.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtBedMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBedMoney.BorderWidth = 1;
            this.m_txtBedMoney.DisplayMember = "";
            this.m_txtBedMoney.EmptyTextTip = null;
            this.m_txtBedMoney.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtBedMoney.IsEnterShow = true;
            this.m_txtBedMoney.Location = new System.Drawing.Point(91, 135);
            this.m_txtBedMoney.m_objTag = listViewItem2;
            this.m_txtBedMoney.Name = "m_txtBedMoney";
            this.m_txtBedMoney.SelectedValue = "";
            this.m_txtBedMoney.Size = new System.Drawing.Size(528, 25);
            this.m_txtBedMoney.TabIndex = 7;
            this.m_txtBedMoney.Tag = listViewItem2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(17, 177);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 19);
            this.label7.TabIndex = 10;
            this.label7.Text = "空 调 费：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboSEX_INT
            // 
            this.m_cboSEX_INT.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cboSEX_INT.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.m_cboSEX_INT.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.m_cboSEX_INT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cboSEX_INT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboSEX_INT.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSEX_INT.Items.AddRange(new object[] {
            "男",
            "女",
            "不限",
            "婴儿床"});
            this.m_cboSEX_INT.Location = new System.Drawing.Point(91, 97);
            this.m_cboSEX_INT.Name = "m_cboSEX_INT";
            this.m_cboSEX_INT.Size = new System.Drawing.Size(198, 26);
            this.m_cboSEX_INT.TabIndex = 5;
            this.m_cboSEX_INT.Enter += new System.EventHandler(this.m_cboInpatientNoType_Enter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(17, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 19);
            this.label8.TabIndex = 13;
            this.label8.Text = "床位类别：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboCATEGORY_INT
            // 
            this.m_cboCATEGORY_INT.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cboCATEGORY_INT.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.m_cboCATEGORY_INT.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.m_cboCATEGORY_INT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cboCATEGORY_INT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboCATEGORY_INT.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCATEGORY_INT.Items.AddRange(new object[] {
            "",
            "开放",
            "加床",
            "虚床"});
            this.m_cboCATEGORY_INT.Location = new System.Drawing.Point(382, 58);
            this.m_cboCATEGORY_INT.Name = "m_cboCATEGORY_INT";
            this.m_cboCATEGORY_INT.Size = new System.Drawing.Size(76, 26);
            this.m_cboCATEGORY_INT.TabIndex = 3;
            this.m_cboCATEGORY_INT.Enter += new System.EventHandler(this.m_cboInpatientNoType_Enter);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(316, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 19);
            this.label9.TabIndex = 15;
            this.label9.Text = "开放状态：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboSTATUS_INT
            // 
            this.m_cboSTATUS_INT.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cboSTATUS_INT.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.m_cboSTATUS_INT.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.m_cboSTATUS_INT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cboSTATUS_INT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboSTATUS_INT.Enabled = false;
            this.m_cboSTATUS_INT.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSTATUS_INT.Items.AddRange(new object[] {
            "",
            "空床",
            "占床",
            "预约占床",
            "包床",
            "",
            "预出院占床"});
            this.m_cboSTATUS_INT.Location = new System.Drawing.Point(543, 58);
            this.m_cboSTATUS_INT.Name = "m_cboSTATUS_INT";
            this.m_cboSTATUS_INT.Size = new System.Drawing.Size(76, 26);
            this.m_cboSTATUS_INT.TabIndex = 4;
            // 
            // lblAreaName
            // 
            this.lblAreaName.AutoSize = true;
            this.lblAreaName.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAreaName.Location = new System.Drawing.Point(17, 18);
            this.lblAreaName.Name = "lblAreaName";
            this.lblAreaName.Size = new System.Drawing.Size(74, 19);
            this.lblAreaName.TabIndex = 0;
            this.lblAreaName.Text = "护理单元：";
            this.lblAreaName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(474, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 19);
            this.label6.TabIndex = 8;
            this.label6.Text = "当前状态：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(17, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 19);
            this.label2.TabIndex = 17;
            this.label2.Text = "床 位 费：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtCODE_CHR
            // 
            this.m_txtCODE_CHR.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtCODE_CHR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCODE_CHR.BorderWidth = 1;
            this.m_txtCODE_CHR.EmptyTextTip = null;
            this.m_txtCODE_CHR.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtCODE_CHR.Location = new System.Drawing.Point(382, 15);
            this.m_txtCODE_CHR.MaxLength = 10;
            this.m_txtCODE_CHR.Name = "m_txtCODE_CHR";
            this.m_txtCODE_CHR.Size = new System.Drawing.Size(76, 25);
            this.m_txtCODE_CHR.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(316, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 19);
            this.label5.TabIndex = 6;
            this.label5.Text = "病床编号：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmNurseUnitBedInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(643, 542);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Location = new System.Drawing.Point(200, 187);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1366, 738);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmNurseUnitBedInfo";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "添加病床";
            this.Load += new System.EventHandler(this.frmNurseUnitBedInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNurseUnitBedInfo_KeyDown);
            this.m_ctmsBedAttach.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAttach)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.BRIRALIA.Gui
{
    partial class frmQueryYBCharge
    {
        private System.ComponentModel.IContainer components = null;
        internal UCButtonEx btnExport;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.DateTimePicker timeStop;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker timeStart;
        private System.Windows.Forms.Label label1;
        internal UCComboBoxEx cmbykb065;
        private System.Windows.Forms.Label label9;
        internal UCButtonEx bt_Query;
        private UCPanelEx panel2;
        internal UCButtonEx bt_Querys;
        internal UCDataGridViewEx dtGridInfo;
        private Label label12;
        private UCPanelEx panel4;
        private Label label3;
        private Label label4;
        internal UCComboBoxEx GJBZ;
        private Label label5;
        internal UCComboBoxEx GSCXLB;
        private Label label6;
        private Label label7;
        private Label label10;
        private Label label8;
        private Label label11;
        private UCButtonEx btnTwoCharge;
        private TableLayoutPanel tableLayoutPanel1;
        private UCButtonEx btnTwoChargeUndo;
        internal UCTextBoxEx YKB037;
        internal UCTextBoxEx AKC264;
        internal UCTextBoxEx ake034;
        internal UCTextBoxEx AKB081;
        internal UCTextBoxEx aae209;
        private UCButtonEx ucButtonEx1;
        private Label label13;
        internal UCComboBoxEx Aaz286;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQueryYBCharge));
            panel1 = new System.Windows.Forms.Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel2 = new UCPanelEx();
            label11 = new Label();
            this.btnExport = new UCButtonEx();
            bt_Querys = new UCButtonEx();
            dtGridInfo = new UCDataGridViewEx();
            bt_Query = new UCButtonEx();
            timeStop = new System.Windows.Forms.DateTimePicker();
            label1 = new System.Windows.Forms.Label();
            timeStart = new System.Windows.Forms.DateTimePicker();
            cmbykb065 = new UCComboBoxEx();
            label2 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            panel4 = new UCPanelEx();
            Aaz286 = new UCComboBoxEx();
            ucButtonEx1 = new jalmeDor.Base.Control.UCButtonEx();
            label13 = new System.Windows.Forms.Label();
            aae209 = new UCTextBoxEx();
            btnTwoChargeUndo = new UCButtonEx();
            label12 = new System.Windows.Forms.Label();
            btnTwoCharge = new UCButtonEx();
            label10 = new System.Windows.Forms.Label();
            ake034 = new UCTextBoxEx();
            label8 = new System.Windows.Forms.Label();
            AKB081 = new UCTextBoxEx();
            label7 = new System.Windows.Forms.Label();
            AKC264 = new UCTextBoxEx();
            GSCXLB = new UCComboBoxEx();
            label6 = new System.Windows.Forms.Label();
            GJBZ = new UCComboBoxEx();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            YKB037 = new UCTextBoxEx();
            label3 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dtGridInfo)).BeginInit();
            panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(this.tableLayoutPanel1);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Font = new System.Drawing.Font("微软雅黑", 10F);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1465, 682);
            panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(panel4, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1465, 682);
            this.tableLayoutPanel1.TabIndex = 50;
            // 
            // panel2
            // 
            panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            panel2.BackColor = System.Drawing.Color.White;
            panel2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            panel2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            panel2.Controls.Add(label11);
            panel2.Controls.Add(this.btnExport);
            panel2.Controls.Add(bt_Querys);
            panel2.Controls.Add(dtGridInfo);
            panel2.Controls.Add(bt_Query);
            panel2.Controls.Add(timeStop);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(timeStart);
            panel2.Controls.Add(cmbykb065);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(label9);
            panel2.Location = new System.Drawing.Point(3, 139);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1459, 540);
            panel2.TabIndex = 40;
            // 
            // label11
            // 
            label11.Font = new System.Drawing.Font("微软雅黑", 11F);
            label11.Image = jalmeDor.Ins.BRIRALIA.Gui.Properties.Resources.橙色方块___8X16px;
            label11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label11.Location = new System.Drawing.Point(14, 1);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(90, 32);
            label11.TabIndex = 53;
            label11.Text = "结算信息";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnExport.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.InPutDefault;
            this.btnExport.ConerRadius = 5;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnExport.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnExport.ImageNameDefalut = "";
            this.btnExport.ImageNameMouseMove = "";
            this.btnExport.IsRadius = true;
            this.btnExport.IsShowRect = true;
            this.btnExport.Location = new System.Drawing.Point(1059, 38);
            this.btnExport.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnExport.Name = "btnExport";
            this.btnExport.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnExport.RectWidth = 1;
            this.btnExport.Size = new System.Drawing.Size(86, 34);
            this.btnExport.TabIndex = 42;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // bt_Querys
            // 
            bt_Querys.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            bt_Querys.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.InPutDefault;
            bt_Querys.ConerRadius = 5;
            bt_Querys.FlatAppearance.BorderSize = 0;
            bt_Querys.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            bt_Querys.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            bt_Querys.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bt_Querys.Font = new System.Drawing.Font("微软雅黑", 10F);
            bt_Querys.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            bt_Querys.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bt_Querys.ImageNameDefalut = "";
            bt_Querys.ImageNameMouseMove = "";
            bt_Querys.IsRadius = true;
            bt_Querys.IsShowRect = true;
            bt_Querys.Location = new System.Drawing.Point(920, 38);
            bt_Querys.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            bt_Querys.Name = "bt_Querys";
            bt_Querys.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            bt_Querys.RectWidth = 1;
            bt_Querys.Size = new System.Drawing.Size(135, 34);
            bt_Querys.TabIndex = 40;
            bt_Querys.Text = "查询结算信息s";
            bt_Querys.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            bt_Querys.UseVisualStyleBackColor = false;
            bt_Querys.Click += new System.EventHandler(this.bt_Querys_Click);
            // 
            // dtGridInfo
            // 
            dtGridInfo.AllowUserToAddRows = false;
            dtGridInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            dtGridInfo.BackgroundColor = System.Drawing.Color.White;
            dtGridInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dtGridInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dtGridInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dtGridInfo.DefaultCellStyle = dataGridViewCellStyle3;
            dtGridInfo.EnableHeadersVisualStyles = false;
            dtGridInfo.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            dtGridInfo.Location = new System.Drawing.Point(12, 75);
            dtGridInfo.Name = "dtGridInfo";
            dtGridInfo.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            dtGridInfo.ReadOnly = true;
            dtGridInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dtGridInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dtGridInfo.RowHeadersWidth = 46;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dtGridInfo.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dtGridInfo.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            dtGridInfo.RowTemplate.Height = 27;
            dtGridInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dtGridInfo.Size = new System.Drawing.Size(1438, 453);
            dtGridInfo.TabIndex = 41;
            // 
            // bt_Query
            // 
            bt_Query.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            bt_Query.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.InPutDefault;
            bt_Query.ConerRadius = 5;
            bt_Query.FlatAppearance.BorderSize = 0;
            bt_Query.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            bt_Query.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            bt_Query.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bt_Query.Font = new System.Drawing.Font("微软雅黑", 10F);
            bt_Query.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            bt_Query.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bt_Query.ImageNameDefalut = "";
            bt_Query.ImageNameMouseMove = "";
            bt_Query.IsRadius = true;
            bt_Query.IsShowRect = true;
            bt_Query.Location = new System.Drawing.Point(789, 38);
            bt_Query.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            bt_Query.Name = "bt_Query";
            bt_Query.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            bt_Query.RectWidth = 1;
            bt_Query.Size = new System.Drawing.Size(125, 34);
            bt_Query.TabIndex = 38;
            bt_Query.Text = "查询结算信息";
            bt_Query.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            bt_Query.UseVisualStyleBackColor = false;
            bt_Query.Click += new System.EventHandler(this.bt_Query_Click);
            // 
            // timeStop
            // 
            timeStop.Location = new System.Drawing.Point(356, 40);
            timeStop.Name = "timeStop";
            timeStop.Size = new System.Drawing.Size(156, 29);
            timeStop.TabIndex = 7;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 42);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(82, 23);
            label1.TabIndex = 4;
            label1.Text = "开始时间:";
            // 
            // timeStart
            // 
            timeStart.Location = new System.Drawing.Point(96, 40);
            timeStart.Name = "timeStart";
            timeStart.Size = new System.Drawing.Size(156, 29);
            timeStart.TabIndex = 5;
            // 
            // cmbykb065
            // 
            cmbykb065.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            cmbykb065.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            cmbykb065.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            cmbykb065.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbykb065.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbykb065.Font = new System.Drawing.Font("微软雅黑", 10F);
            cmbykb065.FormattingEnabled = true;
            cmbykb065.Location = new System.Drawing.Point(644, 40);
            cmbykb065.Name = "cmbykb065";
            cmbykb065.Size = new System.Drawing.Size(135, 30);
            cmbykb065.TabIndex = 37;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(267, 42);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(82, 23);
            label2.TabIndex = 6;
            label2.Text = "结束时间:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("微软雅黑", 10F);
            label9.Location = new System.Drawing.Point(523, 42);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(129, 23);
            label9.TabIndex = 36;
            label9.Text = "社会保险办法：";
            // 
            // panel4
            // 
            panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            panel4.BackColor = System.Drawing.Color.White;
            panel4.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            panel4.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            panel4.Controls.Add(Aaz286);
            panel4.Controls.Add(ucButtonEx1);
            panel4.Controls.Add(label13);
            panel4.Controls.Add(aae209);
            panel4.Controls.Add(btnTwoChargeUndo);
            panel4.Controls.Add(label12);
            panel4.Controls.Add(btnTwoCharge);
            panel4.Controls.Add(label10);
            panel4.Controls.Add(ake034);
            panel4.Controls.Add(label8);
            panel4.Controls.Add(AKB081);
            panel4.Controls.Add(label7);
            panel4.Controls.Add(AKC264);
            panel4.Controls.Add(GSCXLB);
            panel4.Controls.Add(label6);
            panel4.Controls.Add(GJBZ);
            panel4.Controls.Add(label4);
            panel4.Controls.Add(label5);
            panel4.Controls.Add(YKB037);
            panel4.Controls.Add(label3);
            panel4.Location = new System.Drawing.Point(3, 3);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(1459, 130);
            panel4.TabIndex = 49;
            panel4.Visible = false;
            // 
            // Aaz286
            // 
            Aaz286.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            Aaz286.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            Aaz286.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            Aaz286.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            Aaz286.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Aaz286.Font = new System.Drawing.Font("微软雅黑", 10F);
            Aaz286.FormattingEnabled = true;
            Aaz286.Location = new System.Drawing.Point(975, 90);
            Aaz286.Name = "Aaz286";
            Aaz286.Size = new System.Drawing.Size(135, 30);
            Aaz286.TabIndex = 57;
            // 
            // ucButtonEx1
            // 
            ucButtonEx1.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            ucButtonEx1.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ButtonOne;
            ucButtonEx1.ConerRadius = 5;
            ucButtonEx1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            ucButtonEx1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            ucButtonEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ucButtonEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            ucButtonEx1.ForeColor = System.Drawing.Color.White;
            ucButtonEx1.Image = (System.Drawing.Image)resources.GetObject("ucButtonEx1.Image");
            ucButtonEx1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucButtonEx1.ImageNameDefalut = "查询_白色";
            ucButtonEx1.ImageNameMouseMove = "";
            ucButtonEx1.IsRadius = true;
            ucButtonEx1.IsShowRect = true;
            ucButtonEx1.Location = new System.Drawing.Point(1165, 38);
            ucButtonEx1.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            ucButtonEx1.Name = "ucButtonEx1";
            ucButtonEx1.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            ucButtonEx1.RectWidth = 1;
            ucButtonEx1.Size = new System.Drawing.Size(84, 34);
            ucButtonEx1.TabIndex = 56;
            ucButtonEx1.Text = "查询  ";
            ucButtonEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ucButtonEx1.UseVisualStyleBackColor = false;
            ucButtonEx1.Click += new System.EventHandler(ucButtonEx1_Click);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(837, 96);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(133, 23);
            label13.TabIndex = 55;
            label13.Text = "清算申请流水号:";
            // 
            // aae209
            // 
            aae209.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            aae209.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            aae209.BorderWidth = 1;
            aae209.EmptyTextTip = null;
            aae209.Font = new System.Drawing.Font("微软雅黑", 10F);
            aae209.Location = new System.Drawing.Point(125, 36);
            aae209.Name = "aae209";
            aae209.Size = new System.Drawing.Size(138, 29);
            aae209.TabIndex = 53;
            // 
            // btnTwoChargeUndo
            // 
            btnTwoChargeUndo.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnTwoChargeUndo.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.InPutDefault;
            btnTwoChargeUndo.ConerRadius = 5;
            btnTwoChargeUndo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            btnTwoChargeUndo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            btnTwoChargeUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTwoChargeUndo.Font = new System.Drawing.Font("微软雅黑", 10F);
            btnTwoChargeUndo.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            btnTwoChargeUndo.ImageNameDefalut = "";
            btnTwoChargeUndo.ImageNameMouseMove = "";
            btnTwoChargeUndo.IsRadius = true;
            btnTwoChargeUndo.IsShowRect = true;
            btnTwoChargeUndo.Location = new System.Drawing.Point(1294, 93);
            btnTwoChargeUndo.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            btnTwoChargeUndo.Name = "btnTwoChargeUndo";
            btnTwoChargeUndo.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            btnTwoChargeUndo.RectWidth = 1;
            btnTwoChargeUndo.Size = new System.Drawing.Size(150, 34);
            btnTwoChargeUndo.TabIndex = 52;
            btnTwoChargeUndo.Text = "两定结算申请撤销";
            btnTwoChargeUndo.UseVisualStyleBackColor = true;
            btnTwoChargeUndo.Click += new System.EventHandler(this.btnTwoChargeUndo_Click);
            // 
            // label12
            // 
            label12.Font = new System.Drawing.Font("微软雅黑", 11F);
            label12.Image = jalmeDor.Ins.BRIRALIA.Gui.Properties.Resources.橙色方块___8X16px;
            label12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label12.Location = new System.Drawing.Point(14, 2);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(90, 32);
            label12.TabIndex = 48;
            label12.Text = "两定结算";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTwoCharge
            // 
            btnTwoCharge.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnTwoCharge.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.InPutDefault;
            btnTwoCharge.ConerRadius = 5;
            btnTwoCharge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            btnTwoCharge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            btnTwoCharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTwoCharge.Font = new System.Drawing.Font("微软雅黑", 10F);
            btnTwoCharge.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            btnTwoCharge.ImageNameDefalut = "";
            btnTwoCharge.ImageNameMouseMove = "";
            btnTwoCharge.IsRadius = true;
            btnTwoCharge.IsShowRect = true;
            btnTwoCharge.Location = new System.Drawing.Point(1165, 93);
            btnTwoCharge.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            btnTwoCharge.Name = "btnTwoCharge";
            btnTwoCharge.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            btnTwoCharge.RectWidth = 1;
            btnTwoCharge.Size = new System.Drawing.Size(125, 34);
            btnTwoCharge.TabIndex = 51;
            btnTwoCharge.Text = "两定结算申请";
            btnTwoCharge.UseVisualStyleBackColor = true;
            btnTwoCharge.Click += new System.EventHandler(this.btnTwoCharge_Click);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(552, 94);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(116, 23);
            label10.TabIndex = 50;
            label10.Text = "个账支付合计:";
            // 
            // ake034
            // 
            ake034.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ake034.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ake034.BorderWidth = 1;
            ake034.EmptyTextTip = null;
            ake034.Font = new System.Drawing.Font("微软雅黑", 10F);
            ake034.Location = new System.Drawing.Point(670, 90);
            ake034.Name = "ake034";
            ake034.Size = new System.Drawing.Size(135, 29);
            ake034.TabIndex = 49;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(294, 94);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(116, 23);
            label8.TabIndex = 48;
            label8.Text = "基金支付合计:";
            // 
            // AKB081
            // 
            AKB081.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            AKB081.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            AKB081.BorderWidth = 1;
            AKB081.EmptyTextTip = null;
            AKB081.Font = new System.Drawing.Font("微软雅黑", 10F);
            AKB081.Location = new System.Drawing.Point(412, 90);
            AKB081.Name = "AKB081";
            AKB081.Size = new System.Drawing.Size(117, 29);
            AKB081.TabIndex = 47;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(23, 94);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(99, 23);
            label7.TabIndex = 46;
            label7.Text = "就医总费用:";
            // 
            // AKC264
            // 
            AKC264.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            AKC264.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            AKC264.BorderWidth = 1;
            AKC264.EmptyTextTip = null;
            AKC264.Font = new System.Drawing.Font("微软雅黑", 10F);
            AKC264.Location = new System.Drawing.Point(125, 90);
            AKC264.Name = "AKC264";
            AKC264.Size = new System.Drawing.Size(138, 29);
            AKC264.TabIndex = 45;
            // 
            // GSCXLB
            // 
            GSCXLB.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            GSCXLB.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            GSCXLB.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            GSCXLB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            GSCXLB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            GSCXLB.Font = new System.Drawing.Font("微软雅黑", 10F);
            GSCXLB.FormattingEnabled = true;
            GSCXLB.Location = new System.Drawing.Point(975, 36);
            GSCXLB.Name = "GSCXLB";
            GSCXLB.Size = new System.Drawing.Size(135, 30);
            GSCXLB.TabIndex = 44;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("微软雅黑", 10F);
            label6.Location = new System.Drawing.Point(854, 38);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(129, 23);
            label6.TabIndex = 43;
            label6.Text = "清算查询类别：";
            // 
            // GJBZ
            // 
            GJBZ.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            GJBZ.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            GJBZ.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            GJBZ.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            GJBZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            GJBZ.Font = new System.Drawing.Font("微软雅黑", 10F);
            GJBZ.FormattingEnabled = true;
            GJBZ.Location = new System.Drawing.Point(670, 36);
            GJBZ.Name = "GJBZ";
            GJBZ.Size = new System.Drawing.Size(135, 30);
            GJBZ.TabIndex = 42;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(307, 38);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(99, 23);
            label4.TabIndex = 9;
            label4.Text = "清算分中心:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("微软雅黑", 10F);
            label5.Location = new System.Drawing.Point(549, 38);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(129, 23);
            label5.TabIndex = 41;
            label5.Text = "账户共济标识：";
            // 
            // YKB037
            // 
            YKB037.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            YKB037.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            YKB037.BorderWidth = 1;
            YKB037.EmptyTextTip = null;
            YKB037.Font = new System.Drawing.Font("微软雅黑", 10F);
            YKB037.Location = new System.Drawing.Point(412, 36);
            YKB037.Name = "YKB037";
            YKB037.Size = new System.Drawing.Size(117, 29);
            YKB037.TabIndex = 8;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(37, 38);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(82, 23);
            label3.TabIndex = 6;
            label3.Text = "结算期号:";
            // 
            // frmQueryYBCharge
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1465, 682);
            Controls.Add(panel1);
            Name = "frmQueryYBCharge";
            Text = "医保结算信息管理";
            this.Load += new System.EventHandler(this.frmQueryYBCharge_Load);
            panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dtGridInfo)).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    partial class UCElecHealthTermRegister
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCElecHealthTermRegister));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.btnRefresh = new jalmeDor.Base.Control.UCButtonEx();
            this.btnSave = new jalmeDor.Base.Control.UCButtonEx();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.cboTERMINALTYPE = new jalmeDor.Base.Control.UCComboBoxEx();
            this.btnNew = new jalmeDor.Base.Control.UCButtonEx();
            this.txtTERMINALMODELNUM = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.txtREMARK = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTERMINALUNIT = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.txtINSTALLATIONPOSITIOR = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSERIALNUMBER = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTERMINALNAME = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTERMINALCODE = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvData = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucButtonEx1 = new jalmeDor.Base.Control.UCButtonEx();
            this.btnDelete = new jalmeDor.Base.Control.UCButtonEx();
            this.txtDept = new TextBoxItemSelected();
            this.ucPanelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnRefresh.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ButtonNormal;
            this.btnRefresh.ConerRadius = 5;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageNameDefalut = "刷新";
            this.btnRefresh.ImageNameMouseMove = "刷新";
            this.btnRefresh.IsRadius = true;
            this.btnRefresh.IsShowRect = true;
            this.btnRefresh.Location = new System.Drawing.Point(103, 464);
            this.btnRefresh.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnRefresh.RectWidth = 1;
            this.btnRefresh.Size = new System.Drawing.Size(75, 32);
            this.btnRefresh.TabIndex = 13;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnSave.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ButtonBlue;
            this.btnSave.ConerRadius = 5;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageNameDefalut = "提交_白色";
            this.btnSave.ImageNameMouseMove = "提交_白色";
            this.btnSave.IsRadius = true;
            this.btnSave.IsShowRect = true;
            this.btnSave.Location = new System.Drawing.Point(254, 419);
            this.btnSave.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnSave.Name = "btnSave";
            this.btnSave.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnSave.RectWidth = 1;
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "保存";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.ucPanelEx1.Controls.Add(this.btnDelete);
            this.ucPanelEx1.Controls.Add(this.ucButtonEx1);
            this.ucPanelEx1.Controls.Add(this.cboTERMINALTYPE);
            this.ucPanelEx1.Controls.Add(this.btnNew);
            this.ucPanelEx1.Controls.Add(this.txtTERMINALMODELNUM);
            this.ucPanelEx1.Controls.Add(this.label9);
            this.ucPanelEx1.Controls.Add(this.btnRefresh);
            this.ucPanelEx1.Controls.Add(this.btnSave);
            this.ucPanelEx1.Controls.Add(this.txtREMARK);
            this.ucPanelEx1.Controls.Add(this.label8);
            this.ucPanelEx1.Controls.Add(this.txtTERMINALUNIT);
            this.ucPanelEx1.Controls.Add(this.label7);
            this.ucPanelEx1.Controls.Add(this.txtINSTALLATIONPOSITIOR);
            this.ucPanelEx1.Controls.Add(this.label6);
            this.ucPanelEx1.Controls.Add(this.txtDept);
            this.ucPanelEx1.Controls.Add(this.label5);
            this.ucPanelEx1.Controls.Add(this.txtSERIALNUMBER);
            this.ucPanelEx1.Controls.Add(this.label4);
            this.ucPanelEx1.Controls.Add(this.label3);
            this.ucPanelEx1.Controls.Add(this.txtTERMINALNAME);
            this.ucPanelEx1.Controls.Add(this.label2);
            this.ucPanelEx1.Controls.Add(this.txtTERMINALCODE);
            this.ucPanelEx1.Controls.Add(this.label1);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(345, 511);
            this.ucPanelEx1.TabIndex = 2;
            // 
            // cboTERMINALTYPE
            // 
            this.cboTERMINALTYPE.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cboTERMINALTYPE.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cboTERMINALTYPE.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cboTERMINALTYPE.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboTERMINALTYPE.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboTERMINALTYPE.FormattingEnabled = true;
            this.cboTERMINALTYPE.Items.AddRange(new object[] {
            "人工窗口",
            "自助终端",
            "其他"});
            this.cboTERMINALTYPE.Location = new System.Drawing.Point(103, 107);
            this.cboTERMINALTYPE.Name = "cboTERMINALTYPE";
            this.cboTERMINALTYPE.Size = new System.Drawing.Size(226, 26);
            this.cboTERMINALTYPE.TabIndex = 22;
            // 
            // btnNew
            // 
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNew.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ButtonNormal;
            this.btnNew.ConerRadius = 5;
            this.btnNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageNameDefalut = "新增";
            this.btnNew.ImageNameMouseMove = "新增";
            this.btnNew.IsRadius = true;
            this.btnNew.IsShowRect = true;
            this.btnNew.Location = new System.Drawing.Point(11, 419);
            this.btnNew.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnNew.Name = "btnNew";
            this.btnNew.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNew.RectWidth = 1;
            this.btnNew.Size = new System.Drawing.Size(75, 32);
            this.btnNew.TabIndex = 21;
            this.btnNew.Text = "新增";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // txtTERMINALMODELNUM
            // 
            this.txtTERMINALMODELNUM.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtTERMINALMODELNUM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTERMINALMODELNUM.BorderWidth = 1;
            this.txtTERMINALMODELNUM.EmptyTextTip = null;
            this.txtTERMINALMODELNUM.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtTERMINALMODELNUM.Location = new System.Drawing.Point(103, 327);
            this.txtTERMINALMODELNUM.Name = "txtTERMINALMODELNUM";
            this.txtTERMINALMODELNUM.Size = new System.Drawing.Size(226, 25);
            this.txtTERMINALMODELNUM.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 330);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 17);
            this.label9.TabIndex = 19;
            this.label9.Text = "终端型号：";
            // 
            // txtREMARK
            // 
            this.txtREMARK.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtREMARK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtREMARK.BorderWidth = 1;
            this.txtREMARK.EmptyTextTip = null;
            this.txtREMARK.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtREMARK.Location = new System.Drawing.Point(103, 373);
            this.txtREMARK.Name = "txtREMARK";
            this.txtREMARK.Size = new System.Drawing.Size(226, 25);
            this.txtREMARK.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 376);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(97, 17);
            this.label8.TabIndex = 17;
            this.label8.Text = "备注-终端代码：";
            // 
            // txtTERMINALUNIT
            // 
            this.txtTERMINALUNIT.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtTERMINALUNIT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTERMINALUNIT.BorderWidth = 1;
            this.txtTERMINALUNIT.EmptyTextTip = null;
            this.txtTERMINALUNIT.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtTERMINALUNIT.Location = new System.Drawing.Point(103, 287);
            this.txtTERMINALUNIT.Name = "txtTERMINALUNIT";
            this.txtTERMINALUNIT.Size = new System.Drawing.Size(226, 25);
            this.txtTERMINALUNIT.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 290);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 17);
            this.label7.TabIndex = 15;
            this.label7.Text = "终端开发单位：";
            // 
            // txtINSTALLATIONPOSITIOR
            // 
            this.txtINSTALLATIONPOSITIOR.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtINSTALLATIONPOSITIOR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtINSTALLATIONPOSITIOR.BorderWidth = 1;
            this.txtINSTALLATIONPOSITIOR.EmptyTextTip = null;
            this.txtINSTALLATIONPOSITIOR.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtINSTALLATIONPOSITIOR.Location = new System.Drawing.Point(103, 242);
            this.txtINSTALLATIONPOSITIOR.Name = "txtINSTALLATIONPOSITIOR";
            this.txtINSTALLATIONPOSITIOR.Size = new System.Drawing.Size(226, 25);
            this.txtINSTALLATIONPOSITIOR.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 245);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 17);
            this.label6.TabIndex = 13;
            this.label6.Text = "安装位置：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 17);
            this.label5.TabIndex = 11;
            this.label5.Text = "所属科室：";
            // 
            // txtSERIALNUMBER
            // 
            this.txtSERIALNUMBER.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtSERIALNUMBER.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSERIALNUMBER.BorderWidth = 1;
            this.txtSERIALNUMBER.EmptyTextTip = null;
            this.txtSERIALNUMBER.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtSERIALNUMBER.Location = new System.Drawing.Point(103, 152);
            this.txtSERIALNUMBER.Name = "txtSERIALNUMBER";
            this.txtSERIALNUMBER.Size = new System.Drawing.Size(226, 25);
            this.txtSERIALNUMBER.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "出厂序列号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "终端类型：";
            // 
            // txtTERMINALNAME
            // 
            this.txtTERMINALNAME.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtTERMINALNAME.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTERMINALNAME.BorderWidth = 1;
            this.txtTERMINALNAME.EmptyTextTip = null;
            this.txtTERMINALNAME.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtTERMINALNAME.Location = new System.Drawing.Point(103, 62);
            this.txtTERMINALNAME.Name = "txtTERMINALNAME";
            this.txtTERMINALNAME.Size = new System.Drawing.Size(226, 25);
            this.txtTERMINALNAME.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "终端名称：";
            // 
            // txtTERMINALCODE
            // 
            this.txtTERMINALCODE.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtTERMINALCODE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTERMINALCODE.BorderWidth = 1;
            this.txtTERMINALCODE.EmptyTextTip = null;
            this.txtTERMINALCODE.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtTERMINALCODE.Location = new System.Drawing.Point(103, 18);
            this.txtTERMINALCODE.Name = "txtTERMINALCODE";
            this.txtTERMINALCODE.Size = new System.Drawing.Size(226, 25);
            this.txtTERMINALCODE.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "终端流水号：";
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvData.ColumnHeadersHeight = 30;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvData.EnableHeadersVisualStyles = false;
            this.dgvData.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvData.Location = new System.Drawing.Point(345, 0);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dgvData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowHeadersWidth = 46;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dgvData.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvData.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dgvData.RowTemplate.Height = 28;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(619, 511);
            this.dgvData.TabIndex = 3;
            this.dgvData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "TERMINALCODE";
            this.Column1.HeaderText = "终端流水号";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "TERMINALNAME";
            this.Column2.HeaderText = "终端名称";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "TERMINALTYPE";
            this.Column3.HeaderText = "终端类型";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "SERIALNUMBER";
            this.Column4.HeaderText = "出厂序列号";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "DEPARTMENTCODE";
            this.Column5.HeaderText = "所属科室代码";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "DEPARTMENTNAME";
            this.Column6.HeaderText = "所属科室名称";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "INSTALLATIONPOSITIOR";
            this.Column7.HeaderText = "安装位置";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "TERMINALMODELNUM";
            this.Column8.HeaderText = "终端型号";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "TERMINALUNIT";
            this.Column9.HeaderText = "终端开发单位";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "REMARK";
            this.Column10.HeaderText = "备注终端代码";
            this.Column10.Name = "Column10";
            // 
            // ucButtonEx1
            // 
            this.ucButtonEx1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx1.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ButtonNormal;
            this.ucButtonEx1.ConerRadius = 5;
            this.ucButtonEx1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucButtonEx1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.ucButtonEx1.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucButtonEx1.Image = ((System.Drawing.Image)(resources.GetObject("ucButtonEx1.Image")));
            this.ucButtonEx1.ImageNameDefalut = "导出";
            this.ucButtonEx1.ImageNameMouseMove = "导出";
            this.ucButtonEx1.IsRadius = true;
            this.ucButtonEx1.IsShowRect = true;
            this.ucButtonEx1.Location = new System.Drawing.Point(11, 464);
            this.ucButtonEx1.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucButtonEx1.Name = "ucButtonEx1";
            this.ucButtonEx1.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx1.RectWidth = 1;
            this.ucButtonEx1.Size = new System.Drawing.Size(75, 32);
            this.ucButtonEx1.TabIndex = 23;
            this.ucButtonEx1.Text = "导出";
            this.ucButtonEx1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ucButtonEx1.UseVisualStyleBackColor = false;
            this.ucButtonEx1.Click += new System.EventHandler(this.ucButtonEx1_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDelete.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.ButtonNormal;
            this.btnDelete.ConerRadius = 5;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageNameDefalut = "删除";
            this.btnDelete.ImageNameMouseMove = "删除";
            this.btnDelete.IsRadius = true;
            this.btnDelete.IsShowRect = true;
            this.btnDelete.Location = new System.Drawing.Point(103, 419);
            this.btnDelete.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDelete.RectWidth = 1;
            this.btnDelete.Size = new System.Drawing.Size(75, 32);
            this.btnDelete.TabIndex = 24;
            this.btnDelete.Text = "删除";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtDept
            // 
            this.txtDept.blEmptyDefaultString = true;
            this.txtDept.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDept.BorderWidth = 1;
            this.txtDept.DisplayMember = "";
            this.txtDept.EmptyTextTip = null;
            this.txtDept.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtDept.IsEnterShow = true;
            this.txtDept.IsNullReturn = false;
            this.txtDept.Location = new System.Drawing.Point(103, 197);
            this.txtDept.m_objTag = listViewItem1;
            this.txtDept.Name = "txtDept";
            this.txtDept.SelectedValue = "";
            this.txtDept.Size = new System.Drawing.Size(226, 25);
            this.txtDept.TabIndex = 12;
            this.txtDept.Tag = listViewItem1;
            // 
            // UCElecHealthTermRegister
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.ucPanelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UCElecHealthTermRegister";
            this.Size = new System.Drawing.Size(964, 511);
            this.ucPanelEx1.ResumeLayout(false);
            this.ucPanelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private jalmeDor.Base.Control.UCButtonEx btnRefresh;
        private jalmeDor.Base.Control.UCButtonEx btnSave;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx1;
        private jalmeDor.Base.Control.UCDataGridViewEx dgvData;
        private jalmeDor.Base.Control.UCTextBoxEx txtTERMINALCODE;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.UCTextBoxEx txtTERMINALNAME;
        private System.Windows.Forms.Label label2;
        private jalmeDor.Base.Control.UCTextBoxEx txtREMARK;
        private System.Windows.Forms.Label label8;
        private jalmeDor.Base.Control.UCTextBoxEx txtTERMINALUNIT;
        private System.Windows.Forms.Label label7;
        private jalmeDor.Base.Control.UCTextBoxEx txtINSTALLATIONPOSITIOR;
        private System.Windows.Forms.Label label6;
        private TextBoxItemSelected txtDept;
        private System.Windows.Forms.Label label5;
        private jalmeDor.Base.Control.UCTextBoxEx txtSERIALNUMBER;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private jalmeDor.Base.Control.UCTextBoxEx txtTERMINALMODELNUM;
        private System.Windows.Forms.Label label9;
        private jalmeDor.Base.Control.UCButtonEx btnNew;
        private jalmeDor.Base.Control.UCComboBoxEx cboTERMINALTYPE;
        private jalmeDor.Base.Control.UCButtonEx ucButtonEx1;
        private jalmeDor.Base.Control.UCButtonEx btnDelete;
    }
}

namespace jalmeDor.Ins.SDJNYB.Gui
{
    partial class DownLoadData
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownLoadData));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.Cosxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coyyxmbm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coyyxmmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comzjsxmbh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cozyjsxmbm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cozfbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cosm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coylxmbm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cogg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cockj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cojxm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coscqy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cocfybz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cogmpbz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cozxgg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cobzsl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cogxsj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coqsrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cozzrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cospbz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coxzbz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coypbz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Corqlb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cobzgg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.btnSet = new jalmeDor.Base.Control.UCButtonEx();
            this.dateTimePicker1 = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ucButtonEx1 = new jalmeDor.Base.Control.UCButtonEx();
            this.btnUpdate = new jalmeDor.Base.Control.UCButtonEx();
            this.cmbDZ = new jalmeDor.Base.Control.UCComboBoxEx();
            this.btnDownload = new jalmeDor.Base.Control.UCButtonEx();
            this.btnExport = new jalmeDor.Base.Control.UCButtonEx();
            this.label3 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.ucPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.ucPanelEx1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(971, 444);
            this.panel1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cosxh,
            this.Coyyxmbm,
            this.Coyyxmmc,
            this.Comzjsxmbh,
            this.Cozyjsxmbm,
            this.Cozfbl,
            this.Cosm,
            this.Coylxmbm,
            this.Cogg,
            this.dw,
            this.Cockj,
            this.Cojxm,
            this.Coscqy,
            this.Cocfybz,
            this.Cogmpbz,
            this.Cozxgg,
            this.Cobzsl,
            this.Cogxsj,
            this.Coqsrq,
            this.Cozzrq,
            this.Cospbz,
            this.Coxzbz,
            this.Coypbz,
            this.Corqlb,
            this.Cobzgg});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dataGridView1.Location = new System.Drawing.Point(0, 54);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.OutSideBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 46;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dataGridView1.RowTemplate.Height = 27;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(971, 390);
            this.dataGridView1.TabIndex = 254;
            // 
            // Cosxh
            // 
            this.Cosxh.DataPropertyName = "torvavia";
            this.Cosxh.HeaderText = "记录顺序号";
            this.Cosxh.Name = "Cosxh";
            // 
            // Coyyxmbm
            // 
            this.Coyyxmbm.DataPropertyName = "yyxmbm";
            this.Coyyxmbm.HeaderText = "医院项目编码";
            this.Coyyxmbm.Name = "Coyyxmbm";
            // 
            // Coyyxmmc
            // 
            this.Coyyxmmc.DataPropertyName = "yyxmmc";
            this.Coyyxmmc.HeaderText = "医院项目名称";
            this.Coyyxmmc.Name = "Coyyxmmc";
            // 
            // Comzjsxmbh
            // 
            this.Comzjsxmbh.DataPropertyName = "mzjsxmbh";
            this.Comzjsxmbh.HeaderText = "门诊结算项目编号";
            this.Comzjsxmbh.Name = "Comzjsxmbh";
            // 
            // Cozyjsxmbm
            // 
            this.Cozyjsxmbm.DataPropertyName = "zyjsxmbm";
            this.Cozyjsxmbm.HeaderText = "住院结算项目编号";
            this.Cozyjsxmbm.Name = "Cozyjsxmbm";
            // 
            // Cozfbl
            // 
            this.Cozfbl.DataPropertyName = "zfbl";
            this.Cozfbl.HeaderText = "自付比例";
            this.Cozfbl.Name = "Cozfbl";
            // 
            // Cosm
            // 
            this.Cosm.DataPropertyName = "sm";
            this.Cosm.HeaderText = "自付比例说明";
            this.Cosm.Name = "Cosm";
            // 
            // Coylxmbm
            // 
            this.Coylxmbm.DataPropertyName = "ylxmbm";
            this.Coylxmbm.HeaderText = "医疗项目编码";
            this.Coylxmbm.Name = "Coylxmbm";
            // 
            // Cogg
            // 
            this.Cogg.DataPropertyName = "gg";
            this.Cogg.HeaderText = "规格";
            this.Cogg.Name = "Cogg";
            // 
            // dw
            // 
            this.dw.DataPropertyName = "dw";
            this.dw.HeaderText = "单位";
            this.dw.Name = "dw";
            // 
            // Cockj
            // 
            this.Cockj.DataPropertyName = "ckj";
            this.Cockj.HeaderText = "参考价";
            this.Cockj.Name = "Cockj";
            // 
            // Cojxm
            // 
            this.Cojxm.DataPropertyName = "jxm";
            this.Cojxm.HeaderText = "剂型";
            this.Cojxm.Name = "Cojxm";
            // 
            // Coscqy
            // 
            this.Coscqy.DataPropertyName = "scqy";
            this.Coscqy.HeaderText = "生产企业";
            this.Coscqy.Name = "Coscqy";
            // 
            // Cocfybz
            // 
            this.Cocfybz.DataPropertyName = "cfybz";
            this.Cocfybz.HeaderText = "处方药标志";
            this.Cocfybz.Name = "Cocfybz";
            // 
            // Cogmpbz
            // 
            this.Cogmpbz.DataPropertyName = "gmpbz";
            this.Cogmpbz.HeaderText = "GMP标志";
            this.Cogmpbz.Name = "Cogmpbz";
            // 
            // Cozxgg
            // 
            this.Cozxgg.DataPropertyName = "zxgg";
            this.Cozxgg.HeaderText = "最小规格";
            this.Cozxgg.Name = "Cozxgg";
            // 
            // Cobzsl
            // 
            this.Cobzsl.DataPropertyName = "bzsl";
            this.Cobzsl.HeaderText = "包含数量";
            this.Cobzsl.Name = "Cobzsl";
            // 
            // Cogxsj
            // 
            this.Cogxsj.DataPropertyName = "gxsj";
            this.Cogxsj.HeaderText = "更新时间";
            this.Cogxsj.Name = "Cogxsj";
            // 
            // Coqsrq
            // 
            this.Coqsrq.DataPropertyName = "qsrq";
            this.Coqsrq.HeaderText = "起始日期";
            this.Coqsrq.Name = "Coqsrq";
            // 
            // Cozzrq
            // 
            this.Cozzrq.DataPropertyName = "zzrq";
            this.Cozzrq.HeaderText = "终止日期";
            this.Cozzrq.Name = "Cozzrq";
            // 
            // Cospbz
            // 
            this.Cospbz.DataPropertyName = "spbz";
            this.Cospbz.HeaderText = "审批标志";
            this.Cospbz.Name = "Cospbz";
            // 
            // Coxzbz
            // 
            this.Coxzbz.DataPropertyName = "xzbz";
            this.Coxzbz.HeaderText = "险种标志";
            this.Coxzbz.Name = "Coxzbz";
            // 
            // Coypbz
            // 
            this.Coypbz.DataPropertyName = "ypbz";
            this.Coypbz.HeaderText = "药品标志";
            this.Coypbz.Name = "Coypbz";
            // 
            // Corqlb
            // 
            this.Corqlb.DataPropertyName = "rqlb";
            this.Corqlb.HeaderText = "人群类别";
            this.Corqlb.Name = "Corqlb";
            // 
            // Cobzgg
            // 
            this.Cobzgg.DataPropertyName = "bzgg";
            this.Cobzgg.HeaderText = "包装规格";
            this.Cobzgg.Name = "Cobzgg";
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucPanelEx1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx1.Controls.Add(this.btnSet);
            this.ucPanelEx1.Controls.Add(this.dateTimePicker1);
            this.ucPanelEx1.Controls.Add(this.label1);
            this.ucPanelEx1.Controls.Add(this.textBox1);
            this.ucPanelEx1.Controls.Add(this.ucButtonEx1);
            this.ucPanelEx1.Controls.Add(this.btnUpdate);
            this.ucPanelEx1.Controls.Add(this.cmbDZ);
            this.ucPanelEx1.Controls.Add(this.btnDownload);
            this.ucPanelEx1.Controls.Add(this.btnExport);
            this.ucPanelEx1.Controls.Add(this.label3);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx1.Margin = new System.Windows.Forms.Padding(2);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(971, 54);
            this.ucPanelEx1.TabIndex = 253;
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSet.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.RectButton;
            this.btnSet.ConerRadius = 5;
            this.btnSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSet.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnSet.ImageNameDefalut = "";
            this.btnSet.ImageNameMouseMove = "";
            this.btnSet.IsRadius = true;
            this.btnSet.IsShowRect = true;
            this.btnSet.Location = new System.Drawing.Point(785, 14);
            this.btnSet.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSet.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnSet.Name = "btnSet";
            this.btnSet.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnSet.RectWidth = 1;
            this.btnSet.Size = new System.Drawing.Size(66, 30);
            this.btnSet.TabIndex = 258;
            this.btnSet.Text = "设置";
            this.btnSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dateTimePicker1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker1.Location = new System.Drawing.Point(691, 15);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(89, 25);
            this.dateTimePicker1.TabIndex = 256;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(602, 19);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 257;
            this.label1.Text = "自动更新时间：";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(585, 35);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(112, 17);
            this.textBox1.TabIndex = 255;
            // 
            // ucButtonEx1
            // 
            this.ucButtonEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ucButtonEx1.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.RedColor;
            this.ucButtonEx1.ConerRadius = 5;
            this.ucButtonEx1.FlatAppearance.BorderSize = 0;
            this.ucButtonEx1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucButtonEx1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ucButtonEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.ucButtonEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.ucButtonEx1.Image = ((System.Drawing.Image)(resources.GetObject("ucButtonEx1.Image")));
            this.ucButtonEx1.ImageNameDefalut = "导入";
            this.ucButtonEx1.ImageNameMouseMove = "导入";
            this.ucButtonEx1.IsRadius = true;
            this.ucButtonEx1.IsShowRect = false;
            this.ucButtonEx1.Location = new System.Drawing.Point(518, 13);
            this.ucButtonEx1.Margin = new System.Windows.Forms.Padding(2);
            this.ucButtonEx1.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ucButtonEx1.Name = "ucButtonEx1";
            this.ucButtonEx1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ucButtonEx1.RectWidth = 1;
            this.ucButtonEx1.Size = new System.Drawing.Size(66, 30);
            this.ucButtonEx1.TabIndex = 252;
            this.ucButtonEx1.Text = "导入";
            this.ucButtonEx1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ucButtonEx1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ucButtonEx1.UseVisualStyleBackColor = false;
            this.ucButtonEx1.Click += new System.EventHandler(this.btnInport_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnUpdate.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.RedColor;
            this.btnUpdate.ConerRadius = 5;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btnUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.ImageNameDefalut = "提交2";
            this.btnUpdate.ImageNameMouseMove = "提交2";
            this.btnUpdate.IsRadius = true;
            this.btnUpdate.IsShowRect = false;
            this.btnUpdate.Location = new System.Drawing.Point(366, 13);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(2);
            this.btnUpdate.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnUpdate.RectWidth = 1;
            this.btnUpdate.Size = new System.Drawing.Size(66, 30);
            this.btnUpdate.TabIndex = 251;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // cmbDZ
            // 
            this.cmbDZ.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.cmbDZ.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.cmbDZ.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.cmbDZ.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbDZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDZ.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbDZ.FormattingEnabled = true;
            this.cmbDZ.Items.AddRange(new object[] {
            "医院项目目录",
            "医院项目目录*职工普通门诊统筹专用"});
            this.cmbDZ.Location = new System.Drawing.Point(70, 15);
            this.cmbDZ.Margin = new System.Windows.Forms.Padding(2);
            this.cmbDZ.Name = "cmbDZ";
            this.cmbDZ.Size = new System.Drawing.Size(210, 24);
            this.cmbDZ.TabIndex = 250;
            // 
            // btnDownload
            // 
            this.btnDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDownload.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.NormalButton;
            this.btnDownload.ConerRadius = 5;
            this.btnDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownload.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnDownload.ForeColor = System.Drawing.Color.White;
            this.btnDownload.ImageNameDefalut = "";
            this.btnDownload.ImageNameMouseMove = "";
            this.btnDownload.IsRadius = true;
            this.btnDownload.IsShowRect = true;
            this.btnDownload.Location = new System.Drawing.Point(290, 13);
            this.btnDownload.Margin = new System.Windows.Forms.Padding(2);
            this.btnDownload.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.btnDownload.RectWidth = 1;
            this.btnDownload.Size = new System.Drawing.Size(66, 30);
            this.btnDownload.TabIndex = 7;
            this.btnDownload.Text = "下载";
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnExport.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.RedColor;
            this.btnExport.ConerRadius = 5;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageNameDefalut = "导出";
            this.btnExport.ImageNameMouseMove = "导出";
            this.btnExport.IsRadius = true;
            this.btnExport.IsShowRect = false;
            this.btnExport.Location = new System.Drawing.Point(442, 13);
            this.btnExport.Margin = new System.Windows.Forms.Padding(2);
            this.btnExport.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnExport.Name = "btnExport";
            this.btnExport.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnExport.RectWidth = 1;
            this.btnExport.Size = new System.Drawing.Size(66, 30);
            this.btnExport.TabIndex = 10;
            this.btnExport.Text = "导出";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 18);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 19);
            this.label3.TabIndex = 5;
            this.label3.Text = "下载内容:";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_RunWorkerCompleted);
            // 
            // DownLoadData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "DownLoadData";
            this.Size = new System.Drawing.Size(971, 444);
            this.Load += new System.EventHandler(this.DownLoadData_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ucPanelEx1.ResumeLayout(false);
            this.ucPanelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbDZ;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx1;
        private jalmeDor.Base.Control.UCButtonEx btnDownload;
        private jalmeDor.Base.Control.UCButtonEx btnExport;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCButtonEx btnUpdate;
        private jalmeDor.Base.Control.UCButtonEx ucButtonEx1;
        private System.Windows.Forms.TextBox textBox1;
        private jalmeDor.Base.Control.UCDataGridViewEx dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cosxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coyyxmbm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coyyxmmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comzjsxmbh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cozyjsxmbm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cozfbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cosm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coylxmbm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cogg;
        private System.Windows.Forms.DataGridViewTextBoxColumn dw;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cockj;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cojxm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coscqy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cocfybz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cogmpbz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cozxgg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cobzsl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cogxsj;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coqsrq;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cozzrq;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cospbz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coxzbz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coypbz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Corqlb;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cobzgg;
        private jalmeDor.Base.Control.UCDateTimePickerEx dateTimePicker1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        internal jalmeDor.Base.Control.UCButtonEx btnSet;

    }
}

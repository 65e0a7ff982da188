namespace jalmeDor.Pub.TempCharTool.Gui
{
    partial class frmRecordInfoByManyPatient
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecordInfoByManyPatient));
            this.ctlCboSelectArea = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.listShow = new jalmeDor.Base.Control.UCListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listClear = new jalmeDor.Base.Control.UCListViewEx();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClear = new jalmeDor.Base.Control.UCButtonEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btnShow = new jalmeDor.Base.Control.UCButtonEx();
            this.recordInfoGird1 = new RecordInfoGird(this.components);
            this.ctlCustomDateTimePick = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePick();
            this.btnSave = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.btn_lastDays = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.btn_NextDay = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.ctlSelectTime1 = new jalmeDor.Pub.TempCharTool.Gui.CustomCtl.ctlSelectTime();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlCboSelectArea
            // 
            this.ctlCboSelectArea.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ctlCboSelectArea.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.ctlCboSelectArea.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.ctlCboSelectArea.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctlCboSelectArea.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ctlCboSelectArea.FormattingEnabled = true;
            this.ctlCboSelectArea.Location = new System.Drawing.Point(101, 9);
            this.ctlCboSelectArea.Margin = new System.Windows.Forms.Padding(4);
            this.ctlCboSelectArea.Name = "ctlCboSelectArea";
            this.ctlCboSelectArea.Size = new System.Drawing.Size(177, 30);
            this.ctlCboSelectArea.TabIndex = 25;
            this.ctlCboSelectArea.SelectedIndexChanged += new System.EventHandler(this.ctlCboSelectArea_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label1.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label1.Location = new System.Drawing.Point(17, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 23);
            this.label1.TabIndex = 24;
            this.label1.Text = "选择病区:";
            // 
            // listShow
            // 
            this.listShow.BackColor = System.Drawing.Color.White;
            this.listShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listShow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listShow.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.listShow.FullRowSelect = true;
            this.listShow.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.listShow.HeaderBackColor = System.Drawing.Color.White;
            this.listShow.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listShow.HideSelection = false;
            this.listShow.ItemSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(213)))), ((int)(((byte)(241)))));
            this.listShow.Location = new System.Drawing.Point(868, 38);
            this.listShow.Name = "listShow";
            this.listShow.OutSideBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.listShow.OwnerDraw = true;
            this.listShow.Size = new System.Drawing.Size(132, 65);
            this.listShow.TabIndex = 4;
            this.listShow.UseCompatibleStateImageBehavior = false;
            this.listShow.View = System.Windows.Forms.View.Details;
            this.listShow.Visible = false;
            this.listShow.Click += new System.EventHandler(this.listShow_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 110;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.listClear);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.listShow);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnShow);
            this.panel1.Controls.Add(this.recordInfoGird1);
            this.panel1.Controls.Add(this.ctlCustomDateTimePick);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btn_lastDays);
            this.panel1.Controls.Add(this.btn_NextDay);
            this.panel1.Controls.Add(this.ctlCboSelectArea);
            this.panel1.Controls.Add(this.ctlSelectTime1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1234, 600);
            this.panel1.TabIndex = 188;
            // 
            // listClear
            // 
            this.listClear.BackColor = System.Drawing.Color.White;
            this.listClear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listClear.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listClear.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.listClear.FullRowSelect = true;
            this.listClear.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.listClear.HeaderBackColor = System.Drawing.Color.White;
            this.listClear.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listClear.HideSelection = false;
            this.listClear.ItemSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(213)))), ((int)(((byte)(241)))));
            this.listClear.Location = new System.Drawing.Point(1008, 40);
            this.listClear.Name = "listClear";
            this.listClear.OutSideBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.listClear.OwnerDraw = true;
            this.listClear.Size = new System.Drawing.Size(158, 108);
            this.listClear.TabIndex = 192;
            this.listClear.UseCompatibleStateImageBehavior = false;
            this.listClear.View = System.Windows.Forms.View.Details;
            this.listClear.Visible = false;
            this.listClear.Click += new System.EventHandler(this.listClear_Click);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 120;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1116, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 15);
            this.label3.TabIndex = 194;
            this.label3.Text = "▼";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnClear.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.TextllWithFrame_Style;
            this.btnClear.ConerRadius = 5;
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnClear.ImageNameDefalut = "";
            this.btnClear.ImageNameMouseMove = "";
            this.btnClear.IsRadius = true;
            this.btnClear.IsShowRect = false;
            this.btnClear.Location = new System.Drawing.Point(1003, 11);
            this.btnClear.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnClear.Name = "btnClear";
            this.btnClear.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnClear.RectWidth = 1;
            this.btnClear.Size = new System.Drawing.Size(124, 32);
            this.btnClear.TabIndex = 193;
            this.btnClear.Text = "清除当前数据";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(982, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 15);
            this.label2.TabIndex = 191;
            this.label2.Text = "▼";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnShow.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.TextllWithFrame_Style;
            this.btnShow.ConerRadius = 5;
            this.btnShow.FlatAppearance.BorderSize = 0;
            this.btnShow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btnShow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnShow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnShow.ImageNameDefalut = "";
            this.btnShow.ImageNameMouseMove = "";
            this.btnShow.IsRadius = true;
            this.btnShow.IsShowRect = false;
            this.btnShow.Location = new System.Drawing.Point(857, 11);
            this.btnShow.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnShow.Name = "btnShow";
            this.btnShow.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnShow.RectWidth = 1;
            this.btnShow.Size = new System.Drawing.Size(140, 32);
            this.btnShow.TabIndex = 190;
            this.btnShow.Text = "只显示在院病人";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // recordInfoGird1
            // 
            this.recordInfoGird1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recordInfoGird1.BackColor = System.Drawing.Color.White;
            this.recordInfoGird1.ColumnsCount = 13;
            this.recordInfoGird1.DefaultHeight = 30;
            this.recordInfoGird1.DefaultWidth = 60;
            this.recordInfoGird1.EnableSort = false;
            this.recordInfoGird1.FixedRows = 4;
            this.recordInfoGird1.Int_ManyScale = ((System.Collections.Generic.List<jalmeDor.Pub.TempCharTool.ValueObject.ScaleInfo>)(resources.GetObject("recordInfoGird1.Int_ManyScale")));
            this.recordInfoGird1.Int_TimeCount = ((System.Collections.Generic.List<int>)(resources.GetObject("recordInfoGird1.Int_TimeCount")));
            this.recordInfoGird1.Location = new System.Drawing.Point(9, 69);
            this.recordInfoGird1.Margin = new System.Windows.Forms.Padding(4);
            this.recordInfoGird1.Name = "recordInfoGird1";
            this.recordInfoGird1.OpenRender = true;
            this.recordInfoGird1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.recordInfoGird1.PatientInfos = ((System.Collections.Generic.List<jalmeDor.Pub.TempCharTool.ValueObject.PatientOneDayData>)(resources.GetObject("recordInfoGird1.PatientInfos")));
            this.recordInfoGird1.RowInfos = ((System.Collections.Generic.List<jalmeDor.Pub.TempCharTool.ValueObject.RowInfo>)(resources.GetObject("recordInfoGird1.RowInfos")));
            this.recordInfoGird1.RowsCount = 7;
            this.recordInfoGird1.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.recordInfoGird1.Size = new System.Drawing.Size(1213, 527);
            this.recordInfoGird1.TabIndex = 0;
            this.recordInfoGird1.TabStop = true;
            this.recordInfoGird1.ToolTipText = "";
            // 
            // ctlCustomDateTimePick
            // 
            this.ctlCustomDateTimePick.BackColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePick.BorderColor = System.Drawing.Color.Silver;
            this.ctlCustomDateTimePick.DataDayColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.ctlCustomDateTimePick.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlCustomDateTimePick.Location = new System.Drawing.Point(285, 13);
            this.ctlCustomDateTimePick.Margin = new System.Windows.Forms.Padding(4);
            this.ctlCustomDateTimePick.Name = "ctlCustomDateTimePick";
            this.ctlCustomDateTimePick.Open = false;
            this.ctlCustomDateTimePick.PanelChangeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.ctlCustomDateTimePick.Size = new System.Drawing.Size(175, 25);
            this.ctlCustomDateTimePick.TabIndex = 183;
            this.ctlCustomDateTimePick.Value = new System.DateTime(2021, 1, 7, 15, 46, 6, 613);
            this.ctlCustomDateTimePick.ValueChange += new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePick.ValueChangeHandler(this.ctlCustomDateTimePick_ValueChange);
            // 
            // btnSave
            // 
            this.btnSave.BorderColor = System.Drawing.Color.Gray;
            this.btnSave.BorderWidth = ((short)(2));
            this.btnSave.ButtonBackColor = System.Drawing.Color.White;
            this.btnSave.ButtonCornerRadius = ((byte)(3));
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Image = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.保存;
            this.btnSave.IsMouseDown = false;
            this.btnSave.IsMouseIn = false;
            this.btnSave.Location = new System.Drawing.Point(1144, 13);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnSave.MouseClickColor = System.Drawing.Color.Orange;
            this.btnSave.MouseClickForColor = System.Drawing.Color.White;
            this.btnSave.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnSave.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(86, 29);
            this.btnSave.TabIndex = 184;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btn_lastDays
            // 
            this.btn_lastDays.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_lastDays.BorderWidth = ((short)(2));
            this.btn_lastDays.ButtonBackColor = System.Drawing.Color.White;
            this.btn_lastDays.ButtonCornerRadius = ((byte)(3));
            this.btn_lastDays.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_lastDays.ForeColor = System.Drawing.Color.Black;
            this.btn_lastDays.IsMouseDown = false;
            this.btn_lastDays.IsMouseIn = false;
            this.btn_lastDays.Location = new System.Drawing.Point(478, 14);
            this.btn_lastDays.Margin = new System.Windows.Forms.Padding(4);
            this.btn_lastDays.MouseClickBorderColor = System.Drawing.Color.White;
            this.btn_lastDays.MouseClickColor = System.Drawing.Color.DimGray;
            this.btn_lastDays.MouseClickForColor = System.Drawing.Color.White;
            this.btn_lastDays.MouseMoveInColor = System.Drawing.Color.DarkGray;
            this.btn_lastDays.MouseMoveInForColor = System.Drawing.Color.White;
            this.btn_lastDays.Name = "btn_lastDays";
            this.btn_lastDays.Size = new System.Drawing.Size(59, 23);
            this.btn_lastDays.TabIndex = 185;
            this.btn_lastDays.Text = "前一天";
            this.btn_lastDays.UseVisualStyleBackColor = true;
            this.btn_lastDays.Visible = false;
            this.btn_lastDays.Click += new System.EventHandler(this.btn_lastDays_Click);
            // 
            // btn_NextDay
            // 
            this.btn_NextDay.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_NextDay.BorderWidth = ((short)(2));
            this.btn_NextDay.ButtonBackColor = System.Drawing.Color.White;
            this.btn_NextDay.ButtonCornerRadius = ((byte)(3));
            this.btn_NextDay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_NextDay.ForeColor = System.Drawing.Color.Black;
            this.btn_NextDay.IsMouseDown = false;
            this.btn_NextDay.IsMouseIn = false;
            this.btn_NextDay.Location = new System.Drawing.Point(538, 14);
            this.btn_NextDay.Margin = new System.Windows.Forms.Padding(4);
            this.btn_NextDay.MouseClickBorderColor = System.Drawing.Color.White;
            this.btn_NextDay.MouseClickColor = System.Drawing.Color.DimGray;
            this.btn_NextDay.MouseClickForColor = System.Drawing.Color.White;
            this.btn_NextDay.MouseMoveInColor = System.Drawing.Color.DarkGray;
            this.btn_NextDay.MouseMoveInForColor = System.Drawing.Color.White;
            this.btn_NextDay.Name = "btn_NextDay";
            this.btn_NextDay.Size = new System.Drawing.Size(61, 23);
            this.btn_NextDay.TabIndex = 186;
            this.btn_NextDay.Text = "后一天";
            this.btn_NextDay.UseVisualStyleBackColor = true;
            this.btn_NextDay.Visible = false;
            this.btn_NextDay.Click += new System.EventHandler(this.btn_NextDay_Click);
            // 
            // ctlSelectTime1
            // 
            this.ctlSelectTime1.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.ctlSelectTime1.Location = new System.Drawing.Point(599, 14);
            this.ctlSelectTime1.Margin = new System.Windows.Forms.Padding(4);
            this.ctlSelectTime1.Name = "ctlSelectTime1";
            this.ctlSelectTime1.Size = new System.Drawing.Size(251, 25);
            this.ctlSelectTime1.TabIndex = 187;
            this.ctlSelectTime1.TimeList = ((System.Collections.Generic.List<int>)(resources.GetObject("ctlSelectTime1.TimeList")));
            this.ctlSelectTime1.SelectIndexChanged += new jalmeDor.Pub.TempCharTool.Gui.CustomCtl.ctlSelectTime.SelectIndexChangedHandler(this.ctlSelectTime1_SelectIndexChanged);
            // 
            // frmRecordInfoByManyPatient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1234, 600);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmRecordInfoByManyPatient";
            this.Text = "批量录入病人三测信息";
            this.Load += new System.EventHandler(this.frmRecordInfoByManyPatient_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private RecordInfoGird recordInfoGird1;
        private jalmeDor.Base.Control.UCComboBoxEx ctlCboSelectArea;
        private System.Windows.Forms.Label label1;
        private ctlCustomDateTimePick ctlCustomDateTimePick;
        private ctlCustomButton btnSave;
        private ctlCustomButton btn_NextDay;
        private ctlCustomButton btn_lastDays;
        private jalmeDor.Pub.TempCharTool.Gui.CustomCtl.ctlSelectTime ctlSelectTime1;
        private System.Windows.Forms.Panel panel1;
        private jalmeDor.Base.Control.UCButtonEx btnShow;
        private jalmeDor.Base.Control.UCListViewEx listShow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private jalmeDor.Base.Control.UCListViewEx listClear;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCButtonEx btnClear;
    }
}

namespace jalmeDor.Pub.TempCharTool.Gui
{
    public partial class Used
    {
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ctl_pnlForPatientRecord = new jalmeDor.Pub.TempCharTool.Gui.ctlPanelForPatientRecord();
            this.label4 = new System.Windows.Forms.Label();
            this.label_Position = new System.Windows.Forms.Label();
            this.cmbInsetPosition = new System.Windows.Forms.ComboBox();
            this.btnAddHisData = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.ctlCustomButton1 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.btn_NextDay = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.btn_lastDays = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPatientName = new System.Windows.Forms.Label();
            this.lblPatientAge = new System.Windows.Forms.Label();
            this.lvPatient = new System.Windows.Forms.ListView();
            this.columnPatientName = new System.Windows.Forms.ColumnHeader();
            this.columnSex = new System.Windows.Forms.ColumnHeader();
            this.columnPatientAge = new System.Windows.Forms.ColumnHeader();
            this.columnInpatientID = new System.Windows.Forms.ColumnHeader();
            this.bedno = new System.Windows.Forms.ColumnHeader();
            this.lblInpatientID = new System.Windows.Forms.Label();
            this.lblSex = new System.Windows.Forms.Label();
            this.lblBedNum = new System.Windows.Forms.Label();
            this.lblDept = new System.Windows.Forms.Label();
            this.btnDelThing = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.cboThingsLst = new System.Windows.Forms.ComboBox();
            this.btnAddThing = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.cboInsetType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMinitus = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.ckbOnlyDisplayData = new System.Windows.Forms.CheckBox();
            this.ctlSettingPanel = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomPanel();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.cboSelectFontSize = new System.Windows.Forms.ComboBox();
            this.cboSelectFont = new System.Windows.Forms.ComboBox();
            this.m_rdbBottom = new System.Windows.Forms.RadioButton();
            this.m_rdbMiddle = new System.Windows.Forms.RadioButton();
            this.m_rdbTop = new System.Windows.Forms.RadioButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonBold = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonItalic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnderline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSuperScript = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNormalScript = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSubScript = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLeft = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCenter = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonForegroundColor = new System.Windows.Forms.ToolStripSplitButton();
            this.btnChoose = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.btnSearchByName = new jalmeDor.Pub.TempCharTool.Gui.ctlImageButton();
            this.m_btnPrint = new jalmeDor.Pub.TempCharTool.Gui.ctlImageButton();
            this.m_btnSave = new jalmeDor.Pub.TempCharTool.Gui.ctlImageButton();
            this.ctlCboPatient = new System.Windows.Forms.ComboBox();
            this.ctlCboSelectArea = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblSearcher = new System.Windows.Forms.Label();
            this.ctlUpDownButtun1 = new jalmeDor.Pub.TempCharTool.Gui.CustomCtl.ctlUpDownButtun();
            this.m_btnRefresh = new jalmeDor.Pub.TempCharTool.Gui.ctlImageButton();
            this.ctlCustomDateTimePick = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePick();
            this.configGrid = new jalmeDor.Pub.TempCharTool.Gui.ConfigGrid(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctl_pnlMain = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomPanel();
            this.lblInport = new System.Windows.Forms.Label();
            this.lblExport = new System.Windows.Forms.Label();
            this.ctlTabControls1 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage1 = new jalmeDor.Pub.TempCharTool.Gui.MyPanel(this.components);
            this.MainGrid = new jalmeDor.Pub.TempCharTool.Gui.TestGrid(this.components);
            this.ctl_pnlForPatientRecord.SuspendLayout();
            this.panel1.SuspendLayout();
            this.ctlSettingPanel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.ctl_pnlMain.SuspendLayout();
            this.ctlTabControls1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ctl_pnlForPatientRecord
            // 
            this.ctl_pnlForPatientRecord.BackColor = System.Drawing.Color.White;
            this.ctl_pnlForPatientRecord.BackGroundColor = System.Drawing.Color.White;
            this.ctl_pnlForPatientRecord.BorderColor = System.Drawing.Color.Silver;
            this.ctl_pnlForPatientRecord.CircleIn = System.Drawing.Color.White;
            this.ctl_pnlForPatientRecord.CircleOut = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ctl_pnlForPatientRecord.Controls.Add(this.label4);
            this.ctl_pnlForPatientRecord.Controls.Add(this.label_Position);
            this.ctl_pnlForPatientRecord.Controls.Add(this.cmbInsetPosition);
            this.ctl_pnlForPatientRecord.Controls.Add(this.btnAddHisData);
            this.ctl_pnlForPatientRecord.Controls.Add(this.ctlCustomButton1);
            this.ctl_pnlForPatientRecord.Controls.Add(this.btn_NextDay);
            this.ctl_pnlForPatientRecord.Controls.Add(this.btn_lastDays);
            this.ctl_pnlForPatientRecord.Controls.Add(this.label3);
            this.ctl_pnlForPatientRecord.Controls.Add(this.panel1);
            this.ctl_pnlForPatientRecord.Controls.Add(this.btnDelThing);
            this.ctl_pnlForPatientRecord.Controls.Add(this.cboThingsLst);
            this.ctl_pnlForPatientRecord.Controls.Add(this.btnAddThing);
            this.ctl_pnlForPatientRecord.Controls.Add(this.cboInsetType);
            this.ctl_pnlForPatientRecord.Controls.Add(this.label6);
            this.ctl_pnlForPatientRecord.Controls.Add(this.txtMinitus);
            this.ctl_pnlForPatientRecord.Controls.Add(this.label5);
            this.ctl_pnlForPatientRecord.Controls.Add(this.txtHour);
            this.ctl_pnlForPatientRecord.Controls.Add(this.ckbOnlyDisplayData);
            this.ctl_pnlForPatientRecord.Controls.Add(this.ctlSettingPanel);
            this.ctl_pnlForPatientRecord.Controls.Add(this.btnChoose);
            this.ctl_pnlForPatientRecord.Controls.Add(this.btnSearchByName);
            this.ctl_pnlForPatientRecord.Controls.Add(this.m_btnPrint);
            this.ctl_pnlForPatientRecord.Controls.Add(this.m_btnSave);
            this.ctl_pnlForPatientRecord.Controls.Add(this.ctlCboPatient);
            this.ctl_pnlForPatientRecord.Controls.Add(this.ctlCboSelectArea);
            this.ctl_pnlForPatientRecord.Controls.Add(this.textBox1);
            this.ctl_pnlForPatientRecord.Controls.Add(this.lblSearcher);
            this.ctl_pnlForPatientRecord.Controls.Add(this.ctlUpDownButtun1);
            this.ctl_pnlForPatientRecord.Controls.Add(this.m_btnRefresh);
            this.ctl_pnlForPatientRecord.Controls.Add(this.ctlCustomDateTimePick);
            this.ctl_pnlForPatientRecord.Controls.Add(this.configGrid);
            this.ctl_pnlForPatientRecord.Controls.Add(this.label2);
            this.ctl_pnlForPatientRecord.Controls.Add(this.label1);
            this.ctl_pnlForPatientRecord.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctl_pnlForPatientRecord.IsMouseDown = false;
            this.ctl_pnlForPatientRecord.IsMouseIn = false;
            this.ctl_pnlForPatientRecord.Location = new System.Drawing.Point(662, 0);
            this.ctl_pnlForPatientRecord.MouseClickColor = System.Drawing.Color.Orange;
            this.ctl_pnlForPatientRecord.MouseMoveInColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.ctl_pnlForPatientRecord.Mouseposition = new System.Drawing.Point(0, 0);
            this.ctl_pnlForPatientRecord.Name = "ctl_pnlForPatientRecord";
            this.ctl_pnlForPatientRecord.OpenCloseButtonPoint = new System.Drawing.Point(5, 220);
            this.ctl_pnlForPatientRecord.Size = new System.Drawing.Size(624, 613);
            this.ctl_pnlForPatientRecord.TabIndex = 0;
            this.ctl_pnlForPatientRecord.TriangleIn = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.ctl_pnlForPatientRecord.WidthEffect = 20;
            this.ctl_pnlForPatientRecord.MousePositionChange += new jalmeDor.Pub.TempCharTool.Gui.ctlPanelForPatientRecord.MousePositionChangeHandler(this.ctl_pnlForPatientRecord_MousePositionChange);
            this.ctl_pnlForPatientRecord.EffectClick += new jalmeDor.Pub.TempCharTool.Gui.ctlPanelForPatientRecord.EffectClickHandler(this.ctl_pnlForPatientRecord_EffectClick);
            this.ctl_pnlForPatientRecord.SizeChanged += new System.EventHandler(this.ctlPanelForPatientRecord1_SizeChanged);
            this.ctl_pnlForPatientRecord.Click += new System.EventHandler(this.ctl_pnlForPatientRecord_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(404, 218);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 15);
            this.label4.TabIndex = 49;
            this.label4.Text = "格子";
            this.label4.Visible = false;
            // 
            // label_Position
            // 
            this.label_Position.AutoSize = true;
            this.label_Position.Location = new System.Drawing.Point(228, 218);
            this.label_Position.Name = "label_Position";
            this.label_Position.Size = new System.Drawing.Size(67, 15);
            this.label_Position.TabIndex = 48;
            this.label_Position.Text = "事件插入";
            this.label_Position.Visible = false;
            // 
            // cmbInsetPosition
            // 
            this.cmbInsetPosition.Enabled = false;
            this.cmbInsetPosition.FormattingEnabled = true;
            this.cmbInsetPosition.Location = new System.Drawing.Point(294, 214);
            this.cmbInsetPosition.Name = "cmbInsetPosition";
            this.cmbInsetPosition.Size = new System.Drawing.Size(107, 23);
            this.cmbInsetPosition.TabIndex = 47;
            this.cmbInsetPosition.Visible = false;
            // 
            // btnAddHisData
            // 
            this.btnAddHisData.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), 0);
            this.btnAddHisData.BorderWidth = 2;
            this.btnAddHisData.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), 0);
            this.btnAddHisData.ButtonCornerRadius = 4;
            this.btnAddHisData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddHisData.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnAddHisData.ForeColor = System.Drawing.Color.White;
            this.btnAddHisData.IsMouseDown = false;
            this.btnAddHisData.IsMouseIn = false;
            this.btnAddHisData.Location = new System.Drawing.Point(333, 240);
            this.btnAddHisData.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnAddHisData.MouseClickColor = System.Drawing.Color.Orange;
            this.btnAddHisData.MouseClickForColor = System.Drawing.Color.White;
            this.btnAddHisData.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnAddHisData.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnAddHisData.Name = "btnAddHisData";
            this.btnAddHisData.Size = new System.Drawing.Size(76, 20);
            this.btnAddHisData.TabIndex = 46;
            this.btnAddHisData.Text = "引入HIS数据";
            this.btnAddHisData.UseVisualStyleBackColor = true;
            this.btnAddHisData.Click += new System.EventHandler(this.btnAddHisData_Click);
            // 
            // ctlCustomButton1
            // 
            this.ctlCustomButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), 0);
            this.ctlCustomButton1.BorderWidth = 2;
            this.ctlCustomButton1.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), 0);
            this.ctlCustomButton1.ButtonCornerRadius = 4;
            this.ctlCustomButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctlCustomButton1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.ctlCustomButton1.ForeColor = System.Drawing.Color.White;
            this.ctlCustomButton1.IsMouseDown = false;
            this.ctlCustomButton1.IsMouseIn = false;
            this.ctlCustomButton1.Location = new System.Drawing.Point(286, 240);
            this.ctlCustomButton1.MouseClickBorderColor = System.Drawing.Color.White;
            this.ctlCustomButton1.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlCustomButton1.MouseClickForColor = System.Drawing.Color.White;
            this.ctlCustomButton1.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlCustomButton1.MouseMoveInForColor = System.Drawing.Color.White;
            this.ctlCustomButton1.Name = "ctlCustomButton1";
            this.ctlCustomButton1.Size = new System.Drawing.Size(44, 20);
            this.ctlCustomButton1.TabIndex = 45;
            this.ctlCustomButton1.Text = "隔断";
            this.ctlCustomButton1.UseVisualStyleBackColor = true;
            this.ctlCustomButton1.Click += new System.EventHandler(this.ctlCustomButton1_Click_1);
            // 
            // btn_NextDay
            // 
            this.btn_NextDay.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_NextDay.BorderWidth = 2;
            this.btn_NextDay.ButtonBackColor = System.Drawing.Color.White;
            this.btn_NextDay.ButtonCornerRadius = 3;
            this.btn_NextDay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_NextDay.ForeColor = System.Drawing.Color.Black;
            this.btn_NextDay.IsMouseDown = false;
            this.btn_NextDay.IsMouseIn = false;
            this.btn_NextDay.Location = new System.Drawing.Point(352, 191);
            this.btn_NextDay.MouseClickBorderColor = System.Drawing.Color.White;
            this.btn_NextDay.MouseClickColor = System.Drawing.Color.DimGray;
            this.btn_NextDay.MouseClickForColor = System.Drawing.Color.White;
            this.btn_NextDay.MouseMoveInColor = System.Drawing.Color.DarkGray;
            this.btn_NextDay.MouseMoveInForColor = System.Drawing.Color.White;
            this.btn_NextDay.Name = "btn_NextDay";
            this.btn_NextDay.Size = new System.Drawing.Size(60, 23);
            this.btn_NextDay.TabIndex = 44;
            this.btn_NextDay.Text = "后一天";
            this.btn_NextDay.UseVisualStyleBackColor = true;
            this.btn_NextDay.Click += new System.EventHandler(this.ctlUpDownButtun1_UpButtonMouseClick);
            // 
            // btn_lastDays
            // 
            this.btn_lastDays.BorderColor = System.Drawing.Color.Gainsboro;
            this.btn_lastDays.BorderWidth = 2;
            this.btn_lastDays.ButtonBackColor = System.Drawing.Color.White;
            this.btn_lastDays.ButtonCornerRadius = 3;
            this.btn_lastDays.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_lastDays.ForeColor = System.Drawing.Color.Black;
            this.btn_lastDays.IsMouseDown = false;
            this.btn_lastDays.IsMouseIn = false;
            this.btn_lastDays.Location = new System.Drawing.Point(286, 191);
            this.btn_lastDays.MouseClickBorderColor = System.Drawing.Color.White;
            this.btn_lastDays.MouseClickColor = System.Drawing.Color.DimGray;
            this.btn_lastDays.MouseClickForColor = System.Drawing.Color.White;
            this.btn_lastDays.MouseMoveInColor = System.Drawing.Color.DarkGray;
            this.btn_lastDays.MouseMoveInForColor = System.Drawing.Color.White;
            this.btn_lastDays.Name = "btn_lastDays";
            this.btn_lastDays.Size = new System.Drawing.Size(60, 23);
            this.btn_lastDays.TabIndex = 43;
            this.btn_lastDays.Text = "前一天";
            this.btn_lastDays.UseVisualStyleBackColor = true;
            this.btn_lastDays.Click += new System.EventHandler(this.ctlUpDownButtun1_DownButtunMouseClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label3.Location = new System.Drawing.Point(33, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 25);
            this.label3.TabIndex = 42;
            this.label3.Text = "日期:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPatientName);
            this.panel1.Controls.Add(this.lblPatientAge);
            this.panel1.Controls.Add(this.lvPatient);
            this.panel1.Controls.Add(this.lblInpatientID);
            this.panel1.Controls.Add(this.lblSex);
            this.panel1.Controls.Add(this.lblBedNum);
            this.panel1.Controls.Add(this.lblDept);
            this.panel1.Location = new System.Drawing.Point(38, 96);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(556, 90);
            this.panel1.TabIndex = 41;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lblPatientName
            // 
            this.lblPatientName.AutoSize = true;
            this.lblPatientName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPatientName.Location = new System.Drawing.Point(16, 16);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Size = new System.Drawing.Size(54, 20);
            this.lblPatientName.TabIndex = 5;
            this.lblPatientName.Text = "姓名：";
            // 
            // lblPatientAge
            // 
            this.lblPatientAge.AutoSize = true;
            this.lblPatientAge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPatientAge.Location = new System.Drawing.Point(161, 16);
            this.lblPatientAge.Name = "lblPatientAge";
            this.lblPatientAge.Size = new System.Drawing.Size(54, 20);
            this.lblPatientAge.TabIndex = 6;
            this.lblPatientAge.Text = "年龄：";
            // 
            // lvPatient
            // 
            this.lvPatient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPatientName,
            this.columnSex,
            this.columnPatientAge,
            this.columnInpatientID,
            this.bedno});
            this.lvPatient.FullRowSelect = true;
            this.lvPatient.HideSelection = false;
            this.lvPatient.Location = new System.Drawing.Point(252, 0);
            this.lvPatient.Name = "lvPatient";
            this.lvPatient.Size = new System.Drawing.Size(304, 119);
            this.lvPatient.TabIndex = 18;
            this.lvPatient.UseCompatibleStateImageBehavior = false;
            this.lvPatient.View = System.Windows.Forms.View.Details;
            this.lvPatient.Visible = false;
            this.lvPatient.SelectedIndexChanged += new System.EventHandler(this.lvPatient_SelectedIndexChanged);
            // 
            // columnPatientName
            // 
            this.columnPatientName.Text = "病人名字";
            // 
            // columnSex
            // 
            this.columnSex.Text = "性别";
            this.columnSex.Width = 50;
            // 
            // columnPatientAge
            // 
            this.columnPatientAge.Text = "年龄";
            this.columnPatientAge.Width = 50;
            // 
            // columnInpatientID
            // 
            this.columnInpatientID.Text = "住院号";
            // 
            // bedno
            // 
            this.bedno.Text = "床号";
            // 
            // lblInpatientID
            // 
            this.lblInpatientID.AutoSize = true;
            this.lblInpatientID.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInpatientID.Location = new System.Drawing.Point(269, 16);
            this.lblInpatientID.Name = "lblInpatientID";
            this.lblInpatientID.Size = new System.Drawing.Size(69, 20);
            this.lblInpatientID.TabIndex = 7;
            this.lblInpatientID.Text = "住院号：";
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSex.Location = new System.Drawing.Point(404, 16);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(54, 20);
            this.lblSex.TabIndex = 9;
            this.lblSex.Text = "性别：";
            // 
            // lblBedNum
            // 
            this.lblBedNum.AccessibleDescription = "";
            this.lblBedNum.AutoSize = true;
            this.lblBedNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBedNum.Location = new System.Drawing.Point(16, 64);
            this.lblBedNum.Name = "lblBedNum";
            this.lblBedNum.Size = new System.Drawing.Size(54, 20);
            this.lblBedNum.TabIndex = 13;
            this.lblBedNum.Text = "床号：";
            // 
            // lblDept
            // 
            this.lblDept.AutoSize = true;
            this.lblDept.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDept.Location = new System.Drawing.Point(161, 64);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new System.Drawing.Size(54, 20);
            this.lblDept.TabIndex = 14;
            this.lblDept.Text = "科室：";
            // 
            // btnDelThing
            // 
            this.btnDelThing.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), 0);
            this.btnDelThing.BorderWidth = 2;
            this.btnDelThing.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), 0);
            this.btnDelThing.ButtonCornerRadius = 4;
            this.btnDelThing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelThing.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnDelThing.ForeColor = System.Drawing.Color.White;
            this.btnDelThing.IsMouseDown = false;
            this.btnDelThing.IsMouseIn = false;
            this.btnDelThing.Location = new System.Drawing.Point(555, 240);
            this.btnDelThing.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnDelThing.MouseClickColor = System.Drawing.Color.Orange;
            this.btnDelThing.MouseClickForColor = System.Drawing.Color.White;
            this.btnDelThing.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnDelThing.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnDelThing.Name = "btnDelThing";
            this.btnDelThing.Size = new System.Drawing.Size(32, 20);
            this.btnDelThing.TabIndex = 40;
            this.btnDelThing.Text = "删除";
            this.btnDelThing.UseVisualStyleBackColor = true;
            this.btnDelThing.Click += new System.EventHandler(this.btnDelThing_Click);
            // 
            // cboThingsLst
            // 
            this.cboThingsLst.FormattingEnabled = true;
            this.cboThingsLst.Location = new System.Drawing.Point(416, 240);
            this.cboThingsLst.Name = "cboThingsLst";
            this.cboThingsLst.Size = new System.Drawing.Size(137, 23);
            this.cboThingsLst.TabIndex = 39;
            this.cboThingsLst.DropDown += new System.EventHandler(this.cboThingsLst_DropDown);
            // 
            // btnAddThing
            // 
            this.btnAddThing.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), 0);
            this.btnAddThing.BorderWidth = 2;
            this.btnAddThing.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), 0);
            this.btnAddThing.ButtonCornerRadius = 4;
            this.btnAddThing.Enabled = false;
            this.btnAddThing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddThing.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnAddThing.ForeColor = System.Drawing.Color.White;
            this.btnAddThing.IsMouseDown = false;
            this.btnAddThing.IsMouseIn = false;
            this.btnAddThing.Location = new System.Drawing.Point(252, 240);
            this.btnAddThing.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnAddThing.MouseClickColor = System.Drawing.Color.Orange;
            this.btnAddThing.MouseClickForColor = System.Drawing.Color.White;
            this.btnAddThing.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnAddThing.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnAddThing.Name = "btnAddThing";
            this.btnAddThing.Size = new System.Drawing.Size(32, 20);
            this.btnAddThing.TabIndex = 38;
            this.btnAddThing.Text = "插入";
            this.btnAddThing.UseVisualStyleBackColor = true;
            this.btnAddThing.Click += new System.EventHandler(this.ctlCustomButton2_Click);
            // 
            // cboInsetType
            // 
            this.cboInsetType.Enabled = false;
            this.cboInsetType.FormattingEnabled = true;
            this.cboInsetType.Location = new System.Drawing.Point(139, 240);
            this.cboInsetType.Name = "cboInsetType";
            this.cboInsetType.Size = new System.Drawing.Size(107, 23);
            this.cboInsetType.TabIndex = 37;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(116, 243);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 15);
            this.label6.TabIndex = 36;
            this.label6.Text = "分";
            // 
            // txtMinitus
            // 
            this.txtMinitus.Enabled = false;
            this.txtMinitus.Location = new System.Drawing.Point(86, 240);
            this.txtMinitus.Name = "txtMinitus";
            this.txtMinitus.Size = new System.Drawing.Size(25, 25);
            this.txtMinitus.TabIndex = 35;
            this.txtMinitus.TextChanged += new System.EventHandler(this.txtMinitus_TextChanged);
            this.txtMinitus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(67, 243);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 15);
            this.label5.TabIndex = 34;
            this.label5.Text = "时";
            // 
            // txtHour
            // 
            this.txtHour.Enabled = false;
            this.txtHour.Location = new System.Drawing.Point(39, 240);
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(25, 25);
            this.txtHour.TabIndex = 33;
            this.txtHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.txtHour.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // ckbOnlyDisplayData
            // 
            this.ckbOnlyDisplayData.AutoSize = true;
            this.ckbOnlyDisplayData.Location = new System.Drawing.Point(38, 218);
            this.ckbOnlyDisplayData.Name = "ckbOnlyDisplayData";
            this.ckbOnlyDisplayData.Size = new System.Drawing.Size(179, 19);
            this.ckbOnlyDisplayData.TabIndex = 32;
            this.ckbOnlyDisplayData.Text = "只显示含有数据的日期";
            this.ckbOnlyDisplayData.UseVisualStyleBackColor = true;
            this.ckbOnlyDisplayData.CheckedChanged += new System.EventHandler(this.ckbOnlyDisplayData_CheckedChanged);
            // 
            // ctlSettingPanel
            // 
            this.ctlSettingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctlSettingPanel.BackColor = System.Drawing.Color.White;
            this.ctlSettingPanel.BackGroundColor = System.Drawing.Color.White;
            this.ctlSettingPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ctlSettingPanel.ButtonCornerRadius = 8;
            this.ctlSettingPanel.Controls.Add(this.lblFontSize);
            this.ctlSettingPanel.Controls.Add(this.lblFont);
            this.ctlSettingPanel.Controls.Add(this.cboSelectFontSize);
            this.ctlSettingPanel.Controls.Add(this.cboSelectFont);
            this.ctlSettingPanel.Controls.Add(this.m_rdbBottom);
            this.ctlSettingPanel.Controls.Add(this.m_rdbMiddle);
            this.ctlSettingPanel.Controls.Add(this.m_rdbTop);
            this.ctlSettingPanel.Controls.Add(this.toolStrip1);
            this.ctlSettingPanel.DrawLeftBorder = false;
            this.ctlSettingPanel.EffectsMode = 1;
            this.ctlSettingPanel.IsMain = false;
            this.ctlSettingPanel.LeftBorderColor = System.Drawing.Color.Violet;
            this.ctlSettingPanel.LeftBorderWidth = 10;
            this.ctlSettingPanel.Location = new System.Drawing.Point(23, 577);
            this.ctlSettingPanel.MainMenuHeight = 0;
            this.ctlSettingPanel.Name = "ctlSettingPanel";
            this.ctlSettingPanel.Size = new System.Drawing.Size(591, 25);
            this.ctlSettingPanel.TabIndex = 31;
            this.ctlSettingPanel.TitleBorderColor = System.Drawing.Color.White;
            this.ctlSettingPanel.TitleColor = System.Drawing.Color.Gray;
            this.ctlSettingPanel.TitleFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlSettingPanel.TitleForeColor = System.Drawing.Color.White;
            this.ctlSettingPanel.TitleHeight = 0;
            this.ctlSettingPanel.TitleStartColor = System.Drawing.Color.White;
            this.ctlSettingPanel.TitleText = "格式设置";
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFontSize.Location = new System.Drawing.Point(108, 4);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(39, 20);
            this.lblFontSize.TabIndex = 30;
            this.lblFontSize.Text = "大小";
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFont.Location = new System.Drawing.Point(3, 5);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(39, 20);
            this.lblFont.TabIndex = 29;
            this.lblFont.Text = "字体";
            // 
            // cboSelectFontSize
            // 
            this.cboSelectFontSize.FormattingEnabled = true;
            this.cboSelectFontSize.Location = new System.Drawing.Point(141, 3);
            this.cboSelectFontSize.Name = "cboSelectFontSize";
            this.cboSelectFontSize.Size = new System.Drawing.Size(49, 23);
            this.cboSelectFontSize.TabIndex = 28;
            this.cboSelectFontSize.SelectedIndexChanged += new System.EventHandler(this.cboSelectFontSize_SelectedIndexChanged_1);
            this.cboSelectFontSize.Click += new System.EventHandler(this.cboSelectFontSize_Click);
            // 
            // cboSelectFont
            // 
            this.cboSelectFont.FormattingEnabled = true;
            this.cboSelectFont.Location = new System.Drawing.Point(36, 4);
            this.cboSelectFont.Name = "cboSelectFont";
            this.cboSelectFont.Size = new System.Drawing.Size(67, 23);
            this.cboSelectFont.TabIndex = 27;
            this.cboSelectFont.SelectedIndexChanged += new System.EventHandler(this.cboSelectFont_SelectedIndexChanged);
            this.cboSelectFont.Click += new System.EventHandler(this.cboSelectFontSize_Click);
            // 
            // m_rdbBottom
            // 
            this.m_rdbBottom.AutoSize = true;
            this.m_rdbBottom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbBottom.Location = new System.Drawing.Point(524, 5);
            this.m_rdbBottom.Name = "m_rdbBottom";
            this.m_rdbBottom.Size = new System.Drawing.Size(75, 24);
            this.m_rdbBottom.TabIndex = 26;
            this.m_rdbBottom.Text = "下对齐";
            this.m_rdbBottom.UseVisualStyleBackColor = true;
            // 
            // m_rdbMiddle
            // 
            this.m_rdbMiddle.AutoSize = true;
            this.m_rdbMiddle.Checked = true;
            this.m_rdbMiddle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbMiddle.Location = new System.Drawing.Point(480, 5);
            this.m_rdbMiddle.Name = "m_rdbMiddle";
            this.m_rdbMiddle.Size = new System.Drawing.Size(45, 24);
            this.m_rdbMiddle.TabIndex = 25;
            this.m_rdbMiddle.TabStop = true;
            this.m_rdbMiddle.Text = "中";
            this.m_rdbMiddle.UseVisualStyleBackColor = true;
            // 
            // m_rdbTop
            // 
            this.m_rdbTop.AutoSize = true;
            this.m_rdbTop.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbTop.Location = new System.Drawing.Point(444, 5);
            this.m_rdbTop.Name = "m_rdbTop";
            this.m_rdbTop.Size = new System.Drawing.Size(45, 24);
            this.m_rdbTop.TabIndex = 24;
            this.m_rdbTop.Text = "上";
            this.m_rdbTop.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonBold,
            this.toolStripButtonItalic,
            this.toolStripButtonUnderline,
            this.toolStripButtonSuperScript,
            this.toolStripButtonNormalScript,
            this.toolStripButtonSubScript,
            this.toolStripButtonLeft,
            this.toolStripButtonCenter,
            this.toolStripButtonRight,
            this.toolStripSplitButtonForegroundColor});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(193, 1);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(238, 27);
            this.toolStrip1.TabIndex = 23;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonBold
            // 
            this.toolStripButtonBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBold.Image = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.text_bold;
            this.toolStripButtonBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBold.Name = "toolStripButtonBold";
            this.toolStripButtonBold.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonBold.Text = "加粗";
            this.toolStripButtonBold.Click += new System.EventHandler(this.toolStripButtonBold_Click);
            // 
            // toolStripButtonItalic
            // 
            this.toolStripButtonItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonItalic.Image = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.text_italic;
            this.toolStripButtonItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonItalic.Name = "toolStripButtonItalic";
            this.toolStripButtonItalic.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonItalic.Text = "斜体";
            this.toolStripButtonItalic.Click += new System.EventHandler(this.toolStripButtonItalic_Click);
            // 
            // toolStripButtonUnderline
            // 
            this.toolStripButtonUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUnderline.Image = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.text_underline;
            this.toolStripButtonUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUnderline.Name = "toolStripButtonUnderline";
            this.toolStripButtonUnderline.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonUnderline.Text = "下划线";
            this.toolStripButtonUnderline.Click += new System.EventHandler(this.toolStripButtonUnderline_Click);
            // 
            // toolStripButtonSuperScript
            // 
            this.toolStripButtonSuperScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSuperScript.Image = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.text_superscript;
            this.toolStripButtonSuperScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSuperScript.Name = "toolStripButtonSuperScript";
            this.toolStripButtonSuperScript.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonSuperScript.Text = "上标";
            this.toolStripButtonSuperScript.Click += new System.EventHandler(this.toolStripButtonSuperScript_Click);
            // 
            // toolStripButtonNormalScript
            // 
            this.toolStripButtonNormalScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNormalScript.Image = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.text_normalscript;
            this.toolStripButtonNormalScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNormalScript.Name = "toolStripButtonNormalScript";
            this.toolStripButtonNormalScript.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonNormalScript.Text = "正常";
            this.toolStripButtonNormalScript.Click += new System.EventHandler(this.toolStripButtonNormalScript_Click);
            // 
            // toolStripButtonSubScript
            // 
            this.toolStripButtonSubScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSubScript.Image = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.text_subscript;
            this.toolStripButtonSubScript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSubScript.Name = "toolStripButtonSubScript";
            this.toolStripButtonSubScript.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonSubScript.Text = "下标";
            this.toolStripButtonSubScript.Click += new System.EventHandler(this.toolStripButtonSubScript_Click);
            // 
            // toolStripButtonLeft
            // 
            this.toolStripButtonLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLeft.Image = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.text_align_left;
            this.toolStripButtonLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLeft.Name = "toolStripButtonLeft";
            this.toolStripButtonLeft.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonLeft.Text = "左对齐";
            this.toolStripButtonLeft.Click += new System.EventHandler(this.toolStripButCellMiddleLeft_Click);
            // 
            // toolStripButtonCenter
            // 
            this.toolStripButtonCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCenter.Image = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.text_align_center;
            this.toolStripButtonCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCenter.Name = "toolStripButtonCenter";
            this.toolStripButtonCenter.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonCenter.Text = "中对齐";
            this.toolStripButtonCenter.Click += new System.EventHandler(this.toolStripButCellMiddleCenter_Click);
            // 
            // toolStripButtonRight
            // 
            this.toolStripButtonRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRight.Image = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.text_align_right;
            this.toolStripButtonRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRight.Name = "toolStripButtonRight";
            this.toolStripButtonRight.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonRight.Text = "右对齐";
            this.toolStripButtonRight.Click += new System.EventHandler(this.toolStripButCellMiddleRight_Click);
            // 
            // toolStripSplitButtonForegroundColor
            // 
            this.toolStripSplitButtonForegroundColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonForegroundColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonForegroundColor.Name = "toolStripSplitButtonForegroundColor";
            this.toolStripSplitButtonForegroundColor.Size = new System.Drawing.Size(19, 24);
            this.toolStripSplitButtonForegroundColor.Text = "字体颜色";
            this.toolStripSplitButtonForegroundColor.Click += new System.EventHandler(this.toolStripButtonForegroundColor_Click);
            // 
            // btnChoose
            // 
            this.btnChoose.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnChoose.BorderWidth = 2;
            this.btnChoose.ButtonBackColor = System.Drawing.Color.White;
            this.btnChoose.ButtonCornerRadius = 3;
            this.btnChoose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChoose.ForeColor = System.Drawing.Color.Black;
            this.btnChoose.IsMouseDown = false;
            this.btnChoose.IsMouseIn = false;
            this.btnChoose.Location = new System.Drawing.Point(418, 191);
            this.btnChoose.MouseClickBorderColor = System.Drawing.Color.White;
            this.btnChoose.MouseClickColor = System.Drawing.Color.DimGray;
            this.btnChoose.MouseClickForColor = System.Drawing.Color.White;
            this.btnChoose.MouseMoveInColor = System.Drawing.Color.DarkGray;
            this.btnChoose.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(60, 23);
            this.btnChoose.TabIndex = 30;
            this.btnChoose.Text = "自选日期";
            this.btnChoose.UseVisualStyleBackColor = true;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // btnSearchByName
            // 
            this.btnSearchByName.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSearchByName.BorderWidth = 2;
            this.btnSearchByName.ButtonBackColor = System.Drawing.Color.White;
            this.btnSearchByName.ButtonCornerRadius = 3;
            this.btnSearchByName.DrawImage = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.查询;
            this.btnSearchByName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSearchByName.ForeColor = System.Drawing.Color.Black;
            this.btnSearchByName.IsMouseDown = false;
            this.btnSearchByName.IsMouseIn = false;
            this.btnSearchByName.Location = new System.Drawing.Point(517, 70);
            this.btnSearchByName.MouseClickColor = System.Drawing.Color.DimGray;
            this.btnSearchByName.MouseMoveInColor = System.Drawing.Color.DarkGray;
            this.btnSearchByName.Name = "btnSearchByName";
            this.btnSearchByName.Size = new System.Drawing.Size(77, 21);
            this.btnSearchByName.TabIndex = 23;
            this.btnSearchByName.Text = "查询";
            this.btnSearchByName.UseVisualStyleBackColor = true;
            this.btnSearchByName.Click += new System.EventHandler(this.btnSearchByName_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BorderColor = System.Drawing.Color.White;
            this.m_btnPrint.BorderWidth = 2;
            this.m_btnPrint.ButtonBackColor = System.Drawing.Color.White;
            this.m_btnPrint.ButtonCornerRadius = 4;
            this.m_btnPrint.DrawImage = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.打印;
            this.m_btnPrint.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnPrint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.m_btnPrint.ForeColor = System.Drawing.Color.Black;
            this.m_btnPrint.IsMouseDown = false;
            this.m_btnPrint.IsMouseIn = false;
            this.m_btnPrint.Location = new System.Drawing.Point(278, 12);
            this.m_btnPrint.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnPrint.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(85, 22);
            this.m_btnPrint.TabIndex = 22;
            this.m_btnPrint.Text = "打印";
            this.m_btnPrint.UseVisualStyleBackColor = true;
            this.m_btnPrint.Click += new System.EventHandler(this.ctlPrint_Click);
            // 
            // m_btnSave
            // 
            this.m_btnSave.BorderColor = System.Drawing.Color.White;
            this.m_btnSave.BorderWidth = 2;
            this.m_btnSave.ButtonBackColor = System.Drawing.Color.White;
            this.m_btnSave.ButtonCornerRadius = 4;
            this.m_btnSave.DrawImage = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.保存;
            this.m_btnSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSave.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.m_btnSave.ForeColor = System.Drawing.Color.Black;
            this.m_btnSave.IsMouseDown = false;
            this.m_btnSave.IsMouseIn = false;
            this.m_btnSave.Location = new System.Drawing.Point(59, 12);
            this.m_btnSave.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnSave.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(76, 22);
            this.m_btnSave.TabIndex = 21;
            this.m_btnSave.Text = "保存";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new System.EventHandler(this.btnUpdateData_Click);
            // 
            // ctlCboPatient
            // 
            this.ctlCboPatient.FormattingEnabled = true;
            this.ctlCboPatient.Location = new System.Drawing.Point(238, 70);
            this.ctlCboPatient.Name = "ctlCboPatient";
            this.ctlCboPatient.Size = new System.Drawing.Size(155, 23);
            this.ctlCboPatient.TabIndex = 20;
            this.ctlCboPatient.SelectedIndexChanged += new System.EventHandler(this.ctlCboPatient_SelectIndexChange);
            this.ctlCboPatient.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ctlCboPatient_MouseWheel);
            // 
            // ctlCboSelectArea
            // 
            this.ctlCboSelectArea.FormattingEnabled = true;
            this.ctlCboSelectArea.Location = new System.Drawing.Point(39, 70);
            this.ctlCboSelectArea.Name = "ctlCboSelectArea";
            this.ctlCboSelectArea.Size = new System.Drawing.Size(193, 23);
            this.ctlCboSelectArea.TabIndex = 19;
            this.ctlCboSelectArea.SelectedIndexChanged += new System.EventHandler(this.ctlCboSelectArea_SelectIndexChange);
            this.ctlCboSelectArea.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ctlCboSelectArea_MouseWheel);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(399, 70);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(115, 25);
            this.textBox1.TabIndex = 16;
            this.textBox1.Click += new System.EventHandler(this.textBox1_Click);
            this.textBox1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox1_PreviewKeyDown);
            // 
            // lblSearcher
            // 
            this.lblSearcher.AutoSize = true;
            this.lblSearcher.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSearcher.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblSearcher.Location = new System.Drawing.Point(395, 49);
            this.lblSearcher.Name = "lblSearcher";
            this.lblSearcher.Size = new System.Drawing.Size(93, 25);
            this.lblSearcher.TabIndex = 15;
            this.lblSearcher.Text = "姓名/床号";
            // 
            // ctlUpDownButtun1
            // 
            this.ctlUpDownButtun1.BackGroundColor = System.Drawing.Color.White;
            this.ctlUpDownButtun1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ctlUpDownButtun1.DownMouseClick = System.Drawing.Color.Transparent;
            this.ctlUpDownButtun1.DownMouseIn = System.Drawing.Color.Gainsboro;
            this.ctlUpDownButtun1.Location = new System.Drawing.Point(259, 192);
            this.ctlUpDownButtun1.Name = "ctlUpDownButtun1";
            this.ctlUpDownButtun1.Size = new System.Drawing.Size(21, 20);
            this.ctlUpDownButtun1.TabIndex = 11;
            this.ctlUpDownButtun1.TriangleColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.ctlUpDownButtun1.TriangleHeight = 2;
            this.ctlUpDownButtun1.TriangleMouseClick = System.Drawing.Color.Orange;
            this.ctlUpDownButtun1.TriangleMouseMoveIn = System.Drawing.Color.Silver;
            this.ctlUpDownButtun1.TriangleWidth = 6;
            this.ctlUpDownButtun1.UpMouseClick = System.Drawing.Color.Transparent;
            this.ctlUpDownButtun1.UpMouseIn = System.Drawing.Color.Gainsboro;
            this.ctlUpDownButtun1.DownButtunMouseClick += new jalmeDor.Pub.TempCharTool.Gui.CustomCtl.ctlUpDownButtun.DownButtunMouseClickHandler(this.ctlUpDownButtun1_DownButtunMouseClick);
            this.ctlUpDownButtun1.UpButtonMouseClick += new jalmeDor.Pub.TempCharTool.Gui.CustomCtl.ctlUpDownButtun.UpButtonMouseClickHandler(this.ctlUpDownButtun1_UpButtonMouseClick);
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.BorderColor = System.Drawing.Color.White;
            this.m_btnRefresh.BorderWidth = 2;
            this.m_btnRefresh.ButtonBackColor = System.Drawing.Color.White;
            this.m_btnRefresh.ButtonCornerRadius = 4;
            this.m_btnRefresh.DrawImage = global::jalmeDor.Pub.TempCharTool.Gui.Properties.Resources.刷新;
            this.m_btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRefresh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.m_btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.m_btnRefresh.IsMouseDown = false;
            this.m_btnRefresh.IsMouseIn = false;
            this.m_btnRefresh.Location = new System.Drawing.Point(164, 12);
            this.m_btnRefresh.MouseClickColor = System.Drawing.Color.Orange;
            this.m_btnRefresh.MouseMoveInColor = System.Drawing.Color.Gray;
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(79, 22);
            this.m_btnRefresh.TabIndex = 12;
            this.m_btnRefresh.Text = "刷新界面";
            this.m_btnRefresh.UseVisualStyleBackColor = true;
            this.m_btnRefresh.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // ctlCustomDateTimePick
            // 
            this.ctlCustomDateTimePick.BackColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePick.BorderColor = System.Drawing.Color.Silver;
            this.ctlCustomDateTimePick.DataDayColor = System.Drawing.Color.PaleGreen;
            this.ctlCustomDateTimePick.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomDateTimePick.Location = new System.Drawing.Point(75, 192);
            this.ctlCustomDateTimePick.Name = "ctlCustomDateTimePick";
            this.ctlCustomDateTimePick.Open = false;
            this.ctlCustomDateTimePick.PanelChangeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.ctlCustomDateTimePick.Size = new System.Drawing.Size(184, 20);
            this.ctlCustomDateTimePick.TabIndex = 10;
            this.ctlCustomDateTimePick.Value = new System.DateTime(2016, 11, 30, 14, 1, 7, 756);
            this.ctlCustomDateTimePick.ValueChange += new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePick.ValueChangeHandler(this.ctlCustomDateTimePick_ValueChange);
            this.ctlCustomDateTimePick.DropDown += new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePick.DropDownHandler(this.ctlCustomDateTimePick_DropDown);
            // 
            // configGrid
            // 
            this.configGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.configGrid.ColumnsCount = 9;
            this.configGrid.DefaultHeight = 30;
            this.configGrid.DefaultWidth = 60;
            this.configGrid.EnabledFastDownFunction = false;
            this.configGrid.EnableSort = false;
            this.configGrid.Location = new System.Drawing.Point(30, 275);
            this.configGrid.MaxHeight = 300;
            this.configGrid.MaxWidth = 500;
            this.configGrid.Name = "configGrid";
            this.configGrid.OpenRender = true;
            this.configGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.configGrid.RowsCount = 9;
            this.configGrid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.configGrid.Size = new System.Drawing.Size(493, 203);
            this.configGrid.Stlye = 0;
            this.configGrid.TabIndex = 4;
            this.configGrid.TabStop = true;
            this.configGrid.ToolTipText = "";
            this.configGrid.FastDownChanged += new jalmeDor.Pub.TempCharTool.Gui.ConfigGrid.FastDownChangedHandler(this.configGrid_FastDownChanged);
            this.configGrid.Click += new System.EventHandler(this.configGrid_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label2.Location = new System.Drawing.Point(238, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 25);
            this.label2.TabIndex = 3;
            this.label2.Text = "选择病人";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label1.Location = new System.Drawing.Point(34, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "选择病区";
            // 
            // ctl_pnlMain
            // 
            this.ctl_pnlMain.BackColor = System.Drawing.Color.White;
            this.ctl_pnlMain.BackGroundColor = System.Drawing.Color.White;
            this.ctl_pnlMain.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ctl_pnlMain.ButtonCornerRadius = 8;
            this.ctl_pnlMain.Controls.Add(this.lblInport);
            this.ctl_pnlMain.Controls.Add(this.lblExport);
            this.ctl_pnlMain.Controls.Add(this.ctlTabControls1);
            this.ctl_pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctl_pnlMain.DrawLeftBorder = true;
            this.ctl_pnlMain.EffectsMode = 0;
            this.ctl_pnlMain.IsMain = false;
            this.ctl_pnlMain.LeftBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(141)))), ((int)(((byte)(210)))));
            this.ctl_pnlMain.LeftBorderWidth = 10;
            this.ctl_pnlMain.Location = new System.Drawing.Point(0, 0);
            this.ctl_pnlMain.MainMenuHeight = 0;
            this.ctl_pnlMain.Name = "ctl_pnlMain";
            this.ctl_pnlMain.Size = new System.Drawing.Size(653, 613);
            this.ctl_pnlMain.TabIndex = 0;
            this.ctl_pnlMain.TitleBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(152)))), ((int)(((byte)(152)))));
            this.ctl_pnlMain.TitleColor = System.Drawing.Color.White;
            this.ctl_pnlMain.TitleFont = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.ctl_pnlMain.TitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(106)))), ((int)(((byte)(202)))));
            this.ctl_pnlMain.TitleHeight = 40;
            this.ctl_pnlMain.TitleStartColor = System.Drawing.Color.White;
            this.ctl_pnlMain.TitleText = "三测表名称";
            this.ctl_pnlMain.SizeChanged += new System.EventHandler(this.ctl_pnlMain_SizeChanged);
            // 
            // lblInport
            // 
            this.lblInport.AutoSize = true;
            this.lblInport.ForeColor = System.Drawing.Color.White;
            this.lblInport.Location = new System.Drawing.Point(127, 12);
            this.lblInport.Name = "lblInport";
            this.lblInport.Size = new System.Drawing.Size(97, 15);
            this.lblInport.TabIndex = 46;
            this.lblInport.Text = "导入当前数据";
            this.lblInport.Click += new System.EventHandler(this.lblInport_Click);
            this.lblInport.MouseEnter += new System.EventHandler(this.lblExport_MouseEnter);
            this.lblInport.MouseLeave += new System.EventHandler(this.lblExport_MouseLeave);
            // 
            // lblExport
            // 
            this.lblExport.AutoSize = true;
            this.lblExport.ForeColor = System.Drawing.Color.White;
            this.lblExport.Location = new System.Drawing.Point(17, 12);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(97, 15);
            this.lblExport.TabIndex = 45;
            this.lblExport.Text = "导出当前数据";
            this.lblExport.Click += new System.EventHandler(this.lblExport_Click);
            this.lblExport.MouseEnter += new System.EventHandler(this.lblExport_MouseEnter);
            this.lblExport.MouseLeave += new System.EventHandler(this.lblExport_MouseLeave);
            // 
            // ctlTabControls1
            // 
            this.ctlTabControls1.BackBolor = System.Drawing.Color.White;
            this.ctlTabControls1.Controls.Add(this.tabPage1);
            this.ctlTabControls1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.ctlTabControls1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.ctlTabControls1.Location = new System.Drawing.Point(12, 45);
            this.ctlTabControls1.Name = "ctlTabControls1";
            this.ctlTabControls1.SelectedIndex = 0;
            this.ctlTabControls1.SelectItemBackColor = System.Drawing.Color.White;
            this.ctlTabControls1.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(143)))), ((int)(((byte)(55)))));
            this.ctlTabControls1.Size = new System.Drawing.Size(854, 553);
            this.ctlTabControls1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctlTabControls1.TabIndex = 1;
            this.ctlTabControls1.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.ctlTabControls1.UnSelectItemFontColor = System.Drawing.Color.DimGray;
            this.ctlTabControls1.SelectedIndexChanged += new System.EventHandler(this.ctlTabControls1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.MainGrid);
            this.tabPage1.Location = new System.Drawing.Point(4, 30);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(846, 519);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "第1页";
            // 
            // MainGrid
            // 
            this.MainGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainGrid.ColumnsCount = 80;
            this.MainGrid.DefaultHeight = 10;
            this.MainGrid.DefaultWidth = 10;
            this.MainGrid.EnableSort = false;
            this.MainGrid.HeadColumns = 0;
            this.MainGrid.HeadRow = 0;
            this.MainGrid.Location = new System.Drawing.Point(3, 3);
            this.MainGrid.Name = "MainGrid";
            this.MainGrid.OpenRender = true;
            this.MainGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.MainGrid.PageFooterFont = null;
            this.MainGrid.PageFooterText = "";
            this.MainGrid.PageHeaderFont = null;
            this.MainGrid.PageHeaderText = "";
            this.MainGrid.PageTitleFont = null;
            this.MainGrid.PageTitleText = "";
            this.MainGrid.RepeatFixedRows = false;
            this.MainGrid.RowsCount = 60;
            this.MainGrid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.MainGrid.Size = new System.Drawing.Size(4003, 1103);
            this.MainGrid.TabIndex = 0;
            this.MainGrid.TabStop = true;
            this.MainGrid.ToolTipText = "";
            this.MainGrid.Click += new System.EventHandler(this.MainGrid_Click);
            // 
            // Used
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(229)))));
            this.ClientSize = new System.Drawing.Size(1286, 613);
            this.Controls.Add(this.ctl_pnlForPatientRecord);
            this.Controls.Add(this.ctl_pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Used";
            this.Text = "三测表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Used_FormClosing_1);
            this.Load += new System.EventHandler(this.Used_Load);
            this.SizeChanged += new System.EventHandler(this.Used_SizeChanged);
            this.ctl_pnlForPatientRecord.ResumeLayout(false);
            this.ctl_pnlForPatientRecord.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ctlSettingPanel.ResumeLayout(false);
            this.ctlSettingPanel.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ctl_pnlMain.ResumeLayout(false);
            this.ctl_pnlMain.PerformLayout();
            this.ctlTabControls1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

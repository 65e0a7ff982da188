using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    partial class frmDesignForm
    {
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法：左边为三测表设计区（pnlGrid：多页表格），右边为各设置面板
        /// （pnlIconSelect 工具按钮、pnlTime 时间设置、pnlBigCell 组合格子、ctlRecordPanel 刻度与数据、ctlSettingPanel 字体格式）。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlGrid = new ctlCustomPanel();
            this.ctlTabControls1 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage1 = new MyPanel(this.components);
            this.BaseTestGrid = new TestGrid(this.components);
            this.lblPos = new Label();
            this.btnAddPage = new ctlCustomButton();
            this.btnDelPage = new ctlCustomButton();
            this.btnChangeEffectButton = new ctlChangeEffectButton();
            this.pnlIconSelect = new ctlCustomPanel();
            this.m_btnSaveForm = new ctlImageButton();
            this.m_btnOpenForm = new ctlImageButton();
            this.m_btnDetailConfig = new ctlImageButton();
            this.m_btnRePaint = new ctlImageButton();
            this.m_btnAdd = new ctlImageButton();
            this.m_btnDel = new ctlImageButton();
            this.m_btnBorderColor = new ctlImageButton();
            this.m_btnCellCanEdit = new ctlImageButton();
            this.m_btnSpanCell = new ctlImageButton();
            this.btnIn = new ctlImageButton();
            this.btnLampConfig = new ctlImageButton();
            this.pnlTime = new ctlCustomPanel();
            this.cboTimeNum = new ComboBox();
            this.btnSetTimeConfig = new ctlCustomButton();
            this.btnSetDateConfig = new ctlCustomButton();
            this.btnClearDateBinding = new ctlCustomButton();
            this.button1 = new ctlCustomButton();
            this.ckb12 = new CheckBox();
            this.ctlDateTimePicker = new ctlCustomDateTimePick();
            this.pnlBigCell = new ctlCustomPanel();
            this.lblrows = new Label();
            this.lblcolumns = new Label();
            this.lblRowNum = new Label();
            this.lblColNum = new Label();
            this.txtRowNum = new TextBox();
            this.txtColNum = new TextBox();
            this.lblBRows = new Label();
            this.lblBcolumns = new Label();
            this.txtBrows = new TextBox();
            this.txtBcolumns = new TextBox();
            this.lblBRowsCount = new Label();
            this.lblBColumnsCount = new Label();
            this.btnBigCell = new ctlCustomButton();
            this.ckbAddThingsFuction = new CheckBox();
            this.ckbFastDown = new CheckBox();
            this.ckblandscapeThings = new CheckBox();
            this.ctlRecordPanel = new ctlCustomPanel();
            this.StyleGrid = new ConfigGrid(this.components);
            this.BaseDateGrid = new ConfigGrid(this.components);
            this.btnSaveData = new ctlCustomButton();
            this.ctlSettingPanel = new ctlCustomPanel();
            this.lblFont = new Label();
            this.lblFontSize = new Label();
            this.cboSelectFont = new ComboBox();
            this.cboSelectFontSize = new ComboBox();
            this.m_rdbTop = new RadioButton();
            this.m_rdbMiddle = new RadioButton();
            this.m_rdbBottom = new RadioButton();
            this.ctlCustomButton2 = new ctlCustomButton();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonBold = new ToolStripButton();
            this.toolStripButtonItalic = new ToolStripButton();
            this.toolStripButtonUnderline = new ToolStripButton();
            this.toolStripButtonSuperScript = new ToolStripButton();
            this.toolStripButtonNormalScript = new ToolStripButton();
            this.toolStripButtonSubScript = new ToolStripButton();
            this.toolStripButtonLeft = new ToolStripButton();
            this.toolStripButtonCenter = new ToolStripButton();
            this.toolStripButtonRight = new ToolStripButton();
            this.toolStripSplitButtonForegroundColor = new ToolStripSplitButton();
            this.toolStripSplitButtonBackgroundColor = new ToolStripSplitButton();
            this.colorDialogForegroundColor = new ColorDialog();
            this.colorDialogBackgroundColor = new ColorDialog();
            this.txtTime1 = new TextBox(); this.txtTime2 = new TextBox(); this.txtTime3 = new TextBox(); this.txtTime4 = new TextBox(); this.txtTime5 = new TextBox();
            this.txtTime6 = new TextBox(); this.txtTime7 = new TextBox(); this.txtTime8 = new TextBox(); this.txtTime9 = new TextBox(); this.txtTime10 = new TextBox();
            this.txtTime11 = new TextBox(); this.txtTime12 = new TextBox(); this.txtTime13 = new TextBox(); this.txtTime14 = new TextBox(); this.txtTime15 = new TextBox();
            this.txtTime16 = new TextBox(); this.txtTime17 = new TextBox(); this.txtTime18 = new TextBox(); this.txtTime19 = new TextBox(); this.txtTime20 = new TextBox();
            this.txtTime21 = new TextBox(); this.txtTime22 = new TextBox(); this.txtTime23 = new TextBox(); this.txtTime24 = new TextBox(); this.txtTime25 = new TextBox();
            this.txtTime26 = new TextBox(); this.txtTime27 = new TextBox(); this.txtTime28 = new TextBox(); this.txtTime29 = new TextBox(); this.txtTime30 = new TextBox();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new Point(4, 4);
            this.pnlGrid.Size = new Size(900, 700);
            this.pnlGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.TitleText = "在这里输入三测表名称";
            this.pnlGrid.TitleHeight = 30;
            this.pnlGrid.IsMain = true;
            this.pnlGrid.MouseUp += new MouseEventHandler(this.pnlGrid_MouseUp);
            this.pnlGrid.SizeChanged += new EventHandler(this.pnlGrid_SizeChanged);
            this.pnlGrid.Controls.Add(this.ctlTabControls1);
            this.pnlGrid.Controls.Add(this.lblPos);
            this.pnlGrid.Controls.Add(this.btnAddPage);
            this.pnlGrid.Controls.Add(this.btnDelPage);
            this.pnlGrid.Controls.Add(this.btnChangeEffectButton);
            // 
            // ctlTabControls1 / tabPage1 / BaseTestGrid
            // 
            this.ctlTabControls1.Location = new Point(6, 36);
            this.ctlTabControls1.Size = new Size(886, 620);
            this.ctlTabControls1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            this.ctlTabControls1.Name = "ctlTabControls1";
            this.ctlTabControls1.SelectedIndexChanged += new EventHandler(this.ctlTabControls1_SelectedIndexChanged);
            this.ctlTabControls1.Controls.Add(this.tabPage1);
            this.tabPage1.Text = "第1页";
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.BaseTestGrid);
            this.BaseTestGrid.Name = "BaseTestGrid";
            this.BaseTestGrid.Location = new Point(2, 2);
            this.BaseTestGrid.Size = new Size(700, 500);
            this.BaseTestGrid.isDesign = true;
            this.BaseTestGrid.SizeChanged += new EventHandler(this.BaseTestGrid_SizeChanged);
            this.BaseTestGrid.Click += new EventHandler(this.BaseTestGrid_Click);
            this.BaseTestGrid.MouseUp += new MouseEventHandler(this.BaseTestGrid_MouseUp);
            this.lblPos.AutoSize = true;
            this.lblPos.Name = "lblPos";
            this.lblPos.Text = "(0,0)";
            this.lblPos.TextChanged += new EventHandler(this.lblPos_TextChanged);
            this.btnAddPage.Text = "增加页";
            this.btnAddPage.Location = new Point(6, 662);
            this.btnAddPage.Size = new Size(70, 26);
            this.btnAddPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddPage.Click += new EventHandler(this.btnAddPage_Click);
            this.btnDelPage.Text = "删除页";
            this.btnDelPage.Location = new Point(82, 662);
            this.btnDelPage.Size = new Size(70, 26);
            this.btnDelPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDelPage.Click += new EventHandler(this.btnDelPage_Click);
            this.btnChangeEffectButton.Location = new Point(866, 4);
            this.btnChangeEffectButton.Size = new Size(24, 24);
            this.btnChangeEffectButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnChangeEffectButton.Click += new EventHandler(this.changeEffectButton1_Click);
            // 
            // pnlIconSelect：工具按钮
            // 
            this.pnlIconSelect.Location = new Point(910, 4);
            this.pnlIconSelect.Size = new Size(360, 110);
            this.pnlIconSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlIconSelect.TitleText = "操作";
            this.pnlIconSelect.Paint += new PaintEventHandler(this.pnlIconSelect_Paint);
            ctlImageButton[] arrTool = new ctlImageButton[] { this.m_btnSaveForm, this.m_btnOpenForm, this.m_btnDetailConfig, this.m_btnRePaint, this.m_btnAdd, this.m_btnDel, this.m_btnBorderColor, this.m_btnCellCanEdit, this.m_btnSpanCell, this.btnIn, this.btnLampConfig };
            string[] arrToolText = new string[] { "保存", "打开", "详细设置", "重画", "增加行", "删除", "边框颜色", "可编辑", "合并", "导入", "灯笼设置" };
            for (int i = 0; i < arrTool.Length; i++)
            {
                arrTool[i].Text = arrToolText[i];
                arrTool[i].Size = new Size(64, 34);
                arrTool[i].Location = new Point(6 + (i % 5) * 70, 32 + (i / 5) * 38);
                this.pnlIconSelect.Controls.Add(arrTool[i]);
            }
            this.pnlIconSelect.Height = 32 + 3 * 38 + 4;
            this.m_btnSaveForm.Click += new EventHandler(this.m_btnSaveForm_Click);
            this.m_btnOpenForm.Click += new EventHandler(this.m_btnOpenForm_Click);
            this.m_btnDetailConfig.Click += new EventHandler(this.m_btnDetailConfig_Click);
            this.m_btnRePaint.Click += new EventHandler(this.m_btnRePaint_Click);
            this.m_btnAdd.Click += new EventHandler(this.m_btnAdd_Click);
            this.m_btnDel.Click += new EventHandler(this.m_btnDel_Click);
            this.m_btnBorderColor.Click += new EventHandler(this.m_btnBorderColor_Click);
            this.m_btnCellCanEdit.Click += new EventHandler(this.m_btnCellCanEdit_Click);
            this.m_btnSpanCell.Click += new EventHandler(this.m_btnSpanCell_Click);
            this.btnLampConfig.Click += new EventHandler(this.btnLampConfig_Click);
            // 
            // pnlTime：一天的时间段
            // 
            this.pnlTime.Location = new Point(910, 156);
            this.pnlTime.Size = new Size(360, 200);
            this.pnlTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlTime.TitleText = "时间设置";
            this.cboTimeNum.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 1; i <= 30; i++) this.cboTimeNum.Items.Add(i.ToString());
            this.cboTimeNum.Location = new Point(6, 34);
            this.cboTimeNum.Size = new Size(60, 23);
            this.cboTimeNum.SelectedIndexChanged += new EventHandler(this.cboTimeNum_SelectedIndexChanged);
            this.pnlTime.Controls.Add(this.cboTimeNum);
            TextBox[] arrTime = new TextBox[] { this.txtTime1, this.txtTime2, this.txtTime3, this.txtTime4, this.txtTime5, this.txtTime6, this.txtTime7, this.txtTime8, this.txtTime9, this.txtTime10,
                this.txtTime11, this.txtTime12, this.txtTime13, this.txtTime14, this.txtTime15, this.txtTime16, this.txtTime17, this.txtTime18, this.txtTime19, this.txtTime20,
                this.txtTime21, this.txtTime22, this.txtTime23, this.txtTime24, this.txtTime25, this.txtTime26, this.txtTime27, this.txtTime28, this.txtTime29, this.txtTime30 };
            for (int i = 0; i < arrTime.Length; i++)
            {
                arrTime[i].Name = "txtTime" + (i + 1).ToString();
                arrTime[i].Size = new Size(30, 23);
                arrTime[i].Location = new Point(6 + (i % 10) * 34, 62 + (i / 10) * 27);
                this.pnlTime.Controls.Add(arrTime[i]);
            }
            this.ckb12.Text = "12小时制";
            this.ckb12.Location = new Point(72, 34);
            this.ckb12.Size = new Size(90, 23);
            this.pnlTime.Controls.Add(this.ckb12);
            this.ctlDateTimePicker.Location = new Point(170, 34);
            this.ctlDateTimePicker.Size = new Size(180, 25);
            this.ctlDateTimePicker.ValueChange += new ctlCustomDateTimePick.ValueChangeHandler(this.dateTimePicker1_ValueChanged);
            this.ctlDateTimePicker.DropDown += new ctlCustomDateTimePick.DropDownHandler(this.dateTimePicker1_DropDown);
            this.pnlTime.Controls.Add(this.ctlDateTimePicker);
            ctlCustomButton[] arrTimeBtn = new ctlCustomButton[] { this.btnSetTimeConfig, this.btnSetDateConfig, this.btnClearDateBinding, this.button1 };
            string[] arrTimeBtnText = new string[] { "设置时间格", "设置日期格", "清除日期绑定", "绑定时间" };
            for (int i = 0; i < arrTimeBtn.Length; i++)
            {
                arrTimeBtn[i].Text = arrTimeBtnText[i];
                arrTimeBtn[i].Size = new Size(84, 26);
                arrTimeBtn[i].Location = new Point(6 + i * 88, 148);
                this.pnlTime.Controls.Add(arrTimeBtn[i]);
            }
            this.btnSetTimeConfig.Click += new EventHandler(this.btnSetTimeConfig_Click);
            this.btnSetDateConfig.Click += new EventHandler(this.btnSetDateConfig_Click);
            this.btnClearDateBinding.Click += new EventHandler(this.btnClearDateBinding_Click);
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // pnlBigCell：表格行列与组合格子
            // 
            this.pnlBigCell.Location = new Point(910, 362);
            this.pnlBigCell.Size = new Size(360, 150);
            this.pnlBigCell.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlBigCell.TitleText = "组合格子";
            Control[] arrBig = new Control[] { this.lblrows, this.txtRowNum, this.lblRowNum, this.lblcolumns, this.txtColNum, this.lblColNum,
                this.lblBRows, this.txtBrows, this.lblBRowsCount, this.lblBcolumns, this.txtBcolumns, this.lblBColumnsCount };
            string[] arrBigText = new string[] { "行数", "", "", "列数", "", "", "组合行", "", "", "组合列", "", "" };
            for (int i = 0; i < arrBig.Length; i++)
            {
                arrBig[i].Text = arrBigText[i];
                arrBig[i].Size = new Size(i % 3 == 1 ? 50 : 56, 23);
                arrBig[i].Location = new Point(6 + (i % 3) * 60 + (i / 6) * 180, 34 + ((i / 3) % 2) * 28);
                this.pnlBigCell.Controls.Add(arrBig[i]);
            }
            this.btnBigCell.Text = "设置组合格子";
            this.btnBigCell.Location = new Point(6, 94);
            this.btnBigCell.Size = new Size(100, 26);
            this.btnBigCell.Click += new EventHandler(this.btnBigCell_Click);
            this.pnlBigCell.Controls.Add(this.btnBigCell);
            this.ckbAddThingsFuction.Text = "事件功能";
            this.ckbFastDown.Text = "快捷降温";
            this.ckblandscapeThings.Text = "事件横排";
            CheckBox[] arrCkb = new CheckBox[] { this.ckbAddThingsFuction, this.ckbFastDown, this.ckblandscapeThings };
            for (int i = 0; i < arrCkb.Length; i++)
            {
                arrCkb[i].Size = new Size(84, 23);
                arrCkb[i].Location = new Point(112 + i * 84, 96);
                this.pnlBigCell.Controls.Add(arrCkb[i]);
            }
            // 
            // ctlRecordPanel：刻度（StyleGrid）与时间数据（BaseDateGrid）
            // 
            this.ctlRecordPanel.Location = new Point(910, 518);
            this.ctlRecordPanel.Size = new Size(360, 186);
            this.ctlRecordPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ctlRecordPanel.TitleText = "刻度设置";
            this.ctlRecordPanel.AutoScroll = true;
            this.StyleGrid.Name = "StyleGrid";
            this.StyleGrid.Stlye = 1;
            this.StyleGrid.Location = new Point(4, 34);
            this.StyleGrid.Size = new Size(350, 80);
            this.StyleGrid.DefautLoad();
            this.StyleGrid.StyleValueChange += new EventHandler(this.StyleGrid_ValueChange);
            this.BaseDateGrid.Name = "BaseDateGrid";
            this.BaseDateGrid.Location = new Point(4, 118);
            this.BaseDateGrid.Size = new Size(260, 60);
            this.BaseDateGrid.ColumnsCount = 1;
            this.btnSaveData.Text = "保存刻度";
            this.btnSaveData.Location = new Point(270, 118);
            this.btnSaveData.Size = new Size(80, 26);
            this.btnSaveData.Click += new EventHandler(this.btnSaveData_Click);
            this.ctlRecordPanel.Controls.Add(this.StyleGrid);
            this.ctlRecordPanel.Controls.Add(this.BaseDateGrid);
            this.ctlRecordPanel.Controls.Add(this.btnSaveData);
            // 
            // ctlSettingPanel：字体与格式
            // 
            this.ctlSettingPanel.Location = new Point(4, 708);
            this.ctlSettingPanel.Size = new Size(900, 64);
            this.ctlSettingPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ctlSettingPanel.TitleHeight = 0;
            this.ctlSettingPanel.Paint += new PaintEventHandler(this.ctlSettingPanel_PanelPainting);
            this.lblFont.Text = "字体";
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new Point(6, 8);
            this.cboSelectFont.Location = new Point(44, 4);
            this.cboSelectFont.Size = new Size(140, 23);
            this.cboSelectFont.SelectedIndexChanged += new EventHandler(this.cboSelectFont_SelectedIndexChanged);
            this.lblFontSize.Text = "字号";
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new Point(192, 8);
            this.cboSelectFontSize.Location = new Point(230, 4);
            this.cboSelectFontSize.Size = new Size(70, 23);
            this.cboSelectFontSize.SelectedIndexChanged += new EventHandler(this.cboSelectFontSize_SelectedIndexChanged_1);
            this.m_rdbTop.Text = "上";
            this.m_rdbMiddle.Text = "中";
            this.m_rdbBottom.Text = "下";
            RadioButton[] arrRdb = new RadioButton[] { this.m_rdbTop, this.m_rdbMiddle, this.m_rdbBottom };
            for (int i = 0; i < arrRdb.Length; i++)
            {
                arrRdb[i].Size = new Size(40, 23);
                arrRdb[i].Location = new Point(310 + i * 42, 4);
            }
            this.m_rdbMiddle.Checked = true;
            this.ctlCustomButton2.Text = "合并设置";
            this.ctlCustomButton2.Location = new Point(450, 4);
            this.ctlCustomButton2.Size = new Size(80, 24);
            this.ctlCustomButton2.Click += new EventHandler(this.ctlCustomButton2_Click);
            this.toolStripButtonBold.Text = "B";
            this.toolStripButtonItalic.Text = "I";
            this.toolStripButtonUnderline.Text = "U";
            this.toolStripButtonSuperScript.Text = "上标";
            this.toolStripButtonNormalScript.Text = "正常";
            this.toolStripButtonSubScript.Text = "下标";
            this.toolStripButtonLeft.Text = "左";
            this.toolStripButtonCenter.Text = "中";
            this.toolStripButtonRight.Text = "右";
            this.toolStripSplitButtonForegroundColor.Text = "文字颜色";
            this.toolStripSplitButtonBackgroundColor.Text = "背景颜色";
            this.toolStripButtonBold.Click += new EventHandler(this.toolStripButtonBold_Click);
            this.toolStripButtonItalic.Click += new EventHandler(this.toolStripButtonItalic_Click);
            this.toolStripButtonUnderline.Click += new EventHandler(this.toolStripButtonUnderline_Click);
            this.toolStripButtonSuperScript.Click += new EventHandler(this.toolStripButtonSuperScript_Click);
            this.toolStripButtonNormalScript.Click += new EventHandler(this.toolStripButtonNormalScript_Click);
            this.toolStripButtonSubScript.Click += new EventHandler(this.toolStripButtonSubScript_Click);
            this.toolStripButtonLeft.Click += new EventHandler(this.toolStripButCellMiddleLeft_Click);
            this.toolStripButtonCenter.Click += new EventHandler(this.toolStripButCellMiddleCenter_Click);
            this.toolStripButtonRight.Click += new EventHandler(this.toolStripButCellMiddleRight_Click);
            this.toolStripSplitButtonForegroundColor.ButtonClick += new EventHandler(this.toolStripButtonForegroundColor_Click);
            this.toolStripSplitButtonBackgroundColor.ButtonClick += new EventHandler(this.toolStripButtonBackgroundColor_Click);
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Location = new Point(6, 34);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButtonBold, this.toolStripButtonItalic, this.toolStripButtonUnderline,
                this.toolStripButtonSuperScript, this.toolStripButtonNormalScript, this.toolStripButtonSubScript, this.toolStripButtonLeft,
                this.toolStripButtonCenter, this.toolStripButtonRight, this.toolStripSplitButtonForegroundColor, this.toolStripSplitButtonBackgroundColor });
            this.ctlSettingPanel.Controls.AddRange(new Control[] { this.lblFont, this.cboSelectFont, this.lblFontSize, this.cboSelectFontSize,
                this.m_rdbTop, this.m_rdbMiddle, this.m_rdbBottom, this.ctlCustomButton2, this.toolStrip1 });
            // 
            // frmDesignForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1276, 776);
            this.Text = "三测表设计";
            this.Name = "frmDesignForm";
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlIconSelect);
            this.Controls.Add(this.pnlTime);
            this.Controls.Add(this.pnlBigCell);
            this.Controls.Add(this.ctlRecordPanel);
            this.Controls.Add(this.ctlSettingPanel);
            this.Load += new EventHandler(this.test_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmDesignForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.test_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

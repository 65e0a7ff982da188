/*
 * Builds the no-capture-card ultrasound workstation form in code and wires its controls to
 * clsCtlBultrasoundWorkStation, which CreateController makes and the Controller property returns.
 * On load the controller sets up the bar, the image slots and the check parts, clears the report
 * and fills the lists. Picking a row in any of the three lists passes its Tag to the controller
 * and updates m_strReportID. m_objGetReport reads the report back out of the fields, and printing
 * runs through a PrintDocument whose events call the controller. frmHeartMeasure keeps the heart
 * values in a window that hides instead of closing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;
using UtilityLibrary.WinControls;

namespace jalmeDor.Ris.Opr.US_NoCaptor.Gui
{
    /// <summary>
    /// 超声工作站 (无采集卡): the view of clsCtlBultrasoundWorkStation, which no file of this part held; written from the
    /// controller's uses: the request/registered/finished lists in an Outlook-style bar, the patient and request fields, the
    /// findings and prompts, eight image slots (chk0..7, pic0..7, lbl0..7, llbl0..7) the controller fills from image files,
    /// the check-part list and the heart measurements (m_objForm). Save, commit, re-use, new and print go to the controller.
    /// </summary>
    public class frmBultrasoundWorkStation : frmMDI_Child_Base
    {
        #region 控件
        internal OutlookBar outlookBar;
        internal ListView lsvApplyList, lsvRegisterList, lsvFinishList, m_lsvCheckPartList;
        internal TabControl tabControl;
        internal TextBox m_txtName, m_txtAge, m_txtBultraSoundID, m_txtCheckPart, m_txtCardID, m_txtInPatientID, m_txtBedNO, m_txtApplyID,
            m_txtDeliverOrganism, m_txtTel, m_txtAddress;
        internal ctlTextBoxItemSelected m_txtDept, m_txtApplyDoctor, m_txtReportDoctor;
        internal ctlRichTextBox m_txtPatholoySaw, m_txtPatholoyDiagnoses;
        internal ComboBox m_cboSex, m_cboAge, m_cboInType, m_cboNegative, m_cboFontSize;
        internal DateTimePicker m_dtpRecordDate, m_dtpDeliverDate;
        internal NumericUpDown m_objNumPositive, m_objNumHeart;
        internal Label m_lblNewInfo;
        internal Button m_btnNew, m_btnSave, m_btnCommit, m_btnReUse, m_btnPrint, m_btnClose;
        internal CheckBox chk0, chk1, chk2, chk3, chk4, chk5, chk6, chk7;
        internal PictureBox pic0, pic1, pic2, pic3, pic4, pic5, pic6, pic7;
        internal Label lbl0, lbl1, lbl2, lbl3, lbl4, lbl5, lbl6, lbl7;
        internal LinkLabel llbl0, llbl1, llbl2, llbl3, llbl4, llbl5, llbl6, llbl7;
        private PrintDocument m_printDocument;
        #endregion

        #region 状态
        /// <summary>当前报告ID</summary>
        internal string m_strReportID = string.Empty;
        /// <summary>
        /// Filled on load from clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.
        /// </summary>
        internal string m_strHjalririaID = string.Empty;
        /// <summary>"1": the heart measurements (m_objForm) are part of the report</summary>
        internal string m_strStatus = "0";
        /// <summary>
        /// The list row last selected; m_objGetReport takes the status and patient ID from its Tag
        /// when that Tag is a report.
        /// </summary>
        internal ListViewItem m_objCurrentItem;
        /// <summary>心脏测量 (会诊重要信息)</summary>
        internal frmHeartMeasure m_objForm = new frmHeartMeasure();
        #endregion

        public frmBultrasoundWorkStation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the controller and hands it this form; the Controller property casts
        /// objController back, so it must be a clsCtlBultrasoundWorkStation.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtlBultrasoundWorkStation();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtlBultrasoundWorkStation Controller
        {
            get { return (clsCtlBultrasoundWorkStation)objController; }
        }

        #region 布局
        /// <summary>
        /// Builds a details-view list with full-row selection, grid lines and one 80-pixel column
        /// per header, in the order given.
        /// </summary>
        private static ListView s_lsvNew(params string[] p_arrCol)
        {
            ListView lsv = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, GridLines = true };
            foreach (string strCol in p_arrCol) lsv.Columns.Add(strCol, 80);
            return lsv;
        }

        /// <summary>
        /// Lays out everything in code: the three lists sit in an Outlook bar on the left, the
        /// button strip at the bottom and a tab control fills the rest. Report fields are listed as
        /// label/control pairs in arrRow and added two at a time to a six-column table, so each row
        /// holds three pairs. The eight image slots fill a 4x2 grid at column i % 4 and row i / 4,
        /// so slot 5 sits at column 1, row 1, and each delete link keeps its slot index in Tag.
        /// </summary>
        private void InitializeComponent()
        {
            Text = "超声工作站";
            ClientSize = new Size(1280, 800);

            lsvApplyList = s_lsvNew("申请号", "姓名", "性别", "年龄", "检查部位");
            lsvRegisterList = s_lsvNew("序号", "类别", "超声号", "姓名", "性别", "年龄");
            lsvFinishList = s_lsvNew("超声号", "姓名", "性别", "年龄", "检查部位");
            outlookBar = new OutlookBar { Dock = DockStyle.Left, Width = 330 };
            outlookBar.Bands.Add(new OutlookBarBand { Text = "申请人员列表", ChildControl = lsvApplyList });
            outlookBar.Bands.Add(new OutlookBarBand { Text = "登记人员列表", ChildControl = lsvRegisterList });
            outlookBar.Bands.Add(new OutlookBarBand { Text = "完成检查名单", ChildControl = lsvFinishList });

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            m_btnNew = new Button { Text = "新建" };
            m_btnSave = new Button { Text = "保存" };
            m_btnCommit = new Button { Text = "提交" };
            m_btnReUse = new Button { Text = "复用" };
            m_btnPrint = new Button { Text = "打印" };
            m_btnClose = new Button { Text = "关闭" };
            pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { m_btnNew, m_btnSave, m_btnCommit, m_btnReUse, m_btnPrint, m_btnClose });

            tabControl = new TabControl { Dock = DockStyle.Fill };
            TabPage tbpReport = new TabPage("报告");
            TabPage tbpImage = new TabPage("图像");
            TabPage tbpPart = new TabPage("检查部位");
            tabControl.TabPages.AddRange(new TabPage[] { tbpReport, tbpImage, tbpPart });

            // 报告页: patient and request fields (two columns of label/box rows), findings and prompts
            TableLayoutPanel tlpInfo = new TableLayoutPanel { Dock = DockStyle.Top, Height = 230, ColumnCount = 6, AutoScroll = true };
            for (int i = 0; i < 3; i++)
            {
                tlpInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
                tlpInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33));
            }
            m_txtBultraSoundID = new TextBox();
            m_txtCardID = new TextBox();
            m_txtName = new TextBox();
            m_cboSex = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            m_cboSex.Items.AddRange(new object[] { "男", "女" });
            m_txtAge = new TextBox { Width = 50 };
            m_cboAge = new ComboBox { Width = 50 };
            m_cboAge.Items.AddRange(new object[] { "岁", "月", "天" });
            m_cboInType = new ComboBox();
            m_cboInType.Items.AddRange(new object[] { "门诊", "住院", "体检" });
            m_txtInPatientID = new TextBox();
            m_txtBedNO = new TextBox();
            m_txtApplyID = new TextBox();
            m_txtDept = new ctlTextBoxItemSelected();
            m_txtApplyDoctor = new ctlTextBoxItemSelected();
            m_txtReportDoctor = new ctlTextBoxItemSelected();
            m_txtCheckPart = new TextBox();
            m_txtDeliverOrganism = new TextBox();
            m_txtTel = new TextBox();
            m_txtAddress = new TextBox();
            m_dtpRecordDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm" };
            m_dtpDeliverDate = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm" };
            m_cboNegative = new ComboBox();
            m_cboNegative.Items.AddRange(new object[] { "阴性", "阳性" });
            m_objNumPositive = new NumericUpDown();
            m_objNumHeart = new NumericUpDown();
            m_cboFontSize = new ComboBox();
            m_cboFontSize.Items.AddRange(new object[] { "9", "10", "11", "12", "14" });
            m_cboFontSize.Text = "10";
            m_lblNewInfo = new Label { Text = "新登记", ForeColor = Color.Red, AutoSize = true };
            FlowLayoutPanel pnlAge = new FlowLayoutPanel { AutoSize = true, Margin = Padding.Empty };
            pnlAge.Controls.Add(m_txtAge);
            pnlAge.Controls.Add(m_cboAge);
            object[] arrRow =
            {
                "超声号", m_txtBultraSoundID, "诊疗卡号", m_txtCardID, "姓名", m_txtName,
                "性别", m_cboSex, "年龄", pnlAge, "类别", m_cboInType,
                "住院号", m_txtInPatientID, "床号", m_txtBedNO, "申请单号", m_txtApplyID,
                "申请科室", m_txtDept, "申请医师", m_txtApplyDoctor, "报告医师", m_txtReportDoctor,
                "检查部位", m_txtCheckPart, "临床诊断", m_txtDeliverOrganism, "电话", m_txtTel,
                "检查时间", m_dtpRecordDate, "申请时间", m_dtpDeliverDate, "地址", m_txtAddress,
                "阴阳性", m_cboNegative, "阳性数", m_objNumPositive, "心率", m_objNumHeart,
                "打印字号", m_cboFontSize, "", m_lblNewInfo
            };
            for (int i = 0; i < arrRow.Length; i += 2)
            {
                tlpInfo.Controls.Add(new Label { Text = (string)arrRow[i], AutoSize = true, Anchor = AnchorStyles.Left });
                System.Windows.Forms.Control ctl = (System.Windows.Forms.Control)arrRow[i + 1];
                if (!(ctl is Label) && !(ctl is FlowLayoutPanel)) ctl.Dock = DockStyle.Fill;
                tlpInfo.Controls.Add(ctl);
            }
            // the report's data fields: 新建 (m_mthClearControlData) clears the controls whose AccessibleName starts with "0"
            foreach (System.Windows.Forms.Control ctl in new System.Windows.Forms.Control[] { m_txtBultraSoundID, m_txtCardID, m_txtName, m_txtAge,
                m_txtInPatientID, m_txtBedNO, m_txtApplyID, m_txtDept, m_txtApplyDoctor, m_txtCheckPart, m_txtDeliverOrganism, m_txtTel, m_txtAddress,
                m_dtpRecordDate, m_dtpDeliverDate })
            {
                ctl.AccessibleName = "0";
            }
            m_txtPatholoySaw = new ctlRichTextBox { Dock = DockStyle.Fill, AccessibleName = "0" };
            m_txtPatholoyDiagnoses = new ctlRichTextBox { Dock = DockStyle.Fill, AccessibleName = "0" };
            SplitContainer splText = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            GroupBox gbSaw = new GroupBox { Text = "超声所见", Dock = DockStyle.Fill };
            gbSaw.Controls.Add(m_txtPatholoySaw);
            GroupBox gbTip = new GroupBox { Text = "超声提示", Dock = DockStyle.Fill };
            gbTip.Controls.Add(m_txtPatholoyDiagnoses);
            splText.Panel1.Controls.Add(gbSaw);
            splText.Panel2.Controls.Add(gbTip);
            tbpReport.Controls.Add(splText);
            tbpReport.Controls.Add(tlpInfo);

            // 图像页: eight slots
            TableLayoutPanel tlpImage = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 2 };
            for (int i = 0; i < 4; i++) tlpImage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            for (int i = 0; i < 2; i++) tlpImage.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            CheckBox[] arrChk = new CheckBox[8];
            PictureBox[] arrPic = new PictureBox[8];
            Label[] arrLbl = new Label[8];
            LinkLabel[] arrLlbl = new LinkLabel[8];
            for (int i = 0; i < 8; i++)
            {
                Panel pnlSlot = new Panel { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
                arrPic[i] = new PictureBox { Name = "pic" + i, Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
                FlowLayoutPanel pnlBar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 24 };
                arrChk[i] = new CheckBox { Name = "chk" + i, Text = "选择", AutoSize = true };
                arrLbl[i] = new Label { Name = "lbl" + i, Text = "图像" + (i + 1), AutoSize = true };
                arrLlbl[i] = new LinkLabel { Name = "llbl" + i, Text = "删除", AutoSize = true, Tag = i };
                pnlBar.Controls.AddRange(new System.Windows.Forms.Control[] { arrChk[i], arrLbl[i], arrLlbl[i] });
                pnlSlot.Controls.Add(arrPic[i]);
                pnlSlot.Controls.Add(pnlBar);
                tlpImage.Controls.Add(pnlSlot, i % 4, i / 4);
                arrLlbl[i].LinkClicked += m_llblDelete_LinkClicked;
            }
            chk0 = arrChk[0]; chk1 = arrChk[1]; chk2 = arrChk[2]; chk3 = arrChk[3]; chk4 = arrChk[4]; chk5 = arrChk[5]; chk6 = arrChk[6]; chk7 = arrChk[7];
            pic0 = arrPic[0]; pic1 = arrPic[1]; pic2 = arrPic[2]; pic3 = arrPic[3]; pic4 = arrPic[4]; pic5 = arrPic[5]; pic6 = arrPic[6]; pic7 = arrPic[7];
            lbl0 = arrLbl[0]; lbl1 = arrLbl[1]; lbl2 = arrLbl[2]; lbl3 = arrLbl[3]; lbl4 = arrLbl[4]; lbl5 = arrLbl[5]; lbl6 = arrLbl[6]; lbl7 = arrLbl[7];
            llbl0 = arrLlbl[0]; llbl1 = arrLlbl[1]; llbl2 = arrLlbl[2]; llbl3 = arrLlbl[3]; llbl4 = arrLlbl[4]; llbl5 = arrLlbl[5]; llbl6 = arrLlbl[6]; llbl7 = arrLlbl[7];
            tbpImage.Controls.Add(tlpImage);

            m_lsvCheckPartList = s_lsvNew("部位ID", "部位名称");
            m_lsvCheckPartList.Dock = DockStyle.Fill;
            m_lsvCheckPartList.DoubleClick += m_lsvCheckPartList_DoubleClick;
            tbpPart.Controls.Add(m_lsvCheckPartList);

            Controls.Add(tabControl);
            Controls.Add(outlookBar);
            Controls.Add(pnlButtons);

            m_printDocument = new PrintDocument();
            m_printDocument.BeginPrint += delegate { Controller.m_mthInitialPrintData(); };
            m_printDocument.PrintPage += delegate (object sender, PrintPageEventArgs e) { Controller.m_mthPrintPage(e); };
            m_printDocument.EndPrint += delegate { Controller.m_mthEndPrint(); };

            Load += frmBultrasoundWorkStation_Load;
            m_btnNew.Click += delegate { Controller.m_mthClearAllInfo(); };
            m_btnSave.Click += delegate { Controller.m_mthSave(false); };
            m_btnCommit.Click += delegate { Controller.m_mthCommit(); };
            m_btnReUse.Click += delegate { Controller.m_mthReUse(); };
            m_btnPrint.Click += m_btnPrint_Click;
            m_btnClose.Click += delegate { Close(); };
            lsvApplyList.SelectedIndexChanged += m_lsvList_SelectedIndexChanged;
            lsvRegisterList.SelectedIndexChanged += m_lsvList_SelectedIndexChanged;
            lsvFinishList.SelectedIndexChanged += m_lsvList_SelectedIndexChanged;
        }
        #endregion

        private void frmBultrasoundWorkStation_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets up the controller's bar, image slots and check parts, clears the report,
                // then fills the patient and request lists. An exception stops the remaining steps
                // and is only logged.
                m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                Controller.m_mthInitOutLookBar();
                Controller.m_mthInitImageControl();
                Controller.m_mthGetCheckParts();
                Controller.m_mthClearAllInfo();
                Controller.m_mthShowPatientList();
                Controller.m_mthShowApplyList();
                m_txtReportDoctor.Text = LoginInfo.m_strEmpName;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        private void m_lsvList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lsv = sender as ListView;
            // Deselecting also raises this event with no item selected; that case is ignored, so
            // the previous m_objCurrentItem stays.
            if (lsv == null || lsv.SelectedItems.Count == 0) return;
            m_objCurrentItem = lsv.SelectedItems[0];
            // The controller gets every selected Tag first. An apply request is then loaded as a
            // request and a report as a report. m_strReportID is emptied for any Tag that is not a
            // report, so a save from a request row carries no report ID.
            Controller.m_mthSaveObjectFormTag(m_objCurrentItem.Tag);
            if (m_objCurrentItem.Tag is clsBultraSoundApplyVO)
            {
                Controller.m_mthSetApply((clsBultraSoundApplyVO)m_objCurrentItem.Tag);
            }
            clsUltraSoundReport objReport = m_objCurrentItem.Tag as clsUltraSoundReport;
            if (objReport != null) Controller.m_mthSetReport(objReport);
            m_strReportID = objReport == null ? string.Empty : objReport.m_strReportID;
        }

        /// <summary>双击部位: appends it to the check part box.</summary>
        private void m_lsvCheckPartList_DoubleClick(object sender, EventArgs e)
        {
            if (m_lsvCheckPartList.SelectedItems.Count == 0) return;
            // The part name is the second column when there is one, otherwise the item text. It is
            // appended with '+', so part A followed by part B gives "A+B".
            string strPart = m_lsvCheckPartList.SelectedItems[0].SubItems.Count > 1 ? m_lsvCheckPartList.SelectedItems[0].SubItems[1].Text : m_lsvCheckPartList.SelectedItems[0].Text;
            m_txtCheckPart.Text = m_txtCheckPart.Text.Trim().Length == 0 ? strPart : m_txtCheckPart.Text.Trim() + "+" + strPart;
        }

        private void m_llblDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The slot index stored in the link's Tag picks the picture box; clearing its Image
            // and Tag empties that slot, and nothing else is changed here.
            int intSlot = (int)((LinkLabel)sender).Tag;
            PictureBox[] arrPic = { pic0, pic1, pic2, pic3, pic4, pic5, pic6, pic7 };
            arrPic[intSlot].Image = null;
            arrPic[intSlot].Tag = null;
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview dialog drives the PrintDocument, so BeginPrint, PrintPage and
                // EndPrint reach the controller from the preview. The dialog is disposed once it
                // closes.
                using (PrintPreviewDialog dlg = new PrintPreviewDialog { Document = m_printDocument })
                {
                    dlg.ShowDialog(this);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        /// <summary>Sorts a list by column p_intColumn (text order).</summary>
        internal void m_mthSort(ListView p_lsv, int p_intColumn)
        {
            // Replaces any earlier sorter. Sorting is by text in the current culture, so numbers
            // sort as strings, with "10" before "9".
            p_lsv.ListViewItemSorter = new clsListColumnSorter(p_intColumn);
            p_lsv.Sort();
        }

        private class clsListColumnSorter : IComparer
        {
            private readonly int m_intColumn;
            public clsListColumnSorter(int p_intColumn) { m_intColumn = p_intColumn; }
            public int Compare(object x, object y)
            {
                ListViewItem a = (ListViewItem)x, b = (ListViewItem)y;
                // A row with fewer subitems than the column index counts as empty text and sorts
                // ahead of the others.
                string sa = a.SubItems.Count > m_intColumn ? a.SubItems[m_intColumn].Text : string.Empty;
                string sb = b.SubItems.Count > m_intColumn ? b.SubItems[m_intColumn].Text : string.Empty;
                return string.Compare(sa, sb, StringComparison.CurrentCulture);
            }
        }

        /// <summary>The report as the fields give it.</summary>
        internal clsUltraSoundReport m_objGetReport()
        {
            // Builds a new report from the fields. The report date is this machine's clock at call
            // time and the report doctor is always the logged-in user. Age joins number and unit,
            // so "35" and "岁" give "35岁". The heart setting is 1 only when m_strStatus is "1".
            // Status and patient ID carry over from the selected row's report, or are 0 and empty
            // when there is none.
            clsUltraSoundReport objReport = new clsUltraSoundReport();
            objReport.m_dtmCheckDate = m_dtpRecordDate.Value;
            objReport.m_dtmApplyDate = m_dtpDeliverDate.Value;
            objReport.m_dtmReportDate = DateTime.Now;
            // Convert.ToInt32 rounds the decimal to the nearest whole number, with halves going to
            // the even number, so 72.5 gives 72.
            objReport.m_intHeartNumber = Convert.ToInt32(m_objNumHeart.Value);
            objReport.m_intHeartSetting = m_strStatus == "1" ? 1 : 0;
            objReport.m_intPositiveNumber = Convert.ToInt32(m_objNumPositive.Value);
            clsUltraSoundReport objOldReport = m_objCurrentItem == null ? null : m_objCurrentItem.Tag as clsUltraSoundReport;
            objReport.m_intStatus = objOldReport == null ? 0 : objOldReport.m_intStatus;
            objReport.m_strAddress = m_txtAddress.Text;
            objReport.m_strAge = m_txtAge.Text + m_cboAge.Text;
            objReport.m_strApplyDoctor = m_txtApplyDoctor.SelectedText;
            objReport.m_strApplyDoctorID = m_txtApplyDoctor.SelectedValue;
            objReport.m_strApplyID = m_txtApplyID.Text;
            objReport.m_strBedNo = m_txtBedNO.Text;
            objReport.m_strCheckPart = m_txtCheckPart.Text;
            objReport.m_strClinicalDiano = m_txtDeliverOrganism.Text;
            objReport.m_strDepName = m_txtDept.SelectedText;
            objReport.m_strDeptID = m_txtDept.SelectedValue;
            objReport.m_strInPatientID = m_txtInPatientID.Text;
            objReport.m_strOtherID = m_txtBultraSoundID.Text;
            objReport.m_strPatientCardID = m_txtCardID.Text;
            objReport.m_strPatientID = objOldReport == null ? string.Empty : objOldReport.m_strPatientID;
            objReport.m_strPatientName = m_txtName.Text;
            objReport.m_strReportDoctor = LoginInfo.m_strEmpName;
            objReport.m_strReportDoctorID = LoginInfo.m_strEmpID;
            objReport.m_strSex = m_cboSex.Text;
            objReport.m_strSourceType = m_cboInType.Text;
            objReport.m_strTelephone = m_txtTel.Text;
            objReport.m_strUltrasoundFindings = m_txtPatholoySaw.Text;
            objReport.m_strUltrasoundPrompts = m_txtPatholoyDiagnoses.Text;
            objReport.m_strReportID = m_strReportID;
            return objReport;
        }
    }

    /// <summary>
    /// 心脏测量 (会诊重要信息): the heart measurements the report prints (AO, LA, LV, EF, ...), the valve regurgitation
    /// (qhyfx) and mitral valve (MV) findings, and whether they print (m_chkprint).
    /// </summary>
    public class frmHeartMeasure : Form
    {
        internal NumericUpDown AO, AO1, LA, LA1, LV, LVIDd, LVIDs, IVS, IVSd, LVPW, LVPWd, LVMW, RV, RV1, RA, RVOT, PA, PA1,
            EDV, ESV, SV, EF, EPSS, MVe, MVa, TVe, TVa, fl1, fl2, fl3, fl4;
        internal ComboBox qhyfx, MV;
        internal CheckBox m_chkprint;

        public frmHeartMeasure()
        {
            // Builds one label and one NumericUpDown per name, each with one decimal place and a
            // range of 0 to 10000, in an eight-column table, so four label/box pairs share a row.
            // The position in arrName decides which field each box is assigned to below.
            Text = "心脏测量";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(640, 420);
            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 8, AutoScroll = true };
            string[] arrName = { "AO", "AO1", "LA", "LA1", "LV", "LVIDd", "LVIDs", "IVS", "IVSd", "LVPW", "LVPWd", "LVMW", "RV", "RV1", "RA", "RVOT",
                "PA", "PA1", "EDV", "ESV", "SV", "EF", "EPSS", "MVe", "MVa", "TVe", "TVa", "fl1", "fl2", "fl3", "fl4" };
            NumericUpDown[] arrNum = new NumericUpDown[arrName.Length];
            for (int i = 0; i < arrName.Length; i++)
            {
                arrNum[i] = new NumericUpDown { Name = arrName[i], DecimalPlaces = 1, Maximum = 10000, Width = 70, AccessibleName = "0" };
                tlp.Controls.Add(new Label { Text = arrName[i], AutoSize = true, Anchor = AnchorStyles.Left });
                tlp.Controls.Add(arrNum[i]);
            }
            AO = arrNum[0]; AO1 = arrNum[1]; LA = arrNum[2]; LA1 = arrNum[3]; LV = arrNum[4]; LVIDd = arrNum[5]; LVIDs = arrNum[6]; IVS = arrNum[7];
            IVSd = arrNum[8]; LVPW = arrNum[9]; LVPWd = arrNum[10]; LVMW = arrNum[11]; RV = arrNum[12]; RV1 = arrNum[13]; RA = arrNum[14]; RVOT = arrNum[15];
            PA = arrNum[16]; PA1 = arrNum[17]; EDV = arrNum[18]; ESV = arrNum[19]; SV = arrNum[20]; EF = arrNum[21]; EPSS = arrNum[22]; MVe = arrNum[23];
            MVa = arrNum[24]; TVe = arrNum[25]; TVa = arrNum[26]; fl1 = arrNum[27]; fl2 = arrNum[28]; fl3 = arrNum[29]; fl4 = arrNum[30];
            qhyfx = new ComboBox { Name = "qhyfx", AccessibleName = "0" };
            qhyfx.Items.AddRange(new object[] { "无", "轻度", "中度", "重度" });
            MV = new ComboBox { Name = "MV", AccessibleName = "0" };
            MV.Items.AddRange(new object[] { "正常", "狭窄", "关闭不全" });
            m_chkprint = new CheckBox { Text = "打印心脏测量", AutoSize = true };
            tlp.Controls.Add(new Label { Text = "返流", AutoSize = true });
            tlp.Controls.Add(qhyfx);
            tlp.Controls.Add(new Label { Text = "MV", AutoSize = true });
            tlp.Controls.Add(MV);
            tlp.Controls.Add(m_chkprint);
            Controls.Add(tlp);
            // A close by the user only hides the window, so the single instance held by the
            // workstation keeps its values for the next time it is shown; other close reasons
            // close it as usual.
            FormClosing += delegate (object sender, FormClosingEventArgs e) { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
        }
    }

    /// <summary>报告标题选择 (frmTitle): the controller keeps one; nothing in this part shows it.</summary>
    public class frmSelectedTitle : Form
    {
    }
}

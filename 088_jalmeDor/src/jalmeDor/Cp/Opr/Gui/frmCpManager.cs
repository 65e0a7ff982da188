using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径管理 (clsCtl_CpManager 的界面): 左侧病区列表 m_lsvDept, 中间床位图 m_lsvBedInfo(按科室 m_txtDeptName、
    /// 床位类型 m_cboBedType 过滤), 右侧所选病人的路径(lblCpName/lblCpDiag/lblIcd)及阶段进度 lsvCpProcess,
    /// 回访满意度 m_cboSatisfaction; 右键菜单做入径、生成医嘱、变异录入、护理/诊疗工作记录、退出路径、下一阶段等.
    /// m_intType (0-4) 为打开时预选的工作类型, m_strDEPTID_CHR 为初始选中的病区.
    /// </summary>
    public class frmCpManager : frmMDI_Child_Base
    {
        private clsCtl_CpManager m_objController;

        #region 控制器使用的字段
        public int m_intType = 0;
        public string m_strDEPTID_CHR = string.Empty;
        internal ListView m_lsvDept;
        internal ListView m_lsvBedInfo;
        internal ListView lsvCpProcess;
        internal ctlTextBoxItemSelected m_txtDeptName;
        internal ComboBox m_cboBedType;
        internal ComboBox m_cboSatisfaction;
        internal Label m_lblPatientArea;
        internal Label m_lblBedNumber;
        internal Label m_lblEmptyBedNumber;
        internal Label lblSelectedPat;
        internal Label lblCpName;
        internal Label lblCpDiag;
        internal Label lblIcd;
        internal ToolStripMenuItem toolsmNodeOrder;
        internal ToolStripMenuItem toolsmVariaEntry;
        internal ToolStripMenuItem toolsmNurseMark;
        internal ToolStripMenuItem toolsmCureMark;
        #endregion

        private ImageList m_imgBed;

        public frmCpManager()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_CpManager();
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        }

        #region 界面
        private void InitializeComponent()
        {
            this.m_lsvDept = new ListView();
            this.m_lsvBedInfo = new ListView();
            this.lsvCpProcess = new ListView();
            this.m_txtDeptName = new ctlTextBoxItemSelected();
            this.m_cboBedType = new ComboBox();
            this.m_cboSatisfaction = new ComboBox();
            this.m_lblPatientArea = new Label();
            this.m_lblBedNumber = new Label();
            this.m_lblEmptyBedNumber = new Label();
            this.lblSelectedPat = new Label();
            this.lblCpName = new Label();
            this.lblCpDiag = new Label();
            this.lblIcd = new Label();
            this.m_imgBed = new ImageList();

            //床位图标: 控制器按状态/性别/护理级别取 0-32 号图, 图片资源缺失, 用空白占位图
            this.m_imgBed.ImageSize = new Size(32, 32);
            for (int i = 0; i < 33; i++)
            {
                this.m_imgBed.Images.Add(new Bitmap(32, 32));
            }

            //病区
            this.m_lsvDept.Dock = DockStyle.Left;
            this.m_lsvDept.Width = 180;
            this.m_lsvDept.View = View.Details;
            this.m_lsvDept.FullRowSelect = true;
            this.m_lsvDept.HideSelection = false;
            this.m_lsvDept.MultiSelect = false;
            this.m_lsvDept.Columns.Add("编号", 50);
            this.m_lsvDept.Columns.Add("病区", 120);
            this.m_lsvDept.SelectedIndexChanged += new EventHandler(this.m_lsvDept_SelectedIndexChanged);

            //床位过滤
            Panel pnlBedTop = new Panel();
            pnlBedTop.Dock = DockStyle.Top;
            pnlBedTop.Height = 34;
            this.m_lblPatientArea.AutoSize = true;
            this.m_lblPatientArea.Location = new Point(6, 10);
            this.m_lblPatientArea.Font = new Font(this.Font, FontStyle.Bold);
            Label lblDept = new Label();
            lblDept.Text = "科室";
            lblDept.AutoSize = true;
            lblDept.Location = new Point(130, 10);
            this.m_txtDeptName.Location = new Point(164, 6);
            this.m_txtDeptName.Size = new Size(120, 21);
            this.m_txtDeptName.TextChanged += new EventHandler(this.m_mthFilterChanged);
            this.m_cboBedType.DropDownStyle = ComboBoxStyle.DropDownList;
            //0 全部, 1 男, 2 女, 3 全部(含空床)
            this.m_cboBedType.Items.AddRange(new object[] { "全部", "男", "女", "全部床位" });
            this.m_cboBedType.Location = new Point(292, 6);
            this.m_cboBedType.Size = new Size(90, 20);
            this.m_cboBedType.SelectedIndexChanged += new EventHandler(this.m_mthFilterChanged);
            Label lblBed = new Label();
            lblBed.Text = "床位数";
            lblBed.AutoSize = true;
            lblBed.Location = new Point(392, 10);
            this.m_lblBedNumber.AutoSize = true;
            this.m_lblBedNumber.Location = new Point(438, 10);
            Label lblEmpty = new Label();
            lblEmpty.Text = "空床";
            lblEmpty.AutoSize = true;
            lblEmpty.Location = new Point(470, 10);
            this.m_lblEmptyBedNumber.AutoSize = true;
            this.m_lblEmptyBedNumber.Location = new Point(504, 10);
            pnlBedTop.Controls.AddRange(new Control[] { this.m_lblPatientArea, lblDept, this.m_txtDeptName, this.m_cboBedType, lblBed, this.m_lblBedNumber, lblEmpty, this.m_lblEmptyBedNumber });

            //床位图
            this.m_lsvBedInfo.Dock = DockStyle.Fill;
            this.m_lsvBedInfo.View = View.LargeIcon;
            this.m_lsvBedInfo.LargeImageList = this.m_imgBed;
            this.m_lsvBedInfo.SmallImageList = this.m_imgBed;
            this.m_lsvBedInfo.MultiSelect = false;
            this.m_lsvBedInfo.HideSelection = false;
            this.m_lsvBedInfo.ShowItemToolTips = true;
            this.m_lsvBedInfo.Click += delegate { m_objController.m_mthInitFrm(); };

            //右键菜单
            ContextMenuStrip cms = new ContextMenuStrip();
            ToolStripMenuItem toolsmCpIn = new ToolStripMenuItem("进入临床路径");
            toolsmCpIn.Click += delegate { m_objController.m_mthCpInFromManageForm(); };
            this.toolsmNodeOrder = new ToolStripMenuItem("生成节点医嘱");
            this.toolsmNodeOrder.Click += delegate { m_objController.m_mthNodeGenerate(); };
            this.toolsmVariaEntry = new ToolStripMenuItem("录入变异信息");
            this.toolsmVariaEntry.Click += delegate { m_objController.m_mthVariationEntry(); };
            this.toolsmNurseMark = new ToolStripMenuItem("护理工作记录");
            this.toolsmNurseMark.Click += delegate { m_objController.m_mthNurseWorkMark(); };
            this.toolsmCureMark = new ToolStripMenuItem("诊疗工作记录");
            this.toolsmCureMark.Click += delegate { m_objController.m_mthCureWorkMark(); };
            ToolStripMenuItem toolsmWorkState = new ToolStripMenuItem("工作执行情况");
            toolsmWorkState.Click += delegate { m_objController.m_mthWorkStae(); };
            ToolStripMenuItem toolsmNextNode = new ToolStripMenuItem("进入下一阶段");
            toolsmNextNode.Click += delegate { m_objController.m_mthNextNode(); };
            ToolStripMenuItem toolsmDropOut = new ToolStripMenuItem("退出临床路径");
            toolsmDropOut.Click += delegate { m_objController.m_mthDropOutCp(); };
            ToolStripMenuItem toolsmAcct = new ToolStripMenuItem("费用查询");
            toolsmAcct.Click += delegate { m_objController.m_mthAcctQuery(); };
            ToolStripMenuItem toolsmReport = new ToolStripMenuItem("检验检查报告");
            toolsmReport.Click += delegate { m_objController.m_mthShowPatientReport(); };
            ToolStripMenuItem toolsmPrint = new ToolStripMenuItem("临床路径表单");
            toolsmPrint.Click += delegate { m_objController.m_mthCpReportPrint(); };
            ToolStripMenuItem toolsmExport = new ToolStripMenuItem("导出Excel");
            toolsmExport.Click += delegate { m_objController.ExportToExcel(); };
            cms.Items.AddRange(new ToolStripItem[] { toolsmCpIn, this.toolsmNodeOrder, this.toolsmVariaEntry, this.toolsmNurseMark, this.toolsmCureMark,
                toolsmWorkState, toolsmNextNode, toolsmDropOut, new ToolStripSeparator(), toolsmAcct, toolsmReport, toolsmPrint, toolsmExport });
            this.m_lsvBedInfo.ContextMenuStrip = cms;

            Panel pnlBed = new Panel();
            pnlBed.Dock = DockStyle.Fill;
            pnlBed.Controls.Add(this.m_lsvBedInfo);
            pnlBed.Controls.Add(pnlBedTop);

            //所选病人的路径
            Panel pnlRight = new Panel();
            pnlRight.Dock = DockStyle.Right;
            pnlRight.Width = 300;
            TableLayoutPanel tlpInfo = new TableLayoutPanel();
            tlpInfo.Dock = DockStyle.Top;
            tlpInfo.Height = 150;
            tlpInfo.ColumnCount = 2;
            tlpInfo.RowCount = 5;
            tlpInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
            tlpInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.m_cboSatisfaction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboSatisfaction.Items.AddRange(new object[] { "", "非常满意", "满意", "一般", "不满意" });
            m_mthAddRow(tlpInfo, "病人", this.lblSelectedPat, 0);
            m_mthAddRow(tlpInfo, "临床路径", this.lblCpName, 1);
            m_mthAddRow(tlpInfo, "诊断", this.lblCpDiag, 2);
            m_mthAddRow(tlpInfo, "ICD编码", this.lblIcd, 3);
            m_mthAddRow(tlpInfo, "回访满意度", this.m_cboSatisfaction, 4);
            Button btnSaveSatisfaction = new Button();
            btnSaveSatisfaction.Text = "保存满意度";
            btnSaveSatisfaction.Dock = DockStyle.Top;
            btnSaveSatisfaction.Height = 26;
            btnSaveSatisfaction.Click += delegate { m_objController.m_saveInfo(); };
            this.lsvCpProcess.Dock = DockStyle.Fill;
            this.lsvCpProcess.View = View.Details;
            this.lsvCpProcess.FullRowSelect = true;
            this.lsvCpProcess.HideSelection = false;
            this.lsvCpProcess.MultiSelect = false;
            this.lsvCpProcess.Columns.Add("阶段", 200);
            this.lsvCpProcess.Columns.Add("状态", 80);
            this.lsvCpProcess.ContextMenuStrip = cms;
            pnlRight.Controls.Add(this.lsvCpProcess);
            pnlRight.Controls.Add(btnSaveSatisfaction);
            pnlRight.Controls.Add(tlpInfo);

            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(pnlBed);
            this.Controls.Add(pnlRight);
            this.Controls.Add(this.m_lsvDept);
            this.Text = "临床路径管理";
            this.Load += new EventHandler(this.frmCpManager_Load);
        }

        private static void m_mthAddRow(TableLayoutPanel p_tlp, string p_strLabel, Control p_ctl, int p_intRow)
        {
            Label lbl = new Label();
            lbl.Text = p_strLabel;
            lbl.TextAlign = ContentAlignment.MiddleRight;
            lbl.Dock = DockStyle.Fill;
            p_ctl.Dock = DockStyle.Fill;
            if (p_ctl is Label)
            {
                ((Label)p_ctl).TextAlign = ContentAlignment.MiddleLeft;
            }
            p_tlp.Controls.Add(lbl, 0, p_intRow);
            p_tlp.Controls.Add(p_ctl, 1, p_intRow);
        }
        #endregion

        private void frmCpManager_Load(object sender, EventArgs e)
        {
            m_objController.m_mthInit();
            m_objController.m_FillDepartListView();
        }

        private void m_lsvDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_lsvDept.SelectedItems.Count > 0)
            {
                m_objController.m_mthDeptSelectedIndexChanged();
            }
        }

        private void m_mthFilterChanged(object sender, EventArgs e)
        {
            m_objController.m_mthShowBedVO();
        }
    }
}

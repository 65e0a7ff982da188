/*
 * Shows statistical reports in a window with a report-type combo box, toolbar commands and a
 * DataWindow control that displays the report. Each public Show method records the report type,
 * whether arguments are needed and its own method name, then shows the form. The Shown event then
 * calls the controller's m_mthSetToolBarReportType. Choosing another combo entry calls one of
 * those Show methods by name through reflection. Making, zooming, saving and pre-print work are
 * handed to the clsCtl_ReportBrowser controller, which is given this form in CreateController.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Sybase.DataWindow;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
using jalmeDor.Ehr.Base.Gui;

namespace jalmeDor.CommunitySystem
{
    public class frmReportBrowser : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region "内部变量"
        /// <summary>
        /// Every toolbar handler goes through this controller, so it must exist before any event
        /// fires.
        /// </summary>
        private clsCtl_ReportBrowser m_objController;
        /// <summary>
        /// It is false only for the ChildHealCare, ChildAppraiseMale, FeedSituation,
        /// ChildAppraiseFemale and SystemManageStatistics reports, and true for every other Show
        /// method here.
        /// </summary>
        internal bool _m_blnArgumentIsNeeded = false;
        /// <summary>
        /// Stays at the enum's zero value until a Show method assigns a concrete report.
        /// </summary>
        internal ReportType _m_objReportType = 0;
        /// <summary>
        /// Each Show method stores its own exact method name here, which is the form of name the
        /// reflection lookup in tlsCboReportType_SelectedIndexChanged can resolve.
        /// </summary>
        internal string _m_strReportOperName;
        /// <summary>
        /// Defaults to this form's own full type name.
        /// </summary>
        internal string _m_strReportClassName = "jalmeDor.CommunitySystem.frmReportBrowser";
        #endregion

        #region "控件"
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton tlsMake;
        private System.Windows.Forms.ToolStripButton tlsPrint;
        private System.Windows.Forms.ToolStripSplitButton tlsZoom;
        private System.Windows.Forms.ToolStripButton tlsClose;
        private System.Windows.Forms.ToolStripMenuItem tlsZoom0;
        private System.Windows.Forms.ToolStripMenuItem tlsZoom1;
        private System.Windows.Forms.ToolStripMenuItem tlsZoom2;
        private System.Windows.Forms.ToolStripMenuItem tlsZoom3;
        private System.Windows.Forms.ToolStripMenuItem tlsZoom5;
        internal Sybase.DataWindow.DataWindowControl m_dwView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 缩放ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripButton tlsSave;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        internal System.Windows.Forms.SaveFileDialog m_dlgSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tlsZoom4;
        internal System.Windows.Forms.ToolStrip tlsToolBar;
        /// <summary>
        /// Its AutoCompleteCustomSource is read by index as a list of method names parallel to the
        /// visible items.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tlsCboReportType;
        private System.Windows.Forms.ToolStripLabel tlsLblReportType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        #endregion

        #region "外部属性"
        /// <summary>
        /// Write-only from outside; code inside the assembly reads the internal field instead.
        /// </summary>
        public bool m_blnArgumentIsNeeded
        {
            set
            {
                this._m_blnArgumentIsNeeded = value;
            }
        }
        public jalmeDor.CommunitySystemVO.ReportType m_objReportType
        {
            get { return _m_objReportType; }
            set { _m_objReportType = value; }
        }
        public string m_strReportClassName
        {
            get { return _m_strReportClassName; }
            set { _m_strReportClassName = value; }
        }
        public string m_strReportOperName
        {
            get { return _m_strReportOperName; }
            set { _m_strReportOperName = value; }
        }
        #endregion

        public frmReportBrowser()
        {
            // This constructor never assigns m_objController, so the next call relies on
            // CreateController having already run.
            InitializeComponent();
            //初始化
            this.m_objController.m_mtnInitView();
        }

        public override void CreateController()
        {
            //创建主控制器
            this.m_objController = new clsCtl_ReportBrowser();
            // Later calls such as m_mthReportMake, m_mthReportSave and m_mthReportZoom pass no
            // form, while the DataWindow is passed explicitly only to m_blnIsDataWindowAllowed and
            // m_mthPrePrintReport.
            m_objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Pattern shared by every Show method: the three fields are set before Show(), so they are
        /// already in place when the Shown handler calls the controller.
        /// </summary>
        public void ShowReportChildHealCare() //报表功能一
        {
            this.m_blnArgumentIsNeeded = false;
            this.m_objReportType = ReportType.m_enmChildHealCare;
            this._m_strReportOperName = "ShowReportChildHealCare";
            this.Show();
        }

        public void ShowReportChildAppraiseMale() //功能二
        {
            this.m_blnArgumentIsNeeded = false;
            this.m_objReportType = ReportType.m_enmChildAppraiseMale;
            this._m_strReportOperName = "ShowReportChildAppraiseMale";
            this.Show();
        }

        public void ShowReportFeedSituation() //功能三
        {
            this.m_blnArgumentIsNeeded = false;
            this.m_objReportType = ReportType.m_enmFeedSituation;
            this._m_strReportOperName = "ShowReportFeedSituation";
            this.Show();
        }


        public void ShowReportChildAppraiseFemale() //功能四
        {
            this.m_blnArgumentIsNeeded = false;
            this.m_objReportType = ReportType.m_enmChildAppraiseFemale;
            this._m_strReportOperName = "ShowReportChildAppraiseFemale";
            this.Show();

        }


        /// <summary>
        /// First of the methods that set the argument flag to true.
        /// </summary>
        public void ShowReportWomanCheckRegister()  //功能五
        {
            this.m_blnArgumentIsNeeded = true;
            this.m_objReportType = ReportType.m_enmWomanCheckRegister;
            this._m_strReportOperName = "ShowReportWomanCheckRegister";
            this.Show();

        }

                
        public void ShowReportSystemManageStatistics() //黔4功能
        {
            this.m_blnArgumentIsNeeded = false;
            this.m_objReportType = ReportType.m_enmSystemManageStatistics;
            this._m_strReportOperName = "ShowReportSystemManageStatistics";
            this.Show();

        }

        public void ShowReportWomanHealthManage() //黔6功能
        {
            this.m_blnArgumentIsNeeded = true;
            this.m_objReportType = ReportType.m_enmWomanHealthManage;
            this._m_strReportOperName = "ShowReportWomanHealthManage";
            this.Show();

        }

        public void ShowReportChildHealthWork() //黔7功能
        {
            this.m_blnArgumentIsNeeded = true;
            this.m_objReportType = ReportType.m_enmChildHealthWork;
            this._m_strReportOperName = "ShowReportChildHealthWork";
            this.Show();

        }

        public void ShowReportChildByMonth() // 黔8功能
        {
            this.m_blnArgumentIsNeeded = true;
            this.m_objReportType = ReportType.m_enmChildByMonth;
            this._m_strReportOperName = "ShowReportChildByMonth";
            this.Show();

        }
        /// <summary>
        /// 健康档案体检统计报表
        /// </summary>
        public void ShowPagementCheckedStatics()
        {
            this.m_blnArgumentIsNeeded = true;
            this.m_objReportType = ReportType.m_enmPhysicalStatistics;
            this._m_strReportOperName = "ShowPagementCheckedStatics";
            this.Show();
        }

        //慢病需访视人员样本统计一览表
        public void ShowChronicNeedVisits()
        {
            this.m_blnArgumentIsNeeded = true;
            this.m_objReportType = ReportType.m_enmNeedVisits;
            this._m_strReportOperName = "ShowChronicNeedVisits";
            this.Show();
        }

        public void ShowChronicsManageRace()
        {
            this.m_blnArgumentIsNeeded = true;
            this.m_objReportType = ReportType.m_enmChronicsManageRace;
            this._m_strReportOperName = "ShowChronicsManageRace";
            this.Show();
        }

        /// <summary>
        /// As with the others, the stored name equals the method name, keeping this report
        /// reachable from the combo box.
        /// </summary>
        public void ShowStaticsReport3_1_2()
        {
            this.m_blnArgumentIsNeeded = true;
            this.m_objReportType = ReportType.m_enmpreventdraw3_1_2;
            this._m_strReportOperName = "ShowStaticsReport3_1_2";
            this.Show();
        }

        #region "报表文档显示级别选择"

        /// <summary>
        /// Applies a toolbar zoom entry by its index. For example, index 2 selects "125%",
        /// LastIndexOf("%") returns 3, Substring(0, 3) gives "125", and 125 is sent to
        /// m_mthReportZoom.
        /// </summary>
        private void m_mthZoomSelect(int p_intSelectedIndex)
        {

            // When the controller rejects the current DataWindow, the method returns before any
            // mark changes.
            if (!this.m_objController.m_blnIsDataWindowAllowed(this.m_dwView))
            {
                return;
            }

            // The index is checked against the toolbar zoom list, which holds six entries (0 to
            // 5). The context-menu 75%, 100%, 150% and 200% items reuse the toolbar handlers; its
            // 50% item, which has no toolbar entry, has its own handler.
            if (p_intSelectedIndex < 0 || p_intSelectedIndex > tlsZoom.DropDownItems.Count - 1)
            {
                return;
            }

            //将所有菜单记号暂时去掉
            foreach (ToolStripMenuItem tlsItem in tlsZoom.DropDownItems)
            {
                // Clears every mark first, so only the chosen entry shows the image afterwards.
                tlsItem.Image = null;
            }
            //设置记号

            ToolStripMenuItem tlsSeletedItem;
            // The cast succeeds because all six drop-down items are ToolStripMenuItem instances.
            tlsSeletedItem = this.tlsZoom.DropDownItems[p_intSelectedIndex] as ToolStripMenuItem;
            tlsSeletedItem.Image = jalmeDor.CommunitySystem.Properties.Resources.ActualSizeHS;
            //获取缩放文本
            string strZoom = tlsSeletedItem.Text;
            int startIndex = strZoom.LastIndexOf("%");
            // The mark has already moved by this point, so text without a percent sign leaves the
            // new mark set but applies no zoom.
            if (startIndex < 0)
            {
                MessageBox.Show("缺少“%”", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int intnum;
            int.TryParse(strZoom.Substring(0, startIndex), out intnum);
            // TryParse leaves 0 when the prefix is not a number, so bad text and an explicit 0
            // both fall back to 100.
            if (intnum == 0) intnum = 100;
            this.m_objController.m_mthReportZoom(intnum);


        }

        #endregion


        #region//-- 工具栏按钮的事件委托 --
        /// <summary>
        /// 统计按钮
        /// </summary>
        private void tlsMake_Click(object sender, EventArgs e)
        {
            // The "统计" button, which produces the report.
            m_objController.m_mthReportMake();
        }
        /// <summary>
        /// 打印按钮
        /// </summary>
        private void tlsPrint_Click(object sender, EventArgs e)
        {
            // The context menu's print item also uses this handler.
            if (this.m_dwView == null)
            {
                return;
            }
            else if (string.IsNullOrEmpty(m_dwView.DataWindowObject))
            {
                MessageBox.Show("请先进行报表统计！  ", "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The controller's pre-print step runs before the print dialog opens.
            this.m_objController.m_mthPrePrintReport(this.m_dwView);
            //开始打印
            jalmeDor.Ehr.Base.Gui.clsCommon.ChoosePrintDialog(this.m_dwView, true);
        }
        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void tlsClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tlsZoom0_Click(object sender, EventArgs e)
        {
            // The context-menu 75% item also uses this handler.
            this.m_mthZoomSelect(0);
        }

        private void tlsZoom1_Click(object sender, EventArgs e)
        {
            this.m_mthZoomSelect(1);
        }

        private void tlsZoom2_Click(object sender, EventArgs e)
        {
            this.m_mthZoomSelect(2);
        }

        private void tlsZoom3_Click(object sender, EventArgs e)
        {
            this.m_mthZoomSelect(3);
        }

        private void tlsZoom4_Click(object sender, EventArgs e)
        {
            this.m_mthZoomSelect(4);
        }

        private void tlsZoom5_Click(object sender, EventArgs e)
        {
            m_mthZoomSelect(5);
        }

        /// <summary>
        /// Handles the context-menu 50% item. It clears every toolbar mark because no toolbar entry
        /// stands for 50%, then sets 50 directly without parsing any text.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (!this.m_objController.m_blnIsDataWindowAllowed(this.m_dwView))
            {
                return;
            }
            foreach (ToolStripMenuItem tlsItem in tlsZoom.DropDownItems)
            {
                tlsItem.Image = null;
            }
            this.m_objController.m_mthReportZoom(50);
        }

        private void tlsSave_Click(object sender, EventArgs e)
        {
            // The context menu's save item also uses this handler.
            this.m_objController.m_mthReportSave();
        }

        private void frmReportBrowser_Shown(object sender, EventArgs e)
        {
            // This runs after a Show method has set the report fields, so the controller sees the
            // chosen report type.
            this.m_objController.m_mthSetToolBarReportType();
        }

        private void tlsCboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripComboBox cboReportType = sender as ToolStripComboBox;
            int intCurIndex = cboReportType.SelectedIndex;
            // A negative index occurs when the selection is cleared, and the method then does
            // nothing.
            if (intCurIndex < 0 || intCurIndex > cboReportType.Items.Count - 1)
                return;

            // The entry at the selected index in the custom source is taken as the name of a
            // method on this form, so both lists must stay in the same order.
            string strReportCalssName = cboReportType.AutoCompleteCustomSource[intCurIndex];
            if (strReportCalssName == null)
                return;

            Type objInstanceType = this.GetType();
            // GetMethod with only a name finds public methods, so each parameterless public Show
            // method can be reached. An unknown name leaves the form unchanged, and Invoke passes
            // no arguments.
            MethodInfo objInvokeMethodInfo = objInstanceType.GetMethod(strReportCalssName);
            if (objInvokeMethodInfo != null)
                objInvokeMethodInfo.Invoke(this, null);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer-created components are released only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// The order of the zoom drop-down items here sets the indices 0 to 5 that m_mthZoomSelect
        /// reads, and the context-menu zoom items reuse the toolbar handlers for matching
        /// percentages.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlsToolBar = new System.Windows.Forms.ToolStrip();
            this.tlsLblReportType = new System.Windows.Forms.ToolStripLabel();
            this.tlsCboReportType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsMake = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsZoom = new System.Windows.Forms.ToolStripSplitButton();
            this.tlsZoom0 = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsZoom1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsZoom2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsZoom3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsZoom4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsZoom5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsClose = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.缩放ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_dwView = new Sybase.DataWindow.DataWindowControl();
            this.m_dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.tlsToolBar.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlsToolBar
            // 
            this.tlsToolBar.AutoSize = false;
            this.tlsToolBar.BackColor = System.Drawing.Color.White;
            this.tlsToolBar.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tlsToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsLblReportType,
            this.tlsCboReportType,
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.toolStripSeparator2,
            this.tlsMake,
            this.toolStripSeparator3,
            this.tlsSave,
            this.toolStripSeparator4,
            this.tlsPrint,
            this.toolStripSeparator1,
            this.tlsZoom,
            this.toolStripSeparator5,
            this.tlsClose});
            this.tlsToolBar.Location = new System.Drawing.Point(0, 0);
            this.tlsToolBar.Name = "tlsToolBar";
            this.tlsToolBar.Size = new System.Drawing.Size(941, 32);
            this.tlsToolBar.TabIndex = 0;
            // 
            // tlsLblReportType
            // 
            this.tlsLblReportType.Name = "tlsLblReportType";
            this.tlsLblReportType.Size = new System.Drawing.Size(68, 29);
            this.tlsLblReportType.Text = "报表类型:";
            // 
            // tlsCboReportType
            // 
            this.tlsCboReportType.BackColor = System.Drawing.Color.White;
            this.tlsCboReportType.DropDownHeight = 150;
            this.tlsCboReportType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tlsCboReportType.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tlsCboReportType.IntegralHeight = false;
            this.tlsCboReportType.Name = "tlsCboReportType";
            this.tlsCboReportType.Size = new System.Drawing.Size(450, 32);
            this.tlsCboReportType.SelectedIndexChanged += new System.EventHandler(this.tlsCboReportType_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 29);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("宋体", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(8, 29);
            this.toolStripLabel2.Text = " ";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
            // 
            // tlsMake
            // 
            this.tlsMake.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsMake.Name = "tlsMake";
            this.tlsMake.Size = new System.Drawing.Size(41, 29);
            this.tlsMake.Text = "统计";
            this.tlsMake.Click += new System.EventHandler(this.tlsMake_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 32);
            // 
            // tlsSave
            // 
            this.tlsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsSave.Name = "tlsSave";
            this.tlsSave.Size = new System.Drawing.Size(41, 29);
            this.tlsSave.Text = "保存";
            this.tlsSave.Click += new System.EventHandler(this.tlsSave_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 32);
            // 
            // tlsPrint
            // 
            this.tlsPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsPrint.Name = "tlsPrint";
            this.tlsPrint.Size = new System.Drawing.Size(41, 29);
            this.tlsPrint.Text = "打印";
            this.tlsPrint.Click += new System.EventHandler(this.tlsPrint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // tlsZoom
            // 
            this.tlsZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsZoom0,
            this.tlsZoom1,
            this.tlsZoom2,
            this.tlsZoom3,
            this.tlsZoom4,
            this.tlsZoom5});
            this.tlsZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsZoom.Name = "tlsZoom";
            this.tlsZoom.Size = new System.Drawing.Size(53, 29);
            this.tlsZoom.Text = "缩放";
            // 
            // tlsZoom0
            // 
            this.tlsZoom0.Name = "tlsZoom0";
            this.tlsZoom0.Size = new System.Drawing.Size(114, 24);
            this.tlsZoom0.Text = "75%";
            this.tlsZoom0.Click += new System.EventHandler(this.tlsZoom0_Click);
            // 
            // tlsZoom1
            // 
            this.tlsZoom1.Name = "tlsZoom1";
            this.tlsZoom1.Size = new System.Drawing.Size(114, 24);
            this.tlsZoom1.Text = "100%";
            this.tlsZoom1.Click += new System.EventHandler(this.tlsZoom1_Click);
            // 
            // tlsZoom2
            // 
            this.tlsZoom2.Name = "tlsZoom2";
            this.tlsZoom2.Size = new System.Drawing.Size(114, 24);
            this.tlsZoom2.Text = "125%";
            this.tlsZoom2.Click += new System.EventHandler(this.tlsZoom2_Click);
            // 
            // tlsZoom3
            // 
            this.tlsZoom3.Name = "tlsZoom3";
            this.tlsZoom3.Size = new System.Drawing.Size(114, 24);
            this.tlsZoom3.Text = "150%";
            this.tlsZoom3.Click += new System.EventHandler(this.tlsZoom3_Click);
            // 
            // tlsZoom4
            // 
            this.tlsZoom4.Name = "tlsZoom4";
            this.tlsZoom4.Size = new System.Drawing.Size(114, 24);
            this.tlsZoom4.Text = "175%";
            this.tlsZoom4.Click += new System.EventHandler(this.tlsZoom4_Click);
            // 
            // tlsZoom5
            // 
            this.tlsZoom5.Name = "tlsZoom5";
            this.tlsZoom5.Size = new System.Drawing.Size(114, 24);
            this.tlsZoom5.Text = "200%";
            this.tlsZoom5.Click += new System.EventHandler(this.tlsZoom5_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 32);
            // 
            // tlsClose
            // 
            this.tlsClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsClose.Name = "tlsClose";
            this.tlsClose.Size = new System.Drawing.Size(41, 29);
            this.tlsClose.Text = "关闭";
            this.tlsClose.Click += new System.EventHandler(this.tlsClose_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打印ToolStripMenuItem,
            this.保存ToolStripMenuItem,
            this.缩放ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(101, 70);
            // 
            // 打印ToolStripMenuItem
            // 
            this.打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            this.打印ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.打印ToolStripMenuItem.Text = "打印";
            this.打印ToolStripMenuItem.Click += new System.EventHandler(this.tlsPrint_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.保存ToolStripMenuItem.Text = "保存";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.tlsSave_Click);
            // 
            // 缩放ToolStripMenuItem
            // 
            this.缩放ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
            this.缩放ToolStripMenuItem.Name = "缩放ToolStripMenuItem";
            this.缩放ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.缩放ToolStripMenuItem.Text = "缩放";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem2.Text = "50%";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem3.Text = "75%";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.tlsZoom0_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem4.Text = "100%";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.tlsZoom1_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem5.Text = "150%";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.tlsZoom3_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem6.Text = "200%";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.tlsZoom5_Click);
            // 
            // m_dwView
            // 
            this.m_dwView.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.None;
            this.m_dwView.DataWindowObject = "";
            this.m_dwView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dwView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_dwView.LibraryList = "";
            this.m_dwView.Location = new System.Drawing.Point(0, 32);
            this.m_dwView.Name = "m_dwView";
            this.m_dwView.Size = new System.Drawing.Size(941, 504);
            this.m_dwView.TabIndex = 1;
            this.m_dwView.UseWaitCursor = true;
            // 
            // m_dlgSave
            // 
            this.m_dlgSave.Filter = "Excel文件|*.xls|所有文件|*.*";
            // 
            // frmReportBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(941, 536);
            this.Controls.Add(this.m_dwView);
            this.Controls.Add(this.tlsToolBar);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmReportBrowser";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "统计报表浏览器";
            this.Shown += new System.EventHandler(this.frmReportBrowser_Shown);
            this.tlsToolBar.ResumeLayout(false);
            this.tlsToolBar.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

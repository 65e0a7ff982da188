/*
 * A WinForms user control that previews and prints a check scheme in a Sybase DataWindow, either
 * as a member list (the "total" report) or as notification slips. The scheme VO and both member
 * DataTables live on the clsCtl_CheckSchemeReport controller, which this control creates and which
 * fetches data on request. The chosen view is stored in m_intInit: constructors, the radio buttons
 * and the scheme lookup set it to 1 or 2, and Activate renders that view and resets it to 0. On
 * Load the controller fetches the scheme list that fills the search box's dropdown. Choosing a
 * scheme there refetches data only when the scheme number changes, then calls Activate again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.Ehr.Control;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public partial class ctlCheckSchemeReport : UserControl, IWorkItem
    {
        /// <summary>
        /// Shared data holder: Activate, the print methods and the search box handlers all read the
        /// scheme VO and tables from here.
        /// </summary>
        private clsCtl_CheckSchemeReport m_objController;
        /// <summary>
        /// Activate renders only for 1 or 2 and then sets 0, so calling Activate again with no new
        /// mode change leaves the DataWindow as it is.
        /// </summary>
        private int m_intInit = 0;              // m_intInit = 0 程序启动, = 1 显示预览表格, = 2 显示通知单
        /// <summary>
        /// Index 0 covers the total member table and index 1 the notify table; true means the table
        /// already matches the current scheme and needs no refetch.
        /// </summary>
        internal bool[] m_bolInitDate;
        /// <summary>
        /// Stays true until the first Activate, which blocks the radio button handlers from calling
        /// Activate while the control is still being built.
        /// </summary>
        internal bool m_blnFirstInit;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlCheckSchemeReport()
        {
            InitializeComponent();

            m_blnFirstInit = true;
            // DataWindow object names assigned later ("p_cs_checkschemetotal", "p_cs_checknotify")
            // are looked up in this library in the application folder.
            m_dwView.LibraryList = Application.StartupPath + "\\" + "pb_cs.pbl";
            m_objController = new clsCtl_CheckSchemeReport(this);
            m_bolInitDate = new bool[2];

            // InitializeComponent has already wired CheckedChanged, so this runs
            // m_rdbTotal_CheckedChanged; because m_blnFirstInit is still true it only sets the
            // mode and does not render.
            m_rdbTotal.Checked = true;
            m_intInit = 1;
        }

        /// <summary>
        /// For callers that already hold the data: the tables and VO are handed to the controller,
        /// so the first Activate can render without a database fetch.
        /// </summary>
        public ctlCheckSchemeReport(DataTable p_dtTotal, DataTable p_dtNotify, clsCheckScheme_VO p_objVO, int p_intInit)
            : this()
        {
            m_objController.m_dtTotalMember = p_dtTotal;
            m_objController.m_dtCheckNotify = p_dtNotify;
            m_objController.m_objCheckSchemeVO = p_objVO;
            // Both tables came from the caller, so both are marked as loaded.
            m_bolInitDate[0] = true;
            m_bolInitDate[1] = true;

            // Mode 2 shows only the notification view, with the scheme box read-only and both
            // radio buttons hidden; any other value gives the editable total view with both
            // buttons.
            if (p_intInit == 2)
            {
                m_intInit = 2;
                m_txtCheckSchemeId.ReadOnly = true;
                m_txtCheckSchemeId.BorderStyle = BorderStyle.None;
                m_txtCheckSchemeId.BackColor = System.Drawing.SystemColors.Control;
                m_rdbTotal.Visible = false;
                m_rdbNotify.Visible = false;
            }
            else
            {
                m_intInit = 1;
                m_txtCheckSchemeId.ReadOnly = false;
                m_txtCheckSchemeId.BorderStyle = BorderStyle.FixedSingle;
                m_txtCheckSchemeId.BackColor = System.Drawing.SystemColors.Window;
                m_rdbTotal.Visible = true;
                m_rdbNotify.Visible = true;
            }
        }

        #region IWorkItem 成员

        /// <summary>
        /// 打开当前窗口
        /// </summary>
        public void Activate()
        {
            // The dropdown columns are set up once, on the first activation.
            if (m_blnFirstInit)
            {
                m_blnFirstInit = false;
                m_mthInitTxtListView();
            }

            // Total view: if the scheme or its member table is missing, a blank DataWindowObject
            // empties the preview instead of showing stale data.
            if (m_intInit == 1)
            {
                m_intInit = 0;
                if (m_objController.m_objCheckSchemeVO == null || m_objController.m_dtTotalMember == null)
                {
                    m_dwView.DataWindowObject = "";
                    m_dwView.Refresh();
                }
                else
                {
                    m_mthPrintSchemeTotalReport(m_objController.m_objCheckSchemeVO, m_objController.m_dtTotalMember);

                    // Keeps the search box in step with the scheme being shown.
                    m_txtCheckSchemeId.Text = m_objController.m_objCheckSchemeVO.m_strCheckSchemeId_chr;
                }
            }
            else if (m_intInit == 2)
            {
                // Notification view: same pattern as mode 1, but it checks and uses the notify
                // table.
                m_intInit = 0;
                if (m_objController.m_objCheckSchemeVO == null || m_objController.m_dtCheckNotify == null)
                {
                    m_dwView.DataWindowObject = "";
                    m_dwView.Refresh();
                }
                else
                {
                    m_mthPrintSchemeNotify(m_objController.m_objCheckSchemeVO, m_objController.m_dtCheckNotify);
                    m_txtCheckSchemeId.Text = m_objController.m_objCheckSchemeVO.m_strCheckSchemeId_chr;
                }
            }
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Delete()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Closes the page by taking it off its hosting form and then disposing it.
        /// </summary>
        public void Exit()
        {
            //##从父控件里移除自己
            System.Windows.Forms.Form o_Form = this.FindForm();
            o_Form.Controls.Remove(this);
            //##注销控件自身
            this.Dispose();
        }

        /// <summary>
        /// The host identifies the item by the control's Name.
        /// </summary>
        public string ItemName
        {
            get
            {
                return this.Name;
            }
        }

        public void Print()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Save()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The title is the AccessibleDescription set in the designer.
        /// </summary>
        public string Title
        {
            get
            {
                return this.AccessibleDescription;
            }
        }

        public void onKeyDown(KeyEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 页面列表查询设置
        /// </summary>
        internal void m_mthInitTxtListView()
        {
            // Each entry gives a header, a source field, an alignment and a pixel width. The
            // fields are the same three listed in the designer's m_strFieldsArr.
            clsColumns_VO[] m_objCloumns = new clsColumns_VO[] {  // 用于定义显示查询结果的字段
                new clsColumns_VO("地区", "communityname_vchr", HorizontalAlignment.Left, 100),
                new clsColumns_VO("体检类型", "checktypename_vchr", HorizontalAlignment.Left, 140),
                new clsColumns_VO("计划编号", "checkschemeid_chr", HorizontalAlignment.Left, 100) };

            m_txtCheckSchemeId.m_mthInitListView(m_objCloumns);
        }

        /// <summary>
        /// 显示体检计划一览表
        /// </summary>
        /// <param name="m_objCheckScheme">体检计划基本信息</param>
        /// <param name="m_dtDate">体检人员信息表</param>
        private void m_mthPrintSchemeTotalReport(clsCheckScheme_VO m_objCheckScheme, DataTable m_dtDate)
        {
            // The DataWindow object has to be set before Modify, because Modify changes text
            // objects of the loaded object. Each value is wrapped in single quotes inside the
            // Modify expression.
            m_dwView.DataWindowObject = "p_cs_checkschemetotal"; // 体检人员信息表预览

            m_dwView.Modify("t_checkscheme.text = '" + m_objCheckScheme.m_strCheckTypeName + "计划表'");
            m_dwView.Modify("t_checkaddress.text = '" + m_objCheckScheme.m_strCheckArea_vchr + "'");
            m_dwView.Modify("t_schemeidcode.text = '" + m_objCheckScheme.m_strCheckSchemeId_chr + "'");
            m_dwView.Modify("t_doctorid.text = '" + m_objCheckScheme.m_strDutyDoctorName + "'");
            m_dwView.Modify("t_startdate.text = '" + m_objCheckScheme.m_strStartDat_dat + "'");
            m_dwView.Modify("t_enddate.text = '" + m_objCheckScheme.m_strEndDat_dat + "'");
            m_dwView.Modify("t_notifydate.text = '" + m_objCheckScheme.m_strNotifyDat_dat + "'");
            m_dwView.Modify("t_address.text = '" + m_objCheckScheme.m_strCheckAddress_vchr + "'");
            m_dwView.Modify("t_remark.text = '" + m_objCheckScheme.m_strRemark_vchr + "'");

            // Redraw is turned off while Retrieve fills the rows from the DataTable and turned on
            // again afterwards, followed by a single Refresh.
            m_dwView.PrintProperties.Preview = true;
            m_dwView.ScrollBars = DataWindowScrollBars.Both;
            m_dwView.SetRedrawOff();
            m_dwView.Retrieve(m_dtDate);
            m_dwView.SetRedrawOn();
            m_dwView.Refresh();
        }

        /// <summary>
        /// 显示体检计划通知单
        /// </summary>
        /// <param name="m_objCheckScheme">体检计划基本信息</param>
        /// <param name="m_dtData">体检人员信息表</param>
        private void m_mthPrintSchemeNotify(clsCheckScheme_VO m_objCheckScheme, DataTable m_dtData)
        {
            // Notification layout: it gets fewer header fields than the total report, plus a
            // station name built from the controller's title.
            m_dwView.DataWindowObject = "p_cs_checknotify"; // 体检人员通知单预览

            m_dwView.Modify("t_startdate.text = '" + m_objCheckScheme.m_strStartDat_dat + "'");
            m_dwView.Modify("t_enddate.text = '" + m_objCheckScheme.m_strEndDat_dat + "'");
            m_dwView.Modify("t_address.text = '" + m_objCheckScheme.m_strCheckAddress_vchr + "'");
            m_dwView.Modify("t_notifydate.text = '" + m_objCheckScheme.m_strNotifyDat_dat + "'");
            m_dwView.Modify("t_checkhosname.text = '" + m_objController.m_strHjalririaTitle + "社区卫生服务站'");

            m_dwView.PrintProperties.Preview = true;
            m_dwView.ScrollBars = DataWindowScrollBars.Both;
            m_dwView.SetRedrawOff();
            m_dwView.Retrieve(m_dtData);
            m_dwView.SetRedrawOn();
            m_dwView.Refresh();
        }

        #region 事件

        /// <summary>
        /// 退出系统
        /// </summary>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Exit();
        }

        /// <summary>
        /// 功能：打印
        /// </summary>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // An empty preview is not sent to the print dialog.
            if (m_dwView.RowCount < 1)
                return;

            jalmeDor.Ehr.Base.Gui.clsCommon.PrintDialog(m_dwView);
        }

        /// <summary>
        /// 页面条件输入框KeyDown事件
        /// </summary>
        private void m_txtCheckSchemeId_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same lookup as picking an entry from the dropdown list.
            if (e.KeyCode == Keys.Return)
            {
                m_txtCheckSchemeId_ItemSelectedOK(null, null);
            }
        }

        /// <summary>
        /// 体检计划一览表 CheckedChanged 事件
        /// </summary>
        private void m_rdbTotal_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button being cleared and the one being set; only
            // the checked one changes the mode.
            RadioButton temp = sender as RadioButton;
            if (temp.Checked)
            {
                m_intInit = 1;
                if(!m_blnFirstInit)
                    this.Activate();
            }
        }

        /// <summary>
        /// 体检计划通知单 CheckedChanged 事件
        /// </summary>
        private void m_rdbNotify_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton temp = sender as RadioButton;
            if (temp.Checked)
            {
                m_intInit = 2;
                if (!m_blnFirstInit)
                    this.Activate();
            }
        }

        /// <summary>
        /// 功能：离开输入框时,还原为当前的计划编号
        /// </summary>
        private void m_txtCheckSchemeId_Leave(object sender, EventArgs e)
        {
            // Leaving the box puts back the number of the scheme now shown, dropping any typed
            // text that was not confirmed.
            if (m_objController.m_objCheckSchemeVO != null)
                m_txtCheckSchemeId.Text = m_objController.m_objCheckSchemeVO.m_strCheckSchemeId_chr;
        }

        /// <summary>
        /// When load this form,execute this method to initialize the data.
        /// </summary>
        private void ctlCheckSchemeReport_Load(object sender, EventArgs e)
        {
            // Loads the scheme list that GetListDataSource returns to the dropdown.
            m_objController.m_mthGetCheckScheme();
        }

        /// <summary>
        /// txtListView_GetData
        /// </summary>
        private DataTable m_txtCheckSchemeId_GetListDataSource()
        {
            // Returns the table loaded on Load; the list control gets its rows here because its
            // own m_strSQL is null.
            return m_objController.m_dtCheckSchame;
        }

        /// <summary>
        /// 体检计划编号输入框查询
        /// </summary>
        private void m_txtCheckSchemeId_ItemSelectedOK(Object s, EventArgs e)
        {
            // An empty box triggers no lookup at all.
            if (string.IsNullOrEmpty(m_txtCheckSchemeId.Text))
                return;
            // Assume the tables are current. Example: the shown scheme is "A" and the user
            // confirms " A " again; the trimmed text matches, so nothing is refetched and Activate
            // re-renders from the cached tables.
            m_bolInitDate[0] = true;
            m_bolInitDate[1] = true;

            // A different number, or no scheme yet, loads that scheme. If no scheme comes back the
            // method stops here and the current preview stays.
            if (m_objController.m_objCheckSchemeVO == null || m_objController.m_objCheckSchemeVO.m_strCheckSchemeId_chr != m_txtCheckSchemeId.Text.Trim())
            {
                m_objController.m_mthGetCheckScheme(m_txtCheckSchemeId.Text);
                if (m_objController.m_objCheckSchemeVO == null)
                    return;

                // A new scheme makes both cached member tables stale, so both are fetched below.
                m_bolInitDate[0] = false;
                m_bolInitDate[1] = false;
            }

            if (!m_bolInitDate[0])
            {
                m_objController.m_lngGetCheckSchemeMemberForPrint(m_txtCheckSchemeId.Text);
            }
            if (!m_bolInitDate[1])
            {
               m_objController.m_mthGetCheckSchemeMemberForNotify(m_txtCheckSchemeId.Text);
            }

            // The mode follows whichever radio button is checked; Activate then renders it and
            // resets the mode to 0.
            if (m_rdbTotal.Checked)
            {
                m_intInit = 1;
            }
            else if (m_rdbNotify.Checked)
            {
                m_intInit = 2;
            }

            Activate();
        }

        /// <summary>
        /// 鼠标移动到控件上时，改变背景色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// 鼠标离开控件时，焦点还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_button_setMouseLeave(object sender, System.EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }

        /// <summary>
        /// 当按下时，背景色改变
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 137, 33);
        }
        #endregion
    }
}

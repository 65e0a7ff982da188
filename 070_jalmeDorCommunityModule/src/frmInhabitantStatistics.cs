/*
 * Every toolbar and context-menu handler forwards the selected tab's Name to the controller, which
 * does the real statistics, printing and export work. The two report tabs, population change and
 * town base info, each lay a year box and a report-unit box over a DataWindow. Scrolling the
 * DataWindow moves those boxes, and pressing Enter in the year box validates it and loads that
 * year's report. The insert flags decide when changing the year or closing the form must first ask
 * the user to discard the pending statistics. Every handler dereferences m_objController, which is
 * assigned only in CreateController.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    public partial class frmInhabitantStatistics : frmMDI_Child_Base
    {
        /// <summary>
        /// Each constant must equal the Name of the matching tab page in the designer, because the
        /// switch statements compare against SelectedTab.Name. A renamed page would match no case
        /// and silently get default behaviour.
        /// </summary>
        internal static class TabPageName
        {
            public const string PopChange = "tabPagePopChange";
            public const string TownBaseInfo = "tabPageTownBaseInfo";
            public const string Pyramid = "tabPagePyramid";
            public const string Sicken = "tabPageSicken";
            public const string Career = "tabPageCareer";
            public const string DieProve = "tabPageDieProve";
            public const string DieReason = "tabPageDieReason";
        }

        #region 定义全局变量

        clsCtl_InhabitantStatistics m_objController;
        /// <summary>
        /// Reads the horizontal scroll position of the current tab's DataWindow through Describe
        /// and converts the returned text to an int. Only the population-change and town-base-info
        /// tabs have a case. Any other tab, or no selected tab, yields 0.
        /// </summary>
        internal int m_intHScrollCurrentPos
        {
            get
            {
                int intReturnValue = 0;
                if (this.tabCtl.SelectedTab == null)
                {
                    return intReturnValue;
                }
                switch (this.tabCtl.SelectedTab.Name)
                {
                    case TabPageName.PopChange:
                        intReturnValue = Convert.ToInt32(m_dwPopChange.Describe("datawindow.horizontalscrollposition"));
                        break;
                    case TabPageName.TownBaseInfo:
                        intReturnValue = Convert.ToInt32(m_dwTownBaseInfo.Describe("datawindow.horizontalscrollposition"));
                        break;
                }
                return intReturnValue;
            }

        }
        /// <summary>
        /// While true, pressing Enter on a different year and closing the form both ask before
        /// discarding that year's population-change statistics. The Enter path in the year box
        /// clears it before reloading.
        /// </summary>
        internal bool m_blnIsInsertPopChange = false;
        /// <summary>
        /// The same discard guard as above, for the town base info report and its second year box.
        /// </summary>
        internal bool m_blnIsInsertTownBaseInfo = false;
        /// <summary>
        /// Makes the first visit to the town base info tab bind an empty data set exactly once.
        /// Later visits keep whatever has been loaded since.
        /// </summary>
        internal bool m_blnIsInitTownBaseInfo = false;
        #endregion

        #region 初始化

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmInhabitantStatistics()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控制器
        /// </summary>
        public override void CreateController()
        {
            // The controller is built first and then handed this form, so it can reach the
            // internal controls declared in the designer part.
            m_objController = new clsCtl_InhabitantStatistics();
            m_objController.Set_GUI_Apperance(this);
        }
        #endregion

        #region 行号
        /// <summary>
        /// 在行头打印行数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (sender is DataGridView)
            {
                DataGridView DataGridView = sender as DataGridView;
                // The rectangle covers the row header minus 4 pixels, so right-aligned numbers do
                // not touch the header border.
                Rectangle RowNumberHeaderRectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y,
                    DataGridView.RowHeadersWidth - 4, e.RowBounds.Height);

                // Numbers are one-based: RowIndex 0 is drawn as "1", RowIndex 9 as "10".
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                      DataGridView.RowHeadersDefaultCellStyle.Font, RowNumberHeaderRectangle,
                      DataGridView.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 开始统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsMake_Click(object sender, EventArgs e)
        {
            if (this.tabCtl.SelectedTab == null)
                return;
            // The controller decides from the tab name which statistic and graph to produce.
            m_objController.m_mthTAndGStat(this.tabCtl.SelectedTab.Name);
        }

        /// <summary>
        /// 页面切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabCtl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabCtl.SelectedTab == null)
                return;
            CheckBox chk = null;
            this.Text = tabCtl.SelectedTab.Text;
            // The statistics button and its separator are shown by default and hidden again below
            // for the two report tabs, which load through the year box instead.
            tlsMake.Visible = true;
            toolStripSeparator2.Visible = true;
            switch (tabCtl.SelectedTab.Name)
            {
                case TabPageName.PopChange:
                    // Report tabs keep the save button under the plain label "保存", while the
                    // pyramid tab relabels it for image saving.
                    m_mthSetSaveImgEnabeld(true);
                    this.tlsSaveImg.Text = "保存";
                    this.cmsSaveImg.Text = "保存";
                    tlsMake.Visible = false;
                    toolStripSeparator2.Visible = false;
                    break;
                case TabPageName.TownBaseInfo:
                    m_mthSetSaveImgEnabeld(true);
                    this.tlsSaveImg.Text = "保存";
                    this.cmsSaveImg.Text = "保存";
                    tlsMake.Visible = false;
                    toolStripSeparator2.Visible = false;
                    // On first entry, the controller fetches an empty array of town base info
                    // objects and binds it, so the DataWindow has a layout before any year is
                    // chosen.
                    if (!m_blnIsInitTownBaseInfo)
                    {
                        clsTownBaseInfo_VO[] objTownBaseInfoVOAry = null;
                        this.m_objController.m_mthGetNotDataTownBaseInfo(out objTownBaseInfoVOAry);
                        m_objController.m_mthDataBindTownBaseInfo(objTownBaseInfoVOAry);
                        m_blnIsInitTownBaseInfo = true;
                    }
                    break;
                case TabPageName.Pyramid:
                    chk = chkShowPyramidT;
                    m_mthSetSaveImgEnabeld(true);
                    this.tlsSaveImg.Text = "保存图片";
                    this.cmsSaveImg.Text = "保存图片";
                    break;
                case TabPageName.Sicken:
                    chk = chkShowSickenT;
                    m_mthSetSaveImgEnabeld(false);
                    break;
                case TabPageName.Career:
                    chk = chkShowCareerT;
                    m_mthSetSaveImgEnabeld(false);
                    break;
                case TabPageName.DieProve:
                    chk = chkShowDieProveT;
                    m_mthSetSaveImgEnabeld(false);
                    break;
                case TabPageName.DieReason:
                    chk = chkShowDieReasonT;
                    m_mthSetSaveImgEnabeld(false);
                    break;
            }
            // Re-applies the show-table checkbox state of the newly selected page. For the two
            // report tabs chk stays null, and the type check in checkBox_CheckedChanged makes the
            // call do nothing.
            checkBox_CheckedChanged(chk, null);
        }

        /// <summary>
        /// Shows or hides the save button, its context-menu twin and the separator next to it
        /// together, so the toolbar never shows a dangling separator.
        /// </summary>
        private void m_mthSetSaveImgEnabeld(bool p_blnVisibled)
        {
            this.tlsSaveImg.Visible = p_blnVisibled;
            this.cmsSaveImg.Visible = p_blnVisibled;
            this.toolStripSeparator4.Visible = p_blnVisibled;
        }

        /// <summary>
        /// 显示或隐藏数据表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox chk = sender as CheckBox;
                // The controller reads the checkbox to decide which data-table group box to show
                // or hide. This handler is shared by every show-table checkbox.
                m_objController.m_mthGroupVisiable(chk);
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsPrint_Click(object sender, EventArgs e)
        {
            if (tabCtl.SelectedTab == null)
                return;
            m_objController.m_mthPrint(tabCtl.SelectedTab.Name);
        }

        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsSaveImg_Click(object sender, EventArgs e)
        {
            if (this.tabCtl.SelectedTab == null)
                return;
            m_objController.m_mthSaveImage(this.tabCtl.SelectedTab.Name);
        }

        /// <summary>
        /// 保存表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsSaveTable_Click(object sender, EventArgs e)
        {
            if (tabCtl.SelectedTab == null)
                return;
            m_objController.m_mthSaveTable(tabCtl.SelectedTab.Name);
        }

        private void frmInhabitantStatistics_Shown(object sender, EventArgs e)
        {
            m_objController.m_mthInitView();
        }

        /// <summary>
        /// 人员选择面板——获取部门人员默认显示数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtListReport_GetListDataSource()
        {
            // Hands back the controller's employee table, or null when the controller has not
            // loaded it.
            if (this.m_objController.m_dtbEmployee != null)
            {
                return this.m_objController.m_dtbEmployee;
            }
            return null;
        }

        /// <summary>
        /// DATAWINDOWS键击处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dwView_DataWindowKeyDown(object sender, KeyEventArgs e)
        {
            // Makes Enter move to the next column instead of leaving the cell. For example, column
            // 3 of 5 moves to 4, while column 5 of 5 gives 6, which is past ColumnCount. In that
            // case the row id advances and the column resets to 0. If that row id then exceeds
            // RowCount the key does nothing, and an empty DataWindow also does nothing.
            if (sender is Sybase.DataWindow.DataWindowControl)
            {
                Sybase.DataWindow.DataWindowControl dwView = sender as Sybase.DataWindow.DataWindowControl;

                //Enter
                if (e.KeyCode == Keys.Return)
                {
                    Sybase.DataWindow.Data dwd = dwView.PrimaryData;

                    if ((dwd == null) || (dwd.Rows == null) || (dwd.Rows.Length == 0))
                    {
                        return;
                    }

                    int intCurrentRowID = 0;
                    short intCurrentColumn = dwView.GetColumnNumber();
                    // The current row is converted to a row id, and that row id is what gets
                    // compared with RowCount and passed to SetRow.
                    intCurrentRowID = dwView.GetRowIdFromRow(dwView.CurrentRow);
                    intCurrentColumn++;
                    if (intCurrentColumn > dwView.ColumnCount)
                    {
                        intCurrentRowID++;
                        if (intCurrentRowID > dwView.RowCount)
                        {
                            return;
                        }
                        intCurrentColumn = 0;
                    }

                    dwView.SetRow(intCurrentRowID);
                    dwView.SetColumn(intCurrentColumn);

                    // After repositioning, an Up keystroke is sent synchronously to the focused
                    // control.
                    System.Windows.Forms.SendKeys.SendWait("{UP}");

                }
            }
        }

        private void m_txtReportUnit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Tab in the report-unit box moves the cursor into the DataWindow at row 1,
            // column familycount_int. This happens only when the DataWindow has primary rows.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                Sybase.DataWindow.Data dwd = m_dwPopChange.PrimaryData;
                if ((dwd == null) || (dwd.Rows == null) || (dwd.Rows.Length == 0))
                {
                    return;
                }
                m_dwPopChange.Select();
                m_dwPopChange.SetRow(1);
                m_dwPopChange.SetColumn("familycount_int");
            }
        }

        private void m_dwPopChange_ScrollHorizontal(object sender, Sybase.DataWindow.ScrollHorizontalEventArgs e)
        {
            // Both overlay boxes are realigned to the DataWindow's "year" and "reportunit"
            // columns, using the scroll offset just reported by m_intHScrollCurrentPos.
            this.m_objController.m_mthResetControlPosition(m_txtYear, m_dwPopChange, "year", m_intHScrollCurrentPos);
            this.m_objController.m_mthResetControlPosition(m_txtReportUnit, m_dwPopChange, "reportunit", m_intHScrollCurrentPos);
        }

        private void m_dwTownBaseInfo_ScrollHorizontal(object sender, Sybase.DataWindow.ScrollHorizontalEventArgs e)
        {
            // The same realignment for the second pair of boxes, over the town base info
            // DataWindow.
            this.m_objController.m_mthResetControlPosition(m_txtYear2, m_dwTownBaseInfo, "year", m_intHScrollCurrentPos);
            this.m_objController.m_mthResetControlPosition(m_txtReportUnit2, m_dwTownBaseInfo, "reportunit", m_intHScrollCurrentPos);
        }

        private void m_txtYear_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a pending insert compares the typed year with the year shown in the
            // DataWindow. Equal means nothing to do. Different means the user is asked, and
            // answering No restores the shown year and keeps the pending data.
            if (e.KeyCode == Keys.Return)
            {
                if (this.m_blnIsInsertPopChange)
                {
                    string m_strYear = this.m_dwPopChange.Describe("year.text").ToString();
                    if (m_strYear == this.m_txtYear.Text.Trim())
                    {
                        return;
                    }
                    if (MessageBox.Show("放弃" + m_strYear + "年人口及其变动情况的统计?", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                           == DialogResult.No)
                    {
                        this.m_txtYear.Text = m_strYear;
                        return;
                    }
                }
                // The flag is cleared before validation, so a rejected year still leaves no
                // pending insert.
                this.m_blnIsInsertPopChange = false;
                if (m_objController.m_blnValidatePopChange())
                {

                    // Conversion relies on m_blnValidatePopChange having accepted the text.
                    // MaxLength 4 and the key filter below limit the box to at most four digits.
                    int intYear = Convert.ToInt32(this.m_txtYear.Text.Trim());
                    m_objController.m_mthReportInitPopChange(intYear);
                    // A Tab keystroke is sent so focus moves on once the report for the year has
                    // loaded.
                    System.Windows.Forms.SendKeys.SendWait("{TAB}");
                }
            }
            else if ((e.KeyValue >= 48 && e.KeyValue <= 57) || e.KeyCode == Keys.Back || e.KeyCode == Keys.Tab)
            {
                e.Handled = false;
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void m_txtYear_Leave(object sender, EventArgs e)
        {
            // Without a pending insert, leaving the box discards any unconfirmed edit by copying
            // back the year the DataWindow shows.
            if (!this.m_blnIsInsertPopChange)
            {
                this.m_txtYear.Text = this.m_dwPopChange.Describe("year.text").ToString();
            }
        }

        /// <summary>
        /// Mirrors m_txtYear_KeyDown for the town base info report, using m_blnIsInsertTownBaseInfo
        /// and m_blnValidateTownBaseInfo.
        /// </summary>
        private void m_txtYear2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.m_blnIsInsertTownBaseInfo)
                {
                    string m_strYear = this.m_dwTownBaseInfo.Describe("year.text").ToString();
                    if (m_strYear == this.m_txtYear2.Text.Trim())
                    {
                        return;
                    }
                    if (MessageBox.Show("放弃" + m_strYear + "年全镇（村）基本情况的统计?", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                           == DialogResult.No)
                    {
                        this.m_txtYear2.Text = m_strYear;
                        return;
                    }
                }
                this.m_blnIsInsertTownBaseInfo = false;
                if (m_objController.m_blnValidateTownBaseInfo())
                {

                    int intYear = Convert.ToInt32(this.m_txtYear2.Text.Trim());
                    m_objController.m_mthReportInitTownBaseInfo(intYear);
                    System.Windows.Forms.SendKeys.SendWait("{TAB}");
                }
            }
            else if ((e.KeyValue >= 48 && e.KeyValue <= 57) || e.KeyCode == Keys.Back || e.KeyCode == Keys.Tab)
            {
                e.Handled = false;
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void m_txtYear2_Leave(object sender, EventArgs e)
        {
            // Mirrors m_txtYear_Leave for the second year box.
            if (!this.m_blnIsInsertTownBaseInfo)
            {
                this.m_txtYear2.Text = this.m_dwTownBaseInfo.Describe("year.text").ToString();
            }
        }

        private void m_txtReportUnit2_KeyDown(object sender, KeyEventArgs e)
        {
            // Mirrors m_txtReportUnit_KeyDown, landing on row 1, column towncount_int of the town
            // base info DataWindow.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                Sybase.DataWindow.Data dwd = m_dwTownBaseInfo.PrimaryData;
                if ((dwd == null) || (dwd.Rows == null) || (dwd.Rows.Length == 0))
                {
                    return;
                }
                m_dwTownBaseInfo.Select();
                m_dwTownBaseInfo.SetRow(1);
                m_dwTownBaseInfo.SetColumn("towncount_int");
            }
        }
        #endregion

        private void frmInhabitantStatistics_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each pending insert is confirmed in turn. Answering No focuses that year box and
            // cancels the close. The early return means the town base info question is only asked
            // once the population-change one has been accepted or was never needed.
            if (m_blnIsInsertPopChange)
            {
                if (MessageBox.Show("放弃" + this.m_txtYear.Text.Trim() + "年人口及其变动情况的统计?", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                    == DialogResult.No)
                {
                    this.m_txtYear.Focus();
                    e.Cancel = true;
                    return;
                }
            }
            if (m_blnIsInsertTownBaseInfo)
            {
                if (MessageBox.Show("放弃" + this.m_txtYear2.Text.Trim() + "年全镇（村）基本情况的统计?", "操作询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                    == DialogResult.No)
                {
                    this.m_txtYear2.Focus();
                    e.Cancel = true;
                }
            }
        }
    }
}

/*
 * Lets the user pick a report type, tick infection types in a checked tree, set dates, population
 * base and chart style, then passes these to clsCtl_InfectionReportBrowser, which runs the
 * statistics and draws on ctlZgcGraph. Every handler uses m_objController, so CreateController
 * must have run before any event fires. Changing the report type clears the condition group box,
 * the old results and the selections, then re-adds only the panels that type needs. On a
 * statistics run, tlsStatic_Click validates the input, gathers the ticked types into lstParams,
 * builds the title and the strStartDat/strEndDat strings, and hands them to the controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public partial class frmInfectionReportBrowser : frmMDI_Child_Base
    {
        #region 变量

        /// <summary>
        /// Holds the chart state the form writes into: report type, chart type, monthly or yearly
        /// mode, axis titles and population base. It stays null until CreateController.
        /// </summary>
        private clsCtl_InfectionReportBrowser m_objController;
        /// <summary>
        /// Reused across runs: it is cleared rather than reallocated, and the controller fills it
        /// from the ticked tree nodes.
        /// </summary>
        private List<clsInfStaticParam_VO> lstParams;       // 统计用的传染病参数

        #endregion

        #region 构造

        public frmInfectionReportBrowser()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// 窗体初始化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmInfectionReportBrowser_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(242, 242, 242); // 界面统一蓝灰色
            // The population base is fetched before the report types are set up, because
            // m_mthInitReportType reads _m_iTotalMan to prefill txtTotalMan for the rate report.
            m_objController.m_mthGetTotalMan();
            m_objController.m_mthInitReportType();
            m_objController.m_mthGetInfectionType();
            m_objController.m_mthClearChart(ctlZgcGraph);
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 清空TreeNode选择操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdClearSelectTN_Click(object sender, EventArgs e)
        {
            // Passing false unticks every node in the tree's collection.
            m_objController.m_mthSetTreeNodeSelected(tvInfection.Nodes, false);
        }

        /// <summary>
        /// 更换报表类型事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsCboReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removes all condition panels so that none from the previous report type remain;
            // m_mthInitReportType adds back only the ones the new type uses.
            gboCondition.Controls.Clear();
            // Results, plot points and tree ticks from the previous type are dropped so the new
            // type starts with an empty chart.
            m_objController.m_dtStaticResult = null;    // 清空统计结果
            if (m_objController.m_lstPlanarLine != null)
                m_objController.m_lstPlanarLine.Clear();    // 清空二维坐标集合
            m_objController.m_mthSetTreeNodeSelected(tvInfection.Nodes, false);

            if (lstParams != null)
                lstParams.Clear();
            // The stored range is reset so a range built for the previous type is not reused.
            strStartDat = string.Empty;
            strEndDat = string.Empty;

            // This is a provisional title; tlsStatic_Click replaces it with a detailed one.
            m_objController._m_objTitle.m_strText = tlsCboReportType.SelectedItem.ToString();
            // AutoCompleteCustomSource serves as a parallel list: the entry at SelectedIndex holds
            // the numeric ReportType value as a string, which is converted and cast to the enum.
            m_objController._m_emuSelectReportType = (ReportType)Convert.ToInt32(tlsCboReportType.AutoCompleteCustomSource[tlsCboReportType.SelectedIndex]);
            m_mthInitReportType(m_objController._m_emuSelectReportType);
            m_objController.m_mthClearChart(ctlZgcGraph);
        }

        /// <summary>
        /// 统计按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsStatic_Click(object sender, EventArgs e)
        {
            // The check returns true when a condition is invalid, so true means abort.
            if (m_blnCheckedCondition())
                return;

            if (lstParams == null)
                lstParams = new List<clsInfStaticParam_VO>();
            else
                lstParams.Clear();
            // The selection must be gathered first, because m_strGetParamsByReportType lists the
            // selected type names in the title.
            m_objController.m_mthGetSelectedParams(tvInfection, ref lstParams);
            // Besides returning the title, this call sets strStartDat and strEndDat, which the
            // m_mthStatics call below relies on.
            string strTitleTemp = m_strGetParamsByReportType(m_objController._m_emuSelectReportType);
            m_objController._m_objTitle.m_strText = strTitleTemp;
            m_objController.m_mthStatics(strStartDat, strEndDat, lstParams.ToArray());
        }

        /// <summary>
        /// 统计条件判断
        /// </summary>
        /// <returns></returns>
        internal bool m_blnCheckedCondition()
        {
            // Here true means the input was rejected and a message was already shown.
            var blnReturnVal = false;

            // Only these four report types are checked; the compare and address reports pass with
            // no validation.
            switch (m_objController._m_emuSelectReportType)
            {
                case ReportType.InfReportByMonth:
                case ReportType.InfReportAgeDistribution:
                case ReportType.InfReportByStruct:
                    // Compares the full picker values, time of day included, not just the
                    // displayed month or year.
                    if (dtpStartDat.Value > dtpEndDat.Value)
                    {
                        blnReturnVal = true;
                        MessageBox.Show("开始时间不能大于结束时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return blnReturnVal;
                    }
                    break;
                case ReportType.InfReportRace:
                    if (dtpStartDat.Value > dtpEndDat.Value)
                    {
                        blnReturnVal = true;
                        MessageBox.Show("开始时间不能大于结束时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return blnReturnVal;
                    }
                    // Only emptiness is checked here. The KeyPress handler limits input to digits,
                    // and MaxLength 9 keeps the value at most 999,999,999, within int range.
                    if (string.IsNullOrEmpty(txtTotalMan.Text.Trim()))
                    {
                        blnReturnVal = true;
                        MessageBox.Show("请输入人口基数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return blnReturnVal;
                    }
                    break;
            }
            
            return blnReturnVal;
        }

        /// <summary>
        /// 统计图表类型切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthPictureType_Changed(object sender, EventArgs e)
        {
            // Maps the radio buttons to the controller's chart code: 1 line, 2 bar, 3 pie. The
            // chart is then redrawn from data the controller already holds, with no new query.
            if (rdbLineType.Checked)        // 点线图
                m_objController._m_iChartType = 1;
            else if (rdbBarType.Checked)    // 柱状图
                m_objController._m_iChartType = 2;
            else if (rdbPieType.Checked)    // 饼状图
                m_objController._m_iChartType = 3;

            m_objController.m_mthCreateChart(ctlZgcGraph);
        }

        /// <summary>
        /// 按月统计触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStaticByMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStaticByMonth.Checked)
            {
                // _m_iStaticsType 2 means monthly and 1 means yearly. m_strGetParamsByReportType
                // uses it to stretch the end date by one month or one year. The pickers are
                // reformatted so their Text shows only the unit being counted.
                m_objController._m_iStaticsType = 2;
                m_objController._m_objXTitle.m_strText = "月份";
                dtpStartDat.CustomFormat = "yyyy年MM月";
                dtpEndDat.CustomFormat = "yyyy年MM月";
            }
            else
            {
                m_objController._m_iStaticsType = 1;
                m_objController._m_objXTitle.m_strText = "年份";
                dtpStartDat.CustomFormat = "yyyy年";
                dtpEndDat.CustomFormat = "yyyy年";
            }
        }

        #endregion

        #region 重写方法

        public override void CreateController()
        {
            // The form passes itself to the controller so the controller can reach its controls.
            m_objController = new clsCtl_InfectionReportBrowser();
            m_objController.Set_GUI_Apperance(this);
        }

        #endregion

        #region 自定义方法

        internal void m_mthInitReportType(ReportType p_emuReportType)
        {
            // Each case re-adds its panels to the cleared group box, sets the axis titles,
            // defaults the range to one year ago through now, and picks a chart type. Setting
            // rdbLineType.Checked raises its CheckedChanged, which redraws the chart.
            switch (p_emuReportType)
            {
                case ReportType.InfReportByMonth:
                    gboCondition.Controls.Add(pnlTime);
                    gboCondition.Controls.Add(pnlPictureType);
                    m_objController._m_objXTitle.m_strText = "月份";
                    m_objController._m_objYTitle.m_strText = "例数";
                    dtpStartDat.CustomFormat = "yyyy年MM月";
                    dtpStartDat.Value = DateTime.Now.AddYears(-1);
                    dtpEndDat.CustomFormat = "yyyy年MM月";
                    dtpEndDat.Value = DateTime.Now;
                    rdbBarType.Checked = true;                  
                    break;
                case ReportType.InfReportRace:
                    gboCondition.Controls.Add(pnlTime);
                    gboCondition.Controls.Add(pnlPictureType);
                    gboCondition.Controls.Add(pnlRace);
                    // The X title follows the checkbox while the picker formats follow
                    // _m_iStaticsType; chkStaticByMonth_CheckedChanged keeps the two in step.
                    if (chkStaticByMonth.Checked)
                        m_objController._m_objXTitle.m_strText = "月份";
                    else
                        m_objController._m_objXTitle.m_strText = "年份";
                    m_objController._m_objYTitle.m_strText = "发病率（%）";
                    if (m_objController._m_iStaticsType == 2)
                    {
                        dtpStartDat.CustomFormat = "yyyy年MM月";                        
                        dtpStartDat.Value = DateTime.Now.AddYears(-1);
                        dtpEndDat.CustomFormat = "yyyy年MM月";
                        dtpEndDat.Value = DateTime.Now;
                    }
                    else
                    {
                        dtpStartDat.CustomFormat = "yyyy年";
                        dtpStartDat.Value = DateTime.Now.AddYears(-1);
                        dtpEndDat.CustomFormat = "yyyy年";
                        dtpEndDat.Value = DateTime.Now;
                    }
                    rdbLineType.Checked = true;
                    // Prefills only a positive base; otherwise the box keeps whatever it holds.
                    if (m_objController._m_iTotalMan > 0)
                        txtTotalMan.Text = m_objController._m_iTotalMan.ToString();
                    break;
                case ReportType.InfReportAgeDistribution:
                    gboCondition.Controls.Add(pnlTime);
                    gboCondition.Controls.Add(pnlPictureType);
                    m_objController._m_objXTitle.m_strText = "年龄组（岁）";
                    m_objController._m_objYTitle.m_strText = "频数";
                    dtpStartDat.CustomFormat = "yyyy年MM月";
                    dtpStartDat.Value = DateTime.Now.AddYears(-1);
                    dtpEndDat.CustomFormat = "yyyy年MM月";
                    dtpEndDat.Value = DateTime.Now;
                    rdbBarType.Checked = true;                    
                    break;
                case ReportType.InfReportByStruct:
                    gboCondition.Controls.Add(pnlTime);
                    gboCondition.Controls.Add(pnlPictureType);
                    m_objController._m_objXTitle.m_strText = "分类";
                    m_objController._m_objYTitle.m_strText = "发病数";
                    dtpStartDat.CustomFormat = "yyyy年MM月";
                    dtpStartDat.Value = DateTime.Now.AddYears(-1);
                    dtpEndDat.CustomFormat = "yyyy年MM月";
                    dtpEndDat.Value = DateTime.Now;
                    rdbPieType.Checked = true;
                    break;
                case ReportType.InfReportByCompare:                    
                    // No time panel is added for this type, so the compare panel takes the time
                    // panel's spot.
                    pnlCompare.Location = pnlTime.Location;
                    gboCondition.Controls.Add(pnlCompare);
                    gboCondition.Controls.Add(pnlPictureType);                 
                    m_objController._m_objXTitle.m_strText = "与上月比较(%)";
                    m_objController._m_objYTitle.m_strText = "";
                    dtpCompare.Value = DateTime.Now;
                    rdbBarType.Checked = true;                   
                    break;
                case ReportType.InfReportByAddress:
                    gboCondition.Controls.Add(pnlTime);
                    gboCondition.Controls.Add(pnlPictureType);                 
                    m_objController._m_objXTitle.m_strText = "村居委会";
                    m_objController._m_objYTitle.m_strText = "发病数";
                    dtpStartDat.CustomFormat = "yyyy年MM月";
                    dtpStartDat.Value = DateTime.Now.AddYears(-1);
                    dtpEndDat.CustomFormat = "yyyy年MM月";
                    dtpEndDat.Value = DateTime.Now;
                    rdbBarType.Checked = true;                    
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 根据报表类型获取参数
        /// </summary>
        /// <param name="p_emuReportType"></param>
        /// <returns></returns>
        internal string m_strGetParamsByReportType(ReportType p_emuReportType)
        {
            StringBuilder sbTitle = new StringBuilder(128);
            switch (p_emuReportType)
            {
                case ReportType.InfReportByMonth:
                    // The end date is parsed back from the picker's displayed text and moved to
                    // the last second of its month. If the text parses to the first day of a month
                    // at 00:00:00, adding a month and subtracting a second gives 23:59:59 on that
                    // month's last day, so the whole final month is included.
                    strStartDat = dtpStartDat.Text;
                    strEndDat = Convert.ToDateTime(dtpEndDat.Text).AddMonths(1).AddSeconds(-1).ToString();
                    sbTitle.Append(dtpStartDat.Text).Append("至").Append(dtpEndDat.Text);
                    // Type names are listed only when some but not all types are ticked; none or
                    // all gives the generic word. The loop appends a separator after every name
                    // except the last.
                    if (lstParams != null && lstParams.Count > 0 && lstParams.Count < m_objController.m_lstInfectionType.Count)
                    {
                        for (int i = 0; i < lstParams.Count - 1; i++)
                        {
                            sbTitle.Append(lstParams[i].m_strTypeName).Append("、");
                        }
                        sbTitle.Append(lstParams[lstParams.Count - 1].m_strTypeName);
                    }
                    else
                    {
                        sbTitle.Append("传染病");
                    }                    
                    sbTitle.Append("发病数分布图");
                    break;
                case ReportType.InfReportRace:
                    strStartDat = dtpStartDat.Text;
                    // If parsing fails, TryParse leaves _m_iTotalMan at 0.
                    int.TryParse(txtTotalMan.Text.Trim(), out m_objController._m_iTotalMan);
                    if (m_objController._m_iStaticsType == 1)
                    {
                        // In yearly mode the end moves to the last second of the end year: one
                        // year is added, then one second subtracted.
                        strEndDat = Convert.ToDateTime(dtpEndDat.Text).AddYears(1).AddSeconds(-1).ToString();
                    }
                    else if (m_objController._m_iStaticsType == 2)
                    {
                        strEndDat = Convert.ToDateTime(dtpEndDat.Text).AddMonths(1).AddSeconds(-1).ToString();
                    }
                    sbTitle.Append(dtpStartDat.Text).Append("至").Append(dtpEndDat.Text);
                    sbTitle.Append("传染病病发率");
                    break;
                case ReportType.InfReportAgeDistribution:
                    strStartDat = dtpStartDat.Text;
                    strEndDat = Convert.ToDateTime(dtpEndDat.Text).AddMonths(1).AddSeconds(-1).ToString();
                    sbTitle.Append(dtpStartDat.Text).Append("至").Append(dtpEndDat.Text);
                    sbTitle.Append("传染病患者年龄分布");
                    break;
                case ReportType.InfReportByStruct:
                    strStartDat = dtpStartDat.Text;
                    strEndDat = Convert.ToDateTime(dtpEndDat.Text).AddMonths(1).AddSeconds(-1).ToString();
                    sbTitle.Append(dtpStartDat.Text).Append("至").Append(dtpEndDat.Text);
                    sbTitle.Append("传染病发病数分类构成");
                    break;
                case ReportType.InfReportByCompare:                    
                    // The range runs from one month before the chosen month to the last second of
                    // the chosen month, covering both months being compared. It is formatted
                    // explicitly rather than with the default ToString.
                    strStartDat = Convert.ToDateTime(dtpCompare.Text).AddMonths(-1).ToString("yyyy年MM月dd日 HH:mm:ss");
                    strEndDat = Convert.ToDateTime(dtpCompare.Text).AddMonths(1).AddSeconds(-1).ToString("yyyy年MM月dd日 HH:mm:ss");                   
                    sbTitle.Append(dtpCompare.Text).Append("传染病发病数与上月比较(%)");
                    break;
                case ReportType.InfReportByAddress:
                    strStartDat = dtpStartDat.Text;
                    strEndDat = Convert.ToDateTime(dtpEndDat.Text).AddMonths(1).AddSeconds(-1).ToString();                    
                    sbTitle.Append(dtpStartDat.Text).Append("至").Append(dtpEndDat.Text);
                    if (lstParams != null && lstParams.Count > 0 && lstParams.Count < m_objController.m_lstInfectionType.Count)
                    {
                        for (int i = 0; i < lstParams.Count - 1; i++)
                        {
                            sbTitle.Append(lstParams[i].m_strTypeName).Append("、");
                        }
                        sbTitle.Append(lstParams[lstParams.Count - 1].m_strTypeName);
                    }
                    else
                    {
                        sbTitle.Append("传染病");
                    }                    
                    sbTitle.Append("区域发病数比较");
                    break;
                default:
                    break;
            }
            return sbTitle.ToString();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Written by m_strGetParamsByReportType, read by tlsStatic_Click and reset when the report
        /// type changes.
        /// </summary>
        private string strStartDat = string.Empty;  // 统计开始时间
        private string strEndDat = string.Empty;    // 统计结束时间
        
        #endregion

        private void tlsSave_Click(object sender, EventArgs e)
        {
            // ZedGraph's SaveAs prompts for a file and saves the current chart as an image.
            ctlZgcGraph.SaveAs();
        }

        private void txtTotalMan_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry lets typed digits replace the prefilled base.
            this.txtTotalMan.SelectAll();
        }

        private void txtTotalMan_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts backspace (8), enter (13) and the digits 0 to 9; any other typed key is
            // swallowed by setting Handled.
            if ((e.KeyChar != (char)8 && e.KeyChar != (char)13) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }  
        }
    }
}

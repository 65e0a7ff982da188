/*
 * Fills a DataWindow report with income statistics for a date range. The domain object returns a
 * detail table and a totals table. The detail rows are retrieved into the DataWindow, and the
 * first totals row is written into the report's computed text fields. The hospital name is read
 * from global info when the controller is built.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsCtl_frmRptIncomeClassSOLLAVIO : clsController_Base
    {
        /// <summary>
        /// 医院名
        /// </summary>
        public string HjalririaName
        {
            get { return hospname; }
            set { hospname = value; }
        }
        /// <summary>
        /// 医院名
        /// </summary>
        private string hospname = "";

        private frmRptIncomeClassSOLLAVIO m_objViewer = null;
        private clsDcl_frmRptIncomeClass m_objDomain = null;

        public clsCtl_frmRptIncomeClassSOLLAVIO()
        {
            m_objDomain = new clsDcl_frmRptIncomeClass();
            hospname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        #region 医院区域收入统计
        /// <summary>
        /// 查询医院区域收入明细表
        /// </summary>
        public void m_mthRptIncomeClassSOLLAVIO(string BeginDate, string EndDate,DataWindowControl dwRep)
        {
            DataTable dtSource = null;
            DataTable dtSource1 = null;
            try
            {
                long lng = m_objDomain.m_lngRptIncomeClassSOLLAVIO(BeginDate, EndDate,out dtSource, out dtSource1);
                // A positive return code and two non-null tables are all required; otherwise a
                // no-data prompt is shown and the report is left untouched.
                if (lng > 0 && dtSource != null && dtSource1 != null)
                {
                    DataView dv = new DataView(dtSource1);
                    // Redraw stays off while the report is reset and filled; it is switched back
                    // on after the fill or in the catch block.
                    dwRep.SetRedrawOff();
                    dwRep.Reset();
                    // The header reads as the two date strings joined by a full-width tilde, e.g.
                    // "A～B".
                    dwRep.Modify("t_date.text = '"+BeginDate + "～" + EndDate+"'");
                    dwRep.Retrieve(dtSource);
                    // Only the first row of the totals view is read; an empty totals table makes
                    // this indexing throw, which the catch reports.
                    dwRep.Modify("compute_5.text = '" + dv[0]["SUM_HJ"] + "'");
                    dwRep.Modify("compute_4.text = '" + dv[0]["SUM_ZF"] + "'");
                    dwRep.Modify("compute_3.text = '" + dv[0]["SUM_YH"] + "'");
                    dwRep.Modify("compute_2.text = '" + dv[0]["SUM_JZ"] + "'");
                    dwRep.Modify("compute_1.text = '" + dv[0]["SUM_TC"] + "'");
                    dwRep.Modify("DataWindow.ReadOnly='yes'");
                    dwRep.SetRedrawOn();
                    dwRep.Refresh();
                }
                else
                {
                    MessageBox.Show("没有数据！请重新选择时间段查询", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Redraw is restored here because the exception may come after SetRedrawOff.
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                MessageBox.Show(ex.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion
    }
}

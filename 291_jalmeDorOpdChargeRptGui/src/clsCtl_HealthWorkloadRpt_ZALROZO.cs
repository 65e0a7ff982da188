/*
 * Fills a DataWindow workload summary for the date range chosen on the form. It writes the period
 * and institution name into header labels, blanks six total labels, asks a service proxy for one
 * row of counts, and copies five counts plus a computed total into those labels. Set_GUI_Apperance
 * must run first, since the query reads the form through m_objViewer. Failures are only logged, so
 * the user sees blank totals.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;




namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 社区医院门诊工作量统计
    /// </summary>
    public class clsCtl_HealthWorkloadRpt_ZALROZO : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Form cast in Set_GUI_Apperance; it is null until then, so m_mthGetQueryData depends on
        /// that call having run.
        /// </summary>
        private frmHealthCenterWorkloadRpt_ZALROZO m_objViewer;
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_HealthWorkloadRpt_ZALROZO() : base()
        { }
        /// <summary>
        /// 设置窗体显示格式
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">窗体</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmHealthCenterWorkloadRpt_ZALROZO)frmMDI_Child_Base_in;
        }

        #region
        /// <summary>
        /// 触发查询事件
        /// </summary>
        public void m_mthGetQueryData()
        {
            DataWindowControl dwcView = m_objViewer.DataWindowControl;
            // Begin and end are padded to 00:00:00 and 23:59:59, so the range covers whole
            // calendar days whatever time the pickers hold.
            string strBeginDate = m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEndDate = m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd 23:59:59");
            Inf_clsSvc_RptOpChargePayInStat_Sollavio objChargeWorkloadSVC = null;
            System.Data.DataTable dtResult = null;
            string m_sbTimeSpan = string.Format("{0}至{1}",strBeginDate, strEndDate);
            dwcView.Modify("t_date.text ='" + m_sbTimeSpan + "'");
            dwcView.Modify("t_title.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            dwcView.SetRedrawOff();
            dwcView.Reset();
            // Totals are cleared before the query so that an empty result or a failed call leaves
            // no figures from an earlier run.
            dwcView.Modify("t_sum_op.text =''");
            dwcView.Modify("t_sum_wm.text =''");
            dwcView.Modify("t_sum_cm.text =''");
            dwcView.Modify("t_sum_acute.text =''");
            dwcView.Modify("t_sum_outside.text =''");
            dwcView.Modify("t_sum.text =''");
            try
            {
                objChargeWorkloadSVC = clsServiceProxyFactory.Create<Inf_clsSvc_RptOpChargePayInStat_Sollavio>();
                objChargeWorkloadSVC.m_mthGetHealthCenterWoekloadData(strBeginDate, strEndDate,m_objViewer.m_strAcute,m_objViewer.m_strChargeItemRecipetypeId, out dtResult);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    // Only the first row is read; any further rows in the result are ignored.
                    DataRow dr = dtResult.Rows[0];
                    dwcView.Modify("t_sum_op.text ='" + dr["oprecipesum"].ToString() + "'");
                    dwcView.Modify("t_sum_wm.text ='" + dr["wmrecipesum"].ToString() + "'");
                    dwcView.Modify("t_sum_cm.text ='" + dr["cmrecipesum"].ToString() + "'");
                    dwcView.Modify("t_sum_acute.text ='" + dr["acuterecipesum"].ToString() + "'");
                    dwcView.Modify("t_sum_outside.text ='" + dr["outsiderecipesum"].ToString() + "'");
                    int sum = 0;
                    // The total adds only the op, acute and outside counts, not wm or cm; for
                    // example 120 + 5 + 3 gives 128. int.Parse throws on empty or non-integer
                    // text, which lands in the catch after the five labels above have already been
                    // set.
                    sum = int.Parse(dr["oprecipesum"].ToString()) + int.Parse(dr["acuterecipesum"].ToString()) + int.Parse(dr["outsiderecipesum"].ToString());
                    dwcView.Modify("t_sum.text ='" + sum.ToString() + "'");
                }
            }
            catch (System.Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objChargeWorkloadSVC != null)
                {
                    objChargeWorkloadSVC = null;
                }
            }
            // Redraw is restored after the try block because the catch never rethrows, so this
            // line runs on both success and failure.
            dwcView.SetRedrawOn();
            dwcView.Refresh();
        }
        #endregion
    }
}

/*
 * Wraps three calls to the medicine-sale-summary service for its form: the summary table for a
 * date range with department, drug and type filters, the pharmacy list for the selected hospital,
 * and the medicine type list. Each method creates a service proxy, presets its output table to an
 * empty DataTable, makes one call and logs any exception without rethrowing. The two list methods
 * read ctlHospSelected through m_objViewer, so Set_GUI_Apperance must have attached the form
 * first. m_lngMedSaleSummary takes all of its inputs as parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using Inf_Reports;
using jalmeDor.Pub.Utility;
    


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 门诊药品销售汇总表查询
    /// </summary>
    internal class clsCtl_MedSaleSummary: jalmeDor.Base.Gui.clsController_Base
    {
        private frmMedSaleSummary m_objViewer;

        /// <summary>
        /// 设置窗体显示格式
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">窗体</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmMedSaleSummary)frmMDI_Child_Base_in;
        }

        #region
        /// <summary>
        /// 获取门诊药品销售汇总数据
        /// </summary>
        /// <param name="dtmBegin">开始时间</param>
        /// <param name="dtmEnd">截止时间</param>
        /// <param name="m_lstDeptID">科室id</param>
        /// <param name="drugid">药品id</param>
        /// <param name="medicineType">药品类型</param>
        /// <param name="hjalririaID">院区id</param>
        /// <param name="dtResult">结果</param>
        /// <returns></returns>
        public long m_lngMedSaleSummary(string dtmBegin, string dtmEnd, List<string> m_lstDeptID, string[] drugid, string[] medicineType, string hjalririaID, out DataTable dtResult)
        {
            long lngRes = -1;
            Inf_clsMedSaleSummarySVC objMedSaleSummaryInstance = null;
            // Preset so the out parameter is assigned even if proxy creation throws before the
            // service call.
            dtResult = new DataTable();
            try
            {
                objMedSaleSummaryInstance = clsServiceProxyFactory.Create<Inf_clsMedSaleSummarySVC>();
                // The hjalriria id fills both service parameters.
                lngRes = objMedSaleSummaryInstance.m_lngMedSaleSummary(dtmBegin, dtmEnd, m_lstDeptID, drugid, medicineType, hjalririaID, hjalririaID, out dtResult);
            }
            catch (System.Exception objEx)
            {
                // Errors are logged and not rethrown, so the caller sees only the -1 return
                // code.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDepositReportSvc操作异常，" + objEx.Message);
            }
            finally
            {
                if (objMedSaleSummaryInstance != null)
                {
                    objMedSaleSummaryInstance = null;
                }
            }
            // On success this is the service's own return code, passed back unchanged.
            return lngRes;
        }

        /// <summary>
        /// 获取药房列表
        /// </summary>
        /// <param name="dtMedStroe">药房列表</param>
        public void m_mthGetMedStore(out DataTable dtMedStroe)
        {
            dtMedStroe = new DataTable();
            Inf_clsMedSaleSummarySVC objSvc = null;
            // The hospital id is read before the try, so a form with no selected hospital raises a
            // NullReferenceException to the caller instead of being logged.
            string strRegID = m_objViewer.ctlHospSelected.SelectedValue.ToString().Trim();
            dtMedStroe = new DataTable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsMedSaleSummarySVC>();
                // The trimmed id fills both service parameters, the same pattern used in
                // m_lngMedSaleSummary.
                objSvc.m_lngGetMedStore(strRegID, strRegID, out dtMedStroe);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDepositReportSvc操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

        }
        /// <summary>
        /// 获取药品类型
        /// </summary>
        /// <param name="strMedtype">药品类型</param>
        /// <param name="dtMenType">药品列表</param>
        public void m_mthGetMedType(string[] strMedtype, out DataTable dtMenType)
        {
            // Preset so callers get an empty table rather than null if the proxy cannot be
            // created.
            dtMenType = new DataTable();
            Inf_clsMedSaleSummarySVC objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsMedSaleSummarySVC>();
                // Here the hospital id is read inside the try, so a missing selection is logged
                // rather than thrown to the caller.
                objSvc.m_lnGetMedTypeList(strMedtype, m_objViewer.ctlHospSelected.SelectedValue.ToString(),out dtMenType);
            }
            catch (System.Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsDepositReportSvc操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
        }
        #endregion
    }
}

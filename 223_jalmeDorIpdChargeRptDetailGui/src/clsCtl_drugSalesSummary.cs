/*
 * Wraps three calls to the medicine sale summary service for the drug sales summary form. Each
 * method creates a fresh proxy through clsServiceProxyFactory and passes the logged-in hjalriria's
 * ID as the final argument. The table comes back through an out parameter, and connection errors
 * are logged instead of thrown. m_lngMedstoreSum returns the service's result code, or -1 when the
 * call fails.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using Ipd.Charge.Rpt.Detail.Svc;
using jalmeDor.Pub.Utility;
using System.Collections;
using jalmeDor.Base.Global.Info;
using System.Data;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    class clsCtl_DrugSalesSummary : clsController_Base
    {
        private frmRptDrugSalesSummary m_objViewer;
        /// <summary>
        /// 外观设置
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmRptDrugSalesSummary)frmMDI_Child_Base_in;
        }

        #region  住院药房药品销售汇总
        /// <summary>
        /// 根据输入的查询条件统计药品销售情况
        /// </summary>
        /// <param name="dtmBegin"></param>
        /// <param name="dtmEnd"></param>
        /// <param name="m_lstDeptID"></param>
        /// <param name="drugid"></param>
        /// <param name="medicineType"></param>
        /// <param name="hjalririaID"></param>
        /// <returns></returns>
        public long m_lngMedstoreSum(string dtmBegin, string dtmEnd, ArrayList m_lstDeptID, string[] drugid, string[] medicineType, string hjalririaID, out DataTable dtResult)
        {

            // -1 is returned when the service cannot be reached.
            long lngRes = -1;
            Inf_clsMedSaleSummarySVC objSvc = null;
            // dtResult is set to an empty table before the call, so a caller can still read it
            // when the service call throws.
            dtResult = new DataTable();
            try
            {
                // A new proxy is created on each call and is not shared with the other two
                // methods.
                objSvc = clsServiceProxyFactory.Create<Inf_clsMedSaleSummarySVC>();
                // The logged-in hjalriria's ID is passed as the last argument, separately from the
                // hjalririaID parameter.
                lngRes = objSvc.m_lngMedSaleSummary(dtmBegin, dtmEnd, m_lstDeptID, drugid, medicineType, hjalririaID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText ObjLog = new clsLogText();
                // The error is only logged, so lngRes keeps its initial -1.
                ObjLog.LogError("连接中间件clsDepositReportSvc操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 查询药剂科
        public long m_lnGetPharmacyList(out DataTable dtResult)
        {
            long lngRes = -1;
            Inf_clsMedSaleSummarySVC objSvc = null;
            dtResult = new DataTable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsMedSaleSummarySVC>();
                // The list is filtered only by the logged-in hjalriria ID, and the method takes no
                // other criteria.
                objSvc.m_lnGetPharmacyList(out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {

                clsLogText ObjLog = new clsLogText();
                ObjLog.LogError("连接中间件clsDepositReportSvc操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }

            }
            return lngRes;
        }
        #endregion
        #region  查询药品类型
        public long m_lnGetMedTypeList(string[] strMedintype, out DataTable dtResult)
        {
            long lngRes = -1;
            Inf_clsMedSaleSummarySVC objSvc = null;
            dtResult = new DataTable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsMedSaleSummarySVC>();
                // The caller's type array is forwarded unchanged, together with the logged-in
                // hjalriria ID.
                objSvc.m_lnGetMedTypeList(strMedintype, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {

                clsLogText ObjLog = new clsLogText();
                // The error is only logged, and dtResult stays the empty table set above.
                ObjLog.LogError("连接中间件clsDepositReportSvc操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }

            }
            return lngRes;
        }
        #endregion
    }
}

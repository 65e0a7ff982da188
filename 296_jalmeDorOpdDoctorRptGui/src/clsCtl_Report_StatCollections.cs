/*
 * Wraps three doctor-workload service calls: the departments linked to an employee, the outpatient
 * medication recipe report and the recipe printing report. Each method creates a report-service
 * proxy and passes its arguments plus the global m_strHJALRIRIAID_CHR. Results come back through
 * out parameters. Exceptions are logged and not rethrown, so a failed call leaves a status of 0,
 * and the class keeps no fields between calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Doctor.Rpt.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// 医生工作量统计集合类
    /// </summary>
    class clsCtl_Report_StatCollections : clsController_Base
    {
        public clsCtl_Report_StatCollections()
        {

        }

        #region 医生工作量-通用方法

        /// <summary>
        /// 根据用户获取所有科室信息
        /// </summary>
        /// <param name="strEmpid"></param>
        /// <param name="p_lstAllDept"></param>
        public void m_mthGetAllDeptByEmpid(string p_strHjalririaId, string strEmpid, out List<clsDepartmentVO> p_lstAllDept)
        {
            // Assigned first so the out parameter is definitely set, even when proxy creation
            // throws before the service call.
            p_lstAllDept = null;


            long lngRes = 0;
            Inf_clsSvc_DoctorReport_Query clsMedicalrecordsService = null;
            try
            {
                clsMedicalrecordsService = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                // The third service argument is passed as null, and the list comes back through
                // the out parameter.
                lngRes = clsMedicalrecordsService.m_lngGetAllDeptByEmpid(p_strHjalririaId, strEmpid, null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstAllDept);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                // Not rethrown: lngRes stays 0, so the failure box below is shown.
                clsLog.LogError("连接中间件clsSvc_DoctorReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsMedicalrecordsService!=null)
                {
                    clsMedicalrecordsService=null;
                }
            }

            // Any status of zero or below, including one left by a caught exception, shows the
            // failure box. The method returns nothing, so callers learn the outcome only from
            // p_lstAllDept.
            if (!(lngRes > 0))
            {
                MessageBox.Show("获取员工科室列表失败!", "iCare提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        /// <summary>
        /// 门诊用药处方统计
        /// </summary>
        /// <param name="style">0表示门诊用药 1表示门诊用药处方</param>
        /// <param name="printedflag">0表示全部 1表示已打印 2表示未打印</param>
        /// <param name="lstDept"></param>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngTreatMedListsReport(string p_strHjalririaId, int style, int printedflag, List<clsDepartmentVO> lstDept, string strDateBegin,
             string strDateEnd, out DataTable dt)
        {
            // dt starts as null, so it is assigned on every path, including when the service proxy
            // throws.
            dt = null;

            long lngRes = 0;
            Inf_clsSvc_DoctorReport_Query clsMedicalrecordsService = null;
            try
            {
                clsMedicalrecordsService = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                // All arguments pass through unchanged, with no range check here on style or
                // printedflag.
                lngRes = clsMedicalrecordsService.m_lngTreatMedListsReport(p_strHjalririaId, style,
                    printedflag, lstDept, strDateBegin, strDateEnd, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                // Caught and logged only, so the method returns 0 instead of throwing.
                clsLog.LogError("连接中间件clsSvc_DoctorReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsMedicalrecordsService!=null)
                {
                    clsMedicalrecordsService=null;
                }
            }

            // The raw service status is returned, and the caller decides how to treat zero or
            // below.
            return lngRes;
        }

        //处方打印统计
        public long m_lngOpRecipePrintReport(string p_strHjalririaId,int style, int printedflag,string strMedStoreID,
            List<clsDepartmentVO> lstDept, string strDateBegin,
            string strDateEnd, out DataTable dt)
        {
            dt = null;

            long lngRes = 0;
            Inf_clsSvc_DoctorReport_Query clsMedicalrecordsService = null;
            try
            {
                clsMedicalrecordsService = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                // Same call pattern as m_lngTreatMedListsReport, with strMedStoreID as an extra
                // filter between printedflag and the department list.
                lngRes = clsMedicalrecordsService.m_lngOpRecipePrintReport(p_strHjalririaId, style,
                     printedflag,strMedStoreID, lstDept, strDateBegin, strDateEnd, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                // Swallowed as well, so callers must check for a return of 0.
                clsLog.LogError("连接中间件clsSvc_DoctorReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsMedicalrecordsService!=null)
                {
                    clsMedicalrecordsService=null;
                }
            }

            // Returns the service status, or 0 when the call threw.
            return lngRes;
        }
    }
}

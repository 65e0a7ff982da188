/*
 * Fetches data for the pharmacist dispensing workload report, covering the workload rows, the
 * storeroom names and the employee search matches. Each method creates its own service proxy,
 * appends the global hjalriria ID to its arguments and returns the service's status code. Nothing
 * is cached between calls.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsDcl_RptDispenseReport : clsDomainController_Base
    {
        #region 药师调配工作量统计表
        /// <summary>
        /// Rows are limited by storeroom ID, by employee ID and by the period from p_dtBegin to
        /// p_dtEnd. They come back in m_dtResult, which is an out parameter rather than a field
        /// despite its m_ prefix.
        /// </summary>
        internal long m_lngGetDispenseReport(string p_strStorageid, string p_strEmpID, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable m_dtResult)
        {
            long lngRes = 0;
            Inf_clsClinicReport_Supported_SVC SVC = clsServiceProxyFactory.Create<Inf_clsClinicReport_Supported_SVC>();

            lngRes = SVC.m_lngGetDispenseReport
            (
            //人员类实例
            null,

            //库房ID
            p_strStorageid,
            p_strEmpID,
            p_dtBegin,
            p_dtEnd,
            out m_dtResult,
              clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
            );
            return lngRes;
        }

        /// <summary>
        /// intDsOrMs goes to the service unchanged. m_dtStorageName, like m_dtResult, is an out
        /// parameter and not a field.
        /// </summary>
        internal long m_mthGetStorageName(int intDsOrMs, out DataTable m_dtStorageName)
        {
            long lngRes = 0;
            //服务端：获取库房名称
            Inf_clsMS_Public_Supported_SVC StorageSVC = clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            lngRes = StorageSVC.m_mthGetStorageName(intDsOrMs, out m_dtStorageName,
              clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            

           return lngRes;
        }

        /// <summary>
        /// 根据员工号或姓名like查找员工表
        /// </summary>
        /// <param name="p_strSearch">员工号或姓名like字符串</param>
        /// <param name="p_dtbEMP">返回的员工数据集</param>
        public long m_lngGetEMP(string p_strSearch, out DataTable p_dtbEMP)
        {
            long lngRes = 0;
            Inf_clsMS_Public_Supported_SVC SVC = clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            // p_strSearch is sent exactly as given, with no trimming and no empty-string check, so
            // the service decides what a blank search matches.
            lngRes = SVC.m_lngGetEmpArrByIDOrNameLike
            (
              p_strSearch,
              out p_dtbEMP,
                      clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
            );
            return lngRes;
        }
        #endregion
    }

}

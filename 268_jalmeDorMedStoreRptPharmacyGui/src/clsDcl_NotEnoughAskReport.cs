using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

//控制层

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 药品 不足发放药品请领报表
    /// </summary>
    public class clsDcl_NotEnoughAskReport : clsDomainController_Base
    {
        #region "新的计算方法"

        /// <summary>
        /// 检查药房药库
        /// </summary>
        /// <param name="p_strDrugStoreID"></param>
        /// <param name="p_blnIsHjalriria"></param>
        /// <returns></returns>
        internal long m_lngCheckIsHjalririaByDeptId(string p_strDrugStoreID, out bool p_blnIsHjalriria)
        {
            // Asks the service whether the given ID is a storehouse (药库). The answer comes back
            // through p_blnIsHjalriria and the status through the return value.
            long lngRes = 0;
                Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC clsMSPublic =
                    clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
                // This differs from m_lngCheckIsHjalriria below only in the service operation it
                // calls, the by-department one.
                lngRes = clsMSPublic.m_lngCheckIsHjalririaByDeptId(this.objPrincipal, p_strDrugStoreID, out p_blnIsHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region "接口版本保留计算方法"


        /// <summary>
        /// 检查药库药房
        /// </summary>
        /// <param name="p_strDrugStoreID"></param>
        /// <param name="p_blnIsHjalriria"></param>
        /// <returns></returns>
        internal long m_lngCheckIsHjalriria(string p_strDrugStoreID, out bool p_blnIsHjalriria)
        {
            long lngRes = 0;

            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC clsMSPublic =
                    clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
                lngRes = clsMSPublic.m_lngCheckIsHjalriria(this.objPrincipal, p_strDrugStoreID, out p_blnIsHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        
        /// <summary>
        /// 通过药库id取科室id
        /// </summary>
        /// <param name="m_strStorageID"></param>
        /// <param name="m_strDeptID"></param>
        /// <returns></returns>
        internal long m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            long lngRes = 0;
            
                Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC clsMSPublic =
                    clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
                // Maps a storage ID to its department ID. The result comes out through
                // m_strDeptID, which is a parameter despite its field-style name.
                lngRes = clsMSPublic.m_lngGetDeptIDForStore(this.objPrincipal, m_strStorageID, out m_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        #endregion

        /// <summary>
        /// 取得药品 不足发放药品请领报表
        /// </summary>
        /// <param name="p_strDeptID">药剂科室编码</param>
        /// <param name="p_blnIsHjalriria">是否药库</param>
        /// <param name="p_blnCombine">是否合并</param>
        /// <param name="p_dtmStart">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="p_strMedicineID">药品编码</param>
        /// <param name="p_blnTotal">是向上取整还是向下取整</param>
        /// <param name="p_dtbResult">输出结果</param>
        /// <returns></returns>
        internal long m_lngGetNotEnoughReport(string p_strDeptID, bool p_blnIsHjalriria, bool p_blnCombine, DateTime p_dtmStart,
            DateTime p_dtmEnd, string p_strMedicineID, bool p_blnTotal, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAllYearReport_Supported_SVC clsServiceQuery =
            clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAllYearReport_Supported_SVC>();
                // p_blnTotal chooses rounding up or down, as its parameter summary says.
                // p_blnIsHjalriria and p_blnCombine are forwarded unchanged, and the check methods
                // in this class are what produce such a flag.
                lngRes = clsServiceQuery.m_lngGetNotEnoughReport(this.objPrincipal, 
                    p_strDeptID, p_blnIsHjalriria, p_blnCombine, p_dtmStart, p_dtmEnd, p_strMedicineID, p_blnTotal, out p_dtbResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        internal long m_lngGetRoomid(out DataTable dtTemp)
        {
            long lngRes = 0;
                Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC clsMSPublic =
                    clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
                // The room list is requested with the hjalriria ID alone. No principal is sent.
                lngRes=clsMSPublic.m_lngGetRoomid(out dtTemp,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 修补数据集表时要得到的库存信息
        /// </summary>
        /// <param name="lstSeriesid"></param>
        /// <param name="p_blnIsHjalriria"></param>
        /// <param name="dtGenerate"></param>
        /// <returns></returns>
        public  long m_lngGetAskDataForGenerate(List<string> lstSeriesid, bool p_blnIsHjalriria, out DataTable dtGenerate)
        {
            long lngRes = 0;
             Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAllYearReport_Supported_SVC clsServiceQuery =
            clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAllYearReport_Supported_SVC>();
            // lstSeriesid is forwarded without any check, so an empty or null list reaches the
            // service exactly as given.
            lngRes = clsServiceQuery.m_lngGetAskDataForGenerate(lstSeriesid, p_blnIsHjalriria, out dtGenerate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        } 
    }
}

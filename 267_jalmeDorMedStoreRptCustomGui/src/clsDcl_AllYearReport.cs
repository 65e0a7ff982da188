using jalmeDor.Med.Store.Rpt.Custom.Gui;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsDcl_AllYearReport : clsDomainController_Base
    {
        /// <summary>
        /// 为年报表统计查询药品出入库汇总表提供的方法(历史)
        /// </summary>
        /// <param name="p_strStorageID">药库药柜ID</param>
        /// <param name="p_strYear">年份</param>
        /// <param name="p_strMedicineID">药品ID</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>0:成功；0>:失败；</returns>
        internal long m_lngGetMSAllYearReport( string p_strStorageID, string p_strYear, 
            string p_strMedicineID,out DataTable p_dtbResult)
        {
            // Passes the base controller's objPrincipal along with the hjalriria ID. The year is
            // sent as a string.
            return clsServiceProxyFactory.Create<Inf_clsAllYearReport_Supported_SVC>().m_lngGetMSAllYearReport(objPrincipal,p_strStorageID, p_strYear, p_strMedicineID, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 读取系统参数
        /// </summary>
        /// <param name="p_strCode">参数编码</param>
        /// <param name="p_strParm">参数值</param>
        /// <returns>0:成功；0>:失败；</returns>
        internal long m_lngGetSysParm(string p_strCode, out string p_strParm)
        {
            // There is no service call here. The value comes from the global parameter cache, and
            // the return code is always 0.
            long lngRes = 0;
            //在公用变量中查找
            p_strParm = clsGlobalParameterSettingTool.s_strGetSysParameterValue(p_strCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        public long m_lngGetBillType(bool p_blnForDrugStore, out string p_strType)
        {

            long lngRes = 0;
            Inf_clsMS_Public_Supported_SVC service = clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            // The flag only picks which system parameter is read. Both reads go through the same
            // service and the same hjalriria.
            if (p_blnForDrugStore)
            {
                lngRes = service.m_lngGetSysParaByID(objPrincipal, "8007", out p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR); //药库药单默认单据类型
            }
            else
            {
                lngRes = service.m_lngGetSysParaByID(objPrincipal, "5002", out p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR); //药柜药单默认单据类型
            }
            return lngRes;

        }

        /// <summary>
        /// 按科室判断是否住院药房
        /// </summary>
        /// <param name="p_strDrugStoreID">药房id</param>
        /// <param name="p_blnIsHjalriria">是否住院药房</param>
        /// <returns>0:成功；0>:失败；</returns>
        internal long m_lngCheckIsHjalririaByDeptId(string p_strDrugStoreID, out bool p_blnIsHjalriria)
        {
            // Looks up by department ID, while m_lngCheckIsHjalriria below looks up by storage ID.
            // Both report through p_blnIsHjalriria.
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngCheckIsHjalririaByDeptId(objPrincipal, p_strDrugStoreID, out p_blnIsHjalriria,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 判断是否住院药房
        /// </summary>
        /// <param name="p_strDrugStoreID">药库药柜</param>
        /// <param name="p_blnIsHjalriria">是否住院药房</param>
        /// <returns>0:成功；0>:失败；</returns>
        internal long m_lngCheckIsHjalriria(string p_strDrugStoreID, out bool p_blnIsHjalriria)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngCheckIsHjalriria(objPrincipal, p_strDrugStoreID, out p_blnIsHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 得到出入药房的科室ID
        /// </summary>
        /// <param name="m_strStorageID">库名</param>
        /// <returns>科室编码</returns>
        internal long m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetDeptIDForStore(objPrincipal, m_strStorageID, out m_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        internal long m_lngGetStorageStartTime(out string p_strStartDateTime)
        {
            // The start time comes back as a raw parameter string, so the caller has to parse it.
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetSysParaByID(objPrincipal, "5001", out p_strStartDateTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 获得药库药柜名称
        /// </summary>
        /// <param name="p_strStorageID">药库药柜ID</param>
        /// <param name="p_strStorageName">返回药库药柜名称</param>
        /// <returns></returns>
        internal long m_lngGetStorageName(string p_strStorageID, out string p_strStorageName)
        {
            // The name is read from the shared public service and scoped to the current hjalriria.
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetStorageRoomName(objPrincipal, p_strStorageID, out p_strStorageName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}

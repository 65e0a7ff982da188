using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Base.CommonInfo.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.Base.Cache.Svc
{
    /// <summary>
    /// 离线缓存的数据(Inf_clsCacheService): 按缓存名取联机时各界面所取的同一数据(读缓存处按此类型取回);
    /// 本院无其数据来源的缓存名返回0, 不写缓存
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCacheService : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetCacheData(string p_strCacheName, out object p_objData, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable dtbValue = null;
            p_objData = null;
            switch (p_strCacheName)
            {
                case "EmployeeSign":
                    lngRes = new clsEmployeeInfoSvc().m_lngGetAllEmpoyeeInfo(out dtbValue, p_strHjalririaID);
                    p_objData = dtbValue;
                    break;
                case "AnaModule":
                    clsAnaModuleInfo[] objModules = null;
                    lngRes = new clsSystemInfoSvc().m_lngGetModuleInfo(ref objModules, p_strHjalririaID);
                    p_objData = objModules;
                    break;
                case "Diagnose":
                    lngRes = new clsAssistDicService().m_lngGetDiagnose(out dtbValue, p_strHjalririaID);
                    p_objData = dtbValue;
                    break;
                case "OperationName":
                    lngRes = new clsAssistDicService().m_lngGetOperationName(out dtbValue, p_strHjalririaID);
                    p_objData = dtbValue;
                    break;
                case "MonitorParam":
                    clsEquipmentParameterValue[] objParams;
                    lngRes = new jalmeDor.Ana.Dict.Svc.clsParameterColorQuerySvc().m_lngGetMonitorAllParam(out objParams, p_strHjalririaID);
                    p_objData = objParams;
                    break;
                case "MedicationCategory":
                    clsMedicineCategory[] objCategories;
                    lngRes = new clsMedicineService().m_lstGetAllCategory(p_strHjalririaID, out objCategories);
                    p_objData = objCategories;
                    break;
                case "AnaMode":
                    clsAnaModeValue[] objModes;
                    lngRes = new clsBaseInfoSvc().m_lngGetAnaMode(out objModes);
                    p_objData = objModes;
                    break;
                case "AnaEvent":
                    lngRes = new clsEventSvc().m_lngGetAllAnaEventType(ref dtbValue, p_strHjalririaID);
                    p_objData = dtbValue;
                    break;
                case "AnaEventImage":
                    lngRes = new clsEventSvc().m_lngGetAllImageItem(ref dtbValue, p_strHjalririaID);
                    p_objData = dtbValue;
                    break;
                case "AnaUnit":
                    clsPublicIDAndName[] objUnits;
                    lngRes = new clsBaseInfoSvc().m_lngGetSuggestDosageUnitArr(out objUnits, p_strHjalririaID);
                    p_objData = objUnits;
                    break;
                case "FamiliarLeechdomData":
                    lngRes = new clsMedicineService().m_lngGetAllConventionalLeechdomData(ref dtbValue, p_strHjalririaID);
                    p_objData = dtbValue;
                    break;
                case "AnaRoute":
                    clsPublicIDAndName[] objRoutes;
                    lngRes = new clsBaseInfoSvc().m_lngGetGiveDrugRouteArr(out objRoutes, p_strHjalririaID);
                    p_objData = objRoutes;
                    break;
            }
            return lngRes;
        }
    }
}

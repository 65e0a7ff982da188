using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Mt.Lis.Utility;

namespace jalmeDor.Lis.Opr.ReportPut.Svc
{
    /// <summary>
    /// LIS申请单接口(253 Inf_clsLisInterface_Serv): 报告录入的新增申请由 278 的 clsLisInterfacePub_Serv 建立(申请单、报告、已核收标本、
    /// 申请单元及其检验项目); 本类只按界面的参数次序转给它
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsLisInterface_Serv : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAppAddNewWithoutMerge(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLisInfAppMain_VO p_objAppMain, clsLisInfAppUnit_VO[] p_objAppUnitArr, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr, enmHjalriria p_enmHjalriria, out clsLisApplLight_VO p_objLisAppLightVO)
        {
            return new clsLisInterfacePub_Serv().m_lngAppAddNewWithoutMerge(p_objPrincipal, p_objAppMain, p_objAppUnitArr, p_objAppDevRelationArr, p_enmHjalriria, p_strHjalririaID, out p_objLisAppLightVO);
        }

        [AutoComplete]
        public long m_lngCreateApplication(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLisInfAppInfo_VO p_objAppMainInfo, ref clsLISInfSampleItemUnit_VO[] p_objSampleUnitArr, enmHjalriria p_enmHjalriria)
        {
            return new clsLisInterfacePub_Serv().m_lngCreateApplication(p_objPrincipal, p_objAppMainInfo, p_enmHjalriria, p_strHjalririaID, ref p_objSampleUnitArr);
        }

        [AutoComplete]
        public long m_lngCreateApplication(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLisInfAppInfo_VO p_objAppMainInfo, ref clsLISInfSampleItemUnit_VO p_objSampleUnit, bool p_blnAutoBarcode, int p_intOperatorFlow, enmHjalriria p_enmHjalriria)
        {
            return new clsLisInterfacePub_Serv().m_lngCreateApplication(p_objPrincipal, p_objAppMainInfo, ref p_objSampleUnit, p_blnAutoBarcode, p_intOperatorFlow, p_enmHjalriria, p_strHjalririaID);
        }
    }
}

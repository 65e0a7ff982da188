/*
 * Forwards disease-dictionary requests to Inf_clsPEDisease_Svc, and the formula and maximum-code
 * lookups to Inf_clsPeTransSupported_Svc, creating a new proxy on every call. Unlike the package
 * and unit controllers, it has no try/catch, so proxy or service exceptions reach the caller
 * instead of becoming a 0 return.
 */
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;
using Pe.Dict.Project.Series.Svc;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Dict.Project.Gui
{
    public class clsDcl_PEDisease : clsDomainController_Base
    {
        /// <summary>
        /// Returns clsPEDisease_VO records through the service's m_lngGetDeaCode, while
        /// m_lngGetDiseaselist returns the clsPEDiseaseAudittion_VO type that add and update also
        /// take.
        /// </summary>
        public long m_lngGetDeacode(out clsPEDisease_VO[] p_objValuesArr)
        {
            Inf_clsPEDisease_Svc m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEDisease_Svc>();
            return m_objSvc.m_lngGetDeaCode(out p_objValuesArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public long m_lngGetDiseaselist(out clsPEDiseaseAudittion_VO[] p_objValuesArr)
        {
            Inf_clsPEDisease_Svc m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEDisease_Svc>();
            return m_objSvc.m_lngGetDiseaselist(out p_objValuesArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public long m_lngAddNew(clsPEDiseaseAudittion_VO p_objValues)
        {
            Inf_clsPEDisease_Svc m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEDisease_Svc>();
            return m_objSvc.m_lngAddNew(p_objValues, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public long m_lngUpdate(clsPEDiseaseAudittion_VO p_objValues, string p_strDeacode)
        {
            Inf_clsPEDisease_Svc m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEDisease_Svc>();
            // The public m_lngUpdate calls the service's lngUpdateDisease and sends the disease
            // code as its own argument beside the VO.
            return m_objSvc.lngUpdateDisease(p_objValues, p_strDeacode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public long m_lngDelete(string p_strDeacode)
        {
            Inf_clsPEDisease_Svc m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEDisease_Svc>();
            return m_objSvc.m_lngDelete(p_strDeacode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 取得所有公式
        /// </summary>
        /// <returns></returns>
        public long m_lngGetFormula(ref DataTable dtResult)
        {
            Inf_clsPeTransSupported_Svc m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            // The formula list comes from Inf_clsPeTransSupported_Svc rather than the disease
            // service, and is returned through the ref table.
            return m_objSvc.m_lngGetFormula(ref dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public string m_strGetMaxDeaCode()
        {
            // This is the only call in this class that sends no hjalriria id, so the maximum code
            // is not scoped to the current hjalriria by this client.
            Inf_clsPeTransSupported_Svc m_objSvc = clsServiceProxyFactory.Create<Inf_clsPeTransSupported_Svc>();
            return m_objSvc.m_strGetMaxDeaCode();
        }

        /// <summary>
        /// Returns the service's DataTable directly rather than a status code, so there is no 0 to
        /// test; failures show up only as exceptions.
        /// </summary>
        public DataTable dtbGetDeasuggestion()
        {
            Inf_clsPEDisease_Svc m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEDisease_Svc>();
            return m_objSvc.dtbGetDeasuggestion(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 疾病类别 (categoryid_vchr, categoryname_vchr), 作疾病树的顶层节点
        /// </summary>
        public long m_lngGetDiseaseTopNode(out DataTable p_dtbCategory)
        {
            Inf_clsPEDisease_Svc m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEDisease_Svc>();
            return m_objSvc.m_lngGetDiseaseTopNode(out p_dtbCategory, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        ///  查询检查定义
        /// </summary>
        /// <param name="dt">检查诊断内容诊断字典</param>
        /// <returns>返回值=0操作失败,!=0 操作成功</returns>
        public long dtbGetDeaList(ref DataTable dt)
        {
            Inf_clsPEDisease_Svc m_objSvc = clsServiceProxyFactory.Create<Inf_clsPEDisease_Svc>();
            // The method name suggests a table, but it returns the long status from
            // m_lngGetDiseaseDT; the table comes back through the ref parameter.
            return m_objSvc.m_lngGetDiseaseDT(ref dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}

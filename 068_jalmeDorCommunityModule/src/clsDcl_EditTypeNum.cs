/*
 * Uses the same forwarding pattern as clsDcl_EditSign, applied to clsHealthEducation_EidttypeVO
 * records: add, update, load by edit ID and delete. Each call goes through a new health-education
 * service proxy that receives the inherited objPrincipal, and the service's long result is
 * returned unchanged.
 */
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 服务访问控制
    /// </summary>
    public class clsDcl_EditTypeNum : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 内部方法

        /// <summary>
        /// The new record's key comes back through p_intSeqid.
        /// </summary>
        internal long m_lngAddEidtTypeNum(clsHealthEducation_EidttypeVO p_objAddRecord, out long p_intSeqid)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngAddEidtTypeNum(objPrincipal, p_objAddRecord, out p_intSeqid);
            return lngRes;
        }
        internal long m_lngUpdateEidtTypeNum(clsHealthEducation_EidttypeVO p_objAddRecord)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngUpdateEidtTypeNum(objPrincipal, p_objAddRecord);
            return lngRes;
        }
        /// <summary>
        /// The edit ID is sent as a string; the ref array is replaced by what the service returns.
        /// </summary>
        internal long m_lngGetEidtTypeNum(string p_strSEQEidtID, ref  clsHealthEducation_EidttypeVO[] p_objGetRecordArr)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngGetEidtTypeNum(objPrincipal, p_strSEQEidtID, ref p_objGetRecordArr);
            return lngRes;
        }
        /// <summary>
        /// Both the key and the full record go to the service.
        /// </summary>
        internal long m_lngDelEidtTypeNum(long p_lngSeqID, clsHealthEducation_EidttypeVO p_objRecord)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngDelEidtTypeNum(objPrincipal, p_lngSeqID, p_objRecord);
            return lngRes;
        }
        #endregion
        #region 公共方法
        public clsDcl_EditTypeNum()
        {

        }
        #endregion
    }
}

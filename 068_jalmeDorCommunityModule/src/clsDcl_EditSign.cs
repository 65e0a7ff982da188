/*
 * Client-side wrapper over the health-education service for signature records. Each method builds
 * a new proxy through clsServiceProxyFactory, forwards its arguments together with the inherited
 * objPrincipal, and returns the service's long result unchanged. Values arriving through out and
 * ref parameters come straight from the service. clsCtl_EditSign treats a positive result as
 * success.
 */
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 服务访问控制
    /// </summary>
    public class clsDcl_EditSign : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 内部方法

        /// <summary>
        /// 检查是否已经有该人员的签名了
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="IsExistSign"></param>
        /// <returns></returns>
        internal long m_lngIsExistSign(string p_strSEQID,string p_strPatientID, ref bool IsExistSign)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngIsExistSign(objPrincipal, p_strSEQID,p_strPatientID, out IsExistSign);
            return lngRes;
        }
        /// <summary>
        /// 根据人员ID通过姓名找到人员信息
        /// </summary>
        /// <param name="p_strPaintName"></param>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetPatientByName(string p_strPaintName, out DataTable p_dtbSource)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngGetPatient(objPrincipal, p_strPaintName, out p_dtbSource);
            return lngRes;
        }
        /// <summary>
        /// p_intSeqid receives the key the service gives the new record, which the controller then
        /// copies into m_lngSEQID_INT.
        /// </summary>
        internal long m_lngAddEidtSign(clsHealthEducation_SignVO p_objAddRecord, out long p_intSeqid)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngAddEidtSign(objPrincipal, p_objAddRecord, out p_intSeqid);
            return lngRes;
        }
        internal long m_lngUpdateEidtSign(clsHealthEducation_SignVO p_objRecord)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngUpdateEidtSign(objPrincipal, p_objRecord);
            return lngRes;
        }
        /// <summary>
        /// The array is passed by ref, so any array the caller already holds is sent along and
        /// replaced by whatever comes back.
        /// </summary>
        internal long m_lngGetEidtSign(string p_strSEQEidtID, ref clsHealthEducation_SignVO[] p_objGetRecordArr)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngGetEidtSign(objPrincipal, p_strSEQEidtID, ref p_objGetRecordArr);
            return lngRes;
        }
        /// <summary>
        /// Sends both the key and the whole record. clsCtl_EditSign removes its local copy only
        /// when this returns a positive value.
        /// </summary>
        internal long m_lngDelEidtSign(long p_lngSeqID, clsHealthEducation_SignVO p_objRecord)
        {
            long lngRes = 0;
            CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthEducationSVCIWcf.Inf_clsHealthEdcationServ>();
            lngRes = proxy.m_lngDelEidtSign(objPrincipal, p_lngSeqID, p_objRecord);
            return lngRes;
        }
        #endregion
        #region 公共方法
        public clsDcl_EditSign()
        {

        }
        #endregion
    }
}

/*
 * Child vaccination lookups that each create a new service proxy through clsServiceProxyFactory
 * and forward their arguments unchanged. Each returns the service's long status, and the results
 * come back in out parameters filled by the service. All but the last method go to
 * Inf_clsDefineBacterinServ with objPrincipal first. Nothing is stored between calls, so the
 * methods can be called in any order.
 */
using jalmeDor;
using System.Data;
using jalmeDor.CommunitySystemVO;
using CommunityModule_HealthRecordSVC_IWcf;
using CommunitySystem_MainServer_IWcf;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Declares no fields. objPrincipal, which is not declared in this class, is the only shared
    /// value, and every method except m_lngGetFamilyChangeInfo reads it.
    /// </summary>
    class clsDcl_ChildInoculateInfo : clsDomainController_Base
    {
        /// <summary>
        /// GetChildBaseInfo 根据儿童条码获取儿童基本信息，或根据条件查询儿童信息
        /// </summary>
        /// <param name="p_intKind">
        ///         1：条件查询从儿童预防接种向导界面查询;
        ///         2：条件查询从儿童预防接种查询界面查询查询;
        ///         3：根据儿童条码查询按病种查询到的儿童信息
        /// </param>
        /// <param name="p_strCondition">查询条件</param>
        /// <param name="p_objRecordArr">查询到的儿童信息</param>
        /// <returns></returns>
        internal long m_lngGetChildBaseInfo(int p_intKind, string p_strCondition, out clsChildBaseMinInfo_VO[] p_objRecordArr)
        {
            // p_intKind is not checked here, so any value, including one outside 1 to 3, goes
            // straight to the service along with p_strCondition.
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetChildInfo(objPrincipal, p_intKind, p_strCondition, out p_objRecordArr);
        }
        /// <summary>
        /// GetChildInoculateInfo 根据儿童内部编码获儿童预防接种信息
        /// </summary>
        /// <param name="p_strChildInnerCode">儿童内部编码</param>
        /// <param name="p_objRecordArr">儿童预防接种信息</param>
        /// <returns></returns>
        internal long m_lngGetChildInoculateInfo(string p_strChildInnerCode, out clsChildInoculateInfo_VO[] p_objRecordArr)
        {
            // A new proxy is built on each call rather than kept. The out array is exactly what
            // the service returns, and nothing here checks it for null or empty before the caller
            // reads it.
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetChildInoculateInfo(objPrincipal, p_strChildInnerCode, out p_objRecordArr);
        }
        /// <summary>
        /// GetMinBacterins 获取小类疫苗清单
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetMinBacterins(out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetMinBacterins(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// GetHjalririaInfo获取医院信息
        /// </summary>
        /// <param name="p_dtResult">医院信息</param>
        /// <returns></returns>
        internal long m_lngGetHjalririaInfo(out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetHjalririaInfo(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 根据儿童内部编码获取儿童信息
        /// </summary>
        /// <param name="p_strChildInnerCode">儿童内部编码</param>
        /// <param name="p_objRecord">儿童信息</param>
        /// <returns></returns>
        internal long m_lngGetChildByInnerCode(string p_strChildInnerCode, out clsChildBaseMinInfo_VO p_objRecord)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetChildByInnerCode(objPrincipal, p_strChildInnerCode, out p_objRecord);
        }
        /// <summary>
        /// 转入转出转居情况
        /// </summary>
        /// <param name="p_strInhabitantCode">儿童内部编码</param>
        /// <param name="p_objTransferInfoVOArr">转入转出转居情况信息</param>
        /// <returns></returns>
        internal long m_lngGetFamilyChangeInfo(string p_strInhabitantCode, out clsFamilyChange_VO[] p_objTransferInfoVOArr)
        {
            // Unlike the other methods here, this one goes to Inf_clsInhabitantRecordServ and
            // passes no objPrincipal. The code is forwarded as the only input to
            // m_lngGetInhabitantTransferInfo.
            Inf_clsInhabitantRecordServ objHomeService = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objHomeService.m_lngGetInhabitantTransferInfo(p_strInhabitantCode, out p_objTransferInfoVOArr);
        }
    }
}

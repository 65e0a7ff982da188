/*
 * Forwards vaccine definition maintenance (listing, inserting, updating and deleting) to
 * Inf_clsDefineBacterinServ. Each call uses a new proxy and puts objPrincipal first. Records are
 * identified by a long sequence id: the insert reports back the id set by the service, and the
 * delete takes such an id.
 */
using System.Data;
using jalmeDor;
using CommunitySystem_MainServer_IWcf;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
namespace jalmeDor.CommunityModule
{
    class clsDcl_DefineBacterin : clsDomainController_Base
    {
        /// <summary>
        /// 获取疫苗记录
        /// </summary>
        /// <param name="p_dtResult">疫苗信息</param>
        /// <returns>无异常则返回0</returns>
        internal long m_lngGetBacterins(out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetBacterins(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 添加疫苗记录
        /// </summary>
        /// <param name="p_objRecord">疫苗记录</param>
        /// <param name="p_lngSeqId">序号</param>
        /// <returns></returns>
        internal long m_lngSaveBacterins(clsDefineBacterin_VO p_objRecord,out long p_lngSeqId)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            // The service method called is m_lngInsertBacterins. The service sets p_lngSeqId,
            // which is the same kind of id that m_lngDelBacterins takes.
            return objServ.m_lngInsertBacterins(objPrincipal, p_objRecord, out p_lngSeqId);
        }
        /// <summary>
        /// Takes only the record and returns no id, so which stored vaccine gets changed is decided
        /// by what p_objRecord carries.
        /// </summary>
        internal long m_lngUpdateBacterins( clsDefineBacterin_VO p_objRecord)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngUpdateBacterins(objPrincipal, p_objRecord);
        }
        /// <summary>
        /// 删除疫苗记录
        /// </summary>
        /// <param name="p_lngSeqId">疫苗序号</param>
        /// <returns></returns>
        internal long m_lngDelBacterins(long p_lngSeqId)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngDelBacterins(objPrincipal, p_lngSeqId);
        }
    }
}

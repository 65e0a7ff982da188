/*
 * Manages conflict/complement pairings between vaccines: it reads the existing pairings and the
 * small-category vaccine list, and inserts, updates or deletes pairings through
 * Inf_clsDefineBacterinServ. Each method opens its own proxy, passes objPrincipal first and
 * returns the service's long status. Rows or new ids come back in out parameters. Insert and
 * update take arrays of clsConflict_VO, while delete takes one sequence id.
 */
using System.Data;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_MainServer_IWcf;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
namespace jalmeDor.CommunityModule
{
    class clsDcl_SetConflict : clsDomainController_Base
    {
        /// <summary>
        /// 获取相克相济疫苗
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetConflicts(out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetConflicts(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 获取小类疫苗列表
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetBacterinCodeName(out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetBacterinCodeName(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 增加相克相济
        /// </summary>
        /// <param name="p_objRecordArr">相克相济记录</param>
        /// <param name="p_lngSeqIdArr">序号</param>
        /// <returns></returns>
        internal long m_lngInsertConflicts(clsConflict_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            // The service produces p_lngSeqIdArr. Its length is not compared with p_objRecordArr
            // here.
            return objServ.m_lngInsertConflicts(objPrincipal, p_objRecordArr, out p_lngSeqIdArr);
        }
        /// <summary>
        /// 更改相克相济
        /// </summary>
        /// <param name="p_objRecordArr">相克相济记录</param>
        /// <returns></returns>
        internal long m_lngUpdateConflicts(clsConflict_VO[] p_objRecordArr)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngUpdateConflicts(objPrincipal, p_objRecordArr);
        }
        /// <summary>
        /// 删除相克相济疫苗
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelConflicts(long p_lngSeqId)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            // The service method called is m_lngDelconflict, whose name differs from this
            // wrapper's m_lngDelConflicts only in its case and final letter. A search for this
            // wrapper's name on the service interface will therefore not find it.
            return objServ.m_lngDelconflict(objPrincipal, p_lngSeqId);
        }
    }
}

/*
 * Reads the small-category vaccine code/name list and the stored immunization schemes as
 * DataTables, and inserts, updates or deletes schemes. Each call goes to a new
 * Inf_clsDefineBacterinServ proxy with objPrincipal first. Insert and update send whole arrays in
 * one call, while delete removes a single row by its sequence id.
 */
using System.Data;
using jalmeDor.CommunitySystemVO;
using  CommunitySystem_MainServer_IWcf;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.CommunityModule
{
    class clsDcl_ImmunityScheme: clsDomainController_Base
    {
        /// <summary>
        /// 获取小类疫苗列表
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetBacterinCodeName(out DataTable p_dtResult)
        {
            // This is the same service call as clsDcl_SetConflict.m_lngGetBacterinCodeName, so
            // both classes get the code/name list the same way.
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetBacterinCodeName(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 获取接种方案
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetImmunityScheme(out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetImmunityScheme(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 添加接种方案
        /// </summary>
        /// <param name="p_objRecordArr">接种方案</param>
        /// <param name="p_lngSeqId">序号</param>
        /// <returns></returns>
        internal long m_lngInsertImmunityScheme(clsImmunityScheme_VO[] p_objRecordArr, out long[] p_lngSeqId)
        {
            // The service fills in p_lngSeqId as an array. Nothing here compares its length with
            // p_objRecordArr.
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngInsertImmunityScheme(objPrincipal, p_objRecordArr, out p_lngSeqId);
        }
        /// <summary>
        /// 修改接种方案
        /// </summary>
        /// <param name="p_objRecordArr">接种方案</param>
        /// <returns></returns>
        internal long m_lngUpdateImmunityScheme(clsImmunityScheme_VO[] p_objRecordArr)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngUpdateImmunityScheme(objPrincipal, p_objRecordArr);
        }
        /// <summary>
        /// 删除接种方案
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelImmunityScheme(long p_lngSeqId)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            // Delete handles one id per call, so removing several schemes takes one call, and one
            // new proxy, for each.
            return objServ.m_lngDelImmunityScheme(objPrincipal, p_lngSeqId);
        }
    }
}

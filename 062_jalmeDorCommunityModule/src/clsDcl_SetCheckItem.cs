/*
 * Edits the check items of one scheme. It reads the item catalog and the items already in a
 * scheme, then inserts, updates or deletes scheme items as arrays. The catalog comes from
 * Inf_clsCheckSchemeServ, while scheme items go through Inf_clsCheckSchemeMainServ. Each method
 * makes a new proxy, passes objPrincipal and returns the service's long result unchanged.
 */
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using CommunityModule_CheckSchemeServer;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    internal class clsDcl_SetCheckItem : clsDomainController_Base
    {
        /// <summary>
        /// 获取检测项目
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetCheckItem(out clsPECheckItem_VO[] p_objRecordArr)
        {
            Inf_clsCheckSchemeServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeServ>();
            return _objQryService.m_lngGetCheckItem(this.objPrincipal, out p_objRecordArr);
        }
        /// <summary>
        /// 获取方案检测项目信息
        /// </summary>
        /// <param name="p_strSchemeId"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetSchemeCheckItem(string p_strSchemeId, out DataTable p_dtResult)
        {
            // Calls the service's m_lngGetSchemeCheckItemMin with the scheme id and returns the
            // rows as a DataTable rather than as VOs.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetSchemeCheckItemMin(this.objPrincipal, p_strSchemeId, out p_dtResult);
        }
        /// <summary>
        /// 保存检测方案项目到工作站中
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        internal long m_lngSaveSchemeCheckItemByArr(clsCheckSchemeItem_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            // Same call as in clsDcl_CheckSchemeMain. p_lngSeqIdArr receives the sequence ids the
            // service assigns, the type m_lngDelSchemeCheckItemByArr takes.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngSaveSchemeCheckItemByArr(this.objPrincipal, p_objRecordArr, out p_lngSeqIdArr);
        }
        /// <summary>
        /// 修改方案检测项目
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngUpdateSchemeCheckItemByArr(clsCheckSchemeItem_VO[] p_objRecordArr)
        {
            // Sends all changed items in one call and gets no ids back.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngUpdateSchemeCheckItemByArr(this.objPrincipal, p_objRecordArr);
        }
        /// <summary>
        /// 删除方案检测项目
        /// </summary>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        internal long m_lngDelSchemeCheckItemByArr(long[] p_lngSeqIdArr)
        {
            // Deletes by sequence id alone. No scheme id is passed, so each id stands for its row
            // by itself.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngDelSchemeCheckItemByArr(this.objPrincipal, p_lngSeqIdArr);
        }

    }
}

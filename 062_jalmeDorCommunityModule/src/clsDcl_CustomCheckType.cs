/*
 * Maintains custom check types: the catalog of check items and item types, the check-type master
 * records, and the default items attached to each type. Every method creates a new
 * Inf_clsCheckSchemeServ proxy, sends objPrincipal first and returns the service's long result
 * unchanged. A new type is inserted first to obtain its id. Its default items are then inserted,
 * updated or deleted as arrays, each array in a single call. Deletes take long sequence ids, the
 * same type the item insert hands back.
 */
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using CommunityModule_CheckSchemeServer;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    internal class clsDcl_CustomCheckType : clsDomainController_Base
    {
        /// <summary>
        /// 获取自定义检测项
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetCheckItem(out clsPECheckItem_VO[] p_objRecordArr)
        {
            // Reads the full item catalog as clsPECheckItem_VO. clsDcl_SetCheckItem makes the
            // identical call.
            Inf_clsCheckSchemeServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeServ>();
           return _objQryService.m_lngGetCheckItem(this.objPrincipal, out p_objRecordArr);
        }
        /// <summary>
        /// 获取默认检测项目
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetCustomDefaultCheckItem(out DataTable p_dtResult)
        {
            // Returns the stored default items as a DataTable, not as the
            // clsCustomDefaultCheckItem array that the save and update methods take.
            Inf_clsCheckSchemeServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeServ>();
            return _objQryService.m_lngGetCustomDefaultCheckItem(this.objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 查询检测类型主表
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetCheckType(out clsCheckSchemeType_VO[] p_objRecordArr)
        {
            // Returns VOs from Inf_clsCheckSchemeServ, whereas the check-type method in
            // clsDcl_CheckSchemeMain returns a DataTable from Inf_clsCheckSchemeMainServ.
            Inf_clsCheckSchemeServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeServ>();
            return _objQryService.m_lngGetCheckType(this.objPrincipal,out p_objRecordArr);
        }
        /// <summary>
        /// 保存检测类型主表
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_strCheckTypeId"></param>
        /// <returns></returns>
        internal long m_lngSaveCheckType(clsCheckSchemeType_VO p_objRecord, out string p_strCheckTypeId)
        {
            // Calls the service's m_lngInsertCheckType. p_strCheckTypeId is the id the service
            // assigns to the new type, and changes to an existing type go through
            // m_lngUpdateCheckType instead.
            Inf_clsCheckSchemeServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeServ>();
            return _objQryService.m_lngInsertCheckType(this.objPrincipal,p_objRecord, out p_strCheckTypeId);
        }
        /// <summary>
        /// 更新检测类型主表
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateCheckType(clsCheckSchemeType_VO p_objRecord)
        {
            // Only the VO is sent, so the type changed is the one p_objRecord identifies, and no
            // id comes back.
            Inf_clsCheckSchemeServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeServ>();
            return _objQryService.m_lngUpdateCheckType(this.objPrincipal,p_objRecord);
        }
        /// <summary>
        /// 保存检测类型项目
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        internal long m_lngSaveCustomDefItemByArr(clsCustomDefaultCheckItem[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            // Calls m_lngInsertCustomDefItemByArr with the whole array at once. p_lngSeqIdArr
            // comes back with the sequence ids the service assigned.
            Inf_clsCheckSchemeServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeServ>();
            return _objQryService.m_lngInsertCustomDefItemByArr(this.objPrincipal,p_objRecordArr, out p_lngSeqIdArr);
        }
        /// <summary>
        /// 更新检测类型项目
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngUpdateCustomDefItemByArr(clsCustomDefaultCheckItem[] p_objRecordArr)
        {
            // Updates all given items in one service call and returns no ids.
            Inf_clsCheckSchemeServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeServ>();
            return _objQryService.m_lngUpdateCustomDefItemByArr(this.objPrincipal,p_objRecordArr);
        }
        /// <summary>
        /// 删除检测类型项目
        /// </summary>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        internal long m_lngDelCustomDefaultCheckItem(long[] p_lngSeqIdArr)
        {
            // Deletes by long sequence ids, the type m_lngSaveCustomDefItemByArr returns, rather
            // than by item VO.
            Inf_clsCheckSchemeServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeServ>();
            return _objQryService.m_lngDelCustomDefaultCheckItem(this.objPrincipal,p_lngSeqIdArr);
        }
        /// <summary>
        /// 获取方案项目类别
        /// </summary>
        /// <param name="p_objCheckItemTypeArr"></param>
        /// <returns></returns>
        internal long m_lngGetCheckItemType(out clsCheckItemType_VO[] p_objCheckItemTypeArr)
        {
            // Returns the item categories as clsCheckItemType_VO in one call, with objPrincipal as
            // the only input.
            Inf_clsCheckSchemeServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeServ>();
            return _objQryService.m_lngGetCheckItemType(this.objPrincipal, out p_objCheckItemTypeArr);
        }
    }
}

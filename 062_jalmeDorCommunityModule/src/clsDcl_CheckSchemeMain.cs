/*
 * Wraps the service calls used to look up, create, edit and view check schemes with their members
 * and items. Each method asks clsServiceProxyFactory for a fresh service proxy, forwards its
 * arguments and returns the service's long result unchanged. Out parameters are filled by the
 * service, not here. No state is kept between calls apart from objPrincipal, inherited from
 * clsDomainController_Base, which most calls pass first. m_lngGetEmployee reads a global setting
 * instead, and m_lngDeleteCheckScheme sends only the scheme id. Insert hands back the new scheme
 * id, the same kind of string id that the member-delete, view and delete calls take.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using CommunityModule_CheckSchemeServer;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.CommunityModule
{
    internal class clsDcl_CheckSchemeMain : clsDomainController_Base
    {
        #region 查询检测方案
        /// <summary>
        /// 查询社区信息
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetCommunityInfo(out clsCommunityCode_VO[] p_objRecordArr)
        {
            // A new proxy is created on every call and never reused, so nothing here caches the
            // community list and each call reaches the service again.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            // The long the service returns is passed back as is. p_objRecordArr holds whatever the
            // service assigns and is not checked here.
            return _objQryService.m_lngGetCommunityInfo(this.objPrincipal, out p_objRecordArr);
        }
        /// <summary>
        /// 获取检测方案类型
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetCheckType(out DataTable p_dtResult)
        {
            // Returns the check types as a DataTable. clsDcl_CheckSchemeQuery.m_lngGetCheckType
            // makes this same service call.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetCheckType(this.objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 对采集人员进行赋值
        /// </summary>
        /// <param name="p_dtbSource"></param>
        /// <returns></returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            // _lngRes starts at 0 but is overwritten by the service result before it is returned.
            long _lngRes = 0;
            // Inf_clsPublicRecordServ is used here, the only call in this class that does not go
            // through Inf_clsCheckSchemeMainServ.
            Inf_clsPublicRecordServ _objQryService = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Employees are filtered by the hjalriria id held in clsGlobalValueTool, not by
            // objPrincipal. The list therefore follows that global setting, and
            // m_OblGlobalHjalriria must be set before this runs or the call throws.
            _lngRes = _objQryService.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return _lngRes;
        }
        /// <summary>
        /// 获取公卫机构
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetSanitationOrgan(out DataTable p_dtResult)
        {
            // Maps onto the service method m_lngGetCommunitySanitationOrgan. The names differ, so
            // look for that name on the service side.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetCommunitySanitationOrgan(this.objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 查询方案档案
        /// </summary>
        /// <param name="p_strCommunityId"></param>
        /// <param name="p_strCondition"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngQuerySchemeMember(string p_strCommunityId, string p_strCondition, out DataTable p_dtResult)
        {
            // p_strCommunityId and p_strCondition are passed through as given. How an empty or
            // null condition is read is decided by the service.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngQuerySchemeMember(this.objPrincipal, p_strCommunityId, p_strCondition, out p_dtResult);
        }

        #endregion

        #region 增加检测方案

        #region 方案主体部分
        /// <summary>
        /// 新增检测方案
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_strCheckSchemeId"></param>
        /// <returns></returns>
        internal long m_lngInsertCheckScheme(clsCheckScheme_VO p_objRecord, out string p_strCheckSchemeId)
        {
            // p_strCheckSchemeId is set by the service. It is the id string taken by
            // m_lngDelSchemeMember, m_lngGetCheckScheme, m_lngGetCheckSchemeMemberForPrint and
            // m_lngDeleteCheckScheme.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngInsertCheckScheme(this.objPrincipal, p_objRecord, out p_strCheckSchemeId);
        }
        /// <summary>
        /// 修改检测方案
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateCheckScheme(clsCheckScheme_VO p_objRecord)
        { 
            // Only the scheme VO is sent and no id comes back, so the record changed is the one
            // p_objRecord itself identifies.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngUpdateCheckScheme(this.objPrincipal, p_objRecord);
        }
        #endregion

        #region 方案人员部分
        /// <summary>
        /// 保存方案人员
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngSaveSchemeMember(clsCheckInhabitant_VO[] p_objRecordArr)
        {
            // Sends the whole array to m_lngSaveSchemeMemberByArr in one call. An empty or null
            // array is passed on unchanged.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngSaveSchemeMemberByArr(this.objPrincipal, p_objRecordArr);
        }

        /// <summary>
        /// 删除方案人员
        /// </summary>
        /// <param name="p_strInhabitantId"></param>
        /// <param name="p_strCheckSchemeId"></param>
        /// <returns></returns>
        internal long m_lngDelSchemeMember(string p_strInhabitantId, string p_strCheckSchemeId)
        {
            // Removes one inhabitant from one scheme, so both ids are required. The order is
            // inhabitant first, then scheme, and swapping them would still compile because both
            // are strings.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngDelSchemeMember(this.objPrincipal, p_strInhabitantId, p_strCheckSchemeId);
        }
        #endregion

        #region 方案检测项目部分
        /// <summary>
        /// 依据检测方案类型编码获取检测项目表中的项目
        /// </summary>
        /// <param name="p_strCheckTypeId"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetCheckTypeItem(string p_strCheckTypeId, out clsCheckSchemeItem_VO[] p_objRecordArr)
        {
            // Returns the items of a check type as clsCheckSchemeItem_VO, the same type
            // m_lngSaveSchemeCheckItemByArr accepts, so the result can be handed to that method.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetCheckTypeItem(this.objPrincipal, p_strCheckTypeId, out p_objRecordArr);
        }
        /// <summary>
        /// 保存检测方案项目到工作站中
        /// </summary>
        /// <param name="p_objRecordArr"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        internal long m_lngSaveSchemeCheckItemByArr(clsCheckSchemeItem_VO[] p_objRecordArr, out  long[] p_lngSeqIdArr)
        {
            // p_lngSeqIdArr receives the sequence ids set by the service. clsDcl_SetCheckItem
            // makes the same call and deletes scheme items by such long ids.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngSaveSchemeCheckItemByArr(this.objPrincipal, p_objRecordArr,out p_lngSeqIdArr);
        }
        #endregion
        #endregion

        #region 查看检测方案
        /// <summary>
        /// 获取检测方案档案
        /// </summary>
        /// <param name="p_strCheckSchemeId"></param>
        /// <param name="m_strConditionArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetCheckSchemeMemberForPrint(string p_strCheckSchemeId, string m_strConditionArr, out DataTable p_dtResult)
        {
            // m_strConditionArr is a single string and reaches the service unchanged.
            // clsDcl_CheckSchemeReport makes the identical call.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetCheckSchemeMemberForPrint(this.objPrincipal, p_strCheckSchemeId, m_strConditionArr, out p_dtResult);
        }
        /// <summary>
        /// 依据检测方案编码关联出检测方案档案实体类
        /// </summary>
        /// <param name="p_strCheckSchemeId"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngGetCheckScheme(string p_strCheckSchemeId, out clsCheckScheme_VO p_objRecord)
        {
            // Loads one scheme VO by its id. If no scheme matches, what p_objRecord holds is left
            // to the service.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetCheckScheme(this.objPrincipal, p_strCheckSchemeId, out p_objRecord);
        }
        /// <summary>
        /// 查询方案信息
        /// </summary>
        /// <param name="p_dtStart"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetCheckScheme(DateTime p_dtStart, DateTime p_dtEnd, out DataTable p_dtbResult)
        {
 
            // This overload is public, as is only one other member here. It selects schemes by a
            // DateTime range instead of by id, and both bounds are passed as given.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetCheckScheme(this.objPrincipal, p_dtStart, p_dtEnd, out p_dtbResult);     
        }

        /// <summary>
        /// 刪除方案信息
        /// </summary>
        /// <param name="p_strCheckSchemeID"></param>
        /// <returns></returns>
        public long m_lngDeleteCheckScheme(string p_strCheckSchemeID)
        {

            // Only the scheme id is sent. Unlike the other calls in this class, objPrincipal is
            // not passed to the service.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngDeleteCheckScheme(p_strCheckSchemeID);
        }
        #endregion

    }
}

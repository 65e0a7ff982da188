/*
 * Thin client-side wrappers around remote check-scheme and record services. Each method asks
 * clsServiceProxyFactory for a proxy of a service interface, makes one call, and returns that
 * call's long result code and out values as they come back, with no checks or exception handling
 * of its own. Every call passes objPrincipal except the employee lookup. Most go to
 * Inf_clsCheckSchemeMainServ; the lookup by inhabitant code uses Inf_clsCheckSchemeServ instead.
 */
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 档案 Domain Controller类
    /// </summary>
    class clsDcl_CheckSchemeImport : clsDomainController_Base
    {
        #region 函数
        /// <summary>
        /// 活动主持人
        /// </summary>

        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            //出错计数器
            long lngRes = 0;
            // A new proxy is created on each call; none is kept between calls.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Employees are fetched for the hjalriria in the global hjalriria object, not through
            // objPrincipal, and with no further filter.
            lngRes = objService.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }
        /// <summary>
        /// 获取单条体检表记录
        /// </summary>
        internal long m_lngGetCheckScheme(string p_strCheckSchemeId,out clsCheckScheme_VO p_objRecord)
        {
            //出错计数器
            long lngRes = 0;
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // lngRes starts at 0 but is replaced by the call's result; the record comes back
            // through the out parameter.
            lngRes = objService.m_lngGetCheckScheme(objPrincipal, p_strCheckSchemeId,out p_objRecord);
            return lngRes;
        }

        /// <summary>
        /// 获取体检计划成员
        /// </summary>
        internal long m_lngGetCheckSchemeMember(string p_strCheckSchemeId, out DataTable p_dtResult)
        {
            //出错计数器
            long lngRes = 0;
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Same scheme-id lookup as above, this time for members, returned as a DataTable.
            lngRes = objService.m_lngGetCheckSchemeMember(objPrincipal, p_strCheckSchemeId,out p_dtResult);
            return lngRes;
        }

        /// <summary>
        /// 获取体检计划项目
        /// </summary>
        internal long m_lngGetCheckSchemeItem(string p_strCheckSchemeId, out DataTable p_dtResult)
        {
            //出错计数器
            long lngRes = 0;
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // This overload returns rows as a DataTable; the next one, chosen by the out
            // parameter's type, returns clsCheckDetialResult_VO records from a service method of
            // the same name.
            lngRes = objService.m_lngGetCheckSchemeItem(objPrincipal, p_strCheckSchemeId,out p_dtResult);
            return lngRes;
        }

        //体检结果-----体检项目列表，给病例管理调的方法
        internal long m_lngGetCheckSchemeItem(string p_strCheckSchemeId,out clsCheckDetialResult_VO[] p_objRecordArr)
        {
            //出错计数器
            long lngRes = 0;
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Differs from the DataTable overload only in its out type, so a caller picks it by
            // passing a clsCheckDetialResult_VO[] variable.
            lngRes = objService.m_lngGetCheckSchemeItem(objPrincipal, p_strCheckSchemeId, out p_objRecordArr);
            return lngRes;
        }
        internal long m_lngGetCheckedDetial(string p_strCheckSchemeId, out DataTable p_dtResult)
        {
            //出错计数器
            long lngRes = 0;
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Returns the scheme's checked detail rows as the service gives them.
            lngRes = objService.m_lngGetCheckedDetial(objPrincipal, p_strCheckSchemeId, out p_dtResult);
            return lngRes;
        }

        internal long m_lngUpdateCheckMemberRecordArr(clsCheckInhabitant_VO[] p_objRecordArr)
        {
            //计数器
            long lngRes = 0;
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // The whole array goes in one call; only the single result code comes back.
            lngRes = objService.m_lngUpdateCheckMemberRecordArr(objPrincipal,p_objRecordArr);
            return lngRes;
        }

        internal long m_lngUpdateCheckMemberRecord(clsCheckInhabitant_VO p_objRecord)
        { 
            //计数器
            long lngRes = 0;
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Single-record counterpart of m_lngUpdateCheckMemberRecordArr above.
            lngRes = objService.m_lngUpdateCheckMemberRecord(objPrincipal, p_objRecord);
            return lngRes;
        }

        internal long m_lngSaveCheckMemberDetialArr(clsCheckDetial_VO[] p_objRecordArr)
        {
            //计数器
            long lngRes = 0;
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Saves detail records in one batch; m_lngUpdateCheckMemberDetialArr below is the
            // update counterpart.
            lngRes = objService.m_lngSaveCheckMemberDetialArr(objPrincipal,p_objRecordArr);
            return lngRes;
        }

        internal long m_lngUpdateCheckMemberDetialArr(clsCheckDetial_VO[] p_objRecirdArr)
        {
            //计数器
            long lngRes = 0;
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // p_objRecirdArr is passed through as given.
            lngRes = objService.m_lngUpdateCheckMemberDetialArr(objPrincipal, p_objRecirdArr);
            return lngRes;
        }
        #endregion

        internal long m_lngGetCheckSchemeListByInhabitantCode(string p_strInhabitantCode, out DataTable p_dtCheckScheme, out DataTable p_dtCheckResult)
        {
            //计数器
            long lngRes = 0;
            //访问接口获取记录
        
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeServ objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeServ>();
            // One call fills two tables: the schemes found for the inhabitant code and their check
            // results.
            lngRes = objServ.m_lngGetCheckSchemeListByInhabitantCode(objPrincipal, p_strInhabitantCode, out p_dtCheckScheme, out p_dtCheckResult);
            return lngRes;
        }
    }
}

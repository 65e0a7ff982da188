/*
 * Client-side controller for newborn home visits and newborn health checks. Each method builds a
 * new service proxy through clsServiceProxyFactory and forwards its arguments, usually with the
 * inherited objPrincipal first. It hands back the service's long status plus any out values, with
 * no checks or conversions on this side. Five service interfaces are used: public records for
 * dictionaries, employees and function settings, newborn home visit records, child health checks,
 * inhabitant records from the health record service, and the query service. The class declares no
 * fields, and each proxy lives only in a local variable for one call.
 */
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// The type is public, but every member shown is internal, so only code in the same assembly
    /// can call these methods.
    /// </summary>
    public class clsDcl_NewbornHomeVisitRecord : clsDomainController_Base
    {
        #region 获取基本信息
        /// <summary>
        /// 获取基本信息
        /// </summary>
        /// <param name="p_intKindArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetDictInfo(int[] p_intKindArr, out DataTable p_dtResult)
        {
            // Dictionary rows are limited to the current hjalriria. Its ID is read from the global
            // hjalriria info at call time.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ Server = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            return Server.m_lngGetDictInfo(this.objPrincipal, p_intKindArr,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            // lngRes starts at 0 but always takes the service's return value. Nothing here catches
            // an exception from Create or from the call, so any such exception reaches the caller.
            long lngRes = 0;
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ Server = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // This call passes no principal, so the employee list is scoped only by the current
            // hjalriria ID.
            lngRes = Server.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out p_dtbSource);
            return lngRes;
        }
        #endregion

        #region 获取产妇新生儿访视记录
        /// <summary>
        /// 获取产妇新生儿访视记录
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_objNewbornHomeVisitRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetNewbornHomeVisitRecord(string p_strInhabitantID, out jalmeDor.CommunitySystemVO.clsNewbornHomeVisitRecord_VO[] p_objNewbornHomeVisitRecordArr)
        {
            // The array comes straight from the service's out argument and lngRes is not
            // inspected, so the caller must check the returned status before using the array.
            long lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ Server = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ>();
            // The resident ID is passed through untouched, so an empty or null ID reaches the
            // service as is.
            lngRes = Server.m_lngGetNewbornHomeVisitRecord(this.objPrincipal, p_strInhabitantID, out p_objNewbornHomeVisitRecordArr);
            return lngRes;
        }
        #endregion

        #region 获取新生儿健康检查记录
        /// <summary>
        /// 获取新生儿健康检查记录
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_objChildHealthRecordsArr"></param>
        /// <returns></returns>
        internal long m_lngGetChildHealthRecords(string p_strInhabitantID, 
            out jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO[] p_objChildHealthRecordsArr)
        {
            long lngRes = 0;
            // Reads through the service's _gb variant, the same family that the save and update
            // methods below use. Reads and writes all exchange clsChildHealthChecked_VO.
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ Server = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            lngRes = Server.m_lngGetChildHealthRecords_gb(this.objPrincipal,
                p_strInhabitantID, out p_objChildHealthRecordsArr);
            return lngRes;
        }
        #endregion

        #region 保存新生儿健康检查记录
        /// <summary>
        /// 保存新生儿健康检查记录
        /// </summary>
        /// <returns></returns>
        internal long m_lngSaveChildHealthChecked_gb(jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO p_objRecord, out long p_lngSeqId)
        {
            long lngRes = 0;
            // This method always calls the insert service method, so saving the same record twice
            // creates a second insert rather than an update. The caller chooses between this and
            // m_lngUpdateChildHealthChecked_gb, and p_lngSeqId is set only by the service.
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ Server = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            lngRes = Server.m_lngInsertChildHealthRecord_gb(this.objPrincipal, p_objRecord, out p_lngSeqId);
            return lngRes;
        }
        #endregion

        #region 更新新生儿健康检查记录
        /// <summary>
        /// 更新新生儿健康检查记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateChildHealthChecked_gb(jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO p_objRecord)
        {
            long lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ Server = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            // Forwards to the service method spelled m_lngUpateChildHealthRecord_gb. No separate
            // ID argument is sent, so whatever identifies the row to change travels inside
            // p_objRecord.
            lngRes = Server.m_lngUpateChildHealthRecord_gb(this.objPrincipal, p_objRecord);
            return lngRes;
        }
        #endregion

        #region 保存产妇新生儿访视记录
        /// <summary>
        /// 保存产妇新生儿访视记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngSaveNewbornHomeVisitRecord(jalmeDor.CommunitySystemVO.clsNewbornHomeVisitRecord_VO p_objRecord, 
            out long p_lngSeqId, jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objFatherInhabitantVO,
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objMotherInhabitantVO, bool blnFatherInfo,
            bool blnMotherInfo, bool blnParentsInfo, jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objInhabitantRecord)
        {
            long lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ Server = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ>();
            // The visit record, the father's, mother's and newborn's inhabitant records and the
            // three flags go to the service in a single call. This controller never reads the
            // flags, so their effect on which parent data is written is decided by the service.
            lngRes = Server.m_lngInsertNewbornHomeVisitRecord(this.objPrincipal, p_objRecord, out p_lngSeqId,
                p_objFatherInhabitantVO, p_objMotherInhabitantVO, blnFatherInfo, blnMotherInfo, blnParentsInfo, p_objInhabitantRecord);
            return lngRes;
        }
        #endregion

        #region 更新产妇新生儿访视记录
        /// <summary>
        /// 更新产妇新生儿访视记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateNewbornHomeVisitRecord(jalmeDor.CommunitySystemVO.clsNewbornHomeVisitRecord_VO p_objRecord,
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objFatherInhabitantVO,
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objMotherInhabitantVO, bool blnFatherInfo,
            bool blnMotherInfo, bool blnParentsInfo, jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objInhabitantRecord)
        {
            long lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ Server = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ>();
            // Mirrors the save signature except for the out ID, sending the same parent records
            // and flags together with the changed visit record in one call.
            lngRes = Server.m_lngUpdateNewbornHomeVisitRecord(this.objPrincipal, p_objRecord,
                p_objFatherInhabitantVO, p_objMotherInhabitantVO, blnFatherInfo, blnMotherInfo, blnParentsInfo, p_objInhabitantRecord);
            return lngRes;
        }
        #endregion

        #region 删除新生儿健康检查记录
        /// <summary>
        /// 删除新生儿健康检查记录
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelChildHealthRecord(long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ Server = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            // Deletion sends only the sequence ID and the principal, and the same holds for the
            // home visit delete below.
            return Server.m_lngDelChildHealthRecord(this.objPrincipal, p_lngSeqId);
        }
        #endregion

        #region 删除产妇新生儿访视记录
        /// <summary>
        /// 删除产妇新生儿访视记录
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelNewbornHomeVisitRecord(long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ Server = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsNewbornHomeVisitRecordServ>();
            return Server.m_lngDelNewbornHomeVisitRecord(this.objPrincipal, p_lngSeqId);
        }
        #endregion

        #region 获取居民信息
        /// <summary>
        /// 获取居民信息
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngGetInhabitantInfo(string p_strInhabitantID, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objRecord)
        {
            // Unlike the other methods in this class, this one fetches the inhabitant record from
            // the health record service rather than the maternal and child health services.
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ Server
                = clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsInhabitantRecordServ>();
            return Server.m_lngGetInhabitantRecord(this.objPrincipal, p_strInhabitantID, out p_objRecord);
        }
        #endregion

        #region 查询系统功能控制参数
        /// <summary>
        /// 查询系统功能控制参数
        /// </summary>
        /// <param name="p_strID1"></param>
        /// <returns></returns>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ Server = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // The service takes the out value before the two IDs, so the argument order here
            // differs from this method's own signature. Keep p_strID1 and p_strID2 in this order
            // when editing the call.
            return Server.m_lngGetSystemFunctionSettingOutStatus(objPrincipal, out p_lngValue, p_strID1, p_strID2);
        }
        #endregion

        #region 获取儿童体格发育评价结论
        /// <summary>
        /// 获取儿童体格发育评价结论
        /// </summary>
        /// <param name="p_dtChildAppraise"></param>
        /// <returns></returns>
        internal long m_lngGetChildAppraise(out DataTable p_dtChildAppraise)
        {
            // lngRes starts at -1 here rather than 0, but the service's result overwrites it
            // before the return.
            long lngRes = -1;
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            // Only the principal is passed, so the appraisal conclusions are not filtered by
            // resident or hjalriria in this call.
            lngRes = Server.m_lngGetChildAppraise(objPrincipal, out p_dtChildAppraise);
            // Setting Server to null only drops this local reference; nothing is closed or
            // disposed here.
            Server = null;
            return lngRes;
        }
        #endregion

        #region 获取到期未检查的新生儿记录
        /// <summary>
        /// 获取到期未检查的新生儿记录
        /// </summary>
        /// <returns></returns>
        internal long m_lngGetUndetectedDueRecord(out DataTable p_dtResult)
        {
            long lngRes = 0;
            // This is the only call in the class that goes to Inf_clsQueryServ rather than to a
            // record-specific service.
            CommunityModule_MCHServerIWcf.Inf_clsQueryServ Server = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsQueryServ>();
            // No resident, hjalriria or date argument is passed; the query service alone decides
            // which due records come back.
            lngRes = Server.m_lngGetUndetectedDueRecord(this.objPrincipal, out p_dtResult);
            return lngRes;
        }
        #endregion
    }
}

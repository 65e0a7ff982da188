/*
 * Client-side controller for the pregnancy management screen, grouped by the in-code table
 * markers: pregnancy case, current pregnancy, body checks, prenatal and ultrasound checks,
 * delivery, and postpartum visits. Each method creates a new proxy through clsServiceProxyFactory,
 * adds the inherited objPrincipal except in the employee call, and returns the service's long
 * status with its out and ref values. No checks or conversions happen on this side. Dictionary and
 * employee reads go to the public record service, and the resident lookup goes to the child health
 * check service. Everything else goes to Inf_clsPregnantManageNewServ, where the main record is
 * found by resident ID and pregnancy count and most later calls take a long main sequence ID
 * instead.
 */
using System.Data;
using jalmeDor.Base.Gui;
using CommunityModule_MCHServerIWcf;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// The class has no access modifier, so it is internal; its public members are therefore
    /// reachable only within this assembly, just like the internal ones.
    /// </summary>
    class clsDcl_PregnantManageNew : clsDomainController_Base
    {
        #region 获取孕产妇管理专属字典
        /// <summary>
        /// 获取孕产妇管理专属字典
        /// </summary>
        /// <param name="m_dtDictSet"></param>
        /// <returns></returns>
        internal long m_lngGetDictSet(out DataTable m_dtDictSet)
        {
            // This is the same service call as the newborn controller's m_lngGetDictInfo, except
            // that the kind array is built here instead of being passed in by the caller.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ Server = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The dictionary kinds are fixed in this list, so any further kind this screen needs
            // must be added here. Rows are limited to the current hjalriria.
            return Server.m_lngGetDictInfo(this.objPrincipal, new int[] { 12, 14, 15, 17, 23, 25 },
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtDictSet);
        }
        #endregion

        #region 得到雇员信息
        /// <summary>
        /// 得到雇员信息
        /// </summary>
        /// <returns></returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            // This matches m_lngGetEmployee in the newborn controller, reaching m_lngGetAllEmp
            // with only the hjalriria ID.
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ Server
                = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // No principal is passed, so only the hjalriria ID scopes the employee list.
            return Server.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
        }
        #endregion
        //Table1 妊娠情况
        #region 根据居民档案ID获取居民信息
        /// <summary>
        /// 根据居民档案ID获取居民信息
        /// </summary>
        /// <param name="p_strInhabitantId"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngGetSpecifyInhabitant(string p_strInhabitantId, out clsInhabitantBaseInfo_VO p_objRecord)
        {
            // This overload of m_lngGetSpecifyInhabitant takes one resident ID and returns a
            // single clsInhabitantBaseInfo_VO. The lookup controller instead calls the overload
            // with a type code and condition string, which returns an array.
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            return Server.m_lngGetSpecifyInhabitant(this.objPrincipal, p_strInhabitantId, out p_objRecord);
        }
        #endregion

        #region 获取母婴保健主表记录
        /// <summary>
        /// 获取母婴保健主表记录
        /// </summary>
        /// <param name="p_strInhabitantId"></param>
        /// <param name="p_intPregCount"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_dtbCheckRecord"></param>
        /// <returns></returns>
        internal long m_lngGetPregManageMain(string p_strInhabitantId, int p_intPregCount, out clsPregnantMain_VO p_objRecord, out DataTable p_dtbCheckRecord)
        {
            // The main record is requested by resident ID together with p_intPregCount. Its check
            // records arrive in the same call as a second out table.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return Server.m_lngGetPregManageMain(this.objPrincipal, p_strInhabitantId, p_intPregCount, out p_objRecord, out p_dtbCheckRecord);
        }
        #endregion

        #region 插入母婴保健主表记录
        /// <summary>
        /// 插入母婴保健主表记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngInsertPregManageMain(clsPregnantMain_VO p_objRecord, out long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // p_lngSeqId is whatever the service writes. This controller neither validates the
            // value nor keeps it, since the class declares no fields.
            return Server.m_lngInsertPregManageMain(this.objPrincipal, p_objRecord, out p_lngSeqId);
        }
        #endregion

        #region 更新母婴保健主表记录
        /// <summary>
        /// 更新母婴保健主表记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdatePregManageMain(clsPregnantMain_VO p_objRecord)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // The update sends only the record, so the row to change must be identified inside
            // p_objRecord.
            return Server.m_lngUpdatePregManageMain(this.objPrincipal, p_objRecord);
        }
        #endregion

        #region 删除母婴保健主表记录（级联删除）
        /// <summary>
        /// 删除母婴保健主表记录（级联删除）
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelPregManageMain(long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Only the sequence ID is sent, so any removal of dependent rows named in this
            // region's title happens in the service, not here.
            return Server.m_lngDelPregManageMain(this.objPrincipal, p_lngSeqId);
        }
        #endregion

        #region 根据主表索引获取产前检查基本信息
        /// <summary>
        /// 根据主表索引获取产前检查基本信息
        /// </summary>
        /// <param name="p_lngMainSeqId"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetPregMainCheckRecord(long p_lngMainSeqId, out DataTable p_dtResult)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Reads the check records by main sequence ID, whereas m_lngGetPregManageMain returns
            // them by resident ID and pregnancy count.
            return Server.m_lngGetPregMainCheckRecord(this.objPrincipal, p_lngMainSeqId, out p_dtResult);
        }
        #endregion

        #region 更改主表中的产前检查记录
        /// <summary>
        /// 更改主表中的产前检查记录
        /// </summary>
        /// <param name="p_lngDelSeqIdArr"></param>
        /// <param name="p_objUpdateArr"></param>
        /// <param name="p_objInsertArr"></param>
        /// <param name="p_lngInsSeqIdArr"></param>
        /// <returns></returns>
        internal long m_lngChangePregMainChecked(long[] p_lngDelSeqIdArr, clsPregMainCheck_VO[] p_objUpdateArr, clsPregMainCheck_VO[] p_objInsertArr, out long[] p_lngInsSeqIdArr)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Deletions, updates and inserts of check records travel together in one call, and
            // p_lngInsSeqIdArr is filled by the service. Empty or null arrays are passed on
            // unchanged, so how they are handled is up to the service.
            return Server.m_lngChangePregMainChecked(this.objPrincipal, p_lngDelSeqIdArr, p_objUpdateArr, p_objInsertArr, out p_lngInsSeqIdArr);
        }
        #endregion

        //Table2 当前孕次情况
        #region 根据基础表得到当前孕次情况
        /// <summary>
        /// 根据基础表得到当前孕次情况
        /// </summary>
        /// <param name="p_lngMainSeqId"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngGetCurPregInfo(long p_lngMainSeqId, out clsCurPregInfo_VO p_objRecord)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Current pregnancy data is read by main sequence ID, not by resident ID.
            return Server.m_lngGetCurPregInfo(this.objPrincipal, p_lngMainSeqId, out p_objRecord);
        }
        #endregion

        #region 得到既往史
        /// <summary>
        /// 得到既往史
        /// </summary>
        /// <param name="p_strInhabitantId"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetPregHisTory(string p_strInhabitantId, out DataTable p_dtResult)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // This method's name differs from the service method it calls,
            // m_lngGetPregHistoryRecord. The history is requested by resident ID alone, so no main
            // sequence ID narrows it.
            return Server.m_lngGetPregHistoryRecord(this.objPrincipal, p_strInhabitantId, out p_dtResult);
        }
        #endregion

        #region 既往妊娠更改
        /// <summary>
        /// 既往妊娠更改
        /// </summary>
        /// <param name="p_objCurPregInfo"></param>
        /// <param name="p_lngDelSeqIdArr"></param>
        /// <param name="p_objUpdateArr"></param>
        /// <param name="p_objInsertArr"></param>
        /// <param name="p_lngSeqId"></param>
        /// <param name="p_lngInsertSeqIdArr"></param>
        /// <returns></returns>
        internal long m_lngChangePregPrecedRecord(clsCurPregInfo_VO p_objCurPregInfo, long[] p_lngDelSeqIdArr, clsPregHistory_VO[] p_objUpdateArr, clsPregHistory_VO[] p_objInsertArr, out long p_lngSeqId, out long[] p_lngInsertSeqIdArr)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Saves the current pregnancy info and a batch of history deletions, updates and
            // inserts in one service call. p_lngSeqId and p_lngInsertSeqIdArr are both out values
            // that only the service sets.
            return Server.m_lngChangePregPrecedRecord(this.objPrincipal, p_objCurPregInfo, p_lngDelSeqIdArr, p_objUpdateArr, p_objInsertArr, out p_lngSeqId, out p_lngInsertSeqIdArr);
        }
        #endregion

        #region 删除当前孕次情况
        /// <summary>
        /// 删除当前孕次情况
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelCurPregInfoById(long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // The delete takes p_lngSeqId, whereas the read of current pregnancy info above takes
            // a main sequence ID.
            return Server.m_lngDelCurPregInfoById(this.objPrincipal, p_lngSeqId);
        }
        #endregion

        //Table3 身体检查
        #region 获取妊娠期孕产妇身体检查记录
        internal long m_lngGetPregBodyCheckRecord(long m_lngMainSeqId, out clsPregBodyCheck_VO p_objRecord)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Returns a single clsPregBodyCheck_VO for a main sequence ID, while the prenatal
            // check read below returns a DataTable.
            return Server.m_lngGetPregBodyCheckRecord(this.objPrincipal, m_lngMainSeqId, out p_objRecord);
        }
        #endregion

        #region 插入身体检查记录
        internal long m_lngInsertPregBodyCheckRecord(clsPregBodyCheck_VO p_objRecord, out long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Body checks follow the same pattern as the main record. Insert reports an ID through
            // p_lngSeqId, update relies on the row identity inside the record, and delete takes
            // the ID alone.
            return Server.m_lngInsertPregBodyCheckRecord(this.objPrincipal, p_objRecord, out p_lngSeqId);
        }
        #endregion

        #region 更新妊娠期孕产妇身体检查记录表
        internal long m_lngUpdatePregBodyCheckRecord(clsPregBodyCheck_VO p_objRecord)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return Server.m_lngUpdatePregBodyCheckRecord(this.objPrincipal, p_objRecord);
        }
        #endregion

        #region 根据索引删除身体检查记录
        /// <summary>
        /// 根据索引删除身体检查记录
        /// </summary>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        internal long m_lngDelPregBodyCheckById(long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // objPrincipal written without this. is the same inherited field the other calls pass.
            return Server.m_lngDelPregBodyCheckById(objPrincipal, p_lngSeqId);
        }
        #endregion

        //Table4 产前检查-B超
        internal long m_lngGetConfinementCheck(long m_lngMainSeqId, out DataTable p_dtResult)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Prenatal and ultrasound checks come back as a DataTable of rows rather than as a
            // single VO.
            return Server.m_lngGetConfinementCheck(this.objPrincipal, m_lngMainSeqId, out p_dtResult);
        }

        internal long m_lngInsertConfinementCheck(clsConfinementCheck_VO p_objRecord, out long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Rows of this table are inserted one at a time; unlike main-record check records,
            // there is no batch change call for them.
            return Server.m_lngInsertConfinementCheck(this.objPrincipal, p_objRecord, out p_lngSeqId);
        }

        internal long m_lngUpdateConfinementCheck(clsConfinementCheck_VO p_objRecord)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return Server.m_lngUpdateConfinementCheck(this.objPrincipal, p_objRecord);
        }

        internal long m_lngDelConfinementCheckById(long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return Server.m_lngDelConfinementCheckById(this.objPrincipal, p_lngSeqId);
        }

        //Table5 产妇分娩情况
        public long m_lngGetParturitionCase(long p_lngMainSeqId, out clsParturitionCase_VO p_objRecord)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Delivery data is read as one clsParturitionCase_VO for each main sequence ID.
            return Server.m_lngGetParturitionCase(this.objPrincipal, p_lngMainSeqId, out p_objRecord);
        }

        public long m_lngInserttParturitionCase(clsParturitionCase_VO p_objRecord, out long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Forwards to the service method spelled m_lngInserttParturitionCase, the same name
            // this method uses.
            return Server.m_lngInserttParturitionCase(this.objPrincipal, p_objRecord, out p_lngSeqId);
        }

        public long m_lngUpdateParturitionCase(clsParturitionCase_VO p_objRecord)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return Server.m_lngUpdateParturitionCase(this.objPrincipal, p_objRecord);
        }

        public long m_lngDelParturitionCaseById(long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return Server.m_lngDelParturitionCaseById(this.objPrincipal, p_lngSeqId);
        }

        #region 涉及产后42天访视记录
        public long m_lngGetPostPartum(long p_lngMainSeqId, out DataTable p_dtPregRecord, out DataTable p_dtChildRecord, out clsPregPostPrartum42_VO p_objPreg42, out clsChildPostPrartum42_VO p_objChild42)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // One call returns the mother's and the child's postpartum visit rows as two tables,
            // plus the two 42-day records as separate VOs, all for the same main sequence ID.
            return Server.m_lngGetPostPartum(this.objPrincipal, p_lngMainSeqId, out p_dtPregRecord, out p_dtChildRecord, out p_objPreg42, out p_objChild42);
        }

        public long m_lngSavePostPartum(long[] p_lngPregDelArr, clsPregPostprartum_VO[] p_objPregUpdateArr, clsPregPostprartum_VO[] p_objPregInsertArr,
            long[] p_lngChildDelArr, clsChildPostPrartum_VO[] p_objChildUpdateArr, clsChildPostPrartum_VO[] p_objChildInsertArr, clsPregPostPrartum42_VO p_objPreg42Record,
            clsChildPostPrartum42_VO p_objChild42Record, int p_intPregOperType, int p_intChildOperType, out long[] p_lngPregArr, out long[] p_lngChildArr, ref long p_lngPreg42SeqId,
            ref long p_lngChild42SeqId)
        {
            // lngRes is overwritten by the service's result and is not inspected before the
            // return.
            long lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ Server
                = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Mother and child each send a delete-ID array, an update array, an insert array, a
            // 42-day record and an int operation type. The two ref IDs must be assigned before the
            // call, as ref requires, and the service may write new values back to them. The two
            // out arrays are set only by the service.
            lngRes = Server.m_lngSavePostPartum(this.objPrincipal, p_lngPregDelArr, p_objPregUpdateArr, p_objPregInsertArr, p_lngChildDelArr, p_objChildUpdateArr, p_objChildInsertArr,
                   p_objPreg42Record, p_objChild42Record, p_intPregOperType, p_intChildOperType, out p_lngPregArr, out p_lngChildArr, ref p_lngPreg42SeqId, ref p_lngChild42SeqId);
            return lngRes;
        }
        #endregion
    }
}

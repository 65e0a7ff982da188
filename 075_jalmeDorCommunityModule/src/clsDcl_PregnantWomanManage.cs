/*
 * Passes maternal and newborn record reads, inserts, updates and deletes from the client to remote
 * services, one thin wrapper per operation. Every method gets a proxy for one service interface
 * from clsServiceProxyFactory, makes a single call on it, and returns that call's long status
 * unchanged. Results come back through out parameters that the service fills. Four interfaces are
 * used: Inf_clsPublicRecordServ for dictionaries and staff, Inf_clsChildHealthCheckedServ for one
 * resident lookup, Inf_clsPregnantWomanManageServ for most record tables, and
 * Inf_clsPregnantManageNewServ for parturition cases and the pregnancy main record with its check
 * rows. Most calls add the principal held by the base controller, some send none, and the
 * dictionary and staff calls also read the global hjalriria ID. No method keeps state in a field
 * between calls, so they have no required order here beyond what the services themselves expect.
 */
namespace jalmeDor.CommunityModule
{
    using System.Data;
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Data;

    /// <summary>
    /// 妇幼保健总的逻辑层管理类
    /// 时间：2005-9-26
    /// 内容：实现相应的逻辑判断
    /// </summary>
    internal class clsDcl_PregnantWomanManage : clsDomainController_Base
    {
        #region 孕妇保健管理
        /// <summary>查询孩子基本信息-外部调用
        /// 编写日期：2007-05-24
        /// </summary>
        /// <param name="p_strInhabitant_Id">居民档案ID号</param>
        /// <param name="p_objRecord">孩子基本信息</param>
        internal long m_lngGetSpecifyInhabitant(string p_strInhabitantId, out jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO p_objRecord)
        {
            // This resident lookup goes to the child health check service, unlike the check-number
            // lookup below, which uses the pregnant woman service. Moving it to the other
            // interface would change which server code answers it.
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            // The status and p_objRecord are both whatever the service produced; nothing here
            // checks either. A caller must test the returned long before it uses the record.
            return objServer.m_lngGetSpecifyInhabitant(base.objPrincipal, p_strInhabitantId, out p_objRecord);
        }

        /// <summary>根据腕带号查询孩子基本信息
        /// 编写日期：2007-06-13
        /// </summary>
        /// <param name="p_strCheckNum">腕带号</param>
        /// <param name="p_objRecord">孩子基本信息</param>
        internal long m_lngGetInhabitantByCheckNum(string p_strCheckNum, out jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO[] p_objRecordArr)
        {
            // The result is an array, not a single record. Callers must handle whatever count the
            // service returns, including an empty or null array, before reading an element.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSerser;
            objSerser = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The principal is read from the base class field directly, not through
            // base.objPrincipal as in the method above; both names reach the same inherited
            // member.
            return objSerser.m_lngGetInhabitantByCheckNum(objPrincipal, p_strCheckNum, out p_objRecordArr);
        }

        /// <summary>
        /// 数据层：获取数据字典
        /// </summary>
        internal long m_lngGetDictSet(out DataTable m_dtDictSet)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objRecordService;
            // A new proxy is asked for on each call and no reference to it is stored, so
            // dictionary data is fetched again every time this runs. Cache the returned table in
            // the caller if it is needed repeatedly.
            objRecordService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // This type list is fixed and shared by every caller of this method, so changing it
            // changes the single result table for all of them. A screen that needs a different set
            // can call m_lngGetDictSetbyArr. The result is scoped by the hjalriria ID read from the
            // global hjalriria object. That object must be loaded before this runs, because if it
            // is null the property access throws before any request is sent.
            return objRecordService.m_lngGetDictInfo(base.objPrincipal, new int[] { 12, 14, 15, 16, 17, 18, 20, 23, 25, 65, 64, 84, 96, 97, 98, 99, 100, 116, 117 }, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtDictSet);
        }

        /// <summary>
        /// Returns all requested dictionary types together in one DataTable, so separating the rows
        /// by type is left to the caller.
        /// </summary>
        internal long m_lngGetDictSetbyArr(int[] objArr, out DataTable m_dtDictSet)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objRecordService;
            // Uses the same public record service and the same m_lngGetDictInfo call as
            // m_lngGetDictSet; the two methods differ only in where the type ID array comes from.
            objRecordService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // objArr is forwarded unchanged. Whether a null or empty array is accepted is up to
            // the service. The same global hjalriria object must be loaded, as in m_lngGetDictSet.
            return objRecordService.m_lngGetDictInfo(base.objPrincipal, objArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtDictSet);
        }

        /// <summary>人员数据层
        /// 编码日期：2007-05-08
        /// </summary>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            CommunitySystem_ServIWcf.Inf_clsPublicRecordServ objRecordService;
            // The returned table is all that the service returns for this hjalriria ID. No
            // filtering by role or department happens in this method.
            objRecordService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>();
            // Only the hjalriria ID is sent, with no principal, so the staff list is scoped by
            // hjalriria alone. It reads the same global hjalriria object as the dictionary calls,
            // which must be loaded first.
            return objRecordService.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
        }

        /// <summary>
        /// 获取局部唯一的编号
        /// </summary>
        public long m_lngGetSequence(out long p_lngSeq)
        {
            // l_lngRes starts at 0 but is always overwritten by the service result, so the initial
            // value never reaches the caller.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            // No principal is sent with a sequence request. The number in p_lngSeq comes entirely
            // from the service and is handed back with its status, unchecked.
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            l_lngRes = m_objServer.m_lngGetSequence(out p_lngSeq);

            return l_lngRes;
        }
        /// <summary>
        /// 获取 大 孕 次数据层
        /// </summary>
        public long lngGetPregnancyno(ref DataTable dt, string p_strNHABITANTCODE_CHR)
        {
            // dt is declared ref but is handed to the service as out. Whatever table the caller
            // passes in is never read and is replaced by the one the service returns.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The resident code is the only filter sent, and no principal goes with it, unlike the
            // m_mth and m_lng reads that pass objPrincipal.
            l_lngRes = m_objServer.lngGetPregnancyno(out dt, p_strNHABITANTCODE_CHR);

            return l_lngRes;
        }
        /// <summary>
        /// 初始化专业（住院）分娩情况页面数据层
        /// </summary>
        public long m_mthInitBabyDgv(string p_strInhabitantID, int p_intID, out DataTable p_objDtResult)
        {
            // The resident ID and the integer ID go to the service exactly as given; this method
            // adds only the principal and does no validation of either.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objserver;
            objserver = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // p_objDtResult is assigned by the service call, which satisfies the out rule. If the
            // proxy throws, the exception reaches the caller and no table is returned.
            return objserver.m_mthInitBabyDgv(objPrincipal, p_strInhabitantID, p_intID, out  p_objDtResult);
        }
        /// <summary>
        /// 初始化专业高危信息数据层
        /// </summary>
        public long m_mthHighDangerDgv(string p_strInhabitantID, int p_intID, out DataTable p_objDtResult)
        {
            // Shares the parameter shape of m_mthInitBabyDgv, a resident ID plus an integer ID,
            // but reads a different service method, so the two tables are not interchangeable.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objserver;
            objserver = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objserver.m_mthHighDangerDgv(objPrincipal, p_strInhabitantID, p_intID, out p_objDtResult);
        }
        /// <summary>
        ///42天本次分娩简要情况数据层
        /// </summary>
        internal long m_mth42BabyView(string p_strID, int p_intID, out DataTable p_objDT)
        {
            // p_strID and p_intID are forwarded without change. What the pair identifies, and what
            // an unmatched pair returns, is decided by the service.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_mth42BabyView(objPrincipal, p_strID, p_intID, out p_objDT);
        }
        /// <summary>
        /// 得到孩子出生序号数据层
        /// </summary>
        internal long m_lngGetBabySeqNumber(string p_strInhabitantCode, int p_intPregnancySeq, out int[] p_intBabyNoArr)
        {
            // p_intPregnancySeq picks which pregnancy of the resident is queried. The service
            // fills p_intBabyNoArr, which may hold several numbers for one pregnancy.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_lngGetBabySeqNumber(objPrincipal, p_strInhabitantCode, p_intPregnancySeq, out p_intBabyNoArr);
        }
        /// <summary>
        /// 产后42天异常所见数据层
        /// </summary>
        internal long m_mthAnomalyDgv(string p_strID, int p_intID, out DataTable p_objDT)
        {
            // Same ID pair shape as m_mth42BabyView, but a different service method and a
            // different table.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_mthAnomalyDgv(objPrincipal, p_strID, p_intID, out  p_objDT);
        }
        /// <summary>
        /// Loads a single cls42WomenView, the same type that m_lngInsert42WomenView writes and that
        /// the cls42WomenView overload of m_lngUpdate42WomenView accepts, so a loaded record can be
        /// edited and sent back through that overload.
        /// </summary>
        internal long m_mthInit42WomenViewAfterSelect(string p_strID, int p_intID, out jalmeDor.CommunitySystemVO.cls42WomenView p_objVO)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // p_objVO is whatever the service assigns. A caller that then updates it should keep
            // its identifying fields unchanged.
            return objServer.m_mthInit42WomenViewAfterSelect(objPrincipal, p_strID, p_intID, out  p_objVO);
        }
        /// <summary>
        /// 初始化产后42天对新生儿的评估数据层
        /// </summary>
        internal long m_mthInitHighDangerAfterSelect(string p_strID, int p_intID, out jalmeDor.CommunitySystemVO.clsFirstHighDangerVo p_objResultVO)
        {
            // Returns clsFirstHighDangerVo, the type that m_lngInsertFirstHighDanger and
            // m_lngUpdateFirstHighDanger take, so this read, that insert and that update work on
            // the same record shape.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_mthInitHighDangerAfterSelect(objPrincipal, p_strID, p_intID, out p_objResultVO);
        }
        /// <summary>
        /// 获取 产前检查 数据层
        /// </summary>
        public long lngGetAntepartumcheck(ref DataTable dtResult, string p_strNHABITANTCODE_CHR, int p_intID)
        {
            // dtResult is declared ref but passed on as out, so the incoming table is discarded
            // and replaced. No principal is sent with this read.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.lngGetAntepartumcheck(out dtResult, p_strNHABITANTCODE_CHR, p_intID);
        }
        /// <summary: 获取分娩记录单个实体对象 >
        /// 时间： 2007-08-10
        /// </summary>
        /// <param name="p_lngMainSeqId">分娩模块 Id</param>
        /// <param name="p_objRecord">孕期个案追踪单个实体对象</param>
        public long m_mthGetParturitionCase(long p_lngMainSeqId, out jalmeDor.CommunitySystemVO.clsParturitionCase_VO p_objRecord)
        {
            // Makes the same call on the same service as m_lngGetParturitionCase further down,
            // with the same arguments, so either method gives the same result.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return m_objServer.m_lngGetParturitionCase(objPrincipal, p_lngMainSeqId, out p_objRecord);
        }

        /// <summary>
        /// 获取 产后访视 数据层
        /// </summary>
        public long lngGetPostpartuminterview(ref DataTable dtResult, string p_strNHABITANTCODE_CHR, int p_intID)
        {
            // Like lngGetAntepartumcheck: the ref table is replaced through out and no principal
            // is sent. Only the resident code and the integer ID reach the service.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.lngGetPostpartuminterview(out dtResult, p_strNHABITANTCODE_CHR, p_intID);
        }
        /// <summary>
        /// 初始化新生儿数据层--adf
        /// </summary>
        public long m_mthGetNewBaby(string p_strID, int p_intID, out DataTable p_objDT)
        {
            // l_lngRes is overwritten by the service status before it is returned, so its initial
            // 0 is never seen by the caller.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // Reads newborn rows as a DataTable, while the matching insert and update methods
            // below take arrays of clsNeonatalstate_VO. Callers convert between the two forms.
            l_lngRes = m_objServer.m_mthGetNewBaby(objPrincipal, p_strID, p_intID, out p_objDT);

            return l_lngRes;
        }

        /// <summary>获取首次体检记录信息
        /// 编码日期:2006-06-20
        /// </summary>
        /// <param name="p_strInhabitantId">孩子档案ID号</param>
        /// <param name="p_intPagNum">页数码：1：第一页 2：03月龄 3：06月龄 4：12月龄 5：18月龄 6：24月龄 7：30月龄 8：36月龄 9：42月龄 10：48月龄 11：54月龄 12：60月龄</param>
        /// <param name="p_objRecord">首次体检记录信息</param>
        public long m_lngGetFirstCheckedRecord(string p_strInhabitantId, int p_intPagNum, out jalmeDor.CommunitySystemVO.clsFstvitdoccheck_VO p_objRecord)
        {
            // p_intPagNum is forwarded with no range check here, so a value outside the pages
            // listed in the summary reaches the service unchanged.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServ;
            objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The out record is assigned by the service. A caller should check the returned status
            // before it reads p_objRecord.
            return objServ.m_lngGetFirstCheckedRecord(objPrincipal, p_strInhabitantId, p_intPagNum, out p_objRecord);
        }
        /// <summary>获得该居民的孕数
        /// 页面：孕妇首次保健系统码表  编码日期:2014-05-18
        /// </summary>
        /// <param name="p_strInhabitantId">孕妇档案ID号</param>
        /// <param name="p_strCheckedNum">体检编号</param>
        /// <param name="p_intPregnancyNo">孕数</param>
        internal long m_lngGetPregnancyNo(string p_strInhabitantId,string p_strCheckedNum, out int p_intPregnancyNo)
        {
            // The arguments reach the service as check number first, then resident ID, the reverse
            // of this method's own parameter order; editing either signature must keep the mapping
            // in step.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // p_intPregnancyNo is an int filled by the service. Other methods here that take a
            // pregnancy count, such as m_lngGetPregManageMain, also take an int.
            return objServer.m_lngGetPregnancyNo(objPrincipal,p_strCheckedNum, p_strInhabitantId, out p_intPregnancyNo);
        }
        /// <summary>
        ///孕妇妊娠过程情况记录数据层--新建1个
        /// </summary>
        internal long lngGetPregnancyhistory(string p_strInhabitantID, out jalmeDor.CommunitySystemVO.clsPregnancyhistory_VO[] p_objRecordArr)
        {
            // Returns every matching record as an array, while the update method for this table
            // takes one VO at a time, so editing several records means several update calls.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.lngGetPregnancyhistory(objPrincipal, p_strInhabitantID, out p_objRecordArr);
        }
        /// <summary>
        /// 新生儿保健记录：插入数据层
        /// </summary>
        internal long m_lngInsertBabyView(out int p_intSeqid, jalmeDor.CommunitySystemVO.clsBabyViewVo p_objCureVO)
        {
            // The insert methods in this group put the out sequence ID first and the VO second.
            // This order is fixed by the service signature and must be kept in any change.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // p_intSeqid receives the ID the service gives the new row. It is an int, and the
            // delete methods take long, so it widens implicitly: an ID of 57 becomes 57L with no
            // cast.
            l_lngRes = m_objServer.m_lngInsertBabyView(objPrincipal, out p_intSeqid, p_objCureVO);

            return l_lngRes;

        }
        /// <summary>
        /// 新生儿保健记录：插入42天数据层--新建1个
        /// </summary>
        internal long m_lngInsertcls42BabyView(out int p_intSeqid, jalmeDor.CommunitySystemVO.cls42BabyView p_objCureVO)
        {
            // Writes a cls42BabyView, which is a different type from the clsBabyViewVo used by
            // m_lngInsertBabyView, so the two inserts cannot be swapped.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The new row's ID comes back in p_intSeqid. The later update through
            // m_lngUpdate42BabyView takes only the VO, so the caller must carry that ID into it.
            l_lngRes = m_objServer.m_lngInsertcls42BabyView(objPrincipal, out p_intSeqid, p_objCureVO);

            return l_lngRes;

        }

        /// <summary>
        /// 产后四十二天记录：插入数据层
        /// </summary>
        internal long m_lngInsert42WomenView(out int p_intSeqid, jalmeDor.CommunitySystemVO.cls42WomenView p_objCureVO)
        {
            // Inserts a cls42WomenView with the principal. The record can be read back through
            // m_mthInit42WomenViewAfterSelect.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The service result is stored and then returned unchanged; no rollback or retry is
            // attempted here if it reports failure.
            l_lngRes = m_objServer.m_lngInsert42WomenView(objPrincipal, out p_intSeqid, p_objCureVO);

            return l_lngRes;
        }
        /// <summary>
        ///产后四十二天对新生儿的评估：插入数据层
        /// </summary>
        internal long m_lngInsertFirstHighDanger(out int p_intSeqid, jalmeDor.CommunitySystemVO.clsFirstHighDangerVo p_objCureVO)
        {
            // Inserts the record type that m_mthInitHighDangerAfterSelect reads back, and returns
            // its new ID as an int.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            l_lngRes = m_objServer.m_lngInsertFirstHighDanger(objPrincipal, out p_intSeqid, p_objCureVO);

            return l_lngRes;
        }
        /// <summary>
        ///异常情况所见：插入数据层
        /// </summary>
        internal long m_lngInsertAnomaly(out int p_intSeqid, jalmeDor.CommunitySystemVO.clsAnomalyVo p_objCureVO)
        {
            // The new anomaly row's ID comes back as an int. It can be passed straight to
            // m_lngDelAnomalysituation, which takes a long.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            l_lngRes = m_objServer.m_lngInsertAnomaly(objPrincipal, out p_intSeqid, p_objCureVO);

            return l_lngRes;
        }
        /// <summary>
        ///高危转归：插入数据层
        /// </summary>
        internal long m_lngInsertFutherHighDanger(out int p_intSeqid, jalmeDor.CommunitySystemVO.clsHighDangerVo p_objCureVO)
        {
            // Takes clsHighDangerVo, not the clsFirstHighDangerVo of m_lngInsertFirstHighDanger,
            // so the two inserts are not interchangeable.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            l_lngRes = m_objServer.m_lngInsertFutherHighDanger(objPrincipal, out p_intSeqid, p_objCureVO);

            return l_lngRes;
        }
        /// <summary>
        /// 插入 孕妇妊娠过程情况记录数据层--新建1个
        /// </summary>
        public long lngInsertPregnancyhistory(jalmeDor.CommunitySystemVO.clsPregnancyhistory_VO objVO)
        {
            // No principal is sent and no ID comes back, so the caller cannot learn the new row's
            // sequence from this call alone; a later read such as lngGetPregnancyhistory is needed
            // for that.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // Only objVO is sent, and the long status is the only result.
            l_lngRes = m_objServer.lngInsertPregnancyhistory(objVO);

            return l_lngRes;

        }
        /// <summary>
        /// 插入 产前检查 数据层
        /// </summary>
        public long lngInsertAntepartumcheck(out int p_intSeqid, jalmeDor.CommunitySystemVO.clsAntepartumcheck_VO objVO)
        {
            // No principal is sent, unlike the m_lngInsert methods. The new ID is still returned
            // through p_intSeqid.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // objVO goes to the service unchanged; any defaults or validation happen on the
            // server.
            l_lngRes = m_objServer.lngInsertAntepartumcheck(out p_intSeqid, objVO);

            return l_lngRes;
        }
        /// <summary>
        /// 更新产前检查信息数据库防护层
        /// 成新增、修改、删除操作进行判断并进行数据库的操作--页面：孕妇产前检查系统码表  编码日期:2006-06-20
        /// </summary>
        internal long m_lngUpdateAntepartumcheck(jalmeDor.CommunitySystemVO.clsAntepartumcheck_VO p_objVO)
        {
            // Sends the VO alone, with no principal. Which row is changed depends on the
            // identifying fields inside p_objVO.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The status is returned as is. No check that a row was actually affected happens
            // here.
            l_lngRes = m_objServer.m_lngUpdateAntepartumcheck(p_objVO);

            return l_lngRes;
        }
        /// <summary>
        /// 插入 分娩记录信息数据库防护层
        /// 成新增、修改、删除操作进行判断并进行数据库的操作--页面：孕妇分娩记录系统码表  编码日期:2006-06-01
        /// </summary>
        public long lngInsertParturitionrecord(out int p_intSeqid,jalmeDor.CommunitySystemVO.clsParturitionrecord_VO objVO)
        {
            // No principal is sent. This insert returns an int ID, while
            // m_lngInserttParturitionCase on the other maternal service returns a long ID for a
            // separate record type.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // p_intSeqid is filled by the service and returned with the status.
            l_lngRes = m_objServer.lngInsertParturitionrecord(out p_intSeqid, objVO);

            return l_lngRes;

        }
        /// <summary>
        /// 插入 产后访视记录信息 数据库防护层
        /// </summary>
        public long lngInsertPostpartuminterview(out int p_intSeqid,jalmeDor.CommunitySystemVO.clsPostpartuminterview_VO objVO)
        {
            // No principal is sent. The int ID in p_intSeqid can be widened to the long that
            // m_lngDelPostpartumInterview takes.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The VO is passed unchanged to the service.
            l_lngRes = m_objServer.lngInsertPostpartuminterview(out p_intSeqid, objVO);

            return l_lngRes;

        }
        /// <summary>
        /// 插入 孕妇首次保健 起始信息数据库防护层
        /// 成新增、修改、删除操作进行判断并进行数据库的操作--页面：孕妇首次保健系统码表  编码日期:2006-06-20
        /// </summary>
        public long lngInsertFstvitdoccheck(jalmeDor.CommunitySystemVO.clsFstvitdoccheck_VO objVO)
        {
            // Neither a principal nor an ID goes back and forth. Only the status tells the caller
            // whether the record was stored.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The record can later be changed with lngUpdateFstvitdoccheck, which takes the same
            // VO type.
            l_lngRes = m_objServer.lngInsertFstvitdoccheck(objVO);

            return l_lngRes;

        }
        /// <summary>
        /// 更新 孕妇首次保健信息 数据库防护层
        /// 成新增、修改、删除操作进行判断并进行数据库的操作--页面：孕妇首次保健系统码表  编码日期:2006-06-20
        /// </summary>
        public long lngUpdateFstvitdoccheck(jalmeDor.CommunitySystemVO.clsFstvitdoccheck_VO objVO)
        {
            // No principal is sent. The identifying fields in objVO decide which record is
            // updated.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The long status from the service is returned unchanged.
            l_lngRes = m_objServer.lngUpdateFstvitdoccheck(objVO);

            return l_lngRes;

        }
        /// <summary>
        /// 新生儿保健记录：更新数据层
        /// </summary>
        internal long m_lngUpdateBabyView(jalmeDor.CommunitySystemVO.clsBabyViewVo p_objCureVO)
        {
            // The update methods below take only a VO. The row to change must be named by the ID
            // stored in that VO, usually the one returned by the matching insert.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The principal is sent with this update, unlike lngUpdateFstvitdoccheck above.
            l_lngRes = m_objServer.m_lngUpdateBabyView(objPrincipal, p_objCureVO);

            return l_lngRes;
        }
        /// <summary>
        /// 新生儿保健记录：更新42天数据层
        /// </summary>
        internal long m_lngUpdate42BabyView(jalmeDor.CommunitySystemVO.cls42BabyView p_objCureVO)
        {
            // Takes cls42BabyView, the type written by m_lngInsertcls42BabyView.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The status is passed back unchanged.
            l_lngRes = m_objServer.m_lngUpdate42BabyView(objPrincipal, p_objCureVO);

            return l_lngRes;
        }
        /// <summary>
        /// 产后四十二天记录：更新数据层--42天访视转归情况
        /// </summary>
        internal long m_lngUpdate42WomenView(jalmeDor.CommunitySystemVO.clsPostpartuminterview42_VO p_objVO)
        {
            // This overload takes clsPostpartuminterview42_VO and sends no principal. Overload
            // choice follows the argument's static type, so a cls42WomenView variable always
            // reaches the other overload.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The service method has the same name for both overloads, and here it is called with
            // the VO alone.
            l_lngRes = m_objServer.m_lngUpdate42WomenView(p_objVO);

            return l_lngRes;
        }

        /// <summary>
        /// 产后四十二天记录：更新数据层
        /// </summary>
        internal long m_lngUpdate42WomenView(jalmeDor.CommunitySystemVO.cls42WomenView p_objCureVO)
        {
            // This overload takes cls42WomenView and sends the principal. It pairs with
            // m_lngInsert42WomenView and m_mthInit42WomenViewAfterSelect.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The service result is stored in l_lngRes and then returned unchanged.
            l_lngRes = m_objServer.m_lngUpdate42WomenView(objPrincipal, p_objCureVO);

            return l_lngRes;
        }
        /// <summary>
        ///产后四十二天对新生儿的评估：更新数据层
        /// </summary>
        internal long m_lngUpdateFirstHighDanger(jalmeDor.CommunitySystemVO.clsFirstHighDangerVo p_objCureVO)
        {
            // Updates the clsFirstHighDangerVo record that m_mthInitHighDangerAfterSelect reads.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The principal goes with the VO, and the status is returned unchanged.
            l_lngRes = m_objServer.m_lngUpdateFirstHighDanger(objPrincipal, p_objCureVO);

            return l_lngRes;
        }
        /// <summary>
        ///异常情况所见：更新数据层
        /// </summary>
        internal long m_lngUpdateAnomaly(jalmeDor.CommunitySystemVO.clsAnomalyVo p_objCureVO)
        {
            // Updates an anomaly record; the row is chosen by the ID held in the VO.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The status comes straight from the service.
            l_lngRes = m_objServer.m_lngUpdateAnomaly(objPrincipal, p_objCureVO);

            return l_lngRes;
        }
        /// <summary>
        ///高危转归：更新数据层
        /// </summary>
        internal long m_lngUpdateFutherHighDanger(jalmeDor.CommunitySystemVO.clsHighDangerVo p_objCureVO)
        {
            // Takes clsHighDangerVo, matching m_lngInsertFutherHighDanger rather than the first
            // high danger methods.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // Principal and VO are forwarded; the status is returned as is.
            l_lngRes = m_objServer.m_lngUpdateFutherHighDanger(objPrincipal, p_objCureVO);

            return l_lngRes;
        }
        /// <summary>
        /// 更新新生儿数据层--adf
        /// </summary>
        internal long m_lngUpdateNewBaby(jalmeDor.CommunitySystemVO.clsNeonatalstate_VO[] m_objRecordArr)
        {
            // The whole array is sent in one call to the service's m_lngUpdateBaby. How an empty
            // or null array is handled is decided there.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The service method name differs from this wrapper's name, so a search for the server
            // side must use m_lngUpdateBaby.
            return m_objServer.m_lngUpdateBaby(objPrincipal, m_objRecordArr);
        }
        /// <summary>
        /// 初始化新生儿数据层--adf
        /// </summary>
        internal long m_lngInsertNewBaby(jalmeDor.CommunitySystemVO.clsNeonatalstate_VO[] m_objRecordArr,out long [] m_lngSeqIdArr)
        {
            // Forwards to the service's m_lngInsertBaby, which fills m_lngSeqIdArr with long IDs.
            // These are longer than the int IDs the single-record inserts return.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The ID array can be passed to m_lngDeleteNewBaby, which takes long[].
            return m_objServer.m_lngInsertBaby(objPrincipal, m_objRecordArr,out m_lngSeqIdArr);
        }

        /// <summary>
        ///孕妇分娩记录数据层-更新
        /// </summary>
        internal long lngUpdateParturitionrecord(jalmeDor.CommunitySystemVO.clsParturitionrecord_VO objPa)
        {
            // Sends the principal, unlike lngInsertParturitionrecord, which sends none.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The status is stored and then returned unchanged.
            l_lngRes =  m_objServer.lngUpdateParturitionrecord(objPrincipal, objPa);

            return l_lngRes;
        }
        /// <summary>
        ///孕妇妊娠过程情况记录数据层-更新
        /// </summary>
        internal long m_lngUpdatePregnancyhistory(jalmeDor.CommunitySystemVO.clsPregnancyhistory_VO p_objVO)
        {
            // Takes a single VO and sends no principal. lngGetPregnancyhistory returns an array of
            // the same type, so each element needs its own call.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The result is the service's status, unchanged.
            l_lngRes = m_objServer.m_lngUpdatePregnancyhistory(p_objVO);

            return l_lngRes;
        }
        /// <summary>
        /// 产后访视记录信息 数据库防护层-更新
        /// </summary>
        public long m_lngUpdatePostpartuminterview(jalmeDor.CommunitySystemVO.clsPostpartuminterview_VO p_objVO)
        {
            // No principal is sent. The VO type matches lngInsertPostpartuminterview.
            long l_lngRes = 0;
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The status is returned as given by the service.
            l_lngRes = m_objServer.m_lngUpdatePostpartuminterview(p_objVO);

            return l_lngRes;

        }
        /// <summary>
        /// 产后记录：删除--首次保健记录
        /// </summary>
        internal long m_lngDelFstVitDocRecord(long p_lngSeqID, string p_strDeleteUserID)
        {
            // This delete carries the ID of the deleting user next to the sequence ID; most
            // deletes below send only the sequence ID.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSer;
            objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objSer.m_lngDelFstVitDocRecord(objPrincipal, p_lngSeqID, p_strDeleteUserID);
        }
        /// <summary>
        /// 产后记录：删除--孕产妇妊娠情况记录
        /// </summary>
        internal long m_lngDelPregnancyHistory(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            // Like m_lngDelFstVitDocRecord, this delete sends a user ID with the sequence ID, here
            // named as the deleting doctor.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSer;
            objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objSer.m_lngDelPregnancyHistory(objPrincipal, p_lngSeqID, p_strDeleteDoctorID);
        }
        /// <summary>
        /// 产后记录：删除--孕产妇产前检查记录
        /// </summary>
        internal long m_lngDelAntepartumCheck(long p_lngSeqID)
        {
            // Only the principal and the sequence ID are sent. The ID returned as an int by
            // lngInsertAntepartumcheck widens to this long parameter.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSer;
            objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objSer.m_lngDelAntepartumCheck(objPrincipal, p_lngSeqID);
        }
        /// <summary>
        /// 产后记录：删除--孕产妇分娩记录
        /// </summary>
        internal long m_lngDelParturitionRecord(long p_lngSeqID)
        {
            // Deletes by a long sequence ID. The int from lngInsertParturitionrecord widens to it
            // without a cast.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSer;
            objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objSer.m_lngDelParturitionRecord(objPrincipal, p_lngSeqID);
        }
        /// <summary>
        ///在产后记录--删除新生儿数据层
        /// </summary>
        internal long m_lngDeleteNewBaby(long[] p_lngSeqIDArr)
        {
            // Sends the whole ID array in one call to the service's m_lngDelBaby; the wrapper's
            // name differs from the service method's name.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objSer;
            objSer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objSer.m_lngDelBaby(objPrincipal, p_lngSeqIDArr);
        }
        /// <summary>
        /// 产后记录：删除--产后访视记录
        /// </summary>
        internal long m_lngDelPostpartumInterview(long p_lngSeqID)
        {
            // Only the sequence ID and the principal reach the service.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_lngDelPostpartumInterview(objPrincipal, p_lngSeqID);
        }
        /// <summary>
        /// 产后记录：删除--新生儿访视记录
        /// </summary>
        internal long m_lngDelNeonatalInterview(long p_lngSeqID)
        {
            // Forwards a single long ID. The service decides what happens if no row matches it.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_lngDelNeonatalInterview(objPrincipal, p_lngSeqID);
        }
        /// <summary>
        /// 产后记录：删除--产后42天访视记录
        /// </summary>
        internal long m_lngDelPostpartumInterview42(long p_lngSeqID, string p_strDeleteUserID)
        {
            // Sends the deleting user's ID with the sequence ID, like the first-check and
            // pregnancy history deletes.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_lngDelPostpartumInterview42(objPrincipal, p_lngSeqID, p_strDeleteUserID);
        }
        /// <summary>
        /// 产后记录：删除--产后42天妇女健康记录
        /// </summary>
        internal long m_lngDelPostpartum42day_lywm(long p_lngSeqID)
        {
            // Deletes by sequence ID only; the method name is kept exactly as the service spells
            // it.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_lngDelPostpartum42day_lywm(objPrincipal, p_lngSeqID);
        }
        /// <summary>
        /// 产后记录：删除--42天对新生儿评估记录
        /// </summary>
        internal long m_lngDelPostpartum42day_neonatal(long p_lngSeqID)
        {
            // Targets a separate service method from m_lngDelPostpartum42day_lywm, so the two
            // deletes remove different records even when given the same number.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_lngDelPostpartum42day_neonatal(objPrincipal, p_lngSeqID);
        }
        /// <summary>
        /// 产后记录：删除--高危及危重记录
        /// </summary>
        internal long m_lngDelHighriskcase(long p_lngSeqID)
        {
            // Forwards only the principal and the sequence ID.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_lngDelHighriskcase(objPrincipal, p_lngSeqID);
        }
        /// <summary>
        /// 产后记录：删除--高危转归记录
        /// </summary>
        internal long m_lngDelHighrisk_revisit(long p_lngSeqID)
        {
            // The ID from m_lngInsertFutherHighDanger, an int, widens to this long parameter.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_lngDelHighrisk_revisit(objPrincipal, p_lngSeqID);
        }
        /// <summary>
        /// 产后记录：删除--异常情况记录
        /// </summary>
        internal long m_lngDelAnomalysituation(long p_lngSeqID)
        {
            // The ID from m_lngInsertAnomaly can be passed here directly.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_lngDelAnomalysituation(objPrincipal, p_lngSeqID);
        }

        /// <summary>
        /// 新生儿保健记录：体格检查插入数据层
        /// </summary>
        internal long m_lngInsertExmanition(jalmeDor.CommunitySystemVO.clsMedicalExaminationVO p_objExaminationVO)
        {
            // The insert returns no ID, so the record is later read back through
            // m_lngGetExmanition using an int ID the caller already holds.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The principal and the VO are forwarded; only the status comes back.
            return objServer.m_lngInsertExmanition(objPrincipal, p_objExaminationVO);
        }

        /// <summary>
        /// 新生儿保健记录：体格检查获取数据层
        /// </summary>
        internal long m_lngGetExmanition(int p_intFSTSeqId, out jalmeDor.CommunitySystemVO.clsMedicalExaminationVO p_objExaminationVO)
        {
            // The lookup key is an int here, while most reads and deletes in this class use string
            // or long keys.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            // The examination VO is filled by the service and returned with the status.
            return objServer.m_lngGetExmanition(objPrincipal, p_intFSTSeqId, out p_objExaminationVO);
        }

        /// <summary>
        /// 新生儿保健记录：体格检查更新数据层
        /// </summary>
        internal long m_lngUpdateExmanition(jalmeDor.CommunitySystemVO.clsMedicalExaminationVO p_objExaminationVO)
        {
            // The same VO type as the insert and the get; the row is chosen by the fields inside
            // it.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ objServer;
            objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantWomanManageServ>();
            return objServer.m_lngUpdateExmanition(objPrincipal, p_objExaminationVO);
        }
        /// <summary: 获取分娩记录单个实体对象 >
        /// 时间： 2007-08-10
        /// </summary>
        /// <param name="p_lngMainSeqId">分娩模块 Id</param>
        /// <param name="p_objRecord">孕期个案追踪单个实体对象</param>
        public long m_lngGetParturitionCase(long p_lngMainSeqId, out jalmeDor.CommunitySystemVO.clsParturitionCase_VO p_objRecord)
        {
            // Reads from Inf_clsPregnantManageNewServ, the same service and call as
            // m_mthGetParturitionCase above.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return m_objServer.m_lngGetParturitionCase(objPrincipal, p_lngMainSeqId, out p_objRecord);
        }

        /// <summary: 插入分娩记录 >
        /// 时间： 2007-08-10
        /// </summary>
        /// <param name="p_objRecord">分娩记录单个实体对象</param>
        /// <param name="p_lngSeqId">分娩记录 Id</param>
        public long m_lngInserttParturitionCase(jalmeDor.CommunitySystemVO.clsParturitionCase_VO p_objRecord, out long p_lngSeqId)
        {
            // The new case ID comes back as a long in p_lngSeqId. The out parameter follows the
            // record here, the reverse of the int-ID inserts on the other service.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return m_objServer.m_lngInserttParturitionCase(objPrincipal, p_objRecord, out p_lngSeqId);
        }
        /// <summary: 修改分娩记录 >
        /// 时间： 2007-08-10
        /// </summary>
        /// <param name="p_objRecord">分娩记录单个实体对象</param>
        public long m_lngUpdateParturitionCase(jalmeDor.CommunitySystemVO.clsParturitionCase_VO p_objRecord)
        {
            // Updates by VO only; the ID returned by m_lngInserttParturitionCase must be held in
            // the record for the right case to change.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return m_objServer.m_lngUpdateParturitionCase(objPrincipal, p_objRecord);
        }

        /// <summary: 删除主索引表的某一条记录 >
        /// 时间： 2007-08-10
        /// </summary>
        /// <param name="p_lngSeqId">分娩记录 Id</param>
        public long m_lngDelParturitionCaseById(long p_lngSeqId)
        {
            // Deletes one case by its long ID on the same service that created it.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return m_objServer.m_lngDelParturitionCaseById(objPrincipal, p_lngSeqId);
        }

        /// <summary>
        /// 孕期批
        /// </summary>
        internal long m_lngGetPregManageMain(string p_strInhabitantId, int p_intPregCount, out jalmeDor.CommunitySystemVO.clsPregnantMain_VO p_objRecord, out DataTable p_dtbCheckRecord)
        {
            // A single call returns both the main record and its check rows, chosen by resident ID
            // and pregnancy count.
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            return m_objServer.m_lngGetPregManageMain(objPrincipal, p_strInhabitantId, p_intPregCount, out p_objRecord, out p_dtbCheckRecord);
        }

        /// <summary>
        /// Inserts a pregnancy main record and returns its new long ID.
        /// </summary>
        internal long m_lngInsertPregManageMain(jalmeDor.CommunitySystemVO.clsPregnantMain_VO p_objRecord, out long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // The principal and record go to the service; p_lngSeqId is set by it.
            return m_objServer.m_lngInsertPregManageMain(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        /// <summary>
        /// Updates a main record; the target row is the one named inside p_objRecord.
        /// </summary>
        internal long m_lngUpdatePregManageMain(jalmeDor.CommunitySystemVO.clsPregnantMain_VO p_objRecord)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // The status comes straight from the service.
            return m_objServer.m_lngUpdatePregManageMain(objPrincipal, p_objRecord);
        }

        /// <summary>
        /// Deletes a main record by its long ID. Any check rows tied to it are handled, or not, by
        /// the service.
        /// </summary>
        internal long m_lngDelPregManageMain(long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // Only the principal and the ID are sent.
            return m_objServer.m_lngDelPregManageMain(objPrincipal, p_lngSeqId);
        }

        /// <summary>
        /// Reads only the check rows for one main record by its long ID, without the main record
        /// that m_lngGetPregManageMain also returns.
        /// </summary>
        internal long m_lngGetPregMainCheckRecord(long p_lngMainSeqId, out DataTable p_dtResult)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // p_dtResult is replaced with the table the service returns.
            return m_objServer.m_lngGetPregMainCheckRecord(objPrincipal, p_lngMainSeqId, out p_dtResult);
        }

        /// <summary>
        /// Sends deletions, updates and insertions of check rows together in one call.
        /// p_lngInsSeqIdArr receives the IDs the service gives the inserted rows.
        /// </summary>
        internal long m_lngChangePregMainChecked(long[] p_lngDelSeqIdArr, jalmeDor.CommunitySystemVO.clsPregMainCheck_VO[] p_objUpdateArr, jalmeDor.CommunitySystemVO.clsPregMainCheck_VO[] p_objInsertArr, out long[] p_lngInsSeqIdArr)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // The three arrays are forwarded unchanged, so the service decides how empty or null
            // arrays are handled and in what order the three kinds of change are applied.
            return m_objServer.m_lngChangePregMainChecked(objPrincipal, p_lngDelSeqIdArr, p_objUpdateArr, p_objInsertArr, out p_lngInsSeqIdArr);
        }

        /// <summary>
        /// Inserts one check row and returns its long ID, the single-row form of the inserts done
        /// by m_lngChangePregMainChecked.
        /// </summary>
        internal long m_lngInsertPregMainCheckRecord(jalmeDor.CommunitySystemVO.clsPregMainCheck_VO p_objRecord, out long p_lngSeqId)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // The principal and record go to the service; p_lngSeqId is filled by it.
            return m_objServer.m_lngInsertPregMainCheckRecord(objPrincipal, p_objRecord, out p_lngSeqId);
        }

        /// <summary>
        /// Updates one check row, chosen by the ID inside p_objRecord.
        /// </summary>
        internal long m_lngUpdatePregMainCheckRecord(jalmeDor.CommunitySystemVO.clsPregMainCheck_VO p_objRecord)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // The status is returned unchanged.
            return m_objServer.m_lngUpdatePregMainCheckRecord(objPrincipal, p_objRecord);
        }

        /// <summary>
        /// Deletes one check row by its long ID.
        /// </summary>
        internal long m_lngDelPregMainCheckRecord(long p_lngSedID)
        {
            CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ m_objServer;
            m_objServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsPregnantManageNewServ>();
            // The service method is named m_lngDelPregMainCheck, without the Record suffix of this
            // wrapper, so searches for the server side must use that name.
            return m_objServer.m_lngDelPregMainCheck(objPrincipal, p_lngSedID);
        }
        #endregion
    }
}

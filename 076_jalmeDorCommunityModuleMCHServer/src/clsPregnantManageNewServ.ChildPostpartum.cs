/*
 * Stores postpartum visit records for infants in batches, plus single 42-day check records for
 * mother and infant, in t_cs_childpostpartum, t_cs_pregpostpartum42 and t_cs_childpostpartum42.
 * Each single-operation method first checks its input, then passes its own class and method name
 * to m_lngCheckCallPrivilege, then runs SQL with positional ? placeholders through
 * clsHRPTableService. Rows are never removed: deletes set status_int to 0, inserts and updates set
 * it to 1, and reads select only status_int = 1. New keys are drawn from the seq_cs_public
 * sequence before each insert. m_lngChangeChildPostPartum chains delete, update and insert and
 * votes to abort on the first failure, and m_lngGetPostPartum chains four reads. A result above 0
 * means success.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// 产后记录服务 
    /// </summary>
    public partial class clsPregnantManageNewServ : clsMiddleTierBase
    {
        #region 新产后访视

        #region 新产后访视==>新产后访视==>婴儿产后访视--根据数组添加

        /// <summary>
        /// 婴儿产后访视--根据数组添加
        /// </summary>
        /// <returns>函数返回等于0，表示没添加,返回大于0，表示已添加</returns>
        [AutoComplete]
        public Int64 m_lngInsertChildPostpartumRecordByArr(IPrincipal p_objPrincipal, clsChildPostPrartum_VO[] p_objRecordArr, out Int64[] p_lngSeqIdArr)
        {
            // p_lngSeqIdArr stays null on the early returns below, so a caller gets no ids when
            // the array was empty or the privilege check refused the call.
            p_lngSeqIdArr = null;
            Int64 m_lngRes = 0;

            #region 检查参数

            // A null or empty array returns 0 before the privilege check, so an empty batch reads
            // as nothing added and the database is never touched.
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return m_lngRes;
            }

            // The literal strings name this class and method for the privilege check, so renaming
            // the method means changing the literal as well; any result of 0 or less is passed
            // back unchanged as the failure code.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngInsertChildPostpartumRecordByArr");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                #region 组织插入的语句

                // Twenty positional placeholders; their order is shared with m_eParameterType and
                // with the first index of m_aryInsert, so adding or moving a column means changing
                // all three in step.
                String m_strInsert = @"insert into t_cs_childpostpartum
  (seqid_int,
   mainseqid_int,
   visitdate_dat,
   postday_int,
   bodyweight_int,
   animalheat_int,
   genericcase_vchr,
   weep_vchr,
   sleep_vchr,
   suck_vchr,
   complexion_chr,
   skin_chr,
   umbilical_chr,
   relievenatures_vchr,
   relievenaturestruct_vchr,
   feed_chr,
   feedcase_chr,
   visistor_chr,
   status_int,
   emiction_vchr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";


                // One sequence value per record is fetched up front; p_lngSeqIdArr[n] becomes the
                // key of p_objRecordArr[n], so callers match returned ids to their input by index.
                // If the later save fails, the out array still holds these fetched ids.
                m_lngRes = clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objRecordArr.Length, out p_lngSeqIdArr);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // One DbType per placeholder, in column order: seqid and mainseqid as Int64, visit
                // date as DateTime, postday and status as Int32, weight and temperature as Double,
                // the rest as String.
                DbType[] m_eParameterType = new DbType[]{
                  DbType.Int64,DbType.Int64,DbType.DateTime,DbType.Int32,DbType.Double,DbType.Double,
                  DbType.String,DbType.String,DbType.String,DbType.String,
                  DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,
                  DbType.String,DbType.String,DbType.Int32,DbType.String};
                // Column-major layout: the first index is the SQL parameter (0 to 19) and the
                // second is the record. For 3 records this makes 20 arrays of length 3, and
                // m_aryInsert[2][1] holds the visit date of the second record.
                Object[][] m_aryInsert = new object[20][];

                for (Int32 m = 0; m < m_aryInsert.Length; m++)
                {
                    // Every column array is sized to the record count so each record fills exactly
                    // one slot per column.
                    m_aryInsert[m] = new Object[p_objRecordArr.Length];
                }

                #endregion

                clsChildPostPrartum_VO m_objTempRecord = null;

                // Fills slot n of every column from record n; a null element in the input array
                // throws here, which the catch turns into a result of 0 before anything is saved.
                for (Int32 n = 0; n < p_objRecordArr.Length; n++)
                {
                    m_objTempRecord = p_objRecordArr[n];

                    m_aryInsert[0][n] = p_lngSeqIdArr[n];
                    m_aryInsert[1][n] = m_objTempRecord.m_lngMainSeqId_int;
                    // An empty visit-date string is stored as a database null; other text goes
                    // through Convert.ToDateTime with the current culture, and text it cannot
                    // parse throws FormatException, ending the whole batch with 0.
                    if (String.IsNullOrEmpty(m_objTempRecord.m_strVISITDATE_DAT))
                    {
                        m_aryInsert[2][n] = null;
                    }
                    else
                    {
                        m_aryInsert[2][n] = Convert.ToDateTime(m_objTempRecord.m_strVISITDATE_DAT);
                    }
                    m_aryInsert[3][n] = m_objTempRecord.m_intPOSTDAY_INT;
                    m_aryInsert[4][n] = m_objTempRecord.m_dblBODYWEIGHT_INT;
                    m_aryInsert[5][n] = m_objTempRecord.m_dblANIMALHEAT_INT;
                    m_aryInsert[6][n] = m_objTempRecord.m_strGENERICCASE_VCHR;
                    m_aryInsert[7][n] = m_objTempRecord.m_strWEEP_VCHR;
                    m_aryInsert[8][n] = m_objTempRecord.m_strSLEEP_VCHR;
                    m_aryInsert[9][n] = m_objTempRecord.m_strSUCK_VCHR;
                    m_aryInsert[10][n] = m_objTempRecord.m_strCOMPLEXION_CHR;
                    m_aryInsert[11][n] = m_objTempRecord.m_strSKIN_CHR;
                    m_aryInsert[12][n] = m_objTempRecord.m_strUMBILICAL_CHR;
                    m_aryInsert[13][n] = m_objTempRecord.m_strRELIEVENATURES_VCHR;
                    m_aryInsert[14][n] = m_objTempRecord.m_strRELIEVENATURESTRUCT_VCHR;
                    m_aryInsert[15][n] = m_objTempRecord.m_strFEED_CHR;
                    m_aryInsert[16][n] = m_objTempRecord.m_strFEEDCASE_CHR;
                    m_aryInsert[17][n] = m_objTempRecord.m_strVISISTOR_CHR;
                    // Status 1 marks the row active; the delete methods below set it to 0 and the
                    // reads select only status_int = 1.
                    m_aryInsert[18][n] = 1;
                    m_aryInsert[19][n] = m_objTempRecord.m_strEMICTION_VCHR;
                }

                clsHRPTableService m_objPersonServ = new clsHRPTableService();
                // All records go to the database in one call with the SQL, the column arrays and
                // the types; that call's return value becomes this method's result.
                m_lngRes = m_objPersonServ.m_lngSaveArrayWithParameters(m_strInsert, m_aryInsert, m_eParameterType);
                m_objPersonServ = null;

                m_eParameterType = null;
                m_aryInsert = null;
            }
            catch (System.Exception ex)
            {
                // Any exception, from a bad date to a failure inside the save, is logged and
                // reported as 0.
                m_lngRes = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            finally
            {
                // Clearing the parameter drops only this method's own reference; the caller's
                // array is not changed.
                p_objRecordArr = null;
            }

            return m_lngRes;
        }
        #endregion

        #region 新产后访视==>婴儿产后访视--根据数组修改

        /// <summary>
        /// 婴儿产后访视--根据数组修改
        /// </summary>
        /// <returns>大于0表示成功 其余表示失败</returns>
        [AutoComplete]
        public Int64 m_lngUpdateChildPostPartumRecordByArr(IPrincipal p_objPrincipal, clsChildPostPrartum_VO[] p_objRecordArr)
        {
            Int64 m_lngRes = 0;

            #region 检查参数
            // Same empty-input rule as the insert: null or empty returns 0 without a privilege
            // check or database work.
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return m_lngRes;
            }

            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngUpdateChildPostPartumRecordByArr");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                #region 组织插入的语句
                // Every listed column is set from the VO, and seqid_int comes last because it
                // feeds the WHERE clause.
                String m_strUpdate = @"update t_cs_childpostpartum
   set mainseqid_int            = ?,
       visitdate_dat            = ?,
       postday_int              = ?,
       bodyweight_int           = ?,
       animalheat_int           = ?,
       genericcase_vchr         = ?,
       weep_vchr                = ?,
       sleep_vchr               = ?,
       suck_vchr                = ?,
       complexion_chr           = ?,
       skin_chr                 = ?,
       umbilical_chr            = ?,
       relievenatures_vchr      = ?,
       relievenaturestruct_vchr = ?,
       feed_chr                 = ?,
       feedcase_chr             = ?,
       visistor_chr             = ?,
       status_int               = ?,
       emiction_vchr            = ?
 where seqid_int = ?";

                // Types follow the SET order with the WHERE key appended: Int64 mainseqid first,
                // Int64 seqid last, twenty in all to match the twenty placeholders.
                DbType[] m_eParameterType = new DbType[]{DbType.Int64,DbType.DateTime,DbType.Int32,DbType.Double,DbType.Double,
                  DbType.String,DbType.String,DbType.String,DbType.String,
                  DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,
                  DbType.String,DbType.Int32,DbType.String,DbType.Int64};
                Object[][] m_aryInsert = new object[20][];

                for (Int32 m = 0; m < m_aryInsert.Length; m++)
                {
                    m_aryInsert[m] = new Object[p_objRecordArr.Length];
                }
                #endregion

                clsChildPostPrartum_VO m_objTempRecord = null;

                for (Int32 n = 0; n < p_objRecordArr.Length; n++)
                {
                    m_objTempRecord = p_objRecordArr[n];

                    // Indices are one lower than in the insert because seqid is not in the SET
                    // list; it moves to slot 19 for the WHERE clause.
                    m_aryInsert[0][n] = m_objTempRecord.m_lngMainSeqId_int;
                    // Same date rule as the insert: empty becomes null, unparseable text throws
                    // and the batch returns 0.
                    if (String.IsNullOrEmpty(m_objTempRecord.m_strVISITDATE_DAT))
                    {
                        m_aryInsert[1][n] = null;
                    }
                    else
                    {
                        m_aryInsert[1][n] = Convert.ToDateTime(m_objTempRecord.m_strVISITDATE_DAT);
                    }
                    m_aryInsert[2][n] = m_objTempRecord.m_intPOSTDAY_INT;
                    m_aryInsert[3][n] = m_objTempRecord.m_dblBODYWEIGHT_INT;
                    m_aryInsert[4][n] = m_objTempRecord.m_dblANIMALHEAT_INT;
                    m_aryInsert[5][n] = m_objTempRecord.m_strGENERICCASE_VCHR;
                    m_aryInsert[6][n] = m_objTempRecord.m_strWEEP_VCHR;
                    m_aryInsert[7][n] = m_objTempRecord.m_strSLEEP_VCHR;
                    m_aryInsert[8][n] = m_objTempRecord.m_strSUCK_VCHR;
                    m_aryInsert[9][n] = m_objTempRecord.m_strCOMPLEXION_CHR;
                    m_aryInsert[10][n] = m_objTempRecord.m_strSKIN_CHR;
                    m_aryInsert[11][n] = m_objTempRecord.m_strUMBILICAL_CHR;
                    m_aryInsert[12][n] = m_objTempRecord.m_strRELIEVENATURES_VCHR;
                    m_aryInsert[13][n] = m_objTempRecord.m_strRELIEVENATURESTRUCT_VCHR;
                    m_aryInsert[14][n] = m_objTempRecord.m_strFEED_CHR;
                    m_aryInsert[15][n] = m_objTempRecord.m_strFEEDCASE_CHR;
                    m_aryInsert[16][n] = m_objTempRecord.m_strVISISTOR_CHR;
                    // Updating also sets status_int back to 1, so updating a soft-deleted seqid
                    // makes that row active again.
                    m_aryInsert[17][n] = 1;
                    m_aryInsert[18][n] = m_objTempRecord.m_strEMICTION_VCHR;
                    // A record whose m_lngSeqId_int matches no row changes nothing; the outcome is
                    // whatever m_lngSaveArrayWithParameters reports.
                    m_aryInsert[19][n] = m_objTempRecord.m_lngSeqId_int;
                }

                clsHRPTableService m_objPersonServ = new clsHRPTableService();
                m_lngRes = m_objPersonServ.m_lngSaveArrayWithParameters(m_strUpdate, m_aryInsert, m_eParameterType);
                m_objPersonServ = null;

                m_eParameterType = null;
                m_aryInsert = null;
            }
            catch (System.Exception ex)
            {
                m_lngRes = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            finally
            {
                p_objRecordArr = null;
            }

            return m_lngRes;
        }

        #endregion

        #region 新产后访视==>婴儿产后访视--根据数组删除（根据ID删除访视记录）
        /// <summary>
        /// 婴儿产后访视--根据数组删除（根据ID删除访视记录）
        /// </summary>
        /// <returns>大于0表示成功 其余表示失败</returns>
        [AutoComplete]
        public Int64 m_lngDelChildPostPartumByArr(IPrincipal p_objPrincipal, Int64[] p_lngSeqIdArr)
        {
            Int64 m_lngRes = 0;
            #region 检查参数
            // A null or empty id array returns 0 before any SQL is built.
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length <= 0)
            {
                return m_lngRes;
            }
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelChildPostPartumByArr");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                // Soft delete: status_int is set to 0 instead of removing the row, so reads that
                // filter on status_int = 1 no longer return it.
                String m_strDel = "update t_cs_childpostpartum set status_int = ? where seqid_int = ?";
                // One extra OR clause per id after the first. For ids {7, 9, 12} the text ends
                // with "where seqid_int = ? or seqid_int = ? or seqid_int = ?".
                for (Int32 m = 1; m < p_lngSeqIdArr.Length; m++)
                {
                    m_strDel = m_strDel + " or seqid_int = ?";
                }

                clsHRPTableService m_objPersonServ = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                // The parameter count is the number of ids plus one because slot 0 carries the new
                // status value; three ids create four parameters.
                m_objPersonServ.CreateDatabaseParameter(p_lngSeqIdArr.Length + 1, ref m_objKeyVars);
                m_objKeyVars[0].Value = 0;
                // Fills slots 1 onward with the ids in order, matching the OR placeholders from
                // left to right; the bound of parameters minus one equals the id count.
                for (Int32 n = 0; n < m_objKeyVars.Length - 1; n++)
                {
                    m_objKeyVars[n + 1].Value = p_lngSeqIdArr[n];
                }

                Int64 m_lngRowAffected = -1;
                // The result code from lngExecuteParameterSQL is what this method returns.
                m_lngRes = m_objPersonServ.lngExecuteParameterSQL(m_strDel, ref m_lngRowAffected, m_objKeyVars);
                m_objPersonServ = null;

                m_objKeyVars = null;
            }
            catch (System.Exception ex)
            {
                m_lngRes = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            return m_lngRes;
        }

        #endregion

        #region 新产后访视==>婴儿产后访视--根据数组删除（根据外键删除该产妇的所有记录）

        /// <summary>
        /// 婴儿产后访视--根据数组删除（根据外键删除该产妇的所有记录）--直接更新
        /// </summary>
        /// <returns>大于0表示成功 其余表示失败</returns>
        [AutoComplete]
        public Int64 m_lngDelChildPostPartumByFK(IPrincipal p_objPrincipal, Int64 p_lngMainSeqId)
        {
            Int64 m_lngRes = 0;
            #region 检查参数
            // Only positive main keys are accepted; 0 or a negative value returns 0.
            if (p_lngMainSeqId <= 0)
            {
                return m_lngRes;
            }
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelChildPostPartumByFK");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                // Soft-deletes every infant visit row that shares this mainseqid_int in one
                // statement, whether or not a row was already inactive.
                String m_strDel = "update t_cs_childpostpartum set status_int = ? where mainseqid_int = ?";

                clsHRPTableService m_objPersonServ = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                m_objPersonServ.CreateDatabaseParameter(2, ref m_objKeyVars);
                m_objKeyVars[0].Value = 0;
                m_objKeyVars[1].Value = p_lngMainSeqId;

                Int64 m_lngRowAffected = -1;
                m_lngRes = m_objPersonServ.lngExecuteParameterSQL(m_strDel, ref m_lngRowAffected, m_objKeyVars);
                m_objPersonServ = null;

                m_objKeyVars = null;
            }
            catch (System.Exception ex)
            {
                m_lngRes = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            return m_lngRes;
        }

        #endregion

        #region 新产后访视==>婴儿产后访视--根据数组修改操作（添加/修改/删除）

        /// <summary>
        /// 婴儿产后访视--根据数组修改操作（添加/修改/删除）
        /// </summary>
        /// <returns>大于0表示成功 等于0表示不成功</returns>
        [AutoComplete]
        public Int64 m_lngChangeChildPostPartum(IPrincipal p_objPrincipal
        , Int64[] p_lngDelSeqIdArr, clsChildPostPrartum_VO[] p_objUpdateArr, clsChildPostPrartum_VO[] p_objInsertArr, out Int64[] p_lngInsSeqIdArr)
        {
            // Stays null unless the insert step runs, since only that step produces new ids.
            p_lngInsSeqIdArr = null;
            // Starts at 1 so that a call with all three inputs null or empty reports success
            // without touching the database.
            Int64 m_lngRes = 1;

            //删除
            if (p_lngDelSeqIdArr != null && p_lngDelSeqIdArr.Length > 0)
            {
                // Deletes run first, then updates, then inserts; each callee repeats its own
                // empty-input and privilege checks.
                m_lngRes = this.m_lngDelChildPostPartumByArr(p_objPrincipal, p_lngDelSeqIdArr);
                if (m_lngRes <= 0)
                {
                    // ContextUtil.SetAbort sets the COM+ context's vote to abort instead of
                    // commit, then the failing step's code is returned and the later steps are
                    // skipped.
                    ContextUtil.SetAbort();
                    return m_lngRes;
                }
            }

            //更改
            if (p_objUpdateArr != null && p_objUpdateArr.Length > 0)
            {
                m_lngRes = this.m_lngUpdateChildPostPartumRecordByArr(p_objPrincipal, p_objUpdateArr);
                if (m_lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return m_lngRes;
                }
            }

            //添加
            if (p_objInsertArr != null && p_objInsertArr.Length > 0)
            {
                // New ids come back through p_lngInsSeqIdArr in the order of p_objInsertArr.
                // Example: one delete id, no updates and two inserts ends with the insert result
                // and a two-element id array.
                m_lngRes = m_lngInsertChildPostpartumRecordByArr(p_objPrincipal, p_objInsertArr, out p_lngInsSeqIdArr);
                if (m_lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return m_lngRes;
                }
            }

            // Returns the result of the last step that ran, or 1 if none ran.
            return m_lngRes;
        }

        #endregion

        #region 新产后访视===>产妇产后42天体检记录添加修改删除事务

        /// <summary>
        /// Loads the active 42-day maternal check record for one main key into a single VO.
        /// </summary>
        [AutoComplete]
        public Int64 m_lngGetPregPostPartum42(IPrincipal p_objPrincipal, Int64 p_lngMainSeqId, out clsPregPostPrartum42_VO p_objRecord)
        {
            p_objRecord = null;
            Int64 m_lngRes = 0;
            #region 未获得连接屏蔽
            // Non-positive keys return 0 with p_objRecord left null.
            if (p_lngMainSeqId <= 0)
            {
                return m_lngRes;
            }
            // A refused privilege check returns -1 here rather than the check's own result, unlike
            // the write methods.
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngGetPregPostPartum42");
            if (m_lngRes <= 0)
            {
                return -1;
            }

            #endregion

            try
            {
                // Only active rows (status_int = 1) for the main key are read.
                String m_strSQL =
@"select seqid_int,
       mainseqid_int,
       bloodpressure_vchr,
       bodyweight_int,
       venter_vchr,
       rhematin_int,
       status_int
  from t_cs_pregpostpartum42
 where status_int = 1
   and mainseqid_int = ?";
                clsHRPTableService m_objHRPService = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                m_objHRPService.CreateDatabaseParameter(1, ref m_objKeyVars);
                m_objKeyVars[0].Value = p_lngMainSeqId;

                DataTable m_dtbTable = null;

                // The table is filled by ref; the call's result code becomes this method's result
                // no matter how many rows came back.
                m_lngRes = m_objHRPService.lngGetDataTableWithParameters(m_strSQL, ref m_dtbTable, m_objKeyVars);

                m_objKeyVars = null;

                m_objHRPService = null;

                // The VO is created only when at least one row came back; with several active rows
                // only the first is used, and with none the out value stays null while the result
                // may still be positive.
                if (m_lngRes > 0 && m_dtbTable != null && m_dtbTable.Rows.Count > 0)
                {
                    p_objRecord = new clsPregPostPrartum42_VO();
                    clsDateChange.m_mthChangeDRToVO(m_dtbTable.Rows[0], ref p_objRecord);
                }

            }
            catch (System.Exception ex)
            {
                // The error is logged, and m_lngRes keeps the value it held when the exception was
                // thrown.
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            return m_lngRes;
        }

        #endregion

        #region 新产后访视==>产妇产后42天体检记录--添加
        /// <summary>
        /// 产妇产后42天体检记录--添加
        /// </summary>
        /// <returns>函数返回等于0，表示没添加,返回大于0，表示已添加</returns>
        [AutoComplete]
        public Int64 m_lngInsertPregPostPartum42(IPrincipal p_objPrincipal
            , clsPregPostPrartum42_VO p_objRecord, out Int64 p_lngSeqId)
        {
            // The out key stays 0 on every early return.
            p_lngSeqId = 0;
            Int64 m_lngRes = 0;

            #region 检查参数

            // A null record returns 0 before any privilege check.
            if (p_objRecord == null)
            {
                return m_lngRes;
            }

            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngInsertPregPostPartum42");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                #region 组织插入的语句

                String m_strInsert = @"insert into t_cs_pregpostpartum42
  (seqid_int,
   mainseqid_int,
   bloodpressure_vchr,
   bodyweight_int,
   venter_vchr,
   rhematin_int,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?)";
                #endregion

                // One value is drawn from seq_cs_public before the insert; if fetching it fails,
                // its code is returned and nothing is written.
                m_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngSeqId);

                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                clsHRPTableService m_objHRPService = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                // Seven parameters in placeholder order: new key, main key, blood pressure,
                // weight, venter text, rhematin value and status 1.
                m_objHRPService.CreateDatabaseParameter(7, ref m_objKeyVars);
                m_objKeyVars[0].Value = p_lngSeqId;
                m_objKeyVars[1].Value = p_objRecord.m_lngMainSeqId_int;
                m_objKeyVars[2].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                m_objKeyVars[3].Value = p_objRecord.m_dblBODYWEIGHT_INT;
                m_objKeyVars[4].Value = p_objRecord.m_strVENTER_VCHR;
                m_objKeyVars[5].Value = p_objRecord.m_dblRHEMATIN_INT;
                m_objKeyVars[6].Value = 1;


                Int64 m_lngRowAffected = -1;
                // If the statement returns 0 or less without throwing, p_lngSeqId still carries
                // the drawn key; only an exception resets it to 0.
                m_lngRes = m_objHRPService.lngExecuteParameterSQL(m_strInsert, ref m_lngRowAffected, m_objKeyVars);
                m_objHRPService = null;

                m_objKeyVars = null;
            }
            catch (System.Exception ex)
            {
                m_lngRes = 0;
                p_lngSeqId = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return m_lngRes;
        }
        #endregion

        #region 新产后访视==>产妇产后42天体检记录--修改

        /// <summary>
        /// 产妇产后42天体检记录--修改
        /// </summary>
        /// <returns>大于0表示成功 等于0表示不成功</returns>
        [AutoComplete]
        public Int64 m_lngUpdatePregPostPartum42(IPrincipal p_objPrincipal, clsPregPostPrartum42_VO p_objRecord)
        {
            Int64 m_lngRes = 0;
            #region 检查参数
            if (p_objRecord == null)
            {
                return m_lngRes;
            }
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngUpdatePregPostPartum42");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                #region 组织修改的语句
                // Rewrites every listed column of the row keyed by seqid_int and sets status_int
                // to 1, which reactivates a soft-deleted row with that key.
                String m_strUpdate = @"update t_cs_pregpostpartum42
   set mainseqid_int      = ?,
       bloodpressure_vchr = ?,
       bodyweight_int     = ?,
       venter_vchr        = ?,
       rhematin_int       = ?,
       status_int         = ?
 where seqid_int = ?";
                #endregion

                clsHRPTableService m_objHRPService = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                m_objHRPService.CreateDatabaseParameter(7, ref m_objKeyVars);
                m_objKeyVars[0].Value = p_objRecord.m_lngMainSeqId_int;
                m_objKeyVars[1].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                m_objKeyVars[2].Value = p_objRecord.m_dblBODYWEIGHT_INT;
                m_objKeyVars[3].Value = p_objRecord.m_strVENTER_VCHR;
                m_objKeyVars[4].Value = p_objRecord.m_dblRHEMATIN_INT;
                m_objKeyVars[5].Value = 1;
                // The key goes last to match the WHERE placeholder.
                m_objKeyVars[6].Value = p_objRecord.m_lngSeqId_int;

                Int64 m_lngRowAffected = -1;
                m_lngRes = m_objHRPService.lngExecuteParameterSQL(m_strUpdate, ref m_lngRowAffected, m_objKeyVars);
                m_objHRPService = null;

                m_objKeyVars = null;

            }
            catch (System.Exception ex)
            {
                m_lngRes = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return m_lngRes;
        }

        #endregion

        #region 新产后访视==>产妇产后42天体检记录--根据外键删除（根据Id删除）

        /// <summary>
        /// 产妇产后42天体检记录--根据ID删除访视记录
        /// </summary>
        /// <returns>大于0表示成功 其余表示失败</returns>
        [AutoComplete]
        public Int64 m_lngDelPregPostPartum42ById(IPrincipal p_objPrincipal, Int64 p_lngSeqId)
        {
            Int64 m_lngRes = 0;
            #region 检查参数
            // Non-positive ids return 0 without a privilege check.
            if (p_lngSeqId <= 0)
            {
                return m_lngRes;
            }
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelPregPostPartum42ById");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                // Soft delete of one row by its own key: status_int becomes 0 and the row stays in
                // the table.
                String m_strDel = "update t_cs_pregpostpartum42 set status_int = ? where seqid_int = ?";

                clsHRPTableService m_objPersonServ = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                m_objPersonServ.CreateDatabaseParameter(2, ref m_objKeyVars);
                m_objKeyVars[0].Value = 0;
                m_objKeyVars[1].Value = p_lngSeqId;

                Int64 m_lngRowAffected = -1;
                m_lngRes = m_objPersonServ.lngExecuteParameterSQL(m_strDel, ref m_lngRowAffected, m_objKeyVars);
                m_objPersonServ = null;

                m_objKeyVars = null;
            }
            catch (System.Exception ex)
            {
                m_lngRes = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            return m_lngRes;
        }

        #endregion

        #region 新产后访视==>产妇产后42天体检记录--根据外键删除（根据主索引删除）

        /// <summary>
        /// 产妇产后42天体检记录--根据外键删除（根据主索引删除）--直接更新
        /// </summary>
        /// <returns>大于0表示成功 其余表示失败</returns>
        [AutoComplete]
        public Int64 m_lngDelPregPostPartum42(IPrincipal p_objPrincipal, Int64 p_lngMainSeqId)
        {
            Int64 m_lngRes = 0;
            #region 检查参数
            // Non-positive main keys return 0.
            if (p_lngMainSeqId <= 0)
            {
                return m_lngRes;
            }
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelPregPostPartum42");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                // Soft-deletes all 42-day maternal rows for the main key, whether there are one or
                // many.
                String m_strDel = "update t_cs_pregpostpartum42 set status_int = ? where mainseqid_int = ?";

                clsHRPTableService m_objPersonServ = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                m_objPersonServ.CreateDatabaseParameter(2, ref m_objKeyVars);
                m_objKeyVars[0].Value = 0;
                m_objKeyVars[1].Value = p_lngMainSeqId;

                Int64 m_lngRowAffected = -1;
                m_lngRes = m_objPersonServ.lngExecuteParameterSQL(m_strDel, ref m_lngRowAffected, m_objKeyVars);
                m_objPersonServ = null;

                m_objKeyVars = null;
            }
            catch (System.Exception ex)
            {
                m_lngRes = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            return m_lngRes;
        }

        #endregion

        #region 新产后访视===>婴儿产后42天体检记录添加修改删除事务

        /// <summary>
        /// Same flow as m_lngGetPregPostPartum42, but against t_cs_childpostpartum42 and returning
        /// a clsChildPostPrartum42_VO.
        /// </summary>
        [AutoComplete]
        public Int64 m_lngGetChildPostPartum42(IPrincipal p_objPrincipal, Int64 p_lngMainSeqId, out clsChildPostPrartum42_VO p_objRecord)
        {
            p_objRecord = null;
            Int64 m_lngRes = 0;
            #region 未获得连接屏蔽
            if (p_lngMainSeqId <= 0)
            {
                return m_lngRes;
            }
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngGetChildPostPartum42");
            if (m_lngRes <= 0)
            {
                // A refused privilege check returns -1, as in the maternal read.
                return -1;
            }

            #endregion

            try
            {
                String m_strSQL =
@"select seqid_int,
       mainseqid_int,
       childname_vchr,
       bodyweight_int,
       bodyheight_int,
       feed_chr,
       status_int
  from t_cs_childpostpartum42
 where status_int = 1
   and mainseqid_int = ?";
                clsHRPTableService m_objHRPService = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                m_objHRPService.CreateDatabaseParameter(1, ref m_objKeyVars);
                m_objKeyVars[0].Value = p_lngMainSeqId;

                DataTable m_dtbTable = null;

                // As in the maternal read, the result reflects the query call, not whether a row
                // was found.
                m_lngRes = m_objHRPService.lngGetDataTableWithParameters(m_strSQL, ref m_dtbTable, m_objKeyVars);

                m_objKeyVars = null;

                m_objHRPService = null;

                // Only the first active row becomes the VO; no match leaves p_objRecord null.
                if (m_lngRes > 0 && m_dtbTable != null && m_dtbTable.Rows.Count > 0)
                {
                    p_objRecord = new clsChildPostPrartum42_VO();
                    clsDateChange.m_mthChangeDRToVO(m_dtbTable.Rows[0], ref p_objRecord);
                }

            }
            catch (System.Exception ex)
            {
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            return m_lngRes;
        }

        #endregion

        #region 新产后访视==>婴儿产后42天体检记录--添加
        /// <summary>
        /// 婴儿产后42天体检记录--添加
        /// </summary>
        /// <returns>函数返回等于0，表示没添加,返回大于0，表示已添加</returns>
        [AutoComplete]
        public Int64 m_lngInsertChildPostPartum42(IPrincipal p_objPrincipal
            , clsChildPostPrartum42_VO p_objRecord, out Int64 p_lngSeqId)
        {
            p_lngSeqId = 0;
            Int64 m_lngRes = 0;

            #region 检查参数

            // A null record returns 0 before any privilege check, with the out key still 0.
            if (p_objRecord == null)
            {
                return m_lngRes;
            }

            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngInsertChildPostPartum42");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                #region 组织插入的语句

                String m_strInsert = @"insert into t_cs_childpostpartum42
  (seqid_int,
   mainseqid_int,
   childname_vchr,
   bodyweight_int,
   bodyheight_int,
   feed_chr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?)";
                #endregion

                // Draws from the same seq_cs_public sequence name as the other inserts in this
                // file; a result of 0 or less stops before any write.
                m_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngSeqId);

                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                clsHRPTableService m_objHRPService = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                // Placeholder order: key, main key, child name, weight, height, feed code, status
                // 1.
                m_objHRPService.CreateDatabaseParameter(7, ref m_objKeyVars);
                m_objKeyVars[0].Value = p_lngSeqId;
                m_objKeyVars[1].Value = p_objRecord.m_lngMainSeqId_int;
                m_objKeyVars[2].Value = p_objRecord.m_strCHILDNAME_VCHR;
                m_objKeyVars[3].Value = p_objRecord.m_dblBODYWEIGHT_INT;
                m_objKeyVars[4].Value = p_objRecord.m_dblBODYHEIGHT_INT;
                m_objKeyVars[5].Value = p_objRecord.m_strFEED_CHR;
                m_objKeyVars[6].Value = 1;


                Int64 m_lngRowAffected = -1;
                m_lngRes = m_objHRPService.lngExecuteParameterSQL(m_strInsert, ref m_lngRowAffected, m_objKeyVars);
                m_objHRPService = null;

                m_objKeyVars = null;
            }
            catch (System.Exception ex)
            {
                m_lngRes = 0;
                // On an exception the out key is reset to 0 along with the result.
                p_lngSeqId = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return m_lngRes;
        }
        #endregion

        #region 新产后访视==>婴儿产后42天体检记录--修改

        /// <summary>
        /// 婴儿产后42天体检记录--修改
        /// </summary>
        /// <returns>大于0表示成功 等于0表示不成功</returns>
        [AutoComplete]
        public Int64 m_lngUpdateChildPostPartum42(IPrincipal p_objPrincipal, clsChildPostPrartum42_VO p_objRecord)
        {
            Int64 m_lngRes = 0;
            #region 检查参数
            if (p_objRecord == null)
            {
                return m_lngRes;
            }
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngUpdateChildPostPartum42");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                #region 组织修改的语句
                // Overwrites all listed fields and sets status_int to 1 for the row with the given
                // seqid_int, so a soft-deleted row becomes active again.
                String m_strUpdate = @"update t_cs_childpostpartum42
   set mainseqid_int  = ?,
       childname_vchr = ?,
       bodyweight_int = ?,
       bodyheight_int = ?,
       feed_chr       = ?,
       status_int     = ?
 where seqid_int = ?";
                #endregion

                clsHRPTableService m_objHRPService = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                m_objHRPService.CreateDatabaseParameter(7, ref m_objKeyVars);
                m_objKeyVars[0].Value = p_objRecord.m_lngMainSeqId_int;
                m_objKeyVars[1].Value = p_objRecord.m_strCHILDNAME_VCHR;
                m_objKeyVars[2].Value = p_objRecord.m_dblBODYWEIGHT_INT;
                m_objKeyVars[3].Value = p_objRecord.m_dblBODYHEIGHT_INT;
                m_objKeyVars[4].Value = p_objRecord.m_strFEED_CHR;
                m_objKeyVars[5].Value = 1;
                // The row key goes last to match the WHERE placeholder.
                m_objKeyVars[6].Value = p_objRecord.m_lngSeqId_int;

                Int64 m_lngRowAffected = -1;
                m_lngRes = m_objHRPService.lngExecuteParameterSQL(m_strUpdate, ref m_lngRowAffected, m_objKeyVars);
                m_objHRPService = null;

                m_objKeyVars = null;

            }
            catch (System.Exception ex)
            {
                m_lngRes = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return m_lngRes;
        }

        #endregion

        #region 新产后访视==>婴儿产后42天体检记录--根据外键删除（根据Id删除）

        /// <summary>
        /// 婴儿产后42天体检记录--根据ID删除访视记录
        /// </summary>
        /// <returns>大于0表示成功 其余表示失败</returns>
        [AutoComplete]
        public Int64 m_lngDelChildPostPartum42ById(IPrincipal p_objPrincipal, Int64 p_lngSeqId)
        {
            Int64 m_lngRes = 0;
            #region 检查参数
            // Non-positive ids return 0.
            if (p_lngSeqId <= 0)
            {
                return m_lngRes;
            }
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelChildPostPartum42ById");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                // Soft delete by row key; m_lngGetChildPostPartum42 filters such rows out
                // afterwards.
                String m_strDel = "update t_cs_childpostpartum42 set status_int = ? where seqid_int = ?";

                clsHRPTableService m_objPersonServ = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                m_objPersonServ.CreateDatabaseParameter(2, ref m_objKeyVars);
                m_objKeyVars[0].Value = 0;
                m_objKeyVars[1].Value = p_lngSeqId;

                Int64 m_lngRowAffected = -1;
                m_lngRes = m_objPersonServ.lngExecuteParameterSQL(m_strDel, ref m_lngRowAffected, m_objKeyVars);
                m_objPersonServ = null;

                m_objKeyVars = null;
            }
            catch (System.Exception ex)
            {
                m_lngRes = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            return m_lngRes;
        }

        #endregion

        #region 新产后访视==>婴儿产后42天体检记录--根据外键删除（根据主索引删除）

        /// <summary>
        /// 婴儿产后42天体检记录--根据外键删除（根据主索引删除）--直接更新
        /// </summary>
        /// <returns>大于0表示成功 其余表示失败</returns>
        [AutoComplete]
        public Int64 m_lngDelChildPostPartum42(IPrincipal p_objPrincipal, Int64 p_lngMainSeqId)
        {
            Int64 m_lngRes = 0;
            #region 检查参数
            // Non-positive main keys return 0.
            if (p_lngMainSeqId <= 0)
            {
                return m_lngRes;
            }
            m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelChildPostPartum42");
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }
            #endregion

            try
            {
                // Marks every 42-day infant row of the main key inactive in one statement.
                String m_strDel = "update t_cs_childpostpartum42 set status_int = ? where mainseqid_int = ?";

                clsHRPTableService m_objPersonServ = new clsHRPTableService();

                IDataParameter[] m_objKeyVars = null;
                m_objPersonServ.CreateDatabaseParameter(2, ref m_objKeyVars);
                m_objKeyVars[0].Value = 0;
                m_objKeyVars[1].Value = p_lngMainSeqId;

                Int64 m_lngRowAffected = -1;
                m_lngRes = m_objPersonServ.lngExecuteParameterSQL(m_strDel, ref m_lngRowAffected, m_objKeyVars);
                m_objPersonServ = null;

                m_objKeyVars = null;
            }
            catch (System.Exception ex)
            {
                m_lngRes = 0;
                clsLogText m_objLogText = new clsLogText();
                m_objLogText.LogError(ex);
                m_objLogText = null;
            }
            return m_lngRes;
        }
        #endregion

        #region 新产后访视==>获得产妇的产后访视记录，产后42天体检记录，婴儿产后访视记录，婴儿产后42天体检记录
        /// <summary>
        /// Gathers the four record sets for one main key in a fixed order: maternal visits, infant
        /// visits, maternal 42-day check, infant 42-day check, stopping at the first call whose
        /// result is 0 or less.
        /// </summary>
        [AutoComplete]
        public Int64 m_lngGetPostPartum(IPrincipal p_objPrincipal, Int64 p_lngMainSeqId
        , out DataTable p_dtPregRecord, out DataTable p_dtChildRecord, out clsPregPostPrartum42_VO p_objPreg42, out clsChildPostPrartum42_VO p_objChild42)
        {
            // All outputs start null so an early return leaves the later sets unset.
            p_dtChildRecord = null;
            p_dtPregRecord = null;
            p_objChild42 = null;
            p_objPreg42 = null;
            Int64 m_lngRes = 0;

            //产后访视
            m_lngRes = this.m_lngGetPregPostpartumRecord(p_objPrincipal, p_lngMainSeqId, out p_dtPregRecord);
            // Returns at once on a non-positive code; outputs filled by earlier calls are kept.
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }

            //婴儿产后访视
            m_lngRes = this.m_lngGetChildPostpartumRecord(p_objPrincipal, p_lngMainSeqId, out p_dtChildRecord);
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }

            //产后42天体检信息
            m_lngRes = this.m_lngGetPregPostPartum42(p_objPrincipal, p_lngMainSeqId, out p_objPreg42);
            // This read's result reflects the query, not whether a row was found, so p_objPreg42
            // may be null while the chain continues; a refused privilege inside it returns -1 and
            // stops here.
            if (m_lngRes <= 0)
            {
                return m_lngRes;
            }

            //婴儿产后42天体检
            m_lngRes = this.m_lngGetChildPostPartum42(p_objPrincipal, p_lngMainSeqId, out p_objChild42);

            // The last step's result is returned without a check, so a failed infant 42-day read
            // shows only in this return value.
            return m_lngRes;
        }
        #endregion

        #endregion
    }
}

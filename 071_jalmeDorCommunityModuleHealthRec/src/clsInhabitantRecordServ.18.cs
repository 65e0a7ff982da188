/*
 * Stores and reads community health-record data by sending parameterised SQL through
 * clsHRPTableService. The data covers vaccination records for infants who did not survive,
 * household-transfer history, surgery and transfusion history drawn from inpatient orders,
 * mappings between hospital patient IDs and resident codes, and the merging of a resident card
 * with a hospital patient row. Most methods follow one pattern: call m_lngCheckCallPrivilege, bind
 * values in order to the "?" placeholders, run the statement, dispose the service and return a
 * long result. A result of zero or less means failure or no permission. Exceptions are logged
 * through clsLogText and are not rethrown.
 */
using System;

using System.Data;


using System.Security.Principal;		//Microsoft.
using System.EnterpriseServices;        //使用企业服务
using jalmeDor;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    /// InhabitantRecordService 的摘要说明。
    /// 社区居民活动建卡
    /// </summary>
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {

      
        #region 未成活儿童服务

        /// <summary>
        /// 新增未成活疫苗接种记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertUnLayOutVaccinateRecord(IPrincipal p_objPrincipal,clsUnLayOutVaccinate_VO p_objRecord,out long p_lngSeqId)
        {
            // The out id is set to 0 before any check, so an early return for a null record or a
            // refused privilege gives the caller 0. A caller should read p_lngSeqId together with
            // the return code, because a later exception can leave a sequence id in place.
            p_lngSeqId = 0;
            long lngRes = 0;
            // A null record returns 0 at once, before the privilege check and before any sequence
            // value is used.
            if (null == p_objRecord)
            {
                return lngRes;
            }
            try
            {
                //检查客户端调用此函数是否有操作权限
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                //如果没有操作权限，则返回0
                if (lngRes <= 0)
                {
                    // The non-positive code from the privilege check is passed back unchanged, so
                    // callers can tell it apart from other results only by its value.
                    return lngRes;
                }
                // The new primary key comes from the database sequence seq_unlayoutvaccinate
                // before the insert. Both the return code and the id must be positive to go on;
                // otherwise the code from the sequence call is returned as it stands.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_unlayoutvaccinate", out p_lngSeqId);
                if (lngRes <= 0 || p_lngSeqId <= 0)
                {
                    return lngRes;
                }
                // status_int is written as the literal 1 (active), and
                // m_lngDelUnLayOutVaccinateRecord later sets it to 0. createdate_dat takes the
                // database server's sysdate, not the client clock. Neither is a parameter, so ten
                // columns need only eight placeholders.
                string strSql = @"insert into t_cs_unlayoutvaccinate
                                    (seqid_int,mainseqid_int,inhabitantcode_chr,checkupdate_dat,status_int,name_vchr,date_dat,hjalririaname_vchr,
                                     createordoctorid_chr,createdate_dat) values(?,?,?,?,1,?,?,?,?,sysdate)";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The count passed here must equal the number of "?" marks in strSql, because the
                // values bind by position. Adding a column means changing this count, the SQL and
                // the index order together.
                objHRPServ.CreateDatabaseParameter(8, out objParams);
                objParams[0].Value = p_lngSeqId;
                objParams[1].Value = p_objRecord.m_lngMAINSEQID_INT;
                objParams[2].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                // Both date columns are declared DbType.DateTime before their value is set, so
                // each value binds as a date-time and not by the provider's default type.
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = p_objRecord.m_dtmCHECKUPDATE_DAT;
                objParams[4].Value = p_objRecord.m_strNAME_VCHR;
                objParams[5].DbType = DbType.DateTime;
                objParams[5].Value = p_objRecord.m_dtmDATE_DAT;
                objParams[6].Value = p_objRecord.m_strHJALRIRIANAME_VCHR;
                // The creator id fills createordoctorid_chr. createdate_dat is not bound here
                // because it comes from sysdate.
                objParams[7].Value = p_objRecord.m_strCREATEDOTROID_CHR;
                long lngResult = 0;
                // The execution code becomes the method's result, so a positive value here is what
                // the caller sees as a successful insert.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
               
                // The exception is logged and swallowed. The method then returns whatever lngRes
                // last held, which can be the code from the privilege check or the sequence call
                // if a later step threw.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                // Only the local copy of the reference is cleared. The caller's record object and
                // its own variable are not touched, because C# passes the reference by value.
                p_objRecord = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 修改未存活无卡乳儿结果记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateUnLayOutVaccinateRecord(IPrincipal p_objPrincipal, clsUnLayOutVaccinate_VO p_objRecord)
        {
            long lngRes = 0;
            // A null record returns 0 without a privilege check or any database call.
            if (null == p_objRecord)
            {
                return lngRes;
            }
            try
            {
                //检查客户端调用此函数是否有操作权限
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                //如果没有操作权限，则返回0
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Only the name, the date, hjalririaname_vchr and the modify stamp change; the
                // creation fields and status_int keep their values. The WHERE clause filters on
                // seqid_int alone, so a row already marked deleted (status 0) is updated as well.
                string strSql = @"update t_cs_unlayoutvaccinate
                                        set name_vchr = ?,            
                                           date_dat = ?,
                                           hjalririaname_vchr = ?,
                                           lastmodifydotorid_chr = ?,
                                           lastmodifydate_dat = sysdate
                                         where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Five parameters: four SET values, then the key. The key must stay last, because
                // it binds to the final "?" in the WHERE clause.
                objHRPServ.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_objRecord.m_strNAME_VCHR;
                // The date parameter is typed as DateTime before its value is assigned, the same
                // as in the insert method.
                objParams[1].DbType = DbType.DateTime;
                objParams[1].Value = p_objRecord.m_dtmDATE_DAT;
                objParams[2].Value = p_objRecord.m_strHJALRIRIANAME_VCHR;
                // The modifier id comes from m_strMODIFYDOTROID_CHR, and the modify date is taken
                // from sysdate in the SQL.
                objParams[3].Value = p_objRecord.m_strMODIFYDOTROID_CHR;
                // m_lngSEQID_INT selects the row. It is normally the id that the insert method
                // returned through p_lngSeqId.
                objParams[4].Value = p_objRecord.m_lngSEQID_INT;
                long lngResult = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }








        /// <summary>
        /// 删除未存活无卡疫苗接种记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelUnLayOutVaccinateRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strDeleteUserID)
        {
            long lngRes = 0;
            // Only an id of exactly 0 is turned away here; every other value goes on to the
            // privilege check and the update.
            if (p_lngSeqId == 0)
            {
                return lngRes;
            }
            try
            {
                //检查客户端调用此函数是否有操作权限
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                //如果没有操作权限，则返回0
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The delete is logical. It sets status_int to 0 and stamps the deleting user and
                // time, and the row stays in the table. The insert writes status 1, and the update
                // method does not filter on status. This method has no finally block, unlike the
                // insert and update methods.
                string strSql = @"update t_cs_unlayoutvaccinate set status_int = 0,lastmodifydate_dat = sysdate,deletedoctorid_chr = ?,deletedate_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The two parameters follow placeholder order: the deleting user id first, the key
                // second.
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strDeleteUserID;
                objParams[1].Value = p_lngSeqId;
                long lngResult = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {

                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }
        #endregion


        #region 迁移历史方法
        /// <summary>
        /// 获取居民户籍迁移地址信息
        /// </summary>
        /// <param name="p_strInhabitantCode">居民编码</param>
        /// <param name="p_objTransferInfoVOArr">居民户籍迁移信息记录集</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInhabitantTransferInfo(string p_strInhabitantCode,out clsFamilyChange_VO[] p_objTransferInfoVOArr)
        {
            // The out array starts as null and stays null when no active rows are found, even when
            // lngRes is positive, so callers must check for null before they read it.
            p_objTransferInfoVOArr = null;
            long lngRes = 0;
            try
            {
                // Only rows with status_int = 1 are read, and they are sorted by seqid_int, so the
                // array comes back in key order. There is no principal parameter, so no privilege
                // check is made before this query.
                string strSearch = @"select seqid_int,familycode_chr,inhabitantcode_chr,happendate_dat,reoldhouseholder_vchr,causation_vchr,newfamily_chr,renewhouseholder_vchr,
                                            changetype_vchr,communitycode_vchr,newcommunitycode_vchr
                                   from t_cs_familychange
                                  where inhabitantcode_chr = ? and
                                        status_int = 1 order by seqid_int";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objparams = null;
                objHRPService.CreateDatabaseParameter(1, out objparams);
                objparams[0].Value = p_strInhabitantCode;
                DataTable dtbResult = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSearch, out dtbResult, objparams);
                objHRPService.Dispose();
                objHRPService = null;
                // The array is built only when the query succeeded and returned at least one row.
                // It is sized to the row count, so index i in the array matches row i.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objTransferInfoVOArr = new clsFamilyChange_VO[dtbResult.Rows.Count];
                    DataRow rowOne = null;
                    clsFamilyChange_VO objVO = null;
                    for (int i = 0; i < p_objTransferInfoVOArr.Length; i++)
                    {
                        rowOne = dtbResult.Rows[i];
                        objVO = new clsFamilyChange_VO();
                        objVO.m_lngSeqId_int = Convert.ToInt64(rowOne["seqid_int"]);
                        // A database null turns into an empty string through ToString(), and that
                        // case is mapped to DateTime.MinValue. Callers should treat MinValue as
                        // "no change date recorded".
                        objVO.m_dtmChangeDate_dat = rowOne["happendate_dat"].ToString() == string.Empty ? DateTime.MinValue : Convert.ToDateTime(rowOne["happendate_dat"]);
                        objVO.m_strCausation_vchr = rowOne["causation_vchr"].ToString();
                        objVO.m_strChangeType_vchr = rowOne["changetype_vchr"].ToString();
                        objVO.m_strInhabitantCode_chr = rowOne["inhabitantcode_chr"].ToString();
                        objVO.m_strNewCSCode_vchr = rowOne["newcommunitycode_vchr"].ToString();
                        objVO.m_strNewFamilyCode_chr = rowOne["newfamily_chr"].ToString();
                        // The table's communitycode_vchr and familycode_chr are the "old" side of
                        // the move, and newcommunitycode_vchr and newfamily_chr are the "new"
                        // side. The mapping pairs them that way.
                        objVO.m_strOldCSCode_vchr = rowOne["communitycode_vchr"].ToString();
                        objVO.m_strOldFamilyCord_chr = rowOne["familycode_chr"].ToString();
                        objVO.m_strReNewHouseHolder = rowOne["renewhouseholder_vchr"].ToString();
                        objVO.m_strReOldHouseHolder = rowOne["reoldhouseholder_vchr"].ToString();
                        p_objTransferInfoVOArr[i] = objVO;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Clearing the parameter affects only this method's local copy of the string.
                p_strInhabitantCode = null;
            }
            return lngRes;
        }
        #endregion


        #region......lng获取居民的信息

        /// <summary>
        /// 获取居民的信息，手术史信息，输血信息
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_objOperationHistoryArr">手术History</param>
        /// <param name="p_objBloodHistoryArr">输血History</param>
        /// <returns>统一格式的数字结果</returns>
        [AutoComplete]
        public long m_lngGetOperationOrBloodHistory(string p_strPatientID, out  clsOperationHistory_VO[] p_objOperationHistoryArr, out clsBloodHistory_VO[] p_objBloodHistoryArr)
        {
            // Both out arrays start as null, and either one stays null when no order of its kind
            // is found.
            p_objOperationHistoryArr = null;
            p_objBloodHistoryArr = null;
            long lngRes = 0;
            // A null or empty patient id returns 0 with no query made.
            if (string.IsNullOrEmpty(p_strPatientID)) { return lngRes; }
            try
            {
             
                // The query reads inpatient orders joined to the order dictionary and the category
                // table. It keeps categories whose name starts with 手术 (surgery) or 输血
                // (transfusion), and only orders with status 2, 3 or 6. EXISTS limits orders to
                // registrations of this patient whose register status is 1. The (+) outer join on
                // c is cancelled out in practice by the LIKE filter on c.name_chr, which drops
                // rows that have no category.
                string _sql = @"select a.name_vchr ordername,a.executedate_dat,a.remark_vchr,c.name_chr ordercatename
                                    from t_opr_bih_order a,t_bse_bih_orderdic b,t_aid_bih_ordercate c
                                    where a.orderdicid_chr = b.orderdicid_chr and
                                    b.ordercateid_chr = c.ordercateid_chr(+) and
                                    (c.name_chr like '手术%' or c.name_chr like '输血%') and
                                    exists (select 1 from
                                    (select b.registerid_chr from t_bse_patient a,t_opr_bih_register b
                                                                        where a.patientid_chr = b.patientid_chr and
                                                                        a.patientid_chr = ? and
                                                                        b.status_int = 1) d
                                                                        where a.registerid_chr = d.registerid_chr
                                                                        )
                                    and
                                    (a.status_int = 2 or a.status_int = 3 or a.status_int = 6)";

                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objparams = null;
                objHRPService.CreateDatabaseParameter(1, out objparams);
                objparams[0].Value = p_strPatientID;
                DataTable dtbResult = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(_sql, out dtbResult, objparams);
                objHRPService.Dispose();
                objHRPService = null;
                // One result set is split in memory with DataTable.Select, using the same name
                // prefixes as the SQL, so one query fills both arrays. Each array is sized to its
                // own match count.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    DataRow[] rows = dtbResult.Select("ordercatename like '手术%'");
                    if (rows.Length > 0)
                    {
                        p_objOperationHistoryArr = new clsOperationHistory_VO[rows.Length];
                        for (int i = 0; i < rows.Length; i++)
                        {
                            DataRow row = rows[i];
                            p_objOperationHistoryArr[i] = new clsOperationHistory_VO();
                            p_objOperationHistoryArr[i].m_strOPERATIONNAME_VCHR = row["ordername"].ToString();
                            // The execution date becomes a string with a four-digit year and
                            // two-digit month and day, each followed by its Chinese unit
                            // character. An empty value gives an empty string.
                            p_objOperationHistoryArr[i].m_strOPERATIONDATE_DAT = row["executedate_dat"].ToString() != "" ? Convert.ToDateTime(row["executedate_dat"]).ToString("yyyy年MM月dd日") : "";
                            p_objOperationHistoryArr[i].m_strREMARK_VCHR = row["remark_vchr"].ToString();
                            
                        }

                    }
                    rows = dtbResult.Select("ordercatename like '输血%'");
                    if (rows.Length > 0)
                    {
                        p_objBloodHistoryArr = new clsBloodHistory_VO[rows.Length];
                        for (int i = 0; i < rows.Length; i++)
                        {
                            DataRow row = rows[i];
                            p_objBloodHistoryArr[i] = new clsBloodHistory_VO();
                            // For transfusions the order name is stored as the reason, and the
                            // date and remark use the same conversion as for operations.
                            p_objBloodHistoryArr[i].m_strBLOODREASON_VCHR = row["ordername"].ToString();
                            p_objBloodHistoryArr[i].m_strBLOODDATE_DAT = row["executedate_dat"].ToString() != "" ? Convert.ToDateTime(row["executedate_dat"]).ToString("yyyy年MM月dd日") : "";
                            p_objBloodHistoryArr[i].m_strREMARK_VCHR = row["remark_vchr"].ToString();
                           
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_strPatientID = null;
            }
            return lngRes;
        }



        #endregion

      
        #region 关联时使用的查询方法

        #region 根据病人Id获取居民ID
        /// <summary>
        /// 根据病人Id获取居民ID
        /// </summary>
        /// <param name="p_objPrincipal">登录人信息</param>
        /// <param name="p_strPateientID">病人ID</param>
        /// <param name="p_strInhabitantID">居民ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInhabitantIDByPatientID(IPrincipal p_objPrincipal,string p_strPateientID,out string p_strInhabitantID)
        {
            
            // The out value starts as an empty string, not null, so callers can test it with
            // string.IsNullOrEmpty on every path.
            p_strInhabitantID = string.Empty;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strPateientID)) { return lngRes; }
            try
            {
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Patient status 1 or -1 is accepted. -1 is the status that
                // m_lngUpdatePatientRelevance gives a patient row it merges away, so such patients
                // can still be mapped. Only active resident records (status 1) match.
                string strSQL = @"select t.inhabitantcode_chr from t_bse_patient p,t_cs_inhabitantrecord_new t
where p.patientid_chr = t.patientid_chr and
(p.status_int = 1 or p.status_int = -1) and
t.status_int = 1 and
p.patientid_chr = ?";  
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objparams = null;
                objHRPService.CreateDatabaseParameter(1, out objparams);
                objparams[0].Value = p_strPateientID;
                DataTable dtbResult = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, out dtbResult, objparams);
                objHRPService.Dispose();
                objHRPService = null;
                // A resident code is returned only when exactly one row matches. No match, or more
                // than one, leaves the empty string while lngRes can still be positive.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count == 1)
                {
                    p_strInhabitantID = dtbResult.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objlog = new clsLogText();
                objlog.LogError(objEx);
            }
            finally
            {
                p_strPateientID = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病人Id获取居民ID
        /// </summary>
        /// <param name="p_objPrincipal">登录人信息</param>
        /// <param name="p_strPateientID">病人ID</param>
        /// <param name="p_strInhabitantID">居民ID</param>
        /// <param name="p_strCreateUnit">建卡机构</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInhabitantIDByPatientID(IPrincipal p_objPrincipal, string p_strPateientID, out string p_strInhabitantID, out string p_strCreateUnit)
        {
            
            // Both outs start empty, so on any failure the caller gets two empty strings and never
            // a mix of old and new values.
            p_strInhabitantID = string.Empty;
            p_strCreateUnit = string.Empty;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strPateientID)) { return lngRes; }
            try
            {
                //检查客户端调用此函数是否有操作权限
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                //如果没有操作权限，则返回0
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // This is the same query as the other overload plus createunit_vchr. The column
                // order in the SELECT matters, because the values are read by index 0 and 1 below.
                string strSQL = @"select t.inhabitantcode_chr,t.createunit_vchr from t_bse_patient p,t_cs_inhabitantrecord_new t
where p.patientid_chr = t.patientid_chr and
(p.status_int = 1 or p.status_int = -1) and
t.status_int = 1 and
p.patientid_chr = ?";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objparams = null;
                objHRPService.CreateDatabaseParameter(1, out objparams);
                objparams[0].Value = p_strPateientID;
                DataTable dtbResult = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, out dtbResult, objparams);
                objHRPService.Dispose();
                objHRPService = null;
                // Both values come from the single matching row. With zero or several rows, both
                // outs stay empty.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count == 1)
                {
                    p_strInhabitantID = dtbResult.Rows[0][0].ToString();
                    p_strCreateUnit = dtbResult.Rows[0][1].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objlog = new clsLogText();
                objlog.LogError(objEx);
            }
            finally
            {
                p_strPateientID = null;
            }
            return lngRes;
        }
        #endregion

        #region 根据居民Id获取病人ID

        /// <summary>
        /// 根据居民Id获取病人ID
        /// </summary>
        /// <param name="p_objPrincipal">登录人信息</param>
        /// <param name="p_strInhabitantID">居民ID</param>
        /// <param name="p_strPateientID">病人ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatientIDByInhabitantID(IPrincipal p_objPrincipal,string p_strInhabitantID, out string p_strPateientID)
        {
            // The reverse lookup starts with an empty patient id, so an unmatched resident code
            // yields an empty string and not null.
            p_strPateientID = string.Empty;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantID)) { return lngRes; }
            try
            {
                //检查客户端调用此函数是否有操作权限
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                //如果没有操作权限，则返回0
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // These are the same join and status filters as the forward lookup, keyed on the
                // resident code instead. A patient with status -1 is therefore still returned.
                string strSQL = @"select p.patientid_chr from t_bse_patient p,t_cs_inhabitantrecord_new t
where p.patientid_chr = t.patientid_chr and
(p.status_int = 1 or p.status_int = -1) and
t.status_int = 1 and
t.inhabitantcode_chr = ?";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objparams = null;
                objHRPService.CreateDatabaseParameter(1, out objparams);
                objparams[0].Value = p_strInhabitantID;
                DataTable dtbResult = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, out dtbResult, objparams);
                objHRPService.Dispose();
                objHRPService = null;
                // As in the forward lookup, only a single match sets the out value; with duplicate
                // links it stays empty.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count == 1)
                {
                    p_strPateientID = dtbResult.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objlog = new clsLogText();
                objlog.LogError(objEx);
            }
            finally
            {
                p_strInhabitantID = null;
            }
            return lngRes;
        }

        #endregion

        #endregion


        #region 关联更新方法
        /// <summary>
        /// 关联更新病人基本资料（姓名，id，单位，地址，性别，出生日期，联系电话，联系人，联系电话，血型）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="objMZInhabitantVO"></param>
        /// <param name="objCommunityInhabitantVO"></param>
        /// <param name="objResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdatePatientRelevance(IPrincipal p_objPrincipal, clsInhabitantRecord_VO objMZInhabitantVO, clsInhabitantRecord_VO objCommunityInhabitantVO, clsInhabitantRecord_VO objResult)
        {
            // Five statements run in order, and each runs only if the one before it returned a
            // positive code. The method returns the first non-positive code it meets, and earlier
            // updates are not undone here.
            long lngRes = 0;
            try
            {
                //取得调用服务的权限
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The resident record picked by the community object's resident code is repointed
                // to the patient id and card id held in objResult.
                string _sql = @"update t_cs_inhabitantrecord_new set patientid_chr=? , patientcardid_chr=? where inhabitantcode_chr = ?";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objparams = null;
                objService.CreateDatabaseParameter(3, out objparams);
                objparams[0].Value = objResult.m_strPATIENTID_CHR;
                objparams[1].Value = objResult.m_strPATIENTCARDID_CHR;
                // The key comes from objCommunityInhabitantVO, while the new values come from
                // objResult. Swapping these objects would relink the wrong resident.
                objparams[2].Value = objCommunityInhabitantVO.m_strINHABITANTCODE_CHR;
                long lngAppcount = 0;
                lngRes = objService.lngExecuteParameterSQL(_sql, out lngAppcount, objparams);//更新居民卡中关系

                if (lngRes <= 0)
                {
                    return lngRes;
                }
                _sql = @"update t_bse_patient p
                          set p.lastname_vchr = ?,
                          p.idcard_chr = ?,
                          p.married_chr = ?,
                          p.homeaddress_vchr = ?,
                          p.sex_chr = ?,
                          p.nationality_vchr = ?,
                          p.firstname_vchr = ?,
                          p.birth_dat = ?,
                          p.race_vchr = ?,
                          p.nativeplace_vchr = ?,
                          p.occupation_vchr = ?,
                          p.name_vchr = ?,
                          p.homephone_vchr = ?,
                          p.contactpersonfirstname_vchr = ?,
                          p.contactpersonlastname_vchr = ?,
                          p.contactpersonphone_vchr = ?,
                          p.bloodtype_chr = ?
                      where p.patientid_chr = ?";
                // CreateDatabaseParameter replaces objparams with a fresh array of 18, one per
                // placeholder in the new statement. The previous values are not carried over.
                objService.CreateDatabaseParameter(18, out objparams);
                // lastname_vchr, firstname_vchr and name_vchr (indexes 0, 6 and 11) all receive
                // the same full resident name.
                objparams[0].Value = objResult.m_strINHABITANTNAME_VCHR;
                objparams[1].Value = objResult.m_strIDCARD_VCHR;
                objparams[2].Value = objResult.m_strMARRIAGE_VCHR;
                objparams[3].Value = objResult.m_strHOMEADDRESS_VCHR;
                objparams[4].Value = objResult.m_strSEX_VCHR;
                objparams[5].Value = objResult.m_strNATIONALITY_VCHR;
                objparams[6].Value = objResult.m_strINHABITANTNAME_VCHR;
                objparams[7].Value = objResult.m_dtmBIRTHDATE_DAT;
                objparams[8].Value = objResult.m_strNATION_VCHR;
                objparams[9].Value = objResult.m_strNATIVE_VCHR;
                objparams[10].Value = objResult.m_strCAREER_VCHR;
                objparams[11].Value = objResult.m_strINHABITANTNAME_VCHR;
                objparams[12].Value = objResult.m_strPHONENUMBER_VCHR;
                objparams[13].Value = objResult.m_strLINKMANNAME_VCHR;
                // Both the first and last name fields of the contact person receive
                // m_strLINKMANNAME_VCHR.
                objparams[14].Value = objResult.m_strLINKMANNAME_VCHR;
                objparams[15].Value = objResult.m_strLINKMANPHONENUMBER_VCHR;
                objparams[16].Value = objResult.m_strBLOODTYPE_VCHR;
                // The patient row that is overwritten is objResult's, which is the same id just
                // written into the resident record above.
                objparams[17].Value = objResult.m_strPATIENTID_CHR;
                lngRes = objService.lngExecuteParameterSQL(_sql, out lngAppcount, objparams);//更新病人 中的信息

                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The patient index table holds a subset of the same details. It is updated from
                // objResult so its id card, address, sex, birth date, name and phone agree with
                // t_bse_patient.
                _sql = @"update t_bse_patientidx a
                                set a.idcard_chr = ?,
                                    a.homeaddress_vchr = ?,
                                    a.sex_chr = ?,
                                    a.birth_dat = ?,
                                    a.name_vchr = ?,
                                    a.homephone_vchr = ?
                                  where a.patientid_chr = ?";
                objService.CreateDatabaseParameter(7, out objparams);
                objparams[0].Value = objResult.m_strIDCARD_VCHR;
                objparams[1].Value = objResult.m_strHOMEADDRESS_VCHR;
                objparams[2].Value = objResult.m_strSEX_VCHR;
                objparams[3].Value = objResult.m_dtmBIRTHDATE_DAT;
                objparams[4].Value = objResult.m_strINHABITANTNAME_VCHR;
                objparams[5].Value = objResult.m_strPHONENUMBER_VCHR;
                objparams[6].Value = objResult.m_strPATIENTID_CHR;
                lngRes = objService.lngExecuteParameterSQL(_sql, out lngAppcount, objparams);   //基本表病人索引

                if (lngRes <= 0)
                {
                    return lngRes;
                }
                _sql = @"update t_bse_patient p
                          set p.status_int = ?
                             where p.patientid_chr = ?";
                objService.CreateDatabaseParameter(2, out objparams);
                // Status -1 marks the patient row that was previously linked to the resident. The
                // lookup queries in this class accept -1 as well as 1, so the resident can still
                // be mapped through that row.
                objparams[0].Value = -1;
                // The id comes from objCommunityInhabitantVO, meaning the patient linked before
                // this call, not the one in objResult.
                objparams[1].Value = objCommunityInhabitantVO.m_strPATIENTID_CHR;
                lngRes = objService.lngExecuteParameterSQL(_sql, out lngAppcount, objparams);

                if (lngRes <= 0)
                {
                    return lngRes;
                }
                _sql = @" update t_bse_patientcard c
                             set c.status_int = ?
                             where c.patientid_chr = ?";
                objService.CreateDatabaseParameter(2, out objparams);
                // Every card of that earlier patient is set to status 0. This takes effect only
                // after the status -1 update returned a positive code.
                objparams[0].Value = 0;
                objparams[1].Value = objCommunityInhabitantVO.m_strPATIENTID_CHR;
                lngRes = objService.lngExecuteParameterSQL(_sql, out lngAppcount, objparams);

                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The service is disposed only when all five statements succeed; the early returns
                // above leave this block without reaching it.
                objService.Dispose();
                objService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }
        #endregion

        #region 关联更新方法-ZJ
        /// <summary>
        /// 关联更新
        /// </summary>
        /// <param name="objCurrentInhabitantVO1"></param>
        /// <param name="objCurrentInhabitantVO2"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdatePatientRelevance_ZJ(IPrincipal p_objPrincipal, clsInhabitantRecord_VO objCurrentInhabitantVO1, clsInhabitantRecord_VO objCurrentInhabitantVO2)
        {
            // Three statements run in order, each only after a positive code from the one before.
            // The details come from objCurrentInhabitantVO2, and VO1's patient and card become the
            // target.
            long lngRes = 0;
            try
            {
                //取得调用服务的权限
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                string _sql = @"update t_bse_patient set homeaddress_vchr=? where patientid_chr=?";
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objparams = null;
                objService.CreateDatabaseParameter(2, out objparams);
                // The home address is built by joining province, city, county, village, hamlet and
                // door plate with no separators. A null part adds nothing, because C# string
                // concatenation treats null as empty.
                objparams[0].Value = objCurrentInhabitantVO2.m_strADDRESSPROVINCE_VCHR + objCurrentInhabitantVO2.m_strADDRESSCITY_VCHR +
                       objCurrentInhabitantVO2.m_strADDRESSCOUNTY_VCHR + objCurrentInhabitantVO2.m_strADDRESSVILLAGE_VCHR + objCurrentInhabitantVO2.m_strADDRESSHAMLET_VCHR + objCurrentInhabitantVO2.m_strADDRESSDOORPLATE_VCHR;
                // This first update writes the joined address to VO2's own patient row.
                objparams[1].Value = objCurrentInhabitantVO2.m_strPATIENTID_CHR;
                long lngAppcount = 0;
                lngRes = objService.lngExecuteParameterSQL(_sql, out lngAppcount, objparams);//更新病人表地址
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // VO2's details, including the same joined address, are written onto the patient
                // row of VO1. The key is bound at index 8 from objCurrentInhabitantVO1.
                _sql = @"update t_bse_patient p set p.lastname_vchr=?,p.idcard_chr=?,p.homeaddress_vchr=?,p.sex_chr=?,p.birth_dat=?,
                     p.homephone_vchr=?,p.contactpersonlastname_vchr=?,p.contactpersonphone_vchr=? where p.patientid_chr=?";
                objService.CreateDatabaseParameter(9, out objparams);
                objparams[0].Value = objCurrentInhabitantVO2.m_strINHABITANTNAME_VCHR;
                objparams[1].Value = objCurrentInhabitantVO2.m_strIDCARD_VCHR;
                objparams[2].Value = objCurrentInhabitantVO2.m_strADDRESSPROVINCE_VCHR + objCurrentInhabitantVO2.m_strADDRESSCITY_VCHR +
                       objCurrentInhabitantVO2.m_strADDRESSCOUNTY_VCHR + objCurrentInhabitantVO2.m_strADDRESSVILLAGE_VCHR + objCurrentInhabitantVO2.m_strADDRESSHAMLET_VCHR + objCurrentInhabitantVO2.m_strADDRESSDOORPLATE_VCHR;
                objparams[3].Value = objCurrentInhabitantVO2.m_strSEX_VCHR;
                objparams[4].Value = objCurrentInhabitantVO2.m_dtmBIRTHDATE_DAT;
                objparams[5].Value = objCurrentInhabitantVO2.m_strPHONENUMBER_VCHR;
                // The contact person's name goes into contactpersonlastname_vchr only; the
                // first-name column is not part of this statement.
                objparams[6].Value = objCurrentInhabitantVO2.m_strLINKMANNAME_VCHR;
                objparams[7].Value = objCurrentInhabitantVO2.m_strLINKMANPHONENUMBER_VCHR;
                objparams[8].Value = objCurrentInhabitantVO1.m_strPATIENTID_CHR;
                lngAppcount = 0;
                lngRes = objService.lngExecuteParameterSQL(_sql, out lngAppcount, objparams);//更新病人表信息
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Every resident record that carried VO2's card id is repointed to VO1's patient
                // id and card id. The result of this last statement is what the method returns.
                _sql = @"update t_cs_inhabitantrecord_new set patientid_chr=?,patientcardid_chr=? where patientcardid_chr=?";
                objService.CreateDatabaseParameter(3, out objparams);
                objparams[0].Value = objCurrentInhabitantVO1.m_strPATIENTID_CHR;
                objparams[1].Value = objCurrentInhabitantVO1.m_strPATIENTCARDID_CHR;
                objparams[2].Value = objCurrentInhabitantVO2.m_strPATIENTCARDID_CHR;
                lngAppcount = 0;
                lngRes = objService.lngExecuteParameterSQL(_sql, out lngAppcount, objparams);//更新居民建卡信息
                objService.Dispose();
                objService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        //获取身份证
        [AutoComplete]
        public long m_lngGetIdCard(IPrincipal p_objPrincipal,string p_strIdCard,ref DataTable dtbIsExist)
        {
            // The privilege check runs before the try block, so an exception thrown inside it is
            // not caught by this method's handler.
            long lngRes = 0;
            //取得调用服务的权限
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // The query returns one row per active resident record linked to a patient (status 1
            // or -1) with this id card. A caller checks existence by counting the rows in
            // dtbIsExist.
            string _sql
                = @"select p.idcard_chr from t_bse_patient p,t_cs_inhabitantrecord_new i
                                where p.patientid_chr = i.patientid_chr 
                                and  (p.status_int = 1 or p.status_int = -1)
                                and  i.status_int = 1
                                and p.idcard_chr = ?";
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objparams = null;
                objService.CreateDatabaseParameter(1, out objparams);
                objparams[0].Value = p_strIdCard;
                // The table passed in by ref is replaced by the one the query produces, so
                // whatever the caller put in dtbIsExist before the call is discarded.
                lngRes = objService.lngGetDataTableWithParameters(_sql, out dtbIsExist, objparams);
                objService.Dispose();
                objService = null;
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Only the local reference to the principal is cleared; the caller's principal
                // object is not touched.
                p_objPrincipal = null;
            }
            return lngRes;
        }
      

        #endregion
    }
}

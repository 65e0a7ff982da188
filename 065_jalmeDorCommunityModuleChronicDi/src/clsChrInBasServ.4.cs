/*
 * Reads and writes cerebrovascular assessment records in t_cs_cerebrovascular, and reads
 * hypertension follow-up records, by running SQL with positional ? parameters through
 * clsHRPTableService. Each public method first rejects an invalid id, record or code by returning
 * 0. It then calls m_lngCheckCallPrivilege and returns that result unchanged when it is not
 * positive. Only after that does it open a service, bind parameters in placeholder order, execute
 * and dispose. Insert and update write the main row and then a row under the same seqid into
 * t_cs_cerebrovascular_history. Deletion only sets status_int to 0, and the reads return only rows
 * with status_int = 1; exceptions inside the try blocks are logged and turned into a return code
 * rather than rethrown.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using jalmeDor;
namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    /// <summary>
	/// 社区慢病组件服务器构件
	/// </summary>
	public partial class clsChrInBasServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase 
	{
        /// <summary>
        /// Loads the active cerebrovascular rows for one main record id (mainseqid_int), newest
        /// record date first, each with the doctor's last name from t_bse_employee. [AutoComplete]
        /// lets COM+ complete the context when the method returns without throwing. Because the
        /// catch below absorbs exceptions, a failure reaches the caller only as the return code,
        /// and the out array may then be null or partly filled.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCRBRSRecords(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId, out jalmeDor.CommunitySystemVO.clsCRBRS_VO[] p_objRecordArr)
        {
            // The out array must be assigned on every path. Null is what the caller gets for an
            // invalid id, a denied call, an empty result or a failure before the array is
            // allocated.
            p_objRecordArr = null;
            long lngRes = 0;
            // Sequence ids are positive, so 0 or a negative id is answered with 0 and the database
            // is never queried.
            if (p_lngSeqId <= 0)
            {
                return lngRes;
            }
            // The class and method names passed here are the keys the privilege check looks up. A
            // non-positive result is handed straight back, so the query never runs for a caller
            // without permission.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetCRBRSRecords");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // The left outer join keeps assessment rows whose doctorid_chr has no t_bse_employee
            // match. Their lastname_vchr is DBNull and turns into an empty doctor name below. The
            // only ? is the main record id.
            try
            {
                //生成SQL语句
                string strSQL = @"select t.seqid_int,
       t.inhabitantid_chr,
       t.recorddate_dat,
       t.mainseqid_int,
       t.bodygradedactivity_chr,
       t.bodygradedwear_chr,
       t.bodygradedwash_chr,
       t.bodygradedeat_chr,
       t.bodygradedstool_chr,
       t.spiritgradedmemory_chr,
       t.spiritgradeddirectional_chr,
       t.spiritgradedtalk_chr,
       t.spiritgradedcooperate_chr,
       t.spiritgradedunease_chr,
       t.bodygrade_int,
       t.bodygradedresult_vchr,
       t.spiritgrade_int,
       t.spiritgradedresult_vchr,
       t.totalgrade_int,
       t.bodyspiritgraderesult_vchr,
       t.doctorid_chr,
       t.status_int,
       a.lastname_vchr
  from t_cs_cerebrovascular t
  left outer join t_bse_employee a on a.empid_chr = t.doctorid_chr
 where t.status_int = 1
   and t.mainseqid_int = ?
   order by t.recorddate_dat desc";

                //创建HRP服务代理
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                // CreateDatabaseParameter fills this array with as many parameters as requested.
                // Index 0 is bound to the single ? in the where clause.
                IDataParameter[] objHashAddIn = null;

                //创建参数
                objHRPSvc.CreateDatabaseParameter(1, out objHashAddIn);

                //设置参数
                objHashAddIn[0].Value = p_lngSeqId;

                //执行查询
                DataTable objResult = null;

                // A positive lngRes means the query ran, but the table can still be empty. The if
                // below therefore checks both the code and the row count.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objResult, objHashAddIn);

                //释放服务及对象
                objHRPSvc.Dispose();
                // The service is released before the rows are mapped. The loop below reads only
                // objResult, not the service.
                objHRPSvc = null;
                objHashAddIn = null;

                //生成返回数组
                if (lngRes > 0 && objResult != null && objResult.Rows.Count > 0)
                {

                    // The array is sized to the row count and filled in query order, so element 0
                    // is the record with the latest recorddate_dat.
                    jalmeDor.CommunitySystemVO.clsCRBRS_VO objRecord = null;
                    DataRow objRow = null;
                    int intCount = 0;
                    intCount = objResult.Rows.Count;

                    p_objRecordArr = new jalmeDor.CommunitySystemVO.clsCRBRS_VO[intCount];

                    for (int i = 0; i < intCount; i++)
                    {
                        objRow = objResult.Rows[i];

                        objRecord = new jalmeDor.CommunitySystemVO.clsCRBRS_VO();
                        // Convert.ToInt64 throws on DBNull, so both id columns must be non-null.
                        // If any conversion in this loop throws, the catch returns 0 while
                        // p_objRecordArr keeps the array allocated above, with null entries from
                        // the failing row onward.
                        objRecord.m_lngSeqId = System.Convert.ToInt64(objRow["seqid_int"]);
                        objRecord.m_lngMainSeqId = System.Convert.ToInt64(objRow["mainseqid_int"]);
                        // ToString on a DBNull value gives an empty string, so null text columns
                        // arrive as "" rather than null after Trim.
                        objRecord.m_strINHABITANTID_CHR = objRow["inhabitantid_chr"].ToString().Trim();
                        // The date is handed back as text in yyyy年MM月dd日 form, with zero-padded
                        // month and day (March 7 gives 03月07日). Insert and update parse
                        // m_strRECORDDATE_DAT back with Convert.ToDateTime. A null recorddate_dat
                        // makes Convert.ToDateTime throw.
                        objRecord.m_strRECORDDATE_DAT = System.Convert.ToDateTime(objRow["recorddate_dat"]).ToString("yyyy年MM月dd日");
                        objRecord.m_strBODYGRADEDACTIVITY_CHR = objRow["bodygradedactivity_chr"].ToString().Trim();
                        objRecord.m_strBODYGRADEDWEAR_CHR = objRow["bodygradedwear_chr"].ToString().Trim();
                        objRecord.m_strBODYGRADEDWASH_CHR = objRow["bodygradedwash_chr"].ToString().Trim();
                        objRecord.m_strBODYGRADEDEAT_CHR = objRow["bodygradedeat_chr"].ToString().Trim();
                        objRecord.m_strBODYGRADEDSTOOL_CHR = objRow["bodygradedstool_chr"].ToString().Trim();
                        objRecord.m_strSPIRITGRADEDMEMORY_CHR = objRow["spiritgradedmemory_chr"].ToString().Trim();
                        objRecord.m_strSPIRITGRADEDDIRECTIONAL_CHR = objRow["spiritgradeddirectional_chr"].ToString().Trim();
                        objRecord.m_strSPIRITGRADEDTALK_CHR = objRow["spiritgradedtalk_chr"].ToString().Trim();
                        objRecord.m_strSPIRITGRADEDCOOPERATE_CHR = objRow["spiritgradedcooperate_chr"].ToString().Trim();
                        objRecord.m_strSPIRITGRADEDUNEASE_CHR = objRow["spiritgradedunease_chr"].ToString().Trim();
                        // Grade columns may be null and are mapped to 0 instead of throwing. A 0
                        // grade can therefore mean either a stored 0 or no value.
                        objRecord.m_intBODYGRADE_INT = (objRow["bodygrade_int"]) != DBNull.Value ? Convert.ToInt32(objRow["bodygrade_int"]) : 0;
                        objRecord.m_strBODYGRADEDRESULT_VCHR = objRow["bodygradedresult_vchr"].ToString().Trim();
                        objRecord.m_intSPIRITGRADE_INT = (objRow["spiritgrade_int"]) != DBNull.Value ? Convert.ToInt32(objRow["spiritgrade_int"]) : 0;
                        objRecord.m_strSPIRITGRADEDRESULT_VCHR = objRow["spiritgradedresult_vchr"].ToString().Trim();
                        objRecord.m_intTOTALGRADE_INT = (objRow["totalgrade_int"]) != DBNull.Value ? Convert.ToInt32(objRow["totalgrade_int"]) : 0;
                        objRecord.m_strBODYSPIRITGRADERESULT_VCHR = objRow["bodyspiritgraderesult_vchr"].ToString().Trim();
                        objRecord.m_strDOCTORID_CHR = objRow["doctorid_chr"].ToString().Trim();
                        objRecord.m_strDoctorName = objRow["lastname_vchr"].ToString().Trim();
                        // Set to 1 directly rather than read from the row, because the where
                        // clause only returns status_int = 1.
                        objRecord.m_intSTATUS_INT = 1;
                        p_objRecordArr[i] = objRecord;
                    }
                    

                }

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = 0;
            }

            return lngRes;
        }


        /// <summary>
        /// Takes a new id from the shared sequence and inserts the record into t_cs_cerebrovascular
        /// with status 1. It then writes the same values, plus the operator id, into
        /// t_cs_cerebrovascular_history. When both statements run, the return code is the history
        /// insert's result.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertCRBRSRecord(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCRBRS_VO p_objRecord,out long p_lngSeqId)
        {
            // Early returns report id 0. Once the sequence call below has run, p_lngSeqId keeps
            // the drawn id even if a later step fails.
            p_lngSeqId = 0;
            long lngRes = 0;
            // A null record is answered with 0 before the privilege check.
            if (p_objRecord == null)
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngInsertCRBRSRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // The 22 placeholders follow the column list in order. Index 0 is seqid_int and
                // index 21 is status_int, and the parameter indexes below must stay in the same
                // order.
                string strSql = @"insert into t_cs_cerebrovascular
  (seqid_int,
   inhabitantid_chr,
   recorddate_dat,
   mainseqid_int,
   bodygradedactivity_chr,
   bodygradedwear_chr,
   bodygradedwash_chr,
   bodygradedeat_chr,
   bodygradedstool_chr,
   spiritgradedmemory_chr,
   spiritgradeddirectional_chr,
   spiritgradedtalk_chr,
   spiritgradedcooperate_chr,
   spiritgradedunease_chr,
   bodygrade_int,
   bodygradedresult_vchr,
   spiritgrade_int,
   spiritgradedresult_vchr,
   totalgrade_int,
   bodyspiritgraderesult_vchr,
   doctorid_chr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                // The id is drawn before any insert, and the same value goes into both the main
                // row and the history row, which links them.
                lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal,out p_lngSeqId);

                // Without a valid sequence value nothing is written, and the sequence result is
                // returned as the code.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //创建HRP服务代理
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objHashAddIn = null;

                //创建参数
                objHRPSvc.CreateDatabaseParameter(22, out objHashAddIn);

                //设置参数
                objHashAddIn[0].Value = p_lngSeqId;
                objHashAddIn[1].Value = p_objRecord.m_strINHABITANTID_CHR;
                // DbType is set so the value is sent as a date. The VO carries the date as text:
                // an unparseable string throws FormatException and the catch turns it into 0,
                // while a null string becomes DateTime.MinValue.
                objHashAddIn[2].DbType = DbType.DateTime;
                objHashAddIn[2].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);
                objHashAddIn[3].Value = p_objRecord.m_lngMainSeqId;
                objHashAddIn[4].Value = p_objRecord.m_strBODYGRADEDACTIVITY_CHR;
                objHashAddIn[5].Value = p_objRecord.m_strBODYGRADEDWEAR_CHR;
                objHashAddIn[6].Value = p_objRecord.m_strBODYGRADEDWASH_CHR;
                objHashAddIn[7].Value = p_objRecord.m_strBODYGRADEDEAT_CHR;
                objHashAddIn[8].Value = p_objRecord.m_strBODYGRADEDSTOOL_CHR;
                objHashAddIn[9].Value = p_objRecord.m_strSPIRITGRADEDMEMORY_CHR;
                objHashAddIn[10].Value = p_objRecord.m_strSPIRITGRADEDDIRECTIONAL_CHR;
                objHashAddIn[11].Value = p_objRecord.m_strSPIRITGRADEDTALK_CHR;
                objHashAddIn[12].Value = p_objRecord.m_strSPIRITGRADEDCOOPERATE_CHR;
                objHashAddIn[13].Value = p_objRecord.m_strSPIRITGRADEDUNEASE_CHR;
                objHashAddIn[14].Value = p_objRecord.m_intBODYGRADE_INT;
                objHashAddIn[15].Value = p_objRecord.m_strBODYGRADEDRESULT_VCHR;
                objHashAddIn[16].Value = p_objRecord.m_intSPIRITGRADE_INT;
                objHashAddIn[17].Value = p_objRecord.m_strSPIRITGRADEDRESULT_VCHR;
                objHashAddIn[18].Value = p_objRecord.m_intTOTALGRADE_INT;
                objHashAddIn[19].Value = p_objRecord.m_strBODYSPIRITGRADERESULT_VCHR;
                objHashAddIn[20].Value = p_objRecord.m_strDOCTORID_CHR;
                // New rows always start active (1). Any status the VO carries is not used.
                objHashAddIn[21].Value = 1;



                //执行查询
                long lngCount = 0;

                // If the main insert fails, the service is disposed and that code is returned
                // before the history table is touched.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngCount, objHashAddIn);
                if (lngRes <= 0)
                {
                    objHRPSvc.Dispose();
                    return lngRes;
                }

                //记录历史记录表
                strSql = @"insert into t_cs_cerebrovascular_history
  (seqid_int,
   inhabitantid_chr,
   recorddate_dat,
   mainseqid_int,
   bodygradedactivity_chr,
   bodygradedwear_chr,
   bodygradedwash_chr,
   bodygradedeat_chr,
   bodygradedstool_chr,
   spiritgradedmemory_chr,
   spiritgradeddirectional_chr,
   spiritgradedtalk_chr,
   spiritgradedcooperate_chr,
   spiritgradedunease_chr,
   bodygrade_int,
   bodygradedresult_vchr,
   spiritgrade_int,
   spiritgradedresult_vchr,
   totalgrade_int,
   bodyspiritgraderesult_vchr,
   doctorid_chr,
   operatorid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                // A fresh 22-parameter array is built for the history statement. Its column list
                // matches the main insert except the last column, where operatorid_chr takes the
                // place of status_int.
                objHashAddIn = null;
                objHRPSvc.CreateDatabaseParameter(22, out objHashAddIn);

                //设置参数
                objHashAddIn[0].Value = p_lngSeqId;
                objHashAddIn[1].Value = p_objRecord.m_strINHABITANTID_CHR;
                objHashAddIn[2].DbType = DbType.DateTime;
                objHashAddIn[2].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);
                objHashAddIn[3].Value = p_objRecord.m_lngMainSeqId;
                objHashAddIn[4].Value = p_objRecord.m_strBODYGRADEDACTIVITY_CHR;
                objHashAddIn[5].Value = p_objRecord.m_strBODYGRADEDWEAR_CHR;
                objHashAddIn[6].Value = p_objRecord.m_strBODYGRADEDWASH_CHR;
                objHashAddIn[7].Value = p_objRecord.m_strBODYGRADEDEAT_CHR;
                objHashAddIn[8].Value = p_objRecord.m_strBODYGRADEDSTOOL_CHR;
                objHashAddIn[9].Value = p_objRecord.m_strSPIRITGRADEDMEMORY_CHR;
                objHashAddIn[10].Value = p_objRecord.m_strSPIRITGRADEDDIRECTIONAL_CHR;
                objHashAddIn[11].Value = p_objRecord.m_strSPIRITGRADEDTALK_CHR;
                objHashAddIn[12].Value = p_objRecord.m_strSPIRITGRADEDCOOPERATE_CHR;
                objHashAddIn[13].Value = p_objRecord.m_strSPIRITGRADEDUNEASE_CHR;
                objHashAddIn[14].Value = p_objRecord.m_intBODYGRADE_INT;
                objHashAddIn[15].Value = p_objRecord.m_strBODYGRADEDRESULT_VCHR;
                objHashAddIn[16].Value = p_objRecord.m_intSPIRITGRADE_INT;
                objHashAddIn[17].Value = p_objRecord.m_strSPIRITGRADEDRESULT_VCHR;
                objHashAddIn[18].Value = p_objRecord.m_intTOTALGRADE_INT;
                objHashAddIn[19].Value = p_objRecord.m_strBODYSPIRITGRADERESULT_VCHR;
                objHashAddIn[20].Value = p_objRecord.m_strDOCTORID_CHR;
                // The history row stores the operator id from the VO, which the main table does
                // not hold.
                objHashAddIn[21].Value = p_objRecord.m_strOPERATORID_CHR;
                //执行查询
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngCount, objHashAddIn);
                

                //释放服务及对象
                objHashAddIn = null;
                objHRPSvc.Dispose();
                objHRPSvc = null;

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = 0;
            }
            finally
            {
                // Assigning null only clears this method's copy of the reference; the caller's VO
                // is unaffected.
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Overwrites every stored column of the row whose seqid_int equals p_objRecord.m_lngSeqId
        /// and stamps modify_dat with the database's sysdate. It then appends a history row. The
        /// method returns 0 when the update matched no row.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCRBRSRecord(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCRBRS_VO p_objRecord)
        {
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            // The privilege lookup uses this method's own name, so update permission is granted
            // separately from insert.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateCRBRSRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // modify_dat takes sysdate inside the statement, so it has no placeholder.
                // Parameters 0 to 20 follow the set list and 21 is the where id.
                String strSql = @"update t_cs_cerebrovascular
   set inhabitantid_chr            = ?,
       recorddate_dat              = ?,
       mainseqid_int               = ?,
       bodygradedactivity_chr      = ?,
       bodygradedwear_chr          = ?,
       bodygradedwash_chr          = ?,
       bodygradedeat_chr           = ?,
       bodygradedstool_chr         = ?,
       spiritgradedmemory_chr      = ?,
       spiritgradeddirectional_chr = ?,
       spiritgradedtalk_chr        = ?,
       spiritgradedcooperate_chr   = ?,
       spiritgradedunease_chr      = ?,
       bodygrade_int               = ?,
       bodygradedresult_vchr       = ?,
       spiritgrade_int             = ?,
       spiritgradedresult_vchr     = ?,
       totalgrade_int              = ?,
       bodyspiritgraderesult_vchr  = ?,
       doctorid_chr                = ?,
       status_int                  = ?,modify_dat = sysdate
 where seqid_int = ?";

                // Receives the number of rows the update changed. It is checked below to detect an
                // id that matched nothing.
                long lngCount;
                jalmeDor.Base.HRPService.clsHRPTableService objHRP = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objHashAddIn = null;

                objHRP.CreateDatabaseParameter(22, out objHashAddIn);

                objHashAddIn[0].Value = p_objRecord.m_strINHABITANTID_CHR;
                objHashAddIn[1].DbType = DbType.DateTime;
                objHashAddIn[1].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);
                objHashAddIn[2].Value = p_objRecord.m_lngMainSeqId;
                objHashAddIn[3].Value = p_objRecord.m_strBODYGRADEDACTIVITY_CHR;
                objHashAddIn[4].Value = p_objRecord.m_strBODYGRADEDWEAR_CHR;
                objHashAddIn[5].Value = p_objRecord.m_strBODYGRADEDWASH_CHR;
                objHashAddIn[6].Value = p_objRecord.m_strBODYGRADEDEAT_CHR;
                objHashAddIn[7].Value = p_objRecord.m_strBODYGRADEDSTOOL_CHR;
                objHashAddIn[8].Value = p_objRecord.m_strSPIRITGRADEDMEMORY_CHR;
                objHashAddIn[9].Value = p_objRecord.m_strSPIRITGRADEDDIRECTIONAL_CHR;
                objHashAddIn[10].Value = p_objRecord.m_strSPIRITGRADEDTALK_CHR;
                objHashAddIn[11].Value = p_objRecord.m_strSPIRITGRADEDCOOPERATE_CHR;
                objHashAddIn[12].Value = p_objRecord.m_strSPIRITGRADEDUNEASE_CHR;
                objHashAddIn[13].Value = p_objRecord.m_intBODYGRADE_INT;
                objHashAddIn[14].Value = p_objRecord.m_strBODYGRADEDRESULT_VCHR;
                objHashAddIn[15].Value = p_objRecord.m_intSPIRITGRADE_INT;
                objHashAddIn[16].Value = p_objRecord.m_strSPIRITGRADEDRESULT_VCHR;
                objHashAddIn[17].Value = p_objRecord.m_intTOTALGRADE_INT;
                objHashAddIn[18].Value = p_objRecord.m_strBODYSPIRITGRADERESULT_VCHR;
                objHashAddIn[19].Value = p_objRecord.m_strDOCTORID_CHR;
                // Status is forced to 1. Because the where clause has no status filter, updating a
                // row marked deleted makes it active again.
                objHashAddIn[20].Value = 1;
                objHashAddIn[21].Value = p_objRecord.m_lngSeqId;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngCount, objHashAddIn);
                // Both a failed statement and a statement that matched no row stop here, before a
                // history row is written. For example, lngRes 1 with lngCount 0 returns 0, while a
                // negative lngRes is returned as is.
                if (lngRes <= 0 || lngCount <= 0)
                {
                    objHRP.Dispose();
                    return lngRes > 0 ? 0 : lngRes;
                }

                //记录历史记录表
                
                strSql = @"insert into t_cs_cerebrovascular_history
  (seqid_int,
   inhabitantid_chr,
   recorddate_dat,
   mainseqid_int,
   bodygradedactivity_chr,
   bodygradedwear_chr,
   bodygradedwash_chr,
   bodygradedeat_chr,
   bodygradedstool_chr,
   spiritgradedmemory_chr,
   spiritgradeddirectional_chr,
   spiritgradedtalk_chr,
   spiritgradedcooperate_chr,
   spiritgradedunease_chr,
   bodygrade_int,
   bodygradedresult_vchr,
   spiritgrade_int,
   spiritgradedresult_vchr,
   totalgrade_int,
   bodyspiritgraderesult_vchr,
   doctorid_chr,
   operatorid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                objHashAddIn = null;
                // A new parameter array in the history column order, where seqid_int comes first
                // rather than last as in the update.
                objHRP.CreateDatabaseParameter(22, out objHashAddIn);

                //设置参数
                objHashAddIn[0].Value = p_objRecord.m_lngSeqId;
                objHashAddIn[1].Value = p_objRecord.m_strINHABITANTID_CHR;
                objHashAddIn[2].DbType = DbType.DateTime;
                objHashAddIn[2].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);
                objHashAddIn[3].Value = p_objRecord.m_lngMainSeqId;
                objHashAddIn[4].Value = p_objRecord.m_strBODYGRADEDACTIVITY_CHR;
                objHashAddIn[5].Value = p_objRecord.m_strBODYGRADEDWEAR_CHR;
                objHashAddIn[6].Value = p_objRecord.m_strBODYGRADEDWASH_CHR;
                objHashAddIn[7].Value = p_objRecord.m_strBODYGRADEDEAT_CHR;
                objHashAddIn[8].Value = p_objRecord.m_strBODYGRADEDSTOOL_CHR;
                objHashAddIn[9].Value = p_objRecord.m_strSPIRITGRADEDMEMORY_CHR;
                objHashAddIn[10].Value = p_objRecord.m_strSPIRITGRADEDDIRECTIONAL_CHR;
                objHashAddIn[11].Value = p_objRecord.m_strSPIRITGRADEDTALK_CHR;
                objHashAddIn[12].Value = p_objRecord.m_strSPIRITGRADEDCOOPERATE_CHR;
                objHashAddIn[13].Value = p_objRecord.m_strSPIRITGRADEDUNEASE_CHR;
                objHashAddIn[14].Value = p_objRecord.m_intBODYGRADE_INT;
                objHashAddIn[15].Value = p_objRecord.m_strBODYGRADEDRESULT_VCHR;
                objHashAddIn[16].Value = p_objRecord.m_intSPIRITGRADE_INT;
                objHashAddIn[17].Value = p_objRecord.m_strSPIRITGRADEDRESULT_VCHR;
                objHashAddIn[18].Value = p_objRecord.m_intTOTALGRADE_INT;
                objHashAddIn[19].Value = p_objRecord.m_strBODYSPIRITGRADERESULT_VCHR;
                objHashAddIn[20].Value = p_objRecord.m_strDOCTORID_CHR;
                objHashAddIn[21].Value = p_objRecord.m_strOPERATORID_CHR;

                //执行查询
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngCount, objHashAddIn);
                objHashAddIn = null;
                objHRP.Dispose();
                objHRP = null;
				
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = 0;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Marks one record deleted by setting status_int to 0, leaving the row in place.
        /// m_lngGetCRBRSRecords then stops returning it. No history row is written, and unlike the
        /// update, the affected-row count is not checked.
        /// </summary>
        [AutoComplete]
        public long m_lngDelCRBRSRecord(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            if (p_lngSeqId <= 0)
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelCRBRSRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // modify_dat is stamped by sysdate in the statement, so only the status and the id
                // are bound.
                String strSql = @"update t_cs_cerebrovascular set status_int = ?,modify_dat = sysdate where seqid_int = ?";
                long lngCount;
                jalmeDor.Base.HRPService.clsHRPTableService objHRP = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objHashAddIn = null;

                objHRP.CreateDatabaseParameter(2, out objHashAddIn);
                // 0 is the value the reads exclude with status_int = 1.
                objHashAddIn[0].Value = 0;
                objHashAddIn[1].Value = p_lngSeqId;
               
                // The execute result becomes the return code.
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngCount, objHashAddIn);
                objHashAddIn = null;
                objHRP.Dispose();
                objHRP = null;

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Soft-deletes every cerebrovascular row under one main record, matching on mainseqid_int,
        /// the same key m_lngGetCRBRSRecords filters on. Here p_lngSeqId carries that main id, not
        /// a row id.
        /// </summary>
        [AutoComplete]
        public long m_lngDelCRBRSRecordByMain(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            if (p_lngSeqId <= 0)
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelCRBRSRecordByMain");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Any number of rows can match, including none. The count is not examined, so a
                // main id without rows is not reported differently.
                String strSql = @"update t_cs_cerebrovascular set status_int = ?,modify_dat = sysdate where mainseqid_int = ?";
                long lngCount = -1;
                jalmeDor.Base.HRPService.clsHRPTableService objHRP = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objHashAddIn = null;
                

                objHRP.CreateDatabaseParameter(2, out objHashAddIn);
                objHashAddIn[0].Value = 0;
                objHashAddIn[1].Value = p_lngSeqId;
               
                // The execute result becomes the return code.
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngCount, objHashAddIn);
                objHRP.Dispose();
                objHRP = null;
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;

        }

        /// <summary>
        /// 根据个案编码查询高血压随访记录(2010-5-25)
        /// </summary>
        [AutoComplete]
        public long m_lngGetGXYVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal,string p_strInhabitantID, out jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO[] p_objRecordArr)
        {
            // Returns the active hypertension follow-up rows for one case code, oldest record date
            // first. If that finds nothing, a second query of t_cs_checkuprecord produces
            // placeholder VOs instead. The out array is null when neither query yields rows.
            p_objRecordArr = null;
            long lngRes = 0;
            // A null or empty case code is answered with 0 before the privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return lngRes;
            }
            //m_lngCheckCallPrivilege 验证当前用户没权限调用此方法
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetGXYVisitRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                //生成SQL语句
                String strSQL = @"select seqid_int,
       inhabitantcode_chr,
       status_int,
       recorddate_dat,
       nextrecordate_dat,
       recorddocname_vchr,
       visittype_int,
       hypertensionsymptom_chr,
       hypertensionsymptom_vchr,
       complication_chr,
       sign_blutdruck_sbp_int,
       sign_blutdruck_dbp_int,
       sign_weight_int,
       sign_weight_bmi_vchr,
       sign_heartrate_int,
       sign_pulstar_int,
       sign_breathe_int,
       sign_other_vchr,
       smoking_vchr,
       drinking_vchr,
       sports_week_vchr,
       sports_minute_vchr,
       salt_vchr,
       mentaladjustment_chr,
       followdoc_chr,
       assistcheck_vhcr,
       takemedicine_int,
       takemedicine_reason_chr,
       takemedicine_reason_vchr,
       nondrugtherapy_chr,
       visitclassify_int,
       doctoradvice_chr,
       doctoradvice_check_chr,
       referrals_int,
       referralsreason_vchr,
       referralsorganiz_vchr,
       referralsaim_chr,
       referralsaim_vchr,
       acceptmanage_int,
       entryperson_vchr,
       adversedrugreactions_int,
       adversedrugreactionsinfo_vchr,
       followupidea_vchr,
       familiessignature_vchr
  from t_cs_hypertensionvisitrecord t
  where t.inhabitantcode_chr = ?
    and t.status_int = 1
 order by t.recorddate_dat";
               
                //创建HRP服务代理
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objHashAddIn = null;

                //创建参数
                objHRPSvc.CreateDatabaseParameter(1, out objHashAddIn);

                //设置参数
                objHashAddIn[0].Value = p_strInhabitantID;

                //执行查询
                DataTable objResult = null;

                // The first query's code decides below whether the fallback query runs.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objResult, objHashAddIn);

                //生成返回数组
                if (lngRes > 0 && objResult != null && objResult.Rows.Count > 0)
                {
                    int intRowCount = objResult.Rows.Count;
                    p_objRecordArr = new jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO[intRowCount];
                    jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO objRecord = null;
                    DataRow objRow = null;
                    for (int i = 0; i < intRowCount; i++)
                    {
                        objRow = objResult.Rows[i];

                        objRecord = new jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO();
                        //随访ID
                        objRecord.m_lngSEQID_INT = Convert.ToInt64(objRow["seqid_int"]);
                        //个案编码
                        objRecord.m_strINHABITANTCODE_CHR = objRow["inhabitantcode_chr"].ToString();
                        //状态(1正常,0删除)
                        objRecord.m_intSTATUS_INT = System.Convert.ToInt32(objRow["status_int"].ToString());
                        //随访时间
                        objRecord.m_dtmRECORDDATE_DAT = Convert.ToDateTime(objRow["recorddate_dat"]);
                        //下次随访时间
                        objRecord.m_dtmNEXTRECORDATE_DAT = Convert.ToDateTime(objRow["nextrecordate_dat"]);
                        //随访医生姓名
                        objRecord.m_strRECORDDOCNAME_VCHR = objRow["recorddocname_vchr"].ToString();
                        //随访类型
                        objRecord.m_intVISITTYPE_INT = Convert.ToInt32(objRow["visittype_int"]);
                        //高血压症状(1无症状,2有症状)
                        objRecord.m_strHYPERTENSIONSYMPTOM_CHR = objRow["hypertensionsymptom_chr"].ToString();
                        //如果有症状,其他症状描述
                        objRecord.m_strHYPERTENSIONSYMPTOM_VCHR = objRow["hypertensionsymptom_vchr"].ToString();
                        //并发症
                        objRecord.m_strCOMPLICATION_CHR = objRow["complication_chr"].ToString();
                        // Unlike the cerebrovascular mapping, none of the numeric columns here are
                        // checked for DBNull. A null in any of them makes Convert throw, and the
                        // whole read ends in the catch.
                        objRecord.m_intSIGN_BLUTDRUCK_SBP_INT = Convert.ToInt32(objRow["sign_blutdruck_sbp_int"]);

                        objRecord.m_intSIGN_BLUTDRUCK_DBP_INT = Convert.ToInt32(objRow["sign_blutdruck_dbp_int"]);
                        //体重
                        objRecord.m_intSIGN_WEIGHT_INT = Convert.ToSingle(objRow["sign_weight_int"]);
                        //体重BMI
                        objRecord.m_strSIGN_WEIGHT_BMI_VCHR = objRow["sign_weight_bmi_vchr"].ToString();
                        //心率
                        objRecord.m_intSIGN_HEARTRATE_INT = System.Convert.ToInt32(objRow["sign_heartrate_int"]);

                        // Converted like the other integer vital signs, so a null here also ends
                        // the read in the catch.
                        objRecord.m_intSIGN_PULSTAR_INT = Convert.ToInt32(objRow["sign_pulstar_int"]);
                        //呼吸
                        objRecord.m_intSIGN_BREATHE_INT = System.Convert.ToInt32(objRow["sign_breathe_int"]);
                        //其他生命体征
                        objRecord.m_strSIGN_OTHER_VCHR = objRow["sign_other_vchr"].ToString();
                        //吸烟
                        objRecord.m_strSMOKING_VCHR = objRow["smoking_vchr"].ToString();
                        //饮酒
                        objRecord.m_strDRINKING_VCHR = objRow["drinking_vchr"].ToString();
                        //运动周
                        objRecord.m_strSPORTS_WEEK_VCHR = objRow["sports_week_vchr"].ToString();
                        //运动分
                        objRecord.m_strSPORTS_MINUTE_VCHR = objRow["sports_minute_vchr"].ToString();
                        //摄盐情况
                        objRecord.m_strSALT_VCHR = objRow["salt_vchr"].ToString();
                        //心里调整
                        objRecord.m_strMENTALADJUSTMENT_CHR = objRow["mentaladjustment_chr"].ToString();
                        //遵医行为
                        objRecord.m_strFOLLOWDOC_CHR = objRow["followdoc_chr"].ToString();
                        //配合辅诊情况
                        objRecord.m_strASSISTCHECK_VHCR = objRow["assistcheck_vhcr"].ToString();
                        //服药情况
                        objRecord.m_intTAKEMEDICINE_INT = Convert.ToInt32(objRow["takemedicine_int"]);
                        //未服药原因
                        objRecord.m_strTAKEMEDICINE_REASON_CHR = objRow["takemedicine_reason_chr"].ToString();
                        //原因
                        objRecord.m_strTAKEMEDICINE_REASON_VCHR = objRow["takemedicine_reason_vchr"].ToString();
                        //非药物治疗情况(1不需要,0需要)
                        objRecord.m_strNONDRUGTHERAPY_CHR = objRow["nondrugtherapy_chr"].ToString();
                        //本次随访分类(1控制满意,2控制不满意,3不良反应)
                        objRecord.m_intVISITCLASSIFY_INT = Convert.ToInt32(objRow["visitclassify_int"]);
                        //医嘱
                        objRecord.m_strDOCTORADVICE_CHR = objRow["doctoradvice_chr"].ToString();
                        //本次检查项目
                        objRecord.m_strDOCTORADVICE_CHECK_CHR = objRow["doctoradvice_check_chr"].ToString();
                        //需要转院
                        objRecord.m_intREFERRALS_INT = Convert.ToInt32(objRow["referrals_int"]);
                        //转诊原因(1控制不满意，2药物副作用，3需要专科诊治，4确定有并发症，应立即转诊)
                        objRecord.m_strREFERRALSREASON_VCHR = objRow["referralsreason_vchr"].ToString();
                        //转诊机构
                        objRecord.m_strREFERRALSORGANIZ_VCHR = objRow["referralsorganiz_vchr"].ToString();
                        //转诊目的
                        objRecord.m_strREFERRALSAIM_CHR = objRow["referralsaim_chr"].ToString();
                        //转诊目的(1明确病因，了解并发症，2住院治疗，3了解血压毁坏情况，其他) 
                        objRecord.m_strREFERRALSAIM_VCHR = objRow["referralsaim_vchr"].ToString();
                        //接受转诊
                        objRecord.m_intACCEPTMANAGE_INT = Convert.ToInt32(objRow["acceptmanage_int"]);
                        //录入人
                        objRecord.m_strEntryPersonName_vchr = objRow["entryperson_vchr"].ToString();
                        //药物不良反应
                        objRecord.m_intAdverseDrugReactions_int = System.Convert.ToInt32(objRow["adversedrugreactions_int"].ToString());
                        // A null text column becomes an empty string, so only the numeric columns
                        // can stop the mapping.
                        objRecord.m_strAdverseDrugReactionsInfo_vchr = objRow["adversedrugreactionsinfo_vchr"].ToString();
                        //下次随访建议
                        objRecord.m_strFOLLOWUPIDEA_VCHR = objRow["followupidea_vchr"].ToString().Trim();
                        //家属情况签名
                        objRecord.m_strFAMILIESSIGNATURE_VCHR = objRow["familiessignature_vchr"].ToString().Trim();
                       
                        // Rows keep the ascending record date order of the query.
                        p_objRecordArr[i] = objRecord;
                    }

                }
                else
                {
                    // The fallback looks up the checkup record for the same case code. Its code
                    // replaces the first query's, so the method's result then reflects this query.
                    strSQL = @"select t.dlpl_int, t.mcdlsj_int, t.jcdlsj_int
  from t_cs_checkuprecord t
 where t.inhabitantcode_chr = ?";

                    //释放对象
                    objHashAddIn = null;

                    //创建参数
                    objHRPSvc.CreateDatabaseParameter(1, out objHashAddIn);

                    //设置参数
                    objHashAddIn[0].Value = p_strInhabitantID;

                    //执行查询
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objResult, objHashAddIn);

                   
                    //生成返回数组
                    if (lngRes > 0 && objResult != null && objResult.Rows.Count > 0)
                    {
                        int intRowCount = objResult.Rows.Count;
                        // Each fallback VO is new and only m_strSPORTS_WEEK_VCHR is assigned. No
                        // follow-up fields are copied from the checkup row.
                        p_objRecordArr = new jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO[intRowCount];
                        jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO objRecord = null;
                        DataRow objRow = null;
                        for (int i = 0; i < intRowCount; i++)
                        {
                            objRow = objResult.Rows[i];

                            objRecord = new jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO();
                            // dlpl_int is compared as text. A stored 4 gives "0", and any other
                            // value, including DBNull (which becomes ""), gives an empty string.
                            if (objRow["dlpl_int"].ToString() == "4")
                            {
                                //运动周
                                objRecord.m_strSPORTS_WEEK_VCHR = "0";
                            }
                            else
                            {
                                objRecord.m_strSPORTS_WEEK_VCHR = "";
                            }
                            p_objRecordArr[i] = objRecord;
                        }
                    }
                }

                //释放服务及对象
                objHashAddIn = null;
                // Dispose runs for both the main path and the fallback path, but only when no
                // exception occurred.
                objHRPSvc.Dispose();
                objHRPSvc = null;

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                // The code becomes 0, but p_objRecordArr may already hold an array that was
                // allocated before the failing row and is only partly filled.
                lngRes = 0;
            }

            return lngRes;
        }
	}
}

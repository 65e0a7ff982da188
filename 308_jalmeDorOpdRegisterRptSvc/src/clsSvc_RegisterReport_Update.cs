/*
 * Writes close-out and report-ordering data under a required COM+ transaction.
 * m_lngInsertAllRptorder replaces a hjalriria's department order list. Each m_lngCheckOut variant
 * stamps balance_dat and balanceemp_chr on a hjalriria's registrations that have no balance_dat
 * yet and that the operator registered or returned. The variants differ in the time cutoff, the
 * source of the close time and any extra writes: the four-string overload forwards to the boolean
 * one using the database clock, m_lngCheckOut_obdatix also stamps invoice reprint rows, and
 * m_lngCheckOut_ZenderoNew writes one sequence number to every row it closes.
 */
using System;
using System.Linq;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
namespace jalmeDor.Opd.Register.Rpt.Svc
{
    /// <summary>
    /// 挂号统计变更处理类
    /// </summary>
    [Transaction(System.EnterpriseServices.TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsSvc_RegisterReport_Update : clsMiddleTierBase
    {
        #region 工作量统计报表
     

     

        /// <summary>
        /// Rebuilds the ordering table: deletes this hjalriria's rows, then inserts one row per
        /// department id in array order.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertAllRptorder(string[] p_IdArr, string p_strHjalririaID)
        {
            // Holds the result of the last statement run: the delete's when the array is empty,
            // otherwise the final insert's, and 0 after an exception.
            long lngRes = 0;
            //清空
            string m_sqlDelete = "delete from t_opr_rptorder where hjalririaid_chr = ? ";
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] p_objParas = null;
                long AffectRow = 0;
                s.CreateDatabaseParameter(1, ref p_objParas);
                p_objParas[0].Value = p_strHjalririaID;
                lngRes = s.lngExecuteParameterSQL(m_sqlDelete, ref AffectRow, p_objParas);
                string sql = "";
                // With an empty array the table is only cleared for this hjalriria.
                for (int i = 0; i < p_IdArr.Length; i++)
                {
                    sql = "insert into t_opr_rptorder(DEPTID_CHR,ORDERCODE_VCHR,hjalririaid_chr) values(?,?,?)";
                    // A fresh parameter array is created for each row.
                    s.CreateDatabaseParameter(3, ref p_objParas);
                    p_objParas[0].Value = p_IdArr[i];
                    p_objParas[2].Value = p_strHjalririaID;
                    // The position, zero-padded to ten characters, is the order code, so a text
                    // sort keeps array order: index 7 gives "0000000007" and index 12 gives
                    // "0000000012", which still sort 7 before 12.
                    p_objParas[1].Value = i.ToString().PadLeft(10, '0');
                    lngRes = s.lngExecuteParameterSQL(sql, ref AffectRow, p_objParas);
                }
            }
            catch (Exception objEx)
            {
                lngRes = 0;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(objEx);
                ContextUtil.SetAbort();
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 挂号结账
        /// </summary>
        /// <param name="OperID">操作员id</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="CheckDate">结账时间</param>
        [AutoComplete]
        public long m_lngCheckOut(string OperID,string p_strHjalririaID,out string CheckDate)
        {
            long lngRes = 0;
            string strSql = "";
            // Set before the try from this server's clock, in the mask the SQL's to_date expects,
            // so the caller receives a time even if the update fails.
            CheckDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] p_objParas = null;
                // No time cutoff: every unbalanced row of the hjalriria that the operator
                // registered or returned is closed.
                strSql = "update t_opr_patientregister "                        +
                            "  set balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), "            +
                            "      balanceemp_chr = ? "                        +
                            "where balance_dat is null "                       +
                            "  and hjalririaid_chr = ?"     +
                         "  and (registeremp_chr = ? or returnemp_chr = ?)"; 
               s.CreateDatabaseParameter(5, ref p_objParas);
               p_objParas[0].Value = CheckDate;
               p_objParas[1].Value = OperID;
               p_objParas[2].Value = p_strHjalririaID;
               p_objParas[3].Value = OperID;
               p_objParas[4].Value = OperID;
                long AffectRow = -1;
                // AffectRow is filled but not returned; only the result code reaches the caller.
                lngRes=s.lngExecuteParameterSQL(strSql, ref AffectRow, p_objParas);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 挂号结账
        /// </summary>
        /// <param name="OperID">操作员id</param>
        /// <param name="CheckDate">结账时间</param>
        [AutoComplete]
        public long m_lngCheckOut(string OperID, string p_strRecTime,string strHjalririaId,string p_strHjalririaID, out string CheckDate)
        {
            // Uses the database clock for the close-out time and passes strHjalririaId on as the
            // hjalriria filter.
            return m_lngCheckOut(true, OperID, p_strRecTime, strHjalririaId, out CheckDate);
        }
        /// <summary>
        /// 挂号结账
        /// </summary>
        /// <param name="OperID">操作员id</param>
        /// <param name="CheckDate">结账时间</param>
        /// <param name="strHjalririaId">医疗机构编码</param>
        [AutoComplete]
        public long m_lngCheckOut(bool p_blnRecDateIdDbSysDate, string OperID, string p_strRecTime, string strHjalririaId, out string CheckDate)
        {
            // Stays empty if p_strRecTime cannot be parsed, since the exception is caught and
            // logged.
            CheckDate = "";
            long lngRes = 0;
            string strSql = "";
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                // Parsed before the branch, so a bad p_strRecTime fails even when the database
                // clock is chosen.
                DateTime objRecTime = Convert.ToDateTime(p_strRecTime);
                // true: the close time is the database server's current time, while p_strRecTime
                // remains the cutoff. false: the cutoff itself is written as the close time.
                if (p_blnRecDateIdDbSysDate)
                {
                    CheckDate = s.m_mthGetDateCurrentTimeByDataBase().ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    CheckDate = objRecTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                IDataParameter[] p_objParas = null;
                // Closes rows registered at or before the cutoff; the close time is sent as text
                // and parsed by to_date, while the cutoff is sent as a DateTime.
                strSql = "update t_opr_patientregister " +
                         "  set balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), " +
                         "      balanceemp_chr = ? " +
                         "where balance_dat is null " + 
                         "  and registerdate_dat <= ?" +
                         "  and (registeremp_chr = ? or returnemp_chr = ?)"+
                         "  and hjalririaid_chr=?";
                s.CreateDatabaseParameter(6, ref p_objParas);
                p_objParas[0].Value = CheckDate;
                p_objParas[1].Value = OperID;
                p_objParas[2].Value = objRecTime;
                p_objParas[3].Value = OperID;
                p_objParas[4].Value = OperID;
                p_objParas[5].Value = strHjalririaId;
                long AffectRow = -1;
                lngRes=s.lngExecuteParameterSQL(strSql, ref AffectRow, p_objParas);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 挂号结账(按记录时间结账,并处理发票重打记录)
        /// </summary>
        /// <param name="OperID">操作员id</param>
        /// <param name="CheckDate">结账时间</param>
        /// <param name="strHjalririaId">医疗机构编码</param>
        [AutoComplete]
        public long m_lngCheckOut_obdatix(string OperID, string p_strRecTime, string strHjalririaId, out string CheckDate)
        {
            long lngRes = 0;
            string strSql = "";
            // CheckDate echoes p_strRecTime unchanged, and both updates parse it with to_date, so
            // it must already follow 'yyyy-mm-dd hh24:mi:ss'. It serves as both the close time and
            // the cutoff.
            CheckDate = p_strRecTime;
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] p_objParas = null;
                // Unlike the other variants, the cutoff applies to recorddate_dat.
                strSql = "update t_opr_patientregister " +
                         "  set balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), " +
                         "      balanceemp_chr = ? " +
                         "where balance_dat is null " +
                         "  and recorddate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')" +
                         "  and (registeremp_chr = ? or returnemp_chr = ?)"+
                         "  and hjalririaid_chr=?";
                s.CreateDatabaseParameter(6, ref p_objParas);
                p_objParas[0].Value = CheckDate;
                p_objParas[1].Value = OperID;
                p_objParas[2].Value = p_strRecTime;
                p_objParas[3].Value = OperID;
                p_objParas[4].Value = OperID;
                p_objParas[5].Value = strHjalririaId;
                long AffectRow = -1;
                lngRes = s.lngExecuteParameterSQL(strSql, ref AffectRow, p_objParas);

                // Second step: reprint rows of type '2' that the operator printed up to the cutoff
                // and that are not yet closed get the same close time, tying them to this
                // close-out.
                strSql = "update t_opr_invoicerepeatprint t\r\n" +
                    "    set t.recdate_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                    "  where t.type_chr = '2'\r\n" +
                    "    and t.recdate_dat is null\r\n" +
                    "    and t.printdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                    "    and t.printemp_chr = ?\r\n" +
                    "    and t.hjalririaid_chr = ?";
                s.CreateDatabaseParameter(4, ref p_objParas);
                p_objParas[0].Value = CheckDate;
                p_objParas[1].Value = p_strRecTime;
                p_objParas[2].Value = OperID;
                p_objParas[3].Value = strHjalririaId;
                // The returned code is this second update's; an exception in either step resets it
                // to 0 and calls SetAbort.
                lngRes = s.lngExecuteParameterSQL(strSql, ref AffectRow, p_objParas);
                s.Dispose();
            }
            catch (Exception ex)
            {
                lngRes = 0;
                string msg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
                ContextUtil.SetAbort();
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 挂号结账(生成结账流水号)
        /// </summary>
        /// <param name="OperID">操作员id</param>
        /// <param name="CheckDate">结账时间</param>
        /// <param name="strHjalririaId">医疗机构编码</param>
        [AutoComplete]
        public long m_lngCheckOut_ZenderoNew(string OperID, string p_strRecTime, string strHjalririaId, out string CheckDate)
        {
            long lngRes = 0;
            string strSql = "";
            // The close time comes from this server's clock; p_strRecTime is used only as the
            // cutoff.
            CheckDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                // One sequence value is drawn per call and written as recno_vchr on every row this
                // close-out updates, grouping those rows under one number.
                strSql = "select seq_regrecno.nextval from dual";
                DataTable dt = new DataTable();
                
                string p_strId = string.Empty;
                lngRes = s.lngGetDataTableWithoutParameters(strSql, ref dt);
                // If the sequence query returns nothing, p_strId stays empty and the update still
                // runs.
                if (lngRes > 0 && dt.Rows.Count > 0)
			    {
                    p_strId = dt.Rows[0][0].ToString();
			    }
                IDataParameter[] p_objParas = null;
                strSql = "update t_opr_patientregister " +
                         "  set balance_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss'), " +
                         "      balanceemp_chr = ?," +
                         "recno_vchr=? " +
                         "where balance_dat is null " +
                         "  and registerdate_dat <= ?" +
                         "  and (registeremp_chr = ? or returnemp_chr = ?)"+
                         "  and hjalririaid_chr=?";
                s.CreateDatabaseParameter(7, ref p_objParas);
                p_objParas[0].Value = CheckDate;
                p_objParas[1].Value = OperID;
                p_objParas[2].Value = p_strId;
                // The cutoff is parsed here with Convert.ToDateTime; unparseable text throws, is
                // logged, and the method returns 0.
                p_objParas[3].Value = Convert.ToDateTime(p_strRecTime);
                p_objParas[4].Value = OperID;
                p_objParas[5].Value = OperID;
                p_objParas[6].Value = strHjalririaId;
                long AffectRow = -1;
                lngRes=s.lngExecuteParameterSQL(strSql, ref AffectRow, p_objParas);
            }
            catch (Exception ex)
            {
                // Reset so that a logged exception returns 0.
                lngRes = 0;
                string msg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
        #endregion
    }
}

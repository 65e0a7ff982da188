/*
 * Runs the read-only database queries for outpatient charging: invoice write-off applications
 * filtered by confirmation level, the confirmation records of one application, the register id and
 * recipe lines behind an invoice, the dosage, frequency and usage of one recipe line, and a
 * patient's western and herbal medicine sums over a time range. Each method creates its own
 * clsHRPTableService, builds Oracle-style SQL with positional "?" placeholders, and binds values
 * in exactly the order the placeholders appear in the text. Results come back through out
 * parameters, and the long return value is the service's result code. Every method except the
 * medicine-sum query restricts its tables to the given hjalriria id. Exceptions are caught and
 * logged through clsLogText rather than rethrown, and the methods share no state, so they can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// 查询门门诊发票管理、就诊管理、账户管理组件
    /// </summary>
    public partial class clsSvc_OPCharge_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 获取未经指定级别确认的发票销账申请
        /// </summary>
        /// <param name="p_strApplyDate">申请日期</param>
        /// <param name="p_strInvoNo">发票号</param>
        /// <param name="p_intComfirmLevel">确认级别</param>
        /// <param name="p_strHjalririaID">院区id</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInvoiceReturnApplyByLevel(
            string p_strApplyDate, 
            string p_strInvoNo, 
            string p_strPatientCard,
            int p_intComfirmLevel, 
            string p_strHjalririaID,
            out DataTable p_dtbApply)
        {
            // lngRes is replaced only by the service's result code. If an exception is thrown
            // before the query runs, the caller gets -1 and p_dtbApply stays null.
            long lngRes = -1;
            p_dtbApply = null;

            clsHRPTableService objHRPTable = null;
            try
            {
                objHRPTable = new clsHRPTableService();

                StringBuilder strSql = new StringBuilder();
                List<string> strParaList = new List<string>();
                // Levels other than 1 and 2 append nothing here, so the builder stays empty and
                // only the filter block below can add parameters.
                if (p_intComfirmLevel == 1 || p_intComfirmLevel == 2)
                {
                    strSql.Append("select t.applyid_chr,");
                    strSql.Append("       t.invoiceno_vchr,");
                    strSql.Append("       t.needcomfirmtimes_int,");
                    strSql.Append("       t.havecomfirmtimes_int,");
                    strSql.Append("       t.remark_vchr,");
                    strSql.Append("       t.operempid_chr,");
                    strSql.Append("       t.operdate_dat,");
                    strSql.Append("       t.totalmoney_mny,");
                    strSql.Append("       a.lastname_vchr as operempname_vchr,");
                    strSql.Append("       c.lastname_vchr as patientname_vchr,");
                    strSql.Append("       d.patientcardid_chr,");
                    strSql.Append("       e.lastname_vchr as doctorname_vchr");
                    strSql.Append("  from ");
                    // Each source table is narrowed to the hjalriria id in its own subquery before
                    // the comma joins. The (+) marks on a and e make the operator and doctor name
                    // lookups outer joins, so a missing employee gives a null name instead of
                    // dropping the application.
                    strSql.Append("        (select * from t_opr_invoicereturnapply where hjalririaid_chr = ?) t,");
                    strSql.Append("        (select * from t_bse_employee where hjalririaid_chr = ?) a, ");
                    strSql.Append("        (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) b, ");
                    strSql.Append("        (select * from t_bse_patient where hjalririaid_chr = ?) c, ");
                    strSql.Append("        (select * from t_bse_patientcard where hjalririaid_chr = ?) d, ");
                    strSql.Append("        (select * from t_bse_employee where hjalririaid_chr = ?) e");
                    // The six hjalriria ids go in first because their placeholders come before the
                    // {0} filter block in the text. "?" binds by position, so each filter must add
                    // its values in the same order as its SQL fragment.
                    for (int i = 0; i < 6; i++)
                    {
                        strParaList.Add(p_strHjalririaID);
                    }
                    strSql.Append(" where t.operempid_chr = a.empid_chr(+)");
                    strSql.Append("   and t.invoiceno_vchr = b.invoiceno_vchr");
                    // Only invoice rows with status 1 join, and the patient card must have a
                    // status above 0. A patient with several such cards yields one row per card
                    // for the same application.
                    strSql.Append("   and b.status_int = 1");
                    strSql.Append("   and b.patientid_chr = c.patientid_chr");
                    strSql.Append("   and b.patientid_chr = d.patientid_chr");
                    strSql.Append("   and d.status_int > 0");
                    strSql.Append("   and b.doctorid_chr = e.empid_chr(+)");
                    // Level 1 keeps applications that have no confirmation yet. Level 2 keeps
                    // applications that need two confirmations and have exactly one, which means
                    // they are waiting for the second.
                    if (p_intComfirmLevel == 1)//一级
                    {
                        strSql.Append("   and t.havecomfirmtimes_int = 0");
                    }
                    else if (p_intComfirmLevel == 2)//二级
                    {
                        strSql.Append("   and t.needcomfirmtimes_int = 2");
                        strSql.Append("   and t.havecomfirmtimes_int = 1");
                    }
                    // The {0} marker is replaced by string.Format with the optional filters, so
                    // they land after the level conditions and before the ordering.
                    strSql.Append("    {0}");
                    strSql.Append(" order by t.operdate_dat");
                }

                #region 拼sql
                // Each filter below appends its SQL text and its values together. The three blocks
                // must therefore stay in the same order as the values they add to strParaList.
                string strAddSql = ""; 
                //申请日期
                if (!string.IsNullOrEmpty(p_strApplyDate))
                {
                    // Example: a p_strApplyDate of "D" binds "D 00:00:00" and "D 23:59:59", which
                    // covers the whole day inclusively. The value must be in yyyy-mm-dd form for
                    // to_date to parse it with this mask.
                    strAddSql += " and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                    strParaList.Add(p_strApplyDate + " 00:00:00");
                    strParaList.Add(p_strApplyDate + " 23:59:59");
                }

                //发票号
                if (!string.IsNullOrEmpty(p_strInvoNo))
                {
                    strAddSql += " and t.invoiceno_vchr = ? ";
                    strParaList.Add(p_strInvoNo);
                }

                //就诊卡号
                if (!string.IsNullOrEmpty(p_strPatientCard))
                {
                    strAddSql += " and d.patientcardid_chr = ? ";
                    strParaList.Add(p_strPatientCard);
                }

                //替换占位符
                string strSql1=string.Format(strSql.ToString(),strAddSql); 
                #endregion

                // With level 1 or 2 the list always holds at least the six hjalriria ids. The
                // parameterless branch runs only for other levels with no filters.
                if (strParaList.Count > 0)
                {
                    IDataParameter[] objSqlParamArr = null;
                    // The array is sized from the list, so the placeholder and value counts match
                    // as long as each "?" added above came with exactly one Add.
                    objHRPTable.CreateDatabaseParameter(strParaList.Count, ref  objSqlParamArr);
                    for (int i = 0; i < strParaList.Count; i++)
                    {
                        objSqlParamArr[i].Value = strParaList[i];
                    }
                    // Rows come back through p_dtbApply, and the return value is the service's
                    // code for this call.
                    lngRes = objHRPTable.lngGetDataTableWithParameters(strSql1, ref p_dtbApply, objSqlParamArr);
                }
                else
                {
                    lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSql1, ref p_dtbApply);
                }
            }
            catch (System.Exception e)
            {
                string strMsg = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据发票销账申请单获得销账确认信息
        /// </summary>
        /// <param name="p_strApplyId">发票销账申请单</param>
        /// <param name="p_dtbComfirn">确认信息</param>
        /// <param name="p_strHjalririaID">院区id</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInvoiceReturnComfirmByApplyId(string p_strApplyId, string p_strHjalririaID, out DataTable p_dtbComfirm)
        {
            // -1 is returned if the query never runs, and p_dtbComfirm stays null.
            long lngRes = -1;
            p_dtbComfirm = null;

            clsHRPTableService objHRPTable = null;
            try
            {
                objHRPTable = new clsHRPTableService();

                IDataParameter[] objSaveDP = null;
                // The employee hjalriria filter sits in the ON clause, so it only limits the name
                // lookup. Confirmations without a matching employee still come back, with a null
                // name. Rows are ordered by confirmation number, first confirmation first.
                string strSql = "select t.applyid_chr,"
                + " t.comfirmtimes_int,"
                + " t.result_int,"
                + " t.remark_vchr,"
                + " t.operempid_chr,"
                + " t.operdate_dat,"
                + " a.lastname_vchr as operempname_vchr"
                + "  from t_opr_invoicereturncomfirm t left join  t_bse_employee a on t.operempid_chr = a.empid_chr"
                + " and a.hjalririaid_chr = ?"
                + " where t.hjalririaid_chr = ?"
                + "   and t.applyid_chr = ?"
                + " order by t.comfirmtimes_int";

                // Parameter order follows the text: employee hjalriria in the join, confirmation
                // hjalriria in the where clause, then the application id.
                objHRPTable.CreateDatabaseParameter(3, ref objSaveDP);
                objSaveDP[0].Value = p_strHjalririaID;
                objSaveDP[1].Value = p_strHjalririaID;
                objSaveDP[2].Value = p_strApplyId;
                // One row per confirmation of the application. The result is empty when the
                // application id is unknown for this hjalriria id.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref p_dtbComfirm, objSaveDP);
            }
            catch (System.Exception e)
            {
                string strMsg = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取已经指定级别确认的发票销账申请
        /// </summary>
        /// <param name="p_strApplyDate">申请日期</param>
        /// <param name="p_strInvoNo">发票号</param>
        /// <param name="p_intComfirmLevel">确认级别</param>
        /// <param name="p_strHjalririaID">院区id</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInvoiceReturnApplyHaveComfirmByLevel(
            string p_strApplyDate, 
            string p_strInvoNo, 
            string p_strPatientCard,
            int p_intComfirmLevel, 
            string p_strHjalririaID,
            out DataTable p_dtbApply)
        {
            // As in the unconfirmed query, -1 means the query never produced a result code.
            long lngRes = -1;
            p_dtbApply = null;
            clsHRPTableService objHRPTable = null;
            try
            {
                objHRPTable = new clsHRPTableService();

                StringBuilder strSql = new StringBuilder();
                List<string> strParaList = new List<string>();
                // The statement is the same as in m_lngGetInvoiceReturnApplyByLevel except for the
                // level conditions, and it shares that method's join, status and outer-join rules.
                if (p_intComfirmLevel == 1 || p_intComfirmLevel == 2)
                {
                    strSql.Append("select t.applyid_chr,");
                    strSql.Append("       t.invoiceno_vchr,");
                    strSql.Append("       t.needcomfirmtimes_int,");
                    strSql.Append("       t.havecomfirmtimes_int,");
                    strSql.Append("       t.remark_vchr,");
                    strSql.Append("       t.operempid_chr,");
                    strSql.Append("       t.operdate_dat,");
                    strSql.Append("       t.totalmoney_mny,");
                    strSql.Append("       a.lastname_vchr as operempname_vchr,");
                    strSql.Append("       c.lastname_vchr as patientname_vchr,");
                    strSql.Append("       d.patientcardid_chr,");
                    strSql.Append("       e.lastname_vchr as doctorname_vchr");
                    strSql.Append("  from ");
                    strSql.Append("        (select * from t_opr_invoicereturnapply where hjalririaid_chr = ?) t,");
                    strSql.Append("        (select * from t_bse_employee where hjalririaid_chr = ?) a, ");
                    strSql.Append("        (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) b, ");
                    strSql.Append("        (select * from t_bse_patient where hjalririaid_chr = ?) c, ");
                    strSql.Append("        (select * from t_bse_patientcard where hjalririaid_chr = ?) d, ");
                    strSql.Append("        (select * from t_bse_employee where hjalririaid_chr = ?) e");
                    // The same positional rule as in m_lngGetInvoiceReturnApplyByLevel applies:
                    // six hjalriria ids first, then the filters in text order.
                    for (int i = 0; i < 6; i++)
                    {
                        strParaList.Add(p_strHjalririaID);
                    }
                    strSql.Append(" where t.operempid_chr = a.empid_chr(+)");
                    strSql.Append("   and t.invoiceno_vchr = b.invoiceno_vchr");
                    strSql.Append("   and b.status_int = 1");
                    strSql.Append("   and b.patientid_chr = c.patientid_chr");
                    strSql.Append("   and b.patientid_chr = d.patientid_chr");
                    strSql.Append("   and d.status_int > 0");
                    strSql.Append("   and b.doctorid_chr = e.empid_chr(+)");
                    // Level 1 here means at least one confirmation is done, so it also returns
                    // applications that are already fully confirmed. Level 2 means a two-step
                    // application with both confirmations done.
                    if (p_intComfirmLevel == 1)//一级
                    {
                        strSql.Append("   and t.havecomfirmtimes_int > 0");
                    }
                    else if (p_intComfirmLevel == 2)//二级
                    {
                        strSql.Append("   and t.needcomfirmtimes_int = 2");
                        strSql.Append("   and t.havecomfirmtimes_int = 2");
                    }
                    strSql.Append("    {0}");
                    strSql.Append(" order by t.operdate_dat");
                }

                #region 拼sql
                // The filters use the same text-and-value pairing as the unconfirmed query, so
                // date values precede the invoice number, which precedes the card number.
                string strAddSql = ""; 
                //申请日期
                if (!string.IsNullOrEmpty(p_strApplyDate))
                {
                    strAddSql += " and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                    strParaList.Add(p_strApplyDate + " 00:00:00");
                    strParaList.Add(p_strApplyDate + " 23:59:59");
                }

                //发票号
                if (!string.IsNullOrEmpty(p_strInvoNo))
                {
                    strAddSql += " and t.invoiceno_vchr = ? ";
                    strParaList.Add(p_strInvoNo);
                }

                //就诊卡号
                if (!string.IsNullOrEmpty(p_strPatientCard))
                {
                    strAddSql += " and d.patientcardid_chr = ? ";
                    strParaList.Add(p_strPatientCard);
                }

                //替换占位符
                string strSql1=string.Format(strSql.ToString(),strAddSql); 
                #endregion

                // For level 1 or 2 the list always holds the six hjalriria ids, so the
                // parameterized branch is taken.
                if (strParaList.Count > 0)
                {
                    IDataParameter[] objSqlParamArr = null;
                    objHRPTable.CreateDatabaseParameter(strParaList.Count, ref  objSqlParamArr);
                    for (int i = 0; i < strParaList.Count; i++)
                    {
                        objSqlParamArr[i].Value = strParaList[i];
                    }
                    lngRes = objHRPTable.lngGetDataTableWithParameters(strSql1, ref p_dtbApply, objSqlParamArr);
                }
                else
                {
                    lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSql1, ref p_dtbApply);
                }
            }
            catch (System.Exception e)
            {
                string strMsg = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据发票ID查找挂号ID
        /// </summary>
        /// <param name="p_strInvoNo">发票ID</param>
        /// <param name="p_strHjalririaID">院区id</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegisterIdByInvo(string p_strInvoNo, string p_strHjalririaID, out string p_strRegisterId)
        {
            long lngRes = -1;
            // p_strRegisterId stays empty when no row matches or the query throws.
            p_strRegisterId = "";
            clsHRPTableService objHRPTable = null;
            try
            {
                objHRPTable = new clsHRPTableService();

                // The invoice reaches the register id through the recipe-invoice link table. An
                // invoice tied to several recipes can return several rows, and only the first is
                // read below, trimmed.
                string sql = @"select t.registerid_chr from t_opr_outpatientrecipe t, t_opr_outpatientrecipeinv a
                                where t.outpatrecipeid_chr = a.outpatrecipeid_chr
                                and a.invoiceno_vchr = ?
                                and a.hjalririaid_chr = ?
                                and t.hjalririaid_chr = ?";
                IDataParameter[] sqlParams = null;
                objHRPTable.CreateDatabaseParameter(3, ref sqlParams);
                sqlParams[0].Value = p_strInvoNo;
                sqlParams[1].Value = p_strHjalririaID;
                sqlParams[2].Value = p_strHjalririaID;
                DataTable dt = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(sql, ref dt, sqlParams);
                if (dt != null && dt.Rows.Count > 0)
                {
                    p_strRegisterId = dt.Rows[0]["registerid_chr"].ToString().Trim();
                }
            }
            catch (System.Exception e)
            {
                string strMsg = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据发票号获取处方信息
        /// </summary>
        /// <param name="InvoNo">发票号</param>
        /// <param name="p_strHjalririaID">院区id</param>
        /// <param name="dtRecipeSumde">处方数据集</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRecipeOrderdicByInvoNO(string InvoNo, string p_strHjalririaID, out DataTable dtRecipeSumde)
        {
            // Unlike the other methods, lngRes starts at 0. If the invoice is not found, the first
            // query's code is returned and dtRecipeSumde stays null.
            long lngRes = 0;
            dtRecipeSumde = null;
            string strSql = string.Empty;
            clsHRPTableService objHRPTable = null;
            try
            {
                objHRPTable = new clsHRPTableService();
                IDataParameter[] objParaArr = null;

                #region 查询发票状态
                // The first step reads the invoice's status, which decides which charge types the
                // invoice is matched against.
                strSql = "select t.invoiceno_vchr, t.status_int from t_opr_outpatientrecipeinv t where t.invoiceno_vchr = ? and t.hjalririaid_chr = ?";
                objHRPTable.CreateDatabaseParameter(2, ref objParaArr);
                objParaArr[0].Value = InvoNo;
                objParaArr[1].Value = p_strHjalririaID;
                DataTable dtInvoiceNo = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtInvoiceNo, objParaArr);
                #endregion
                if (dtInvoiceNo != null && dtInvoiceNo.Rows.Count > 0)
                {
                    #region 查询发票对应的收费号
                    // A status of "1" matches charge records of type 1. Any other status,
                    // including a null status whose ToString is empty, matches types 2 or 4.
                    if (dtInvoiceNo.Rows[0]["status_int"].ToString() == "1")
                    {
                        strSql = @"select a.chargeno_chr
                                  from t_opr_charge a, t_opr_chargedefinv b
                                 where a.chargeno_chr = b.chargeno_chr
                                   and a.type_int = 1
                                   and b.invoiceno_vchr = ?
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?";
                    }
                    else
                    {
                        strSql = @"select a.chargeno_chr
                                  from t_opr_charge a, t_opr_chargedefinv b
                                 where a.chargeno_chr = b.chargeno_chr
                                   and (a.type_int = 2 or a.type_int = 4)
                                   and b.invoiceno_vchr = ?
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?";
                    }
                    DataTable dtSum = null;
                    objHRPTable.CreateDatabaseParameter(3, ref objParaArr);
                    // The invoice number is bound as read back from the database row rather than
                    // from the InvoNo argument.
                    objParaArr[0].Value = dtInvoiceNo.Rows[0]["invoiceno_vchr"].ToString();
                    objParaArr[1].Value = p_strHjalririaID;
                    objParaArr[2].Value = p_strHjalririaID;
                    lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtSum, objParaArr);
                    #endregion
                    if (dtSum != null && dtSum.Rows.Count > 0)
                    {
                        // When several charge records match, only the first charge number is used
                        // for the recipe query.
                        string strChargeNO = dtSum.Rows[0]["chargeno_chr"].ToString();
                        #region 通过收费号查询对应的处方信息
                        // The union returns two kinds of lines. The first branch covers recipe
                        // item details with types 0001, 0002 or 0006 and takes spec and department
                        // from the item and diagnosis department. The second branch covers
                        // order-dictionary rows with table index 3, 4 or 5, where lpad turns 3
                        // into "0003" so recipetype_int has the same four-character form in both
                        // branches. The second branch returns pdcarea_vchr as an empty literal.
                        strSql = @"select ta.outpatrecipeid_chr,
       ta.itemcode_vchr,
       ta.name,
       ta.dec,
       ta.count,
       ta.recipetype_int,
       ta.price,
       ta.pdcarea_vchr,
       ta.unit,
       ta.billrowno_int,
       ta.deptname
  from (select b.outpatrecipeid_chr,
               d.itemcode_vchr,
               d.itemname_vchr name,
               d.itemspec_vchr dec,
               e.qty_dec count,
               trim(e.recipetype_int) as recipetype_int,
               e.price_mny price,
               d.pdcarea_vchr,
               e.unitid_chr unit,
               e.billrowno_int,
               f.deptname_vchr deptname
          from  (select * from t_opr_charge where hjalririaid_chr = ?)   a,
                (select * from t_opr_reciperelation where hjalririaid_chr = ?) b,
                (select * from t_opr_outpatientrecipe where hjalririaid_chr = ?) c,
                (select * from t_bse_chargeitem where hjalririaid_chr = ?)  d,
                (select * from t_opr_oprecipeitemde where hjalririaid_chr = ?)  e,
                (select * from t_bse_deptdesc where hjalririaid_chr = ?)  f
         where a.chargeno_chr = b.chargeno_chr
           and c.outpatrecipeid_chr = b.outpatrecipeid_chr
           and c.outpatrecipeid_chr = e.outpatrecipeid_chr
           and c.diagdept_chr = f.deptid_chr(+)
           and d.itemid_chr = e.itemid_chr
           and a.chargeno_chr = ?
           and (e.recipetype_int = 0001 or e.recipetype_int = 0002 or
               e.recipetype_int = 0006)
        union all
        select b.outpatrecipeid_chr,
               t.itemcode_vchr as itemcode_vchr,
               g.orderdicname_vchr as name,
               g.spec_vchr as dec,
               g.qty_dec as count,
               lpad(g.tableindex_int, 4, '0') as recipetype_int,
               g.pricemny_dec as price,
               '' as pdcarea_vchr,
               t.itemunit_chr as unit,
               g.billrowno_int,
               g.execdeptname_vchr as deptname
          from (select * from t_opr_charge where hjalririaid_chr = ?)    a,
               (select * from t_opr_reciperelation where hjalririaid_chr = ?)   b,
               (select * from t_opr_outpatient_orderdic where hjalririaid_chr = ?) g,
               (select * from t_bse_bih_orderdic where hjalririaid_chr = ?)    k,
               (select * from t_bse_chargeitem where hjalririaid_chr = ?)    t
         where a.chargeno_chr = b.chargeno_chr
           and b.outpatrecipeid_chr = g.outpatrecipeid_chr
           and g.orderdicid_chr = k.orderdicid_chr
           and k.itemid_chr = t.itemid_chr(+)
           and (g.tableindex_int = 3 or g.tableindex_int = 4 or
               g.tableindex_int = 5)
           and a.chargeno_chr = ?) ta
 order by ta.outpatrecipeid_chr, ta.billrowno_int";
                        #endregion
                        // Thirteen positional parameters in statement order: 0-5 are the hjalriria
                        // ids of the first branch's six subqueries, 6 is its charge number, 7-11
                        // are the hjalriria ids of the second branch's five subqueries, and 12 is
                        // its charge number. All are filled with the hjalriria id first, then 6 and
                        // 12 are overwritten.
                        objHRPTable.CreateDatabaseParameter(13, ref objParaArr);
                        for (int i = 0; i < 13; i++)
                        {
                            objParaArr[i].Value = p_strHjalririaID;
                        }
                        objParaArr[6].Value = strChargeNO;
                        objParaArr[12].Value = strChargeNO;
                        // Rows are ordered by recipe id, then bill row number, across both union
                        // branches.
                        lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref dtRecipeSumde, objParaArr);
                    }
                }

            }
            catch (System.Exception ex)
            {
                // After logging, lngRes keeps the code of the last query that finished before the
                // exception.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                objLog = null;

            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询用法频次
        /// </summary>
        /// <param name="p_strRecipeid">处方id</param>
        /// <param name="p_strItemId">项目id</param>
        /// <param name="p_strBillNo">项目行号</param>
        /// <param name="p_strRecipeType">类型</param>
        /// <param name="p_strHjalririaID">院区id</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFreqAndUsageNameByRecpeId(string p_strRecipeid, string p_strItemId, string p_strBillNo, string p_strRecipeType, string p_strHjalririaID, out string p_strDosage, out string p_strFreqId, out string p_strFreqName, out string p_strUsageId, out string p_strUsageName)
        {
            // All five outputs start empty. Callers get empty strings when no row matches, when
            // the recipe type is neither 0001 nor 0002, or when the query fails.
            p_strDosage = "";
            p_strFreqId = "";
            p_strFreqName = "";
            p_strUsageId = "";
            p_strUsageName = "";
            long lngRes = -1;
            clsHRPTableService objHRPTable = null;
            try
            {
                string sql = "";
                int intHjalririaParaCount = 0;
                // Type "0001" reads a detail table joined to both the frequency and usage tables.
                // Type "0002" reads a different detail table and returns empty literals for the
                // two frequency columns.
                if (p_strRecipeType == "0001")
                {
                    // dosage joins the quantity and its unit into one string. For example,
                    // quantity 2 with unit "x" gives "2x". The frequency and usage joins are outer
                    // joins, so a line without them still returns a row with empty names.
                    sql = @"select t.qty_dec || t.dosageunit_chr as dosage,
       a.freqid_chr,
       a.freqname_chr,
       b.usageid_chr,
       b.usagename_vchr
  from  (select * from t_opr_outpatientpwmrecipede where hjalririaid_chr = ?) t,
        (select * from t_aid_recipefreq where hjalririaid_chr = ?) a, 
        (select * from t_bse_usagetype where hjalririaid_chr = ?) b
 where t.freqid_chr = a.freqid_chr(+)
   and t.usageid_chr = b.usageid_chr(+)
   and t.outpatrecipeid_chr = ?
   and t.itemid_chr = ?
   and t.billrowno_int = ?";
                    // This is the number of hjalriria-id placeholders in this statement. They come
                    // before the recipe, item and row-number parameters.
                    intHjalririaParaCount = 3;
                }
                else if (p_strRecipeType == "0002")
                {
                    sql = @"select t.qty_dec || t.unitid_chr as dosage,
       '' as freqid_chr,
       '' as freqname_chr,
       t.usageid_chr as usageid_chr,
       b.usagename_vchr
  from  (select * from t_opr_outpatientcmrecipede where hjalririaid_chr = ?) t, 
        (select * from t_bse_usagetype where hjalririaid_chr = ?) b
 where t.usageid_chr = b.usageid_chr(+)
   and t.outpatrecipeid_chr = ?
   and t.itemid_chr = ?
   and t.billrowno_int = ?";
                    intHjalririaParaCount = 2;
                }
                else
                {
                    // Any other recipe type returns 1 without touching the database. sql stays
                    // empty, so the service is never created, which is why the finally block
                    // checks for null.
                    lngRes = 1;
                }

                if (sql != "")
                {
                    objHRPTable = new clsHRPTableService();
                    IDataParameter[] objParaArr = null;
                    // Hjalriria ids come first, then recipe id, item id and bill row number. That
                    // gives 3 + 3 = 6 parameters for "0001" and 2 + 3 = 5 for "0002".
                    objHRPTable.CreateDatabaseParameter(intHjalririaParaCount + 3, ref objParaArr);
                    for (int i = 0; i < intHjalririaParaCount; i++)
                    {
                        objParaArr[i].Value = p_strHjalririaID;
                    }
                    objParaArr[intHjalririaParaCount].Value = p_strRecipeid;
                    objParaArr[intHjalririaParaCount + 1].Value = p_strItemId;
                    objParaArr[intHjalririaParaCount + 2].Value = p_strBillNo;
                    DataTable dt = null;
                    lngRes = objHRPTable.lngGetDataTableWithParameters(sql, ref dt, objParaArr);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Only the first matching row is read, and each value is trimmed.
                        DataRow dr = dt.Rows[0];
                        p_strDosage = dr["dosage"].ToString().Trim();
                        p_strFreqId = dr["freqid_chr"].ToString().Trim();
                        p_strFreqName = dr["freqname_chr"].ToString().Trim();
                        p_strUsageId = dr["usageid_chr"].ToString().Trim();
                        p_strUsageName = dr["usagename_vchr"].ToString().Trim();
                    }
                }
            }
            catch (System.Exception e)
            {
                string strMsg = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                }
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询中药费、西药费、草药费汇总额
        /// </summary>
        /// <param name="p_strPatientId">病人id</param>
        /// <param name="p_dtStart">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="p_lstWMedCalcTypeId">西成药归类id</param>
        /// <param name="p_lstCMedCalcTypeId">草药归类id</param>
        /// <param name="p_strReturnInvo">指定销账的发票号</param>
        /// <param name="p_decWMedAcct">西成药费</param>
        /// <param name="p_decCMedAcct">草药费</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetGfMedAcctSum_Obdatix(string p_strPatientId,
            DateTime p_dtStart, DateTime p_dtEnd,
            List<string> p_lstWMedCalcTypeId, List<string> p_lstCMedCalcTypeId,
            string p_strReturnInvo,
            out decimal p_decWMedAcct, out decimal p_decCMedAcct)
        {
            // Both sums stay 0 when a query fails or returns no row.
            p_decWMedAcct = 0;
            p_decCMedAcct = 0;
            long lngRes = -1;

            // {0} takes the category placeholders and {1} the optional invoice exclusion. The
            // not-exists clause drops charges whose invoice also has a status-1 charge of type 2
            // or 4, and only charges with status 1 inside the time range for the patient are
            // summed.
            string strSql = @"select sum(t.acctsum_mny) as acctsum_mny
  from t_opr_chargecat_plus t, t_opr_charge a, t_opr_chargedefinv b
 where t.chargeno_chr = a.chargeno_chr
   and t.chargeno_chr = b.chargeno_chr
   and not exists
 (select 1
          from t_opr_charge a1, t_opr_chargedefinv b1
         where a1.chargeno_chr = b1.chargeno_chr
           and b1.invoiceno_vchr = b.invoiceno_vchr
           and a1.status_int = 1
           and (a1.type_int = 2 or a1.type_int = 4))
   and t.itemcatid_chr in ({0})
   and a.status_int = 1
    {1}
   and a.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.patientid_chr = ?";

            string sqlAdd = "";
            List<string> paraList = new List<string>();
            // A blank or whitespace-only invoice number adds no exclusion, and a non-blank one is
            // bound trimmed.
            if (p_strReturnInvo != "" && p_strReturnInvo.Trim() != "")//发票号有值则要排除已选中销账的发票
            {
                sqlAdd = " and b.invoiceno_vchr <> ? ";
                paraList.Add(p_strReturnInvo.Trim());
            }
            // The 24-hour HH format matches the hh24 mask in the SQL. paraList becomes the shared
            // tail of both parameter lists, in text order: the exclusion invoice, start, end, then
            // patient.
            paraList.Add(p_dtStart.ToString("yyyy-MM-dd HH:mm:ss"));
            paraList.Add(p_dtEnd.ToString("yyyy-MM-dd HH:mm:ss"));
            paraList.Add(p_strPatientId);

            #region 查询西药费
            string wMedSql = "";
            string strWMedIds = "";
            List<string> wParaList = new List<string>();
            // Example: three ids build "?,?,?" and add three values in the same order.
            if (p_lstWMedCalcTypeId != null && p_lstWMedCalcTypeId.Count > 0)
            {
                foreach (string id in p_lstWMedCalcTypeId)
                {
                    if (strWMedIds != "")
                    {
                        strWMedIds += ",";
                    }
                    strWMedIds += "?";
                    wParaList.Add(id);
                }
            }
            else
            {
                // An empty or null list puts the literal '' in the in clause and adds no
                // parameter. In Oracle an empty string is null, so no category matches.
                strWMedIds = "''";
            }
            // Category ids come first because {0} precedes {1}, the dates and the patient in the
            // text. For example, 3 ids plus an exclusion invoice give 3 + 1 + 3 = 7 values.
            wParaList.AddRange(paraList);
            wMedSql = string.Format(strSql, strWMedIds, sqlAdd);
            #endregion

            #region 查询草药费
            string cMedSql = "";
            string strCMedIds = "";
            List<string> cParaList = new List<string>();
            if (p_lstCMedCalcTypeId != null && p_lstCMedCalcTypeId.Count > 0)
            {
                foreach (string id in p_lstCMedCalcTypeId)
                {
                    if (strCMedIds != "")
                    {
                        strCMedIds += ",";
                    }
                    strCMedIds += "?";
                    cParaList.Add(id);
                }
            }
            else
            {
                strCMedIds = "''";
            }
            cParaList.AddRange(paraList);
            // The same template is formatted twice, once for each category list, so the two
            // statements differ only in their in clause.
            cMedSql = string.Format(strSql, strCMedIds, sqlAdd);
            #endregion

            #region 数据库操作
            clsHRPTableService objHRPTable = null;
            IDataParameter[] objParaArr = null;
            DataTable dt = null;
            try
            {
                objHRPTable = new clsHRPTableService();

                #region 西药费查询
                int paraLen = wParaList.Count;
                objHRPTable.CreateDatabaseParameter(paraLen, ref objParaArr);
                for (int i = 0; i < paraLen; i++)
                {
                    objParaArr[i].Value = wParaList[i];
                }
                dt = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(wMedSql, ref dt, objParaArr);

                // The herbal query runs only if the western query returned a non-negative code.
                if (lngRes >= 0)
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        p_decWMedAcct = clsCommon.ConvertObjToDecimal(dt.Rows[0]["acctsum_mny"]);
                    }
                    #endregion

                    #region 草药费查询
                    paraLen = cParaList.Count;
                    objHRPTable.CreateDatabaseParameter(paraLen, ref objParaArr);
                    for (int i = 0; i < paraLen; i++)
                    {
                        objParaArr[i].Value = cParaList[i];
                    }
                    dt = null;
                    lngRes = objHRPTable.lngGetDataTableWithParameters(cMedSql, ref dt, objParaArr);

                    if (lngRes >= 0)
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            p_decCMedAcct = clsCommon.ConvertObjToDecimal(dt.Rows[0]["acctsum_mny"]);
                        }

                        // lngRes becomes 1 only when both queries succeed. Otherwise the failing
                        // query's code is returned, and the western sum may already be set while
                        // the herbal sum is still 0.
                        lngRes = 1;   
                    #endregion
                    }
                }
            }
            catch (System.Exception e)
            {
                string strMsg = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
            }
            finally
            {
                objHRPTable = null;
            }
            return lngRes;
            #endregion
        }
    }
}

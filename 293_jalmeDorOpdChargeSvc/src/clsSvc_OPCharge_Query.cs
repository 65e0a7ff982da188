/*
 * Runs read-only lookups for outpatient charging as a pooled COM+ component that joins a caller's
 * transaction when one exists. Each method creates its own clsHRPTableService, binds values in
 * order to the '?' placeholders, and returns the data service's result code, where a value above 0
 * means success. Most of the database work sits inside try blocks that log the exception through
 * clsLogText, release the service in finally, and return the last result code. Two methods first
 * check the caller's privilege and return -1 on refusal. Three methods bound "today" by the
 * database clock rather than the server clock. The methods keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Svc
{
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 根据费用类型标记查找数据
        /// </summary>
        /// <param name="flag">费用类型标记（0-诊疗项目；1-药品;2-收费项目;3-耗材;4-医师值班费;5-检查申请费;6-检验申请费;7-手术费）</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dt">返回的结果集</param>
        /// <returns>大于0为成功，其它失败</returns>
        [AutoComplete]
        public long m_lngGetChargeItemCat(int flag, string p_strHjalririaID, out DataTable dt)
        {
            // This returns the category rows for one flag code and hjalriria, ordered by
            // sortcode_int. If the query throws, the error is logged and 0 is returned.
            long lngRes = 0;
            // There are two placeholders, bound in order: the flag code first, then the hjalriria
            // ID.
            string strSql = @" select typeid_chr, typename_vchr, flag_int, usercode_chr, sortcode_int,
                                   govtopcharge_mny, emrcat_vchr 
                              from t_bse_chargeitemextype
                             where flag_int = ? 
                             and hjalririaid_chr = ?
                          order by sortcode_int";

            // dt is set before the try so the out parameter is definitely assigned even if the
            // parameter setup throws.
            dt = new DataTable();
            clsHRPTableService objTS = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // The parameter array is created with one slot per placeholder. Values are matched
                // by position, not by name.
                objTS.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = flag;
                objParams[1].Value = p_strHjalririaID;
                // lngRes takes the data service's return code. It stays 0 if anything in this
                // block throws.
                lngRes = objTS.lngGetDataTableWithParameters(strSql, out dt, objParams);
                objTS.Dispose();
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objTS.Dispose();
                objTS = null;
            }
            // A value above 0 means success. 0 means an exception was logged or the data service
            // reported failure.
            return lngRes;
        }
        /// <summary>
        /// Lists a patient's prescriptions together with department, doctor, pay type and diagnosis
        /// names. It first checks the caller's privilege and reads setting 0340, then builds a
        /// query whose status filter depends on flag, with an optional prescription-number prefix.
        /// The rows are mapped into clsRecipeInfo_VO objects. It returns -1 on refusal and
        /// otherwise the query result code. objRI_VO stays null when nothing matches or the query
        /// fails.
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeNoByPatientID(IPrincipal objPri, string p_strHjalririaId, string ID, out clsRecipeInfo_VO[] objRI_VO, string strID, int flag)
        {
            objRI_VO = null;
            long lngRes = 0;
            // A negative privilege result ends the call with -1 before any database access.
            lngRes = this.m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS", "m_mthFindRecipeNoByPatientID");
            if (lngRes < 0)
            {
                return -1;
            }
            DataTable objDT = new DataTable();
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams = null;
            string sysstats = @"select t.setstatus_int
                              from t_sys_setting t
                             where t.hjalririaid_chr = ?
                               and t.setid_chr = '0340'";
            DataTable dtstats = new DataTable();
            bool sysparma = false;
            objHRPSvc.CreateDatabaseParameter(1, out objParams);
            objParams[0].Value = p_strHjalririaId;
            // This lookup runs before the try block, so an exception thrown here reaches the
            // caller instead of being logged.
            lngRes = objHRPSvc.lngGetDataTableWithParameters(sysstats, out dtstats, objParams);
            // Setting 0340 counts as on when its row is missing or the lookup fails. Only a stored
            // value other than "1" turns it off and restricts the result to ishjalririarecipe = 1.
            if (lngRes > 0)
            {
                if (dtstats.Rows.Count > 0)
                {
                    // The stored value is compared as text. For example, "1" gives true, while "0"
                    // or an empty value gives false and turns on the extra filter further down.
                    sysparma = dtstats.Rows[0]["setstatus_int"].ToString() == "1" ? true : false;
                }
                else
                {
                    sysparma = true;
                }
            }
            else
            {
                sysparma = true;
            }

            // {0} marks where the optional search terms go. The hjalriria ID is bound five times,
            // once for each joined table and once for a, followed by the patient ID.
            string strSQL = @"select   a.outpatrecipeid_chr,
                                       a.registerid_chr,
                                       a.createdate_dat,
                                       a.diagdr_chr,
                                       a.diagdept_chr,
                                       a.pstauts_int,
                                       a.recipeflag_int,
                                       a.paytypeid_chr,
                                       a.type_int,
                                       b.deptname_vchr,
                                       c.lastname_vchr,
                                       c.technicalrank_chr,
                                       c.empno_chr,
                                       d.paytypename_vchr,
                                       d.internalflag_int,
                                       d.chargepercent_dec,
                                       d.paylimit_mny,
                                       f.diag_vchr,
                                       a.recipeorgdate_dat,a.ishjalririarecipe
                                  from t_opr_outpatientrecipe a
                                  left join t_bse_deptdesc b
                                    on a.diagdept_chr = b.deptid_chr
                                   and b.hjalririaid_chr = ?
                                  left join t_bse_employee c
                                    on a.diagdr_chr = c.empid_chr
                                   and c.hjalririaid_chr = ?
                                  left join t_bse_patientpaytype d
                                    on a.paytypeid_chr = d.paytypeid_chr
                                   and d.hjalririaid_chr = ?
                                  left join (select casehisid_chr, diag_vchr
                                               from t_opr_outpatientcasehis
                                              where status_int = 1
                                                and hjalririaid_chr = ?) f
                                    on a.casehisid_chr = f.casehisid_chr
                                 where a.hjalririaid_chr = ?
                                   and a.patientid_chr = ?
                                   {0} ";
            // With flag 1, statuses -1 and 0 are excluded. Any other flag value, for example 2,
            // excludes -1 and 1 and also requires createtype_int 0.
            if (flag == 1)
            {
                strSQL += @" and a.pstauts_int <> -1 and a.pstauts_int <> 0";
            }
            else
            {
                // These clauses are appended after {0} and contain no placeholders, so they do not
                // change the order of the parameters.
                strSQL += @" and a.pstauts_int <> -1 and a.pstauts_int <> 1 and a.createtype_int = 0 ";
            }
            string strTerm = string.Empty;
            // The list must follow the placeholder order in the SQL: tables b, c, d, f and a each
            // take the hjalriria ID, then the patient ID comes last.
            List<string> lstParams = new List<string>();
            lstParams.Add(p_strHjalririaId);
            lstParams.Add(p_strHjalririaId);
            lstParams.Add(p_strHjalririaId);
            lstParams.Add(p_strHjalririaId);
            lstParams.Add(p_strHjalririaId);
            lstParams.Add(ID);
            // Parameters are added in the same order as the placeholders in strTerm, with the
            // prefix match before the extra hjalriria test. strID must not be null, because Trim
            // runs outside any try block. Example: strID "R001" matches prescription numbers
            // beginning with "R001".
            if (strID.Trim() != string.Empty)
            {
                strTerm += " and a.outpatrecipeid_chr like ? ";
                lstParams.Add(strID + "%");
            }
            // When p_strHjalririaId is empty, both this clause and its parameter are left out, so
            // placeholder and parameter counts stay equal.
            if (p_strHjalririaId != string.Empty)
            { strTerm += " and a.hjalririaid_chr = ? "; lstParams.Add(p_strHjalririaId); }
            // string.Format puts the optional terms at {0}, which sits before the status clauses.
            // The appended text has no braces, so the format does not fail.
            strSQL = string.Format(strSQL, strTerm);
            if (!sysparma)
            {
                // This filter is added only when setting 0340 is stored with a value other than
                // "1". It uses no placeholder.
                strSQL += @"  and a.ishjalririarecipe = 1";
            }
            strSQL = strSQL + @"  order by a.createdate_dat desc,a.outpatrecipeid_chr desc";
            int intParamsCount = lstParams.Count;
            // The array is sized from the list. For example, a non-empty hjalriria ID and strID
            // "R001" give 6 + 1 + 1 = 8 parameters.
            objHRPSvc.CreateDatabaseParameter(intParamsCount, out objParams);
            for (int i = 0; i < intParamsCount; i++)
            {
                objParams[i].Value = lstParams[i];
            }
            try
            {
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objDT, objParams);
                objHRPSvc.Dispose();
                // When the query succeeds but returns no rows, objRI_VO stays null instead of
                // becoming an empty array.
                if (lngRes > 0 && objDT.Rows.Count > 0)
                {
                    objRI_VO = new clsRecipeInfo_VO[objDT.Rows.Count];
                    for (int i = 0; i < objDT.Rows.Count; i++)
                    {
                        objRI_VO[i] = new clsRecipeInfo_VO();
                        objRI_VO[i].m_strRegisterId = objDT.Rows[i]["registerid_chr"].ToString().Trim();
                        // DataRow lookups by name ignore case when no exact match exists, so
                        // upper-case names reach the lower-case columns. An empty status makes
                        // Parse throw. The catch then logs it, and the method still returns the
                        // earlier positive result with objRI_VO partly filled.
                        objRI_VO[i].m_intPSTATUS_INT = Int32.Parse(objDT.Rows[i]["PSTAUTS_INT"].ToString());
                        objRI_VO[i].m_strOUTPATRECIPEID_CHR = objDT.Rows[i]["OUTPATRECIPEID_CHR"].ToString();
                        objRI_VO[i].m_strRECIPEFLAG_INT = objDT.Rows[i]["RECIPEFLAG_INT"].ToString();
                        objRI_VO[i].m_strCreatTime = objDT.Rows[i]["CREATEDATE_DAT"].ToString();
                        objRI_VO[i].m_strDepID = objDT.Rows[i]["DIAGDEPT_CHR"].ToString();
                        objRI_VO[i].m_strDepName = objDT.Rows[i]["DEPTNAME_VCHR"].ToString();
                        objRI_VO[i].m_strDoctorName = objDT.Rows[i]["LASTNAME_VCHR"].ToString();
                        objRI_VO[i].m_strDoctorID = objDT.Rows[i]["DIAGDR_CHR"].ToString();
                        objRI_VO[i].m_strDoctorNo = objDT.Rows[i]["EMPNO_CHR"].ToString();
                        objRI_VO[i].m_strPatientTypeID = objDT.Rows[i]["PAYTYPEID_CHR"].ToString();
                        objRI_VO[i].m_strPatientTypeName = objDT.Rows[i]["PAYTYPENAME_VCHR"].ToString();
                        // type_int is parsed without an empty check, so a null value leads to the
                        // same logged exception as the status field.
                        objRI_VO[i].m_intRecipetypeid = int.Parse(objDT.Rows[i]["type_int"].ToString());
                        objRI_VO[i].m_strDiag = objDT.Rows[i]["DIAG_VCHR"].ToString();
                        // DBNull is not null in C#, so the real guard is the empty-string test:
                        // DBNull.ToString() returns "". A missing pay-type join therefore gives 0.
                        if (objDT.Rows[i]["INTERNALFLAG_INT"] != null && objDT.Rows[i]["INTERNALFLAG_INT"].ToString().Trim() != "")
                        { objRI_VO[i].m_intINTERNALFLAG_INT = int.Parse(objDT.Rows[i]["INTERNALFLAG_INT"].ToString()); }
                        else { objRI_VO[i].m_intINTERNALFLAG_INT = 0; }
                        // The pay limit goes into decLimint and defaults to 0 when the pay-type
                        // join finds no row.
                        if (objDT.Rows[i]["PAYLIMIT_MNY"] != null && objDT.Rows[i]["PAYLIMIT_MNY"].ToString().Trim() != "")
                        { objRI_VO[i].decLimint = decimal.Parse(objDT.Rows[i]["PAYLIMIT_MNY"].ToString()); }
                        else { objRI_VO[i].decLimint = 0; }
                        // The charge percentage goes into decDiscount. For example, a null value
                        // gives 0, while "80" gives 80m. The value is not scaled here.
                        if (objDT.Rows[i]["CHARGEPERCENT_DEC"] != null && objDT.Rows[i]["CHARGEPERCENT_DEC"].ToString().Trim() != "")
                        { objRI_VO[i].decDiscount = decimal.Parse(objDT.Rows[i]["CHARGEPERCENT_DEC"].ToString()); }
                        else { objRI_VO[i].decDiscount = 0; }
                        // Trim removes padding that fixed-width character columns can carry.
                        objRI_VO[i].m_strTechnicalRank = objDT.Rows[i]["technicalrank_chr"].ToString().Trim();
                        #region  处方在经过转诊时，医院经过外诊可能是中心处方，这时的处方需要区分
                        // An empty ishjalririarecipe counts as a hjalriria prescription, the same as
                        // "1".
                        if (string.IsNullOrEmpty(objDT.Rows[i]["ishjalririarecipe"].ToString().Trim()) || objDT.Rows[i]["ishjalririarecipe"].ToString().Trim() == "1")
                        {
                            objRI_VO[i].m_blHjalriria = true;
                        }
                        else
                        {
                            objRI_VO[i].m_blHjalriria = false;
                        }

                        #endregion
                    }
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // This is the query result code. On a logged exception it keeps the last value
            // assigned before the exception.
            return lngRes;
        }



        /// <summary>
        /// Adds up the insurance amounts of the newest InInvoNums invoices with status 1 that EmpID
        /// recorded today. It reports how many invoices were summed and their total. Both out
        /// values start at 0, so a failed or empty query returns them as 0.
        /// </summary>
        [AutoComplete]
        public long m_lngStatInvoSum(string p_strHjalririaId, string EmpID, int InInvoNums, out int OutInvoNums, out decimal OutInvoSum)
        {
            long lngRes = 0;
            string strSQL = "";
            OutInvoNums = 0;
            OutInvoSum = 0.0M;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {

                // "Today" comes from the database clock, so the day window matches the
                // recorddate_dat values written by the database.
                DateTime dtmCurrentDateTime = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_strHjalririaId;
                // The two strings cover the whole day and match the to_date mask used in the SQL.
                objParams[1].Value = dtmCurrentDateTime.ToString("yyyy-MM-dd 00:00:00");
                objParams[2].Value = dtmCurrentDateTime.ToString("yyyy-MM-dd 23:59:59");
                objParams[3].Value = EmpID;
                // nvl turns a null amount into 0. The descending order puts the newest invoices
                // first, which the limited loop below depends on.
                strSQL = @"select   a.invoiceno_vchr, nvl(a.sbsum_mny, 0) as invosum 
                            from t_opr_outpatientrecipeinv a
                           where a.status_int = 1
                             and a.hjalririaid_chr = ?
                             and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and  to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                             and a.recordemp_chr = ?
                        order by a.recorddate_dat desc";
                DataTable objDt = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objDt, objParams);
                if (lngRes > 0 && objDt.Rows.Count > 0)
                {
                    // The count is the smaller of the row count and InInvoNums. For example, 7
                    // rows with a limit of 5 sum the newest 5, and 3 rows with a limit of 5 sum
                    // all 3. A limit of 0 or less sums nothing and returns that limit as the
                    // count.
                    if (objDt.Rows.Count < InInvoNums)
                    {
                        OutInvoNums = objDt.Rows.Count;
                    }
                    else
                    {
                        OutInvoNums = InInvoNums;
                    }
                    for (int i = 0; i < OutInvoNums; i++)
                    {
                        // nvl in the SQL guarantees a number, so this conversion does not receive
                        // an empty string.
                        OutInvoSum += Convert.ToDecimal(objDt.Rows[i]["invosum"].ToString());
                    }
                }

            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // The returned code comes from the invoice query.
            return lngRes;
        }

        /// <summary>
        /// Totals today's discounted detail amounts for a patient card across six temporary and six
        /// formal detail tables. It counts only prescriptions with status 4 whose createtype
        /// matches the table family. The sum accumulates in OutInvoSum, which starts at 0.
        /// </summary>
        [AutoComplete]
        public long m_lngStatPatientSum(string p_strHjalririaId, string CardNo, out decimal OutInvoSum)
        {
            long lngRes = 0;
            string strSQL = "";
            DataTable dttable = new DataTable();
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            OutInvoSum = 0.0M;

            try
            {

                // The database clock is read once, so all twelve passes use the same day window.
                DateTime dtmCurrentDateTime = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                IDataParameter[] objParams = null;
                string strtName = "";
                string strtype = "";
                // Passes 0 to 5 read the t_tmp detail tables with createtype 0. Passes 6 to 10
                // read the t_opr tables with createtype 1. Pass 11 reads
                // t_opr_outpatientothrecipede, the t_opr counterpart of pass 5, with createtype 1.
                for (int i = 0; i < 12; i++)
                {
                    // strtype is substituted as text into createtype_int, so each table is paired
                    // only with prescriptions of its own creation type.
                    if (i < 6)
                    {
                        if (i == 0)
                        { strtName = "t_tmp_outpatientpwmrecipede"; }//西药处方表
                        else if (i == 1)
                        { strtName = "t_tmp_outpatientcmrecipede"; }//草药处方表
                        else if (i == 2)
                        { strtName = "t_tmp_outpatientchkrecipede"; }//检查项目表
                        else if (i == 3)
                        { strtName = "t_tmp_outpatienttestrecipede"; }//检验项目表
                        else if (i == 4)
                        { strtName = "t_tmp_outpatientopsrecipede"; }//手术收费表
                        else if (i == 5)
                        { strtName = "t_tmp_outpatientothrecipede"; }//其他费用表 除挂号外的费用都记录在此表中
                        strtype = "0";
                    }
                    else
                    {
                        if (i == 6)
                        { strtName = "t_opr_outpatientpwmrecipede"; }
                        else if (i == 7)
                        { strtName = "t_opr_outpatientcmrecipede"; }
                        else if (i == 8)
                        { strtName = "t_opr_outpatientchkrecipede"; }
                        else if (i == 9)
                        { strtName = "t_opr_outpatienttestrecipede"; }
                        else if (i == 10)
                        { strtName = "t_opr_outpatientopsrecipede"; }
                        else if (i == 11)
                        { strtName = "t_opr_outpatientothrecipede"; }
                        strtype = "1";
                    }
                    //根据病人卡号和日期查询处方明细金额
                    strSQL = @"select nvl(sum (round(r.tolprice_mny*discount_dec/100, 2)), 0) as totalmoney
                              from [tbname] r
                             where exists (
                                      (select a.outpatrecipeid_chr
                                         from t_opr_outpatientrecipe a, t_bse_patientcard b
                                        where a.patientid_chr = b.patientid_chr
                                          and a.createtype_int = [strtype]
                                          and b.status_int > 0
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?
                                          and a.pstauts_int = 4
                                          and a.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                          and b.patientcardid_chr = ?
                                          and a.outpatrecipeid_chr = r.outpatrecipeid_chr))
                                          and r.hjalririaid_chr = ?";
                    // The table name and createtype are inserted by string replacement because a
                    // table name cannot be a bound parameter. Both values come only from the fixed
                    // choices in the loop above.
                    strSQL = strSQL.Replace("[tbname]", strtName);
                    strSQL = strSQL.Replace("[strtype]", strtype);
                    // Parameters are rebuilt on each pass in placeholder order: hjalriria for a,
                    // hjalriria for b, day start, day end, card number, hjalriria for r.
                    objHRPSvc.CreateDatabaseParameter(6, out objParams);
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = dtmCurrentDateTime.ToString("yyyy-MM-dd 00:00:00");
                    objParams[3].Value = dtmCurrentDateTime.ToString("yyyy-MM-dd 23:59:59");
                    objParams[4].Value = CardNo;
                    objParams[5].Value = p_strHjalririaId;
                    // lngRes is overwritten on every pass, so the method returns the code from the
                    // last pass. A pass that reports failure only skips its own amount.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dttable, objParams);
                    if (lngRes > 0)
                    {
                        // Each line is rounded before summing. For example, 33.33 at a discount of
                        // 90 gives 29.997, which rounds to 30.00. nvl(sum, 0) always yields one
                        // row. An exception stops the remaining passes, and OutInvoSum keeps the
                        // partial total.
                        OutInvoSum = OutInvoSum + Convert.ToDecimal(dttable.Rows[0]["totalmoney"].ToString());
                    }
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the invoices that operator OPREMPID has not yet balanced, recorded up to the end
        /// of strDate, with each invoice's pay-type internal flag. There is no lower date bound, so
        /// unbalanced invoices from earlier days are included too.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOneDayData(IPrincipal p_objPrincipal, string OPREMPID, string strDate, string p_strHjalririaID, out DataTable dtCheckOut)
        {
            //用户权限验证
            dtCheckOut = null;
            // The caller is checked against the privilege entry named in this call. A negative
            // result returns -1 and leaves dtCheckOut null.
            long lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPayTypeAndCheckOutData");
            if (lngRes < 0)
            {
                return -1;
            }
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            // The inner join to t_bse_patientpaytype drops invoices whose pay type has no row for
            // this hjalriria.
            string strSQL = @"select a.INVOICENO_VCHR, a.SEQID_CHR,a.RECORDDATE_DAT,a.OPREMP_CHR,a.STATUS_INT,a.BALANCEEMP_CHR,a.PAYTYPE_INT,a.PAYTYPEID_CHR,c.INTERNALFLAG_INT,a.ACCTSUM_MNY,a.SBSUM_MNY,a.TOTALSUM_MNY
                    from t_opr_outpatientrecipeinv a,t_bse_patientpaytype c
                    where   a.BALANCEFLAG_INT=0 and a.PAYTYPEID_CHR=c.PAYTYPEID_CHR
                    and a.hjalririaid_chr = ? and c.hjalririaid_chr = ? and a.RECORDDATE_DAT<= To_Date(?,'yyyy-mm-dd HH24:mi:ss') and OPREMP_CHR=?  order by a.INVOICENO_VCHR";

            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                // strDate must be in year-month-day form so that adding the time matches the
                // to_date mask.
                objParams[2].Value = strDate + " 23:59:59";
                objParams[3].Value = OPREMPID;
                // dtCheckOut stays null if the query throws before it is assigned.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtCheckOut, objParams);
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 获取病人当前有效处方信息
        /// </summary>
        /// <param name="p_blnIsObdatix">是否查询医保诊断</param>
        /// <param name="p_strPatientID">患者ID</param>
        /// <param name="p_dtRecord">查询出来的数据表</param>
        /// <returns>大于0为成功，其它失败</returns>
        [AutoComplete]
        public long m_lngGetPatientTodayValidRecipe(bool p_blnIsObdatix, string p_strHjalririaId, string p_strPatientID, out DataTable p_dtRecord)
        {
            // This returns the patient's status 1 or 4 prescriptions recorded today by database
            // time. When p_blnIsObdatix is set, ybdiag is filled from the matching insurance
            // registration.
            long lngRes = 0;
            // ybdiag is selected as an empty literal so that the column exists and can be filled
            // in row by row further down. The case-history status test is in the WHERE clause, so
            // a prescription whose case history has a status other than 1 is dropped. A
            // prescription with no case history is kept.
            string strSql = @"select a.outpatrecipeid_chr,
                                   a.registerid_chr,
                                   a.pstauts_int,
                                   a.recipeflag_int,
                                   a.diagdr_chr,
                                   a.greenflag_int,
                                   b.lastname_vchr,
                                   a.paytypeid_chr,
                                   nvl(c.paytypename_vchr, '') as paytypename_vchr,
                                   '' as ybdiag,
                                   d.registertypeid_chr,
                                   e.diag_vchr
                              from t_opr_outpatientrecipe a
                              left join t_bse_employee b
                                on a.diagdr_chr = b.empid_chr
                               and b.hjalririaid_chr = ?
                              left join t_bse_patientpaytype c
                                on a.paytypeid_chr = c.paytypeid_chr
                               and c.hjalririaid_chr = ?
                              left join t_opr_patientregister d
                                on a.registerid_chr = d.registerid_chr
                               and d.hjalririaid_chr = ?
                              left join t_opr_outpatientcasehis e
                                on a.casehisid_chr = e.casehisid_chr
                               and e.hjalririaid_chr = ?
                             where (a.pstauts_int = 1 or a.pstauts_int = 4)
                               and a.hjalririaid_chr = ?
                               and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and a.patientid_chr = ?
                               and ((e.status_int = 1) or (e.status_int is null))
                             order by a.recipeflag_int asc";

            p_dtRecord = null;

            // objTS starts as null so that finally can tell whether construction succeeded before
            // it disposes the service.
            clsHRPTableService objTS = null;
            try
            {
                objTS = new clsHRPTableService();
                // Today's window is taken from the database clock, as in the other daily queries
                // here.
                DateTime dtmCurrentDateTime = objTS.m_mthGetDateCurrentTimeByDataBase();
                IDataParameter[] objParams = null;
                // There are eight placeholders: the hjalriria ID for b, c, d, e and a, then the
                // day start, the day end and the patient ID.
                objTS.CreateDatabaseParameter(8, out objParams);
                objParams[0].Value = p_strHjalririaId;
                objParams[1].Value = p_strHjalririaId;
                objParams[2].Value = p_strHjalririaId;
                objParams[3].Value = p_strHjalririaId;
                objParams[4].Value = p_strHjalririaId;
                objParams[5].Value = dtmCurrentDateTime.ToString("yyyy-MM-dd 00:00:00");
                objParams[6].Value = dtmCurrentDateTime.ToString("yyyy-MM-dd 23:59:59");
                objParams[7].Value = p_strPatientID;
                lngRes = objTS.lngGetDataTableWithParameters(strSql, out p_dtRecord, objParams);

                // The insurance lookups run only when requested and when there is at least one row
                // to update.
                if (p_blnIsObdatix && p_dtRecord != null && p_dtRecord.Rows.Count > 0)
                {
                    // The three parameter strings are read once before the loop. The checks below
                    // are plain substring tests, so a pay type ID that appears anywhere inside a
                    // string counts as a match. An empty pay type ID matches the first branch,
                    // because every string contains "".
                    string strypids = objTS.m_strGetSysParaValue("0038", p_strHjalririaId);
                    string strzdids = objTS.m_strGetSysParaValue("0036", p_strHjalririaId);
                    string strnewzdids = objTS.m_strGetSysParaValue("4036", p_strHjalririaId);

                    foreach (DataRow dr in p_dtRecord.Rows)
                    {
                        string strRegID = dr["registerid_chr"].ToString().Trim();
                        string strPayID = dr["paytypeid_chr"].ToString().Trim();
                        //大病医保门诊
                        if (strypids.Contains(strPayID))
                        {
                            // decode returns the diagnosis only when yllb equals '13' and an empty
                            // string otherwise. Because of the ascending order, row 0 is the
                            // earliest matching registration.
                            strSql = @"select decode(t.yllb, '13', t.ybdiag_vchr, '') as ybdiag_vchr
                                      from t_ins_sybmzregiste t
                                     where t.pstauts_int <> -1
                                       and t.mzorzy_int = 1
                                       and t.hismzzyid_vchr = ?
                                       and t.hjalririaid_chr = ?
                                     order by t.createdate_dat asc";
                            objTS.CreateDatabaseParameter(2, out objParams);
                            objParams[0].Value = strRegID;
                            objParams[1].Value = p_strHjalririaId;
                            DataTable dtRecord = null;
                            // The return code is ignored. If no registration is found, ybdiag
                            // keeps its empty value.
                            objTS.lngGetDataTableWithParameters(strSql, out dtRecord, objParams);
                            if (dtRecord != null && dtRecord.Rows.Count > 0)
                            {
                                dr["ybdiag"] = dtRecord.Rows[0]["ybdiag_vchr"].ToString().Trim();
                            }
                            // EndEdit completes the row edit before the next row is handled.
                            dr.EndEdit();
                        }
                        else if (strzdids.Contains(strPayID))
                        {
                            // This branch uses the same pattern against a different registration
                            // table, with '102' as the yllb value that keeps the diagnosis.
                            strSql = @"select decode(t.yllb, '102', t.ybdiag_vchr, '') as ybdiag_vchr
                                      from t_ins_szxnhybmzregiste t
                                     where t.pstauts_int <> -1
                                       and t.mzorzy_int = 1
                                       and t.hismzzyid_vchr = ?
                                       and t.hjalririaid_chr = ?
                                     order by t.createdate_dat asc";
                            objTS.CreateDatabaseParameter(2, out objParams);
                            objParams[0].Value = strRegID;
                            objParams[1].Value = p_strHjalririaId;
                            DataTable dtRecord = null;
                            objTS.lngGetDataTableWithParameters(strSql, out dtRecord, objParams);
                            if (dtRecord != null && dtRecord.Rows.Count > 0)
                            {
                                dr["ybdiag"] = dtRecord.Rows[0]["ybdiag_vchr"].ToString().Trim();
                            }
                            dr.EndEdit();
                        }
                        else if (strnewzdids.Contains(strPayID))
                        {
                            // This branch matches on yllb_vchr instead of yllb. Otherwise it
                            // follows the same pattern.
                            strSql = @"select decode(t.yllb_vchr, '13', t.ybdiag_vchr, '') as ybdiag_vchr
                                        from t_ins_newszsybregister t
                                       where t.pstauts_int <> -1
                                         and t.mzorzy_int = 1
                                         and t.hismzzyid_vchr = ?
                                         and t.hjalririaid_chr = ?
                                       order by t.createdate_dat asc";
                            objTS.CreateDatabaseParameter(2, out objParams);
                            objParams[0].Value = strRegID;
                            objParams[1].Value = p_strHjalririaId;
                            DataTable dtRecord = null;
                            objTS.lngGetDataTableWithParameters(strSql, out dtRecord, objParams);
                            if (dtRecord != null && dtRecord.Rows.Count > 0)
                            {
                                dr["ybdiag"] = dtRecord.Rows[0]["ybdiag_vchr"].ToString().Trim();
                            }
                            dr.EndEdit();
                        }
                    }

                    // AcceptChanges marks the filled-in rows as unchanged, so the caller receives
                    // them as plain data without pending edits.
                    p_dtRecord.AcceptChanges();
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objTS != null)
                {
                    objTS.Dispose();
                    objTS = null;
                }
            }

            // Only the main query sets lngRes. The results of the insurance lookups do not change
            // it.
            return lngRes;
        }



        /// <summary>
        /// 检查是否选中的处方含有多个草药时效
        /// </summary>
        /// <param name="p_lstRecipeNO">处方清单</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_blnStatus">是否含有多个时效标志</param>
        /// <returns>大于0为成功，其它失败</returns>
        [AutoComplete]
        public long m_lngCheckCMTimes(List<string> p_lstRecipeNO, string p_strHjalririaID, ref bool p_blnStatus)
        {
            // lngRes stays 0 when the list check below throws, and the call then returns nothing,
            // because the exception leaves the method.
            long lngRes = 0;
            string strPar = string.Empty;
            // One "?," is added for each prescription number. For example, three numbers produce
            // "?,?,?," before the trailing comma is cut off.
            foreach (string strItem in p_lstRecipeNO)
            {
                strPar = strPar + "?,";
            }
            // This runs outside the try, so the list must be non-null and non-empty. An empty list
            // makes Substring get a length of -1 and throw to the caller.
            strPar = strPar.Substring(0, strPar.Length - 1);
            #region "sql"
            // DISTINCT reduces the rows to the different times_int values found across all the
            // listed prescriptions.
            string strSql = @"select distinct t.times_int
                              from t_tmp_outpatientcmrecipede t
                             where t.hjalririaid_chr = ? and t.outpatrecipeid_chr in (" + strPar + ")";
            #endregion
            // The flag is reset before the query, so any failure leaves it false.
            p_blnStatus = false;
            clsHRPTableService objTS = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // Slot 0 holds the hjalriria ID, matching its placeholder ahead of the IN list. The
                // prescription numbers fill slots 1 to Count.
                objTS.CreateDatabaseParameter(p_lstRecipeNO.Count + 1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                for (int i = 0; i < p_lstRecipeNO.Count; i++)
                {
                    objParams[i + 1].Value = p_lstRecipeNO[i];
                }
                DataTable dtTimes = new DataTable();
                lngRes = objTS.lngGetDataTableWithParameters(strSql, out dtTimes, objParams);
                // More than one distinct value sets the flag. For example, times 1, 1 and 2 across
                // three prescriptions give two rows and true, while all 1 gives one row and false.
                if (lngRes > 0 && dtTimes.Rows.Count > 1)
                {
                    p_blnStatus = true;
                }

                objTS.Dispose();
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objTS.Dispose();
                objTS = null;
            }
            return lngRes;
        }
    }
}

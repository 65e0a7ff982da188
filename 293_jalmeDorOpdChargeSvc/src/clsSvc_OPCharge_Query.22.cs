 /*
  * Runs read-only lookups for outpatient charging: VIP card balance, visit counts, self-service
  * invoices, invoice history, identity number, insurance charge records, imaging applies, last
  * charge time, automatic fee items and an item's assigned execution department. Each method
  * creates its own clsHRPTableService, binds positional parameters in the same order as the ?
  * placeholders in its SQL, reads the result into a DataTable and disposes the service in finally.
  * Every query is limited to the hjalriria ID passed in. Exceptions are logged through clsLogText
  * and not rethrown, so callers learn of failure only from the returned code or from empty or null
  * outputs.
  */
 using System;
using System.Collections.Generic;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;


namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 获取VIP病人的病人卡里的余额
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbVipCardBank"></param>
        /// <param name="p_dtbVipCardBankCharge"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetVipBankBalance(string p_strPatientID, string p_strHjalririaID, out DataTable p_dtbVipCardBank, out DataTable p_dtbVipCardBankCharge)
        {
            // Reads the first active VIP card of a VIP patient in the hjalriria. The patient ID is
            // bound once and the hjalriria ID twice, matching the three placeholders.
            long returnValue = 0;
            // Stays null until the service is built, so the null check in finally skips Dispose if
            // construction throws.
            clsHRPTableService objHow = null;
            string strSql = @"select t.balance_mny, t.isassignchargeclass_int
  from t_bse_vipcardinfo t, t_bse_patient a
 where t.patientid_chr = a.patientid_chr
   and t.isstop_int = 0
   and a.isvip_int = 1
   and t.patientid_chr = ?
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?";
            // Both outputs start as null, so a caller sees null for any table whose query was
            // never reached or threw.
            p_dtbVipCardBank = null;
            p_dtbVipCardBankCharge = null;
            try
            {
                objHow = new clsHRPTableService();
                IDataParameter[] objPam = null;
                // Three values in placeholder order: patient ID for the card table, then the
                // hjalriria ID for the card table and again for the patient table.
                objHow.CreateDatabaseParameter(3, out objPam);
                objPam[0].Value = p_strPatientID;
                objPam[1].Value = p_strHjalririaID;
                objPam[2].Value = p_strHjalririaID;
                // The result code from this first query is returned unless the second query runs
                // and overwrites it.
                returnValue = objHow.lngGetDataTableWithParameters(strSql, out p_dtbVipCardBank, objPam);
                if (p_dtbVipCardBank!=null && p_dtbVipCardBank.Rows.Count > 0)
                {
                    // Only the first row is read; the SQL has no order by, so if a patient has
                    // several active cards, which one is used is not fixed by the query.
                    DataRow objRow = p_dtbVipCardBank.Rows[0];
                    // The charge-class query runs only when the card is flagged "1" and its
                    // balance is above zero. For example, a flagged card with balance 0 leaves
                    // p_dtbVipCardBankCharge null.
                    if (objRow["isassignchargeclass_int"].ToString().Trim() == "1" && clsCommon.ConvertObjToDecimal(objRow["balance_mny"]) > 0)
                    {
                        //VIP是转优惠类 
                        strSql = @"select t.classid_vchr
  from t_bse_vipcardchargeclass t
 where t.patientid_chr = ?
 and t.hjalririaid_chr = ?";
                        // A new two-element array replaces the earlier one; patient ID and
                        // hjalriria ID match the two placeholders in text order.
                        objHow.CreateDatabaseParameter(2, out objPam);
                        objPam[0].Value = p_strPatientID;
                        objPam[1].Value = p_strHjalririaID;
                        // Yields the charge class IDs tied to this patient's VIP card.
                        returnValue = objHow.lngGetDataTableWithParameters(strSql, out p_dtbVipCardBankCharge, objPam);
                    }
                }
            }
            catch (Exception objE)
            {
                // After logging, returnValue keeps whatever the last finished query set, or 0 if
                // none finished, and any table already filled is still returned.
                clsLogText objLogTextTemp = new clsLogText();
                objLogTextTemp.LogError(objE);
            }
            finally
            {
                if (objHow != null)
                {
                    objHow.Dispose();
                    objHow = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 医保，统计病人就诊次数
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_datStartDate"></param>
        /// <param name="p_datEndDate"></param>
        /// <param name="p_lstPayTypeIDs"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="intReckoningTimes"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetReckoningTimes(string p_strPatientId, DateTime p_datStartDate, DateTime p_datEndDate, List<string> p_lstPayTypeIDs, string p_strHjalririaID, out int intReckoningTimes)
        {
            // Counts paid, unreversed charges for one patient and hjalriria within the time window,
            // optionally limited to the given pay types. On any exception the count stays 0 and
            // the method returns -1.
            intReckoningTimes = 0;
            // Stays -1 if anything throws before the query result is stored.
            long lngRes = -1;
            clsHRPTableService objHRPTable = null;
            try
            {
                // Builds one ",?" per non-empty pay type and keeps the values in a parallel list,
                // so placeholders and values stay aligned. For example, ["01", "", "02"] gives
                // ",?,?" with values 01 and 02.
                string payTypeIds = "";
                List<string> lstPayTypeValues = new List<string>();
                foreach (string strPayTypeId in p_lstPayTypeIDs)
                {
                    if (!string.IsNullOrEmpty(strPayTypeId))
                    {
                        payTypeIds += ",?";
                        lstPayTypeValues.Add(strPayTypeId);
                    }
                }

                objHRPTable = new clsHRPTableService();
                string strSQL = @"select count(1)
                              from t_opr_charge a
                             where a.recflag_int = 0
                               and a.status_int = 1
                               and a.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and a.patientid_chr = ?
                               and a.hjalririaid_chr = ?";
                // Substring(1) drops the leading comma, turning ",?,?" into "?,?". When every
                // entry is empty or the list is empty, no IN clause is added and all pay types are
                // counted.
                if (!string.IsNullOrEmpty(payTypeIds))
                {
                    payTypeIds = payTypeIds.Substring(1);
                    strSQL += " and a.paytypeid_chr in ("+payTypeIds+")";
                }
                IDataParameter[] objPameters=null;
                // Four fixed values plus one per kept pay type, in the same order as the
                // placeholders in the final SQL text.
                objHRPTable.CreateDatabaseParameter(4 + lstPayTypeValues.Count, out objPameters);
                // The pattern yyyy-MM-dd HH:mm:ss lines up with the Oracle mask yyyy-mm-dd
                // hh24:mi:ss. between includes both ends of the window.
                objPameters[0].Value = p_datStartDate.ToString("yyyy-MM-dd HH:mm:ss");
                objPameters[1].Value = p_datEndDate.ToString("yyyy-MM-dd HH:mm:ss");
                objPameters[2].Value = p_strPatientId;
                objPameters[3].Value = p_strHjalririaID;
                for (int i = 0; i < lstPayTypeValues.Count; i++)
                {
                    // Pay type values follow the four fixed values because the IN clause is
                    // appended after the hjalriria filter.
                    objPameters[4 + i].Value = lstPayTypeValues[i];
                }
                DataTable dtbReckoningTimes=null;

                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out dtbReckoningTimes, objPameters);
                if (dtbReckoningTimes != null && dtbReckoningTimes.Rows.Count > 0)
                {
                    // count(1) returns a single row, so the first cell is the count, read through
                    // its string form.
                    intReckoningTimes = int.Parse(dtbReckoningTimes.Rows[0][0].ToString());
                }
            }
            catch (Exception ex)
            {
                string strErrMsg = ex.Message;
                clsLogText objLogTextTemp = new clsLogText();
                objLogTextTemp.LogError(ex);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获得当前未打印的自助机发票
        /// </summary>
        /// <param name="p_blnHavePrint"></param>
        /// <param name="p_dtInvo_Start"></param>
        /// <param name="p_dtInvo_End"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetSelfHelpInvo_NotPrint(bool p_blnHavePrint, DateTime p_dtInvo_Start, DateTime p_dtInvo_End, string p_strHjalririaID,out DataTable p_dtbResult)
        {
            // Stays null if the query is never reached or throws.
            p_dtbResult = null;
            long lngRes = -1;
            clsHRPTableService objHRPTable = null;
            try
            {
                // Lists self-service invoices in the hjalriria with no row of status 0 or 2 for the
                // same invoice number. With p_blnHavePrint true it lists those that have a reprint
                // record, and with false those that have none, ordered by record date.
                objHRPTable = new clsHRPTableService();
                string strSql = "";
                List<string> lstParameters = new List<string>();
                // Every placeholder is positional, so the list must follow the SQL text. Both
                // queries below bind the hjalriria ID six times first, once for each
                // hjalriria-filtered subquery including the one inside not exists, and only then
                // the two dates. Adding a subquery means inserting its value at the matching index
                // here.
                for (int j = 0; j < 6; j++)
                {
                    lstParameters.Add(p_strHjalririaID);
                }
                // In this branch t2 is an inner join, so an invoice with more than one matching
                // reprint record appears once per record, each with its own repinvono.
                if (p_blnHavePrint==true)
                {
                    strSql = @"select t.seqid_chr as seqid, 
       t.recorddate_dat    as invodate,
       t.invoiceno_vchr    as invono,
       t.patientid_chr     as patientid,
       t.patientname_chr   as patientname,
       t.totalsum_mny      as invomoney,
       t.opremp_chr        as chargeempid,
       t.paytypeid_chr     as paytpeid,
       a.lastname_vchr     as chargeempname,
       b.patientcardid_chr as patientcard,
       c.paytypename_vchr  as paytpyename,
       t2.repprninvono_vchr as repinvono
  from  (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) t,
        (select * from t_opr_invoicerepeatprint where hjalririaid_chr = ?) t2,
        (select * from t_bse_employee where hjalririaid_chr = ?)  a,
        (select * from t_bse_patientcard where hjalririaid_chr = ?)  b,
        (select * from t_bse_patientpaytype where hjalririaid_chr = ?)  c
 where t.opremp_chr = a.empid_chr(+)
   and t.patientid_chr = b.patientid_chr(+)
   and t.paytypeid_chr = c.paytypeid_chr(+)
   and t2.seqid_chr = t.seqid_chr
   and t2.sourceinvono_vchr = t.invoiceno_vchr
   and t2.type_chr = '1'
   and t2.printstatus_int >= 0
   and t.selfhelp_int = 1
   and not exists (select 1
          from  (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) t1
         where t1.invoiceno_vchr = t.invoiceno_vchr
         and (t1.status_int = 0 or t1.status_int = 2))
   and t.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
 order by t.recorddate_dat";
                    // This branch always applies the date range, even when either date is
                    // DateTime.MinValue.
                    lstParameters.Add(p_dtInvo_Start.ToString("yyyy-MM-dd HH:mm:ss"));
                    lstParameters.Add(p_dtInvo_End.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                else
                {
                    // repinvono is a constant empty string here, so both branches return the same
                    // columns to the caller.
                    strSql = @"select t.seqid_chr as seqid, 
       t.recorddate_dat    as invodate,
       t.invoiceno_vchr    as invono,
       t.patientid_chr     as patientid,
       t.patientname_chr   as patientname,
       t.totalsum_mny      as invomoney,
       t.opremp_chr        as chargeempid,
       t.paytypeid_chr     as paytpeid,
       a.lastname_vchr     as chargeempname,
       b.patientcardid_chr as patientcard,
       c.paytypename_vchr  as paytpyename,
       '' as repinvono
  from  (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) t,
        (select * from t_bse_employee where hjalririaid_chr = ?)  a,
        (select * from t_bse_patientcard where hjalririaid_chr = ?)  b,
        (select * from t_bse_patientpaytype where hjalririaid_chr = ?)  c
 where t.opremp_chr = a.empid_chr(+)
   and t.patientid_chr = b.patientid_chr(+)
   and t.paytypeid_chr = c.paytypeid_chr(+)
   and t.selfhelp_int = 1
   and not exists (select 1
          from  (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) t1
         where t1.invoiceno_vchr = t.invoiceno_vchr
         and (t1.status_int = 0 or t1.status_int = 2))
   and not exists
 (select 1
          from  (select * from t_opr_invoicerepeatprint where hjalririaid_chr = ?) t2
         where t2.seqid_chr = t.seqid_chr
           and t2.sourceinvono_vchr = t.invoiceno_vchr
           and t2.type_chr = '1'
           and t2.printstatus_int >= 0)
   {0} 
 order by t.recorddate_dat";
                    // The date filter is added only when both dates are set. If either is
                    // DateTime.MinValue, there is no time limit and no date values are bound,
                    // leaving exactly six parameters.
                    string strDateWhere = "";
                    if (p_dtInvo_Start != DateTime.MinValue && p_dtInvo_End != DateTime.MinValue)
                    {
                        strDateWhere = " and t.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                        lstParameters.Add(p_dtInvo_Start.ToString("yyyy-MM-dd HH:mm:ss"));
                        lstParameters.Add(p_dtInvo_End.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    // Puts either the date clause or nothing into the {0} slot. The SQL has no
                    // other braces, so Format changes nothing else.
                    strSql = string.Format(strSql, strDateWhere);
                }
                
                // The count is at least six because of the hjalriria IDs added above, so the
                // parameterised call is always the one taken.
                int intParCount = lstParameters.Count;
                if (intParCount > 0)
                {
                    IDataParameter[] objPameters = null;
                    objHRPTable.CreateDatabaseParameter(intParCount, out objPameters);
                    for (int i = 0; i < intParCount; i++)
                    {
                        objPameters[i].Value = lstParameters[i];
                    }
                    // Parameters are bound in list order, which matches the six hjalriria
                    // placeholders followed by the optional two dates.
                    lngRes = objHRPTable.lngGetDataTableWithParameters(strSql.ToString(), out p_dtbResult, objPameters);
                }
                else
                {
                    lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSql.ToString(), out p_dtbResult);
                }
            }
            catch (Exception objEx)
            {
                // Logged and swallowed; lngRes stays -1 and p_dtbResult keeps whatever value it
                // had at that point.
                clsLogText objLogTextTemp = new clsLogText();
                objLogTextTemp.LogError(objEx);
                objLogTextTemp = null;
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 模糊查询病人改期
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_datDate"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChangedate(string p_strPatientId, string p_datDate, string p_strHjalririaId, string p_strPatientType,string p_strHjalririaID, out DataTable p_dtChangedate)
        {
            // Stays null if the query does not complete.
            p_dtChangedate = null;
            long lngRes = -1;
            clsHRPTableService objHRPTable = null;
            try
            {
                // Created inside try, so a failure here is logged like a query failure.
                objHRPTable = new clsHRPTableService();
                // Invoice status is summed over each distinct invoice row, with status 1 counted as +1 and
                // status 2 as -1, and only a net of exactly 1 is kept. An invoice with one row of
                // each nets 0 and is dropped. An invoice reached through two charge or card rows
                // is still counted once per invoice row.
                string strSQL = @" select t.invoiceno_vchr,t.recorddate_dat from t_opr_outpatientrecipeinv t where t.invoiceno_vchr in
  (select g.invoiceno_vchr from (select x.invoiceno_vchr,sum(decode(x.status_int,1,1,2,-1,0)) as status from (select distinct c.seqid_chr,c.invoiceno_vchr,c.status_int
                          from (select * from t_opr_charge where hjalririaid_chr = ?)    a,
                               (select * from t_opr_chargedefinv where hjalririaid_chr = ?)    b,
                               (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) c,
                               (select * from t_bse_patient where hjalririaid_chr = ?)  d,
                               (select * from t_bse_patientcard where hjalririaid_chr = ?)  e,
                               (select * from t_bse_patientpaytype where hjalririaid_chr = ?)  f,
                               (select * from t_bse_employee where hjalririaid_chr = ?) g,
                               (select * from t_bse_deptdesc where hjalririaid_chr = ?) h    
                         where a.chargeno_chr = b.chargeno_chr
                           and b.invoiceno_vchr = c.invoiceno_vchr
                           and a.patientid_chr = d.patientid_chr
                           and d.patientid_chr = e.patientid_chr
                           and a.paytypeid_chr = f.paytypeid_chr
                           and a.doctorid_chr = g.empid_chr(+) 
                           and a.deptid_chr = h.deptid_chr(+)  
                           and a.status_int = 1
                           and (e.status_int = 1 or e.status_int = 3)
                           and c.hjalririaid_chr = ?
                           and c.patientid_chr = ?
                           and c.paytypeid_chr = ?
                           ) x group by x.invoiceno_vchr) g where g.status = 1) order by t.recorddate_dat desc";

                IDataParameter[] objParam = null;
                // There are eleven placeholders in text order: eight hjalriria-filtered subqueries,
                // then c.hjalririaid_chr, patient ID and pay type.
                objHRPTable.CreateDatabaseParameter(11, out objParam);
                for (int i = 0; i < 8; i++)
                {
                    objParam[i].Value = p_strHjalririaID;
                }
                // The invoice's hjalriria is bound from p_strHjalririaId, while the eight subquery
                // filters use p_strHjalririaID. p_strPatientType is what matches c.paytypeid_chr.
                objParam[8].Value = p_strHjalririaId;
                objParam[9].Value = p_strPatientId;
                objParam[10].Value = p_strPatientType;
                // The outer select has no status filter, so it returns each invoice row whose
                // number passed the net-status test, newest record date first.
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out p_dtChangedate, objParam);
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                clsLogText objLogTextTemp = new clsLogText();
                objLogTextTemp.LogError(objEx);
            }
            finally
            {
                // Disposes the service after every path, successful or not.
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据就诊卡号获取病人身份证号
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public string m_strGetpatientidentityno1(string pid, string p_strHjalririaID)
        {
            // Starts at 0, so a thrown exception leaves the result test below false and the method
            // returns an empty string.
            long lngRes = 0;

            // Returned as is when there is no single clear match.
            string pidcard = "";
            // Patient ID is matched through the card table, and both tables are restricted to the
            // same hjalriria.
            string strSql = @"select t.GOVCARD_CHR
                              from t_bse_patient t, t_bse_patientcard t1
                             where t.patientid_chr = t1.patientid_chr
                               and t1.patientcardid_chr = ?
                               and t.hjalririaid_chr = ?
                               and t1.hjalririaid_chr = ?";
            DataTable dt = new DataTable();
            clsHRPTableService objHow = new clsHRPTableService();
            try
            {
                IDataParameter[] objParameter = null;
                // Card ID first, then the hjalriria ID twice, for the patient table and the card
                // table in that order.
                objHow.CreateDatabaseParameter(3, out objParameter);
                objParameter[0].Value = pid;
                objParameter[1].Value = p_strHjalririaID;
                objParameter[2].Value = p_strHjalririaID;
                lngRes = objHow.lngGetDataTableWithParameters(strSql, out dt, objParameter);
            }
            catch (Exception objExp)
            {
                string strErrMsg = objExp.Message;
                clsLogText objLogTextTemp = new clsLogText();
                objLogTextTemp.LogError(objExp);
            }
            finally
            {
                objHow.Dispose();
                objHow = null;
            }
            // A value is returned only when the query reports success and exactly one row matched.
            // No match, several matches and a thrown exception all give the same empty string.
            if (lngRes > 0 && dt.Rows.Count == 1)
            {
                // The first column is GOVCARD_CHR, trimmed of padding.
                pidcard = dt.Rows[0][0].ToString().Trim();
            }
            return pidcard;
        }

        /// <summary>
        /// 门诊医保业务表t_opr_bih_gzpj3mzchargeinfo
        /// </summary>
        /// <param name="p_strRecipeID">医保用：门诊处方ID</param>
        /// <param name="p_strHjalririaID">院区ID</param>
        /// <param name="p_dtbCharge">医保业务记录表</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPJ3MZChargeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbCharge)
        {
            // Stays 0 if the query throws, so a caller must not treat 0 as success.
            long lngRes = 0;
            // Starts as an empty table rather than null.
            p_dtbCharge = new DataTable();

            clsHRPTableService objHow = null;
            // optypename_chr is derived in SQL: optype 1 maps to the charge label, 2 to the refund
            // label, and any other value to the unknown label. All rows for the recipe are
            // returned, with no ordering.
            string strSql1 = @"select  a.chargeid_seq,
                                        a.recipeid_chr,
                                        a.serialno_chr,
                                        a.biztype_chr,
                                        a.optype_chr,
                                        a.opuserno_chr,
                                        a.opusername_chr,
                                        a.opdate_dat,
                                        a.patientname_chr,
                                        a.patientidcard_chr,
                                        a.patientindiid_chr,
                                        a.patienticno_chr,
                                        a.allamount_mny,
                                        a.acctamount_mny,
                                        a.cashamount_mny,a.treatmenttype_chr,
                                        decode(a.optype_chr,1,'收费',2,'退费','未知') as optypename_chr
                                  from t_opr_bih_gzpj3mzchargeinfo a
                                 where a.recipeid_chr = ? and a.hjalririaid_chr = ? ";
            try
            {
                objHow = new clsHRPTableService();
                IDataParameter[] objPMTemp = null;
                objHow.CreateDatabaseParameter(2, out objPMTemp);

                // Recipe ID then hjalriria ID, matching the two placeholders.
                objPMTemp[0].Value = p_strRecipeID;
                objPMTemp[1].Value = p_strHjalririaID;

                lngRes = objHow.lngGetDataTableWithParameters(strSql1, out p_dtbCharge, objPMTemp);


            }
            catch (Exception objExp)
            {
                string strErrMsg = objExp.Message;
                clsLogText objLogTextTemp = new clsLogText();
                objLogTextTemp.LogError(objExp);
            }
            finally
            {
                // Disposes the service after every path, successful or not.
                objHow.Dispose();
                objHow = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 判断处方单收费后是否有检查申请
        /// </summary>
        /// <param name="p_strInvo">处方单号</param>
        /// <param name="p_strApplyID">检查申请ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegisterGTPacsApply(string p_strInvo, List<string> p_lstOrderdicID, string p_strHjalririaID, out string p_strApplyID)
        {
            // Stays 0 when an exception is thrown before the query returns.
            long lngRes = 0;
            // Stays empty when no apply matches, so callers test for an empty string.
            p_strApplyID = "";
            // Matches live applies (not deleted, applystatus_int 1, sysfrom_int 1) whose source
            // recipe belongs to the given invoice number within the hjalriria.
            string strSql1 = @"select applyid_int, itemid_vchr
                                  from t_gtpacs_apply t
                                 where t.deleted_int = 0
                                   and t.applystatus_int = 1
                                   and sysfrom_int = 1
                                   and t.sourceitemid_vchr in
                                       (select c.outpatrecipeid_chr
                                          from t_opr_outpatientrecipeinv c
                                         where c.invoiceno_vchr = ?
                                         and c.hjalririaid_chr = ?)
                                         and t.hjalririaid_chr = ?";
            clsHRPTableService objHow = null;
            try
            {
                objHow = new clsHRPTableService();
                IDataParameter[] objPMTemp = null;
                objHow.CreateDatabaseParameter(3, out objPMTemp);

                // Invoice number for the subquery, then the hjalriria ID for the recipe-invoice
                // table and for the apply table, in text order.
                objPMTemp[0].Value = p_strInvo;
                objPMTemp[1].Value = p_strHjalririaID;
                objPMTemp[2].Value = p_strHjalririaID;
                DataTable dtResult = null;
                lngRes = objHow.lngGetDataTableWithParameters(strSql1, out dtResult, objPMTemp);
                if (dtResult != null && dtResult.Rows.Count>0)
                {
                    // Only the first apply row is examined. Its item field holds order dictionary
                    // IDs separated by semicolons, and empty pieces are dropped; for example
                    // "A;B;" gives A and B. Column lookup by name in DataRow falls back to a
                    // case-insensitive match, so the uppercase name finds itemid_vchr.
                    string strOrderdicIDs = dtResult.Rows[0]["ITEMID_VCHR"].ToString();
                    foreach (string strOrderdicID in strOrderdicIDs.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // Exact, case-sensitive match against the caller's list. Any one shared ID
                        // is enough to report the apply.
                        if (p_lstOrderdicID.Contains(strOrderdicID))
                        {
                            // Every match writes the same first-row apply ID, so several matches
                            // give the same result as one.
                            p_strApplyID = dtResult.Rows[0]["applyid_int"].ToString();;
                        }
                    }
                }
            }
            catch (Exception objExp)
            {
                string strErrMsg = objExp.Message;
                clsLogText objLogTextTemp = new clsLogText();
                objLogTextTemp.LogError(objExp);
            }
            finally
            {
                objHow.Dispose();
                objHow = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取收费员最近一次收费时间
        /// </summary>
        /// <param name="empid_chr">收费人员ID</param>
        /// <param name="p_strHjalririaID">院区ID</param>
        /// <param name="strItemsDate">时间</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPayItemNum(string empid_chr, string p_strHjalririaID,out string strItemsDate)
        {
            // Stays empty when the employee has no charges in the hjalriria or the query fails.
            strItemsDate = "";
            long lngRes = -1;
            clsHRPTableService objHRPTable = null;
            try
            {
                objHRPTable = new clsHRPTableService();
                //查询sql
                string strGetInfo = @" select max(operdate_dat) from t_opr_charge t where 
                             t.operemp_chr = ?
                             and t.recflag_int = 0
                               and t.status_int = 1
                               and t.hjalririaid_chr = ?";
                DataTable dtbinfo = null;
                IDataParameter[] objPameters = null;
                objHRPTable.CreateDatabaseParameter(2, out objPameters);
                objPameters[0].Value = empid_chr;
                objPameters[1].Value = p_strHjalririaID;
                //执查询操作
                lngRes = objHRPTable.lngGetDataTableWithParameters(strGetInfo, out dtbinfo, objPameters);
                // The date is read only when the service reports a positive result and a row
                // exists.
                if (lngRes > 0 && dtbinfo != null && dtbinfo.Rows.Count > 0)
                {
                    // The date is returned as text, in whatever form the cell's ToString produces.
                    strItemsDate = dtbinfo.Rows[0][0].ToString().Trim();
                }

            }
            catch (Exception ex)
            {
                string strErrMsg = ex.Message;
                clsLogText objLogTextTemp = new clsLogText();
                objLogTextTemp.LogError(ex);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 按系统参数自动生成费用项目
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strPayTypeId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbMedServiceItem"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAutoChargeForMedService_Obdatix(string p_strRegisterId, string p_strPayTypeId, string p_strHjalririaID, out DataTable p_dtbMedServiceItem)
        {
            // Stays null on both early returns of 98 and on failure.
            p_dtbMedServiceItem = null;
            long lngRes = -1;
            string strSql = "";
            clsHRPTableService objHow = null;
            IDataParameter[] objPM = null;
            try
            {
                objHow = new clsHRPTableService();

                //取配置参数中的费用项目编码
                string strParaCode1 = "6096";
                // Each of these system parameters holds a semicolon-separated list, and only the
                // first non-empty entry of each is used, trimmed.
                string strParaCode2 = "6097";
                string strItemCode1 = "";
                string strItemCode2 = "";
                // Split never returns null, so the null checks always pass. Length is 0 when the
                // parameter value is empty or holds only semicolons, leaving the code empty.
                string[] arrItemCode1 = objHow.m_strGetSysParaValue(strParaCode1, p_strHjalririaID).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                string[] arrItemCode2 = objHow.m_strGetSysParaValue(strParaCode2, p_strHjalririaID).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (arrItemCode1 != null && arrItemCode1.Length > 0)
                {
                    strItemCode1 = arrItemCode1[0].Trim();
                }
                if (arrItemCode2 != null && arrItemCode2.Length > 0)
                {
                    strItemCode2 = arrItemCode2[0].Trim();
                }

                //判断是否已开立该费用项目
                DataTable dtISopemp = null;
                // Checks whether a recipe under this registration with pstauts_int = 2 already
                // contains either configured item. If so, no item table is built and 98 is
                // returned.
                strSql = @"select 1
  from t_opr_outpatientrecipe t
 where exists (select 1
          from t_opr_outpatientothrecipede t1, t_bse_bih_orderdic t2
         where t1.itemid_chr = t2.itemid_chr
           and t1.outpatrecipeid_chr = t.outpatrecipeid_chr
           and (t2.orderdicid_chr = ? or t2.orderdicid_chr = ?)
           and t1.hjalririaid_chr = ?
           and t2.hjalririaid_chr = ?)
   and t.pstauts_int = 2
   and t.registerid_chr = ?
   and t.hjalririaid_chr = ? ";
                // The two item codes, then the hjalriria ID for t1 and t2, then the registration
                // ID and the recipe's hjalriria ID, in placeholder order.
                objHow.CreateDatabaseParameter(6, out objPM);
                objPM[0].Value = strItemCode1;
                objPM[1].Value = strItemCode2;
                objPM[2].Value = p_strHjalririaID;
                objPM[3].Value = p_strHjalririaID;
                objPM[4].Value = p_strRegisterId;
                objPM[5].Value = p_strHjalririaID;
                lngRes = objHow.lngGetDataTableWithParameters(strSql, out dtISopemp, objPM);
                if (dtISopemp != null)
                {
                    // Only whether any row exists matters, so the table is disposed right after
                    // the row count is read.
                    bool blnIspwithinfo = dtISopemp.Rows.Count > 0;
                    dtISopemp.Dispose();
                    dtISopemp = null;
                    if (blnIspwithinfo)
                    {
                        // Disposing here and setting the reference to null lets the null check in
                        // finally skip a second Dispose.
                        if (objHow != null)
                        {
                            objHow.Dispose();
                            objHow = null;
                        }
                        return 98;
                    }
                }

                //按病人身份选择费用项目
                string strFeeFlag = "";
                // Uses the second code when the pay type ID appears anywhere in any of the three
                // parameter values, otherwise the first. Contains is a substring test, so pay type
                // "01" also matches a value such as "101;205".
                if (objHow.m_strGetSysParaValue("0036", p_strHjalririaID).Contains(p_strPayTypeId)
                    || objHow.m_strGetSysParaValue("0038", p_strHjalririaID).Contains(p_strPayTypeId)
                    || objHow.m_strGetSysParaValue("4036", p_strHjalririaID).Contains(p_strPayTypeId))
                {
                    strFeeFlag = strItemCode2;
                }
                else
                {
                    strFeeFlag = strItemCode1;
                }
                // Returns the same code 98 as the already-ordered case above, so a caller cannot
                // tell a missing configuration apart from an item that was already ordered.
                if (string.IsNullOrEmpty(strFeeFlag))
                {
                    if (objHow != null)
                    {
                        objHow.Dispose();
                        objHow = null;
                    }
                    return 98;
                }
                // Lists active charge items linked to the chosen order dictionary entry. The inner
                // join to f drops items with no insurance row for this pay type, while the
                // medicine join is optional. submoney is the price per pack unit rounded to 4
                // places; for example a price of 10 with packqty 3 gives 3.3333.
                strSql = @"select distinct a.itemid_chr,
                                        a.itemname_vchr,
                                        a.itemspec_vchr,
                                        a.itemengname_vchr,
                                        a.itemcode_vchr as tempitemcode,
                                        a.insuranceid_chr,
                                        a.itemopunit_chr,
                                        a.itemprice_mny,
                                        a.itemopinvtype_chr,
                                        a.itemcatid_chr,
                                        a.selfdefine_int,
                                        a.itemcode_vchr,
                                        a.itemopcalctype_chr,
                                        a.dosage_dec,
                                        a.dosageunit_chr,
                                        f.precent_dec,
                                        c.qty_int as itemnum,
                                        b.noqtyflag_int,
                                        a.itemipunit_chr,
                                        round(a.itemprice_mny / a.packqty_dec, 4) submoney,
                                        a.opchargeflg_int,
                                        a.itemunit_chr as unit,
                                        a.ybself_scale,
                                        0 as isappend_int
                          from (select *
                                  from t_bse_chargeitem
                                 where hjalririaid_chr = ?) a,
                               (select *
                                  from t_bse_medicine
                                 where hjalririaid_chr = ?) b,
                               (select precent_dec, itemid_chr, copayid_chr
                                  from (select *
                                          from t_aid_inschargeitem
                                         where hjalririaid_chr = ?) ss
                                 where ss.copayid_chr = ?) f,
                               (select *
                                  from t_aid_bih_orderdic_charge
                                 where hjalririaid_chr = ?) c
                         where a.itemsrcid_vchr = b.medicineid_chr(+)
                           and a.ifstop_int = 0
                           and a.itemid_chr = f.itemid_chr
                           and a.itemid_chr = c.itemid_chr
                           and c.orderdicid_chr = ?
                         order by a.itemcode_vchr";
                // Six values in text order: the hjalriria ID for a, b and the inner insurance
                // table, the pay type, the hjalriria ID for c, and the fee code.
                objHow.CreateDatabaseParameter(6, out objPM);
                objPM[0].Value = p_strHjalririaID;
                objPM[1].Value = p_strHjalririaID;
                objPM[2].Value = p_strHjalririaID;
                // The pay type fills the copayid_chr placeholder and strFeeFlag fills
                // orderdicid_chr. The hjalriria ID fills the other four positions in text order.
                objPM[3].Value = p_strPayTypeId;
                objPM[4].Value = p_strHjalririaID;
                objPM[5].Value = strFeeFlag;
                lngRes = objHow.lngGetDataTableWithParameters(strSql, out p_dtbMedServiceItem, objPM);
            }
            catch (Exception objEx)
            {
                // Failures always return -1, and only the exception message is logged.
                lngRes = -1;
                clsLogText objLogTextTemp = new clsLogText();
                objLogTextTemp.LogError(objEx.Message);
                objLogTextTemp = null;
            }
            finally
            {
                if (objHow != null)
                {
                    objHow.Dispose();
                    objHow = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查找收费项目指定的执行科室
        /// </summary>
        /// <param name="p_strOrderDicId"></param>
        /// <param name="p_strItemId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChargeItemAssignExecDept(string p_strOrderDicId, string p_strItemId, string p_strHjalririaID, out string p_strExecDeptId, out string p_strExecDeptName)
        {
            // Both outputs stay empty when no assignment matches or the query fails.
            p_strExecDeptId = "";
            p_strExecDeptName = "";
            // Stays -1 if the query throws; otherwise it holds the service's result even when no
            // row is found.
            long lngRes = -1;
            string strSql = "";
            clsHRPTableService objHow = null;
            IDataParameter[] objPM = null;
            try
            {
                objHow = new clsHRPTableService();
                // Only assignments with executeflag_Int = 2 are considered, and the department
                // must exist in the same hjalriria.
                strSql = @"select t.executedeptid_chr, a.deptname_vchr
  from t_aid_bih_orderdic_charge t, t_bse_deptdesc a
 where t.executedeptid_chr = a.deptid_chr
   and t.executeflag_Int = 2
   and t.orderdicid_chr = ?
   and t.itemid_chr = ?
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?";
                // Order dictionary ID, item ID, then the hjalriria ID for the charge link and for
                // the department table, in text order.
                objHow.CreateDatabaseParameter(4, out objPM);
                objPM[0].Value = p_strOrderDicId;
                objPM[1].Value = p_strItemId;
                objPM[2].Value = p_strHjalririaID;
                objPM[3].Value = p_strHjalririaID;
                DataTable dtISopemp = null;
                lngRes = objHow.lngGetDataTableWithParameters(strSql, out dtISopemp, objPM);
                // Only the first matching row is used. The SQL has no order by, so if several
                // departments qualify, which one is returned is not fixed.
                if (dtISopemp != null && dtISopemp.Rows.Count > 0)
                {
                    DataRow drTemp = dtISopemp.Rows[0];
                    p_strExecDeptId = drTemp["executedeptid_chr"].ToString().Trim();
                    p_strExecDeptName = drTemp["deptname_vchr"].ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                // Failures always return -1, and only the exception message is logged.
                lngRes = -1;
                clsLogText objLogTextTemp = new clsLogText();
                objLogTextTemp.LogError(ex.Message);
                objLogTextTemp = null;
            }
            finally
            {
                // The null check covers a failure in the service constructor, where no instance
                // exists to dispose.
                if (objHow != null)
                {
                    objHow.Dispose();
                    objHow = null;
                }
            }
            return lngRes;
        }
    }
}

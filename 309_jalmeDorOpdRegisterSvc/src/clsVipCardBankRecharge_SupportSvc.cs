/*
 * Read-only queries for VIP card records and their cost log, scoped to one hjalriria: card lists,
 * single-card details, active units, a single balance and log rows in a date range. Queries use
 * Oracle (+) outer joins and positional ? markers. Where filters are optional, string.Format fills
 * a {0} slot while a List<string> collects values in marker order. Each method creates and
 * disposes its own clsHRPTableService and logs caught exceptions without rethrowing. The return
 * code starts at -1 in the card and unit lookups and at 0 in the balance and log lookups.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Opd.Register.Svc
{
    using System.Data;
    using System.EnterpriseServices;

    using jalmeDor;
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Base.RecordMark.Utility;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Base.HRPService;
    using jalmeDor.Opd.Base.Svc;

    /// <summary>
    /// Pooled COM+ component with Supported transactions: it joins a caller's transaction when
    /// present and runs without one otherwise.
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(true)]
    public class clsVipCardBankRecharge_SupportSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Sets the inherited strObjectName to this class's name; nothing else is initialized here.
        /// </summary>
        public clsVipCardBankRecharge_SupportSvc()
        {
            strObjectName = "clsVipCardBankRecharge_SupportSvc";
        }

        /// <summary>
        /// Lists active cards (isstop_int = 0) of VIP patients in one hjalriria, ordered by card
        /// number. The unit, VIP card number and patient card each narrow the list only when they
        /// are not null or empty. A caught exception is logged, not rethrown, and the method
        /// returns -1.
        /// </summary>
        [AutoComplete]
        public long m_lngGetVipCardInfoList(string p_strUnitId,string p_strVipCardNo,string p_strPatientCard,
                   string p_strHjalririaID,
                   out System.Data.DataTable p_dtbVipCardInfo)
        {
            // The out table starts null rather than empty, so a caller may get null together with
            // the -1 return.
            p_dtbVipCardInfo = null;
            long lngRes = -1;
            string strSql = "";
            clsHRPTableService objHrpTS = new clsHRPTableService();
            System.Data.IDataParameter[] parmScrpparam =null;
            try
            {
                // The ? markers are positional, so values must be bound in the order the markers
                // appear in the final text. The five hjalriria markers come first, and the optional
                // filters that land in {0} come after them.
                strSql = @"select t.patientid_chr,
                             t.vipcardno_vchr,
                             t.isregfree_int,
                             t.balance_mny,
                             a.lastname_vchr as patientname_vchr,
                             a.sex_chr,
                             a.birth_dat,
                             a.idcard_chr,
                             b.unitname_vchr,
                             c.paytypename_vchr,
                             d.patientcardid_chr
                        from t_bse_vipcardinfo      t,
                             t_bse_patient          a,
                             t_bse_govcooperateunit b,
                             t_bse_patientpaytype   c,
                             t_bse_patientcard      d
                       where t.patientid_chr = a.patientid_chr
                         and a.govunitid_vchr = b.unitid_vchr(+)
                         and a.paytypeid_chr = c.paytypeid_chr(+)
                         and t.patientid_chr = d.patientid_chr(+)
                         and a.hjalririaid_chr = ?
                         and b.hjalririaid_chr(+) = ?
                         and c.hjalririaid_chr(+) = ?
                         and d.hjalririaid_chr(+) = ?
                         and t.hjalririaid_chr = ?
                         and a.isvip_int = 1
                         and t.isstop_int = 0
                          {0}
                        order by t.vipcardno_vchr";
                string strWhere = string.Empty;
                List<string> lstValues = new List<string>();
                // One copy per hjalririaid_chr marker, for tables a, b, c, d and t in that order.
                lstValues.Add(p_strHjalririaID);
                lstValues.Add(p_strHjalririaID);
                lstValues.Add(p_strHjalririaID);
                lstValues.Add(p_strHjalririaID);
                lstValues.Add(p_strHjalririaID);
                // Each filter appends its text and its value in the same step, which keeps marker
                // and value positions aligned. Example: passing a unit and a patient card gives
                // seven values: five hjalriria IDs, then the unit, then the patient card.
                if (!string.IsNullOrEmpty(p_strUnitId))
                {
                    strWhere += " and a.govunitid_vchr = ? ";
                    lstValues.Add(p_strUnitId);
                }
                if (!string.IsNullOrEmpty(p_strVipCardNo))
                {
                    strWhere += " and t.vipcardno_vchr = ? ";
                    lstValues.Add(p_strVipCardNo);
                }
                if (!string.IsNullOrEmpty(p_strPatientCard))
                {
                    // This condition has no (+), so once a patient card is given, only rows with a
                    // matching card row remain.
                    strWhere += " and d.patientcardid_chr = ? ";
                    lstValues.Add(p_strPatientCard);
                }
                // Format only inserts the filter text after the five fixed markers, so the values
                // already in the list keep their positions.
                strSql = string.Format(strSql, strWhere);
                // The count runs from five to eight, one per marker in the formatted text.
                int i=lstValues.Count;
                if(i>0){
                    objHrpTS.CreateDatabaseParameter(i, out parmScrpparam);
                    for (int j = 0; j < i; j++)
                    {
                        // Values bind strictly by index, list order matching marker order.
                        parmScrpparam[j].Value = lstValues[j];
                   }
                    // On success lngRes takes the service's return code. If the call throws, it
                    // stays -1.
                    lngRes = objHrpTS.lngGetDataTableWithParameters(strSql, out p_dtbVipCardInfo, parmScrpparam);
                }
           }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objHrpTS != null)
                {
                    objHrpTS.Dispose();
                    objHrpTS = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns one VIP patient's card details in one hjalriria. Unlike the list, there is no
        /// isstop_int filter, so a stopped card is still returned, with isstop_int included.
        /// isyb_int is 1 when the pay type's internalflag_int is 2 and otherwise 0, including when
        /// no pay type row joins and the flag is null.
        /// </summary>
        [AutoComplete]
        public long m_lngGetVipCardInfo(string p_strPatientId,
            string p_strHjalririaID, out DataTable p_dtbVipCardInfo)
        {
            p_dtbVipCardInfo = null;
            long lngRes = -1;
            string strSql = "";
            clsHRPTableService objHrpTS = new clsHRPTableService();
            IDataParameter[] parmScrpparam = null;
            try
            {
                strSql = @"select t.patientid_chr,
                                   t.vipcardno_vchr,
                                   t.isregfree_int,
                                   t.balance_mny,
                                   t.isstop_int,
                                   a.lastname_vchr as patientname_vchr,
                                   a.sex_chr,
                                   a.birth_dat,
                                   a.idcard_chr,
                                   b.unitid_vchr,
                                   b.unitname_vchr,
                                   decode(c.internalflag_int, 2, 1, 0) as isyb_int,
                                   c.paytypename_vchr,
                                   d.patientcardid_chr
                              from t_bse_vipcardinfo      t,
                                   t_bse_patient          a,
                                   t_bse_govcooperateunit b,
                                   t_bse_patientpaytype   c,
                                   t_bse_patientcard      d
                             where t.patientid_chr = a.patientid_chr
                               and a.govunitid_vchr = b.unitid_vchr(+)
                               and a.paytypeid_chr = c.paytypeid_chr(+)
                               and t.patientid_chr = d.patientid_chr(+)
                               and a.isvip_int = 1
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr(+) = ?
                               and c.hjalririaid_chr(+) = ?
                               and d.hjalririaid_chr(+) = ?
                               and t.hjalririaid_chr = ?
                               and t.patientid_chr = ?";
                // Parameters bind by position: five hjalriria IDs for a, b, c, d and t, then the
                // patient ID last.
                objHrpTS.CreateDatabaseParameter(6, out parmScrpparam);
                parmScrpparam[0].Value = p_strHjalririaID;
                parmScrpparam[1].Value = p_strHjalririaID;
                parmScrpparam[2].Value = p_strHjalririaID;
                parmScrpparam[3].Value = p_strHjalririaID;
                parmScrpparam[4].Value = p_strHjalririaID;
                parmScrpparam[5].Value = p_strPatientId;
                // A patient with several patient-card rows gets one row per card. There is no
                // order by, so their order is left to the database.
                lngRes = objHrpTS.lngGetDataTableWithParameters(strSql, out p_dtbVipCardInfo, parmScrpparam);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objHrpTS != null)
                {
                    objHrpTS.Dispose();
                    objHrpTS = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists the units of one hjalriria that have status_int = 1. Returns -1 if an exception is
        /// caught.
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnit(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = -1;
            string strSql = "";
            clsHRPTableService objHrpTS = new clsHRPTableService();
            try
            {
                strSql = @"select t.unitid_vchr, t.unitname_vchr, t.pycode_vchr
                              from t_bse_govcooperateunit t
                             where t.hjalririaid_chr = ? and t.status_int = 1";

                IDataParameter[] parmScrpparam = null;
                objHrpTS.CreateDatabaseParameter(1, out parmScrpparam);
                // The single marker is the hjalriria, bound at index 0.
                parmScrpparam[0].Value = p_strHjalririaID;
                lngRes = objHrpTS.lngGetDataTableWithParameters(strSql,
                    out p_dtbResult, parmScrpparam);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objHrpTS != null)
                {
                    objHrpTS.Dispose();
                    objHrpTS = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Copies balance_mny of the first matching card-info row into p_decCharge. It stays 0 when
        /// no row matches or when anything throws. For example, Convert.ToDecimal on a DBNull
        /// balance throws; that is logged and swallowed while lngRes keeps the query's return code.
        /// </summary>
        [AutoComplete]
        public long m_lngGetVipBankBalance(string p_strPatientID, string p_strHjalririaID, out decimal p_decCharge)
        {
            long lngRes = 0;
            string strsql = "select t.balance_mny from t_bse_vipcardinfo t where t.hjalririaid_chr = ? and t.patientid_chr = ?";
            p_decCharge = 0;
            clsHRPTableService clsTs = new clsHRPTableService();
            try
            {
                IDataParameter[] parmScrpparam = null;
                clsTs.CreateDatabaseParameter(2, out parmScrpparam);
                // Hjalriria first and patient second, matching the marker order in strsql.
                parmScrpparam[0].Value = p_strHjalririaID;
                parmScrpparam[1].Value= p_strPatientID;
                DataTable dtResult = null;
                lngRes = clsTs.lngGetDataTableWithParameters(strsql,out dtResult,parmScrpparam);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_decCharge = Convert.ToDecimal(dtResult.Rows[0]["balance_mny"]);
                }
            }
           catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                bool flag = objLog.LogError(objEx);
            }
            finally
            {
                if (clsTs != null)
                {
                    clsTs.Dispose();
                    clsTs = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Lists one patient's cost log rows in one hjalriria with creatordate_dat between the two
        /// dates, oldest first. p_intOperateType 0 keeps operatetype_int 1 or 2, 1 keeps 3, and any
        /// other value adds no type filter. Each row also carries the creator's name and the unit
        /// name.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCostLog(string p_strPatientID, DateTime p_dtaDate1,
            DateTime p_dtaDate2, int p_intOperateType, string p_strHjalririaID, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            // The inner join on t_bse_employee drops log rows whose creator has no employee row in
            // this hjalriria. The unit join is outer, so a missing unit only leaves unitname_vchr
            // null.
            string strSql = @"select a.patientid_vchr,
                                   a.operatetype_int,
                                   a.beforecharge_mny,
                                   a.payment_int,
                                   a.charge_mny,
                                   a.aftercharge_mny,
                                   a.des_vchr,
                                   a.creatorid_vchr,
                                   a.creatordate_dat,
                                   b.lastname_vchr as creator,
                                   c.unitname_vchr
                              from t_bse_vipcardbank_costlog a,
                                   t_bse_employee            b,
                                   t_bse_govcooperateunit    c
                             where a.creatorid_vchr = b.empid_chr
                               and a.unitid_vchr = c.unitid_vchr(+)
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr(+) = ?
                               and a.patientid_vchr = ?
                                {0}
                               and a.creatordate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
                                and to_date(?, 'yyyy-mm-dd hh24:mi:ss') 
                             order by a.creatordate_dat";
            // {0} sits between the patient marker and the two date markers but never contains a ?.
            // The value list is therefore always the same six entries in the same order.
            string strWhere = string.Empty;
            List<string> lstValues = new List<string>();
            lstValues.Add(p_strHjalririaID);
            lstValues.Add(p_strHjalririaID);
            lstValues.Add(p_strHjalririaID);
            lstValues.Add(p_strPatientID);
            if (p_intOperateType == 0)
            {
                strWhere += " and (a.operatetype_int = 1 or a.operatetype_int = 2) "; 
            }
            else if (p_intOperateType == 1)
            {
                strWhere += " and a.operatetype_int = 3 ";
            }
            // The text pattern pairs with the to_date mask in the SQL. between includes both ends
            // and the time part counts, so a second date at midnight leaves out later entries from
            // that day.
            lstValues.Add(p_dtaDate1.ToString("yyyy-MM-dd HH:mm:ss"));
            lstValues.Add(p_dtaDate2.ToString("yyyy-MM-dd HH:mm:ss"));
            strSql = string.Format(strSql, strWhere);
            clsHRPTableService clsTs = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] parmScrpparam = null;
                int i = lstValues.Count;
                clsTs.CreateDatabaseParameter(i, out parmScrpparam);
                for (int j = 0; j < i; j++)
                {
                    parmScrpparam[j].Value = lstValues[j];
                }
                // If the call throws, lngRes stays 0 and dt may still be null.
                lngRes = clsTs.lngGetDataTableWithParameters(strSql, out dt, parmScrpparam);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                bool flag = objLog.LogError(objEx);
            }
            finally
            {
                if (clsTs != null)
                {
                    clsTs.Dispose();
                    clsTs = null;
                }
            }
            return lngRes;
        }
        
    }
}

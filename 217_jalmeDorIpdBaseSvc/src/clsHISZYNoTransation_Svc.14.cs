/*
 * Serves read-only lookups for inpatient billing: a patient by invoice number, per-address
 * settings with a default row, insurance items per pay type, order status, single-disease
 * classification, continuation orders, bank payment and reconciliation records, an operator's
 * latest charge with its refunds, and department and overdraft lists. Every method follows the
 * same path. It checks call privilege and returns -1 if that fails, builds SQL with "?"
 * placeholders, creates that many parameters and fills them in text order, runs the query through
 * clsHRPTableService, then copies the first row or the whole table into out values. Every query
 * filters each table it reads by the passed hjalriria id. Exceptions are logged through clsLogText
 * and not rethrown, so the caller learns the outcome from the return code and the out values. The
 * methods share no instance state.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.EnterpriseServices; 
using System.Data;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    ///HIS征阳，针对不用提交有关验证方式
    /// </summary>
    public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 通过发票获得病人信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByInvonoNO(IPrincipal p_objPrincipal, string p_strInvonoNo, out string p_strInpatientID, out string p_strLastName, out string p_strPayTypeName,
            out string p_strDetpName, string p_strHjalririaID)
        {
            // The outputs start empty, so a caller always gets strings, never null, whether the
            // call is refused, finds nothing or fails.
            p_strInpatientID = string.Empty;
            p_strDetpName = string.Empty;
            p_strLastName = string.Empty;
            p_strPayTypeName = string.Empty;
            long lngRes = -1;
            // m_lngCheckCallPrivilege is given this class and method name. A negative result means
            // the call is not allowed, and the method returns -1 before any database work. Every
            // method in the class opens with this check.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetPatientInfoByInvonoNO");
            if (lngRes < 0)
            {
                return -1;
            }

            // The subquery is compared with "=", so an invoice must resolve to at most one
            // registration among charges with status_int 1. The (+) joins keep the patient row
            // when pay type or department is missing, which is why their hjalriria filters carry
            // (+) too.
            string strSql = @"select a.inpatientid_chr,
       b.lastname_vchr,
       c.paytypename_vchr,
       d.deptname_vchr
  from t_opr_bih_register       a,
       t_opr_bih_registerdetail b,
       t_bse_patientpaytype     c,
       t_bse_deptdesc           d
 where a.registerid_chr = b.registerid_chr
   and a.paytypeid_chr = c.paytypeid_chr(+)
   and a.deptid_chr = d.deptid_chr(+)
   and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr(+)=? and d.hjalririaid_chr(+)=? 
   and a.registerid_chr = (select distinct c.registerid_chr
                             from t_opr_bih_invoice2     a,
                                  t_opr_bih_chargedefinv b,
                                  t_opr_bih_charge       c
                            where a.invoiceno_vchr = b.invoiceno_vchr
                              and b.chargeno_chr = c.chargeno_chr
                              and c.status_int = 1
                              and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? 
                              and a.invoiceno_vchr = ?)";
            try
            {
                IDataParameter[] objParams = null;
                clsHRPTableService objHRPService = new clsHRPTableService();
                // Eight placeholders in text order: seven hjalriria ids, then the invoice number
                // last, because its "?" is the final one in the subquery.
                objHRPService.CreateDatabaseParameter(8, out objParams);
                // Seven hjalriria placeholders: four for the outer tables a to d, then three for
                // the tables in the subquery.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = p_strInvonoNo;

                DataTable dtbRes = new DataTable();
                // The service's return value replaces the privilege result, and only a positive
                // value is treated as success below.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSql, out dtbRes, objParams);

                // The service is released as soon as the data is in memory, because nothing after
                // this point needs it.
                objHRPService.Dispose();
                objHRPService = null;
                // When the query result is not positive or no row comes back, the outputs stay
                // empty but the query result is still returned.
                if (lngRes > 0)
                {
                    if (dtbRes.Rows.Count > 0)
                    {
                        // Each column is tested for DBNull on its own, because the outer joins can
                        // leave the pay type name and department name null while the patient
                        // columns are filled.
                        if (dtbRes.Rows[0]["inpatientid_chr"] != DBNull.Value)
                        {
                            p_strInpatientID = dtbRes.Rows[0]["inpatientid_chr"].ToString();
                        }
                        if (dtbRes.Rows[0]["lastname_vchr"] != DBNull.Value)
                        {
                            p_strLastName = dtbRes.Rows[0]["lastname_vchr"].ToString();
                        }
                        if (dtbRes.Rows[0]["paytypename_vchr"] != DBNull.Value)
                        {
                            p_strPayTypeName = dtbRes.Rows[0]["paytypename_vchr"].ToString();
                        }
                        if (dtbRes.Rows[0]["deptname_vchr"] != DBNull.Value)
                        {
                            p_strDetpName = dtbRes.Rows[0]["deptname_vchr"].ToString();
                        }
                     
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. The method then returns whatever lngRes
                // last held, which is the privilege result if the failure came before the query
                // ran.
                string strErrMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

           // A positive value here only says the query ran. Empty outputs mean no matching
           // patient.
           return lngRes;
        }
        
        /// <summary>
        /// 获取本地设置值
        /// </summary>
        [AutoComplete]
        public long m_lngGetLocalSetting(IPrincipal p_objPrincipal, string p_strIP, string p_strKey, ref string p_strVal, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = "";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetLocalSetting");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPTSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The first lookup needs an exact match on both address and key.
                strSql = @"select ipaddress_vchr, key_vchr, value_vchr, desc_vchr from t_bse_localsetting where ipaddress_vchr = ? and key_vchr = ? and hjalririaid_chr=?";
                objHRPTSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strIP;
                // The key is upper-cased before binding and the comparison is exact, so a row
                // stored with a lower-case key is never found. For example, "abc" is sent as
                // "ABC".
                objParams[1].Value = p_strKey.ToUpper();
                objParams[2].Value = p_strHjalririaID;
                DataTable dtblTemp = new DataTable();
                lngRes = objHRPTSvc.lngGetDataTableWithParameters(strSql, out dtblTemp, objParams);
                // p_strVal is passed by ref and is assigned only when a row is found. The caller's
                // own default survives a miss on both lookups, a failed query or an exception.
                if (lngRes > 0)
                {
                    if (dtblTemp.Rows.Count > 0)
                    {
                        // Only the first row's value is used, with surrounding spaces removed.
                        p_strVal = dtblTemp.Rows[0]["value_vchr"].ToString().Trim();
                    }
                    else
                    {
                        strSql = @"select ipaddress_vchr, key_vchr, value_vchr, desc_vchr from t_bse_localsetting where ipaddress_vchr = '0.0.0.0' and key_vchr = ? and hjalririaid_chr=?";
                        // Parameters are created again because the fallback query has two
                        // placeholders, key then hjalriria id, instead of three.
                        objHRPTSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = p_strKey.ToUpper();
                        objParams[1].Value = p_strHjalririaID;
                        // The fallback's return value is not stored. The method returns the first
                        // query's result, and the row count alone decides whether a value is read.
                        objHRPTSvc.lngGetDataTableWithParameters(strSql, out dtblTemp, objParams);
                        if (dtblTemp.Rows.Count > 0)
                        {
                            p_strVal = dtblTemp.Rows[0]["value_vchr"].ToString().Trim();
                        }
                    }
                }

            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);              
            }
            return lngRes;
        }

        /// <summary>
        /// 获取住院的保险配置收费项目
        /// </summary>
        /// <param name="p_strPayTypeID">取得的病人类型</param>
        [AutoComplete]
        public long m_lngGetInsChargeitem(IPrincipal p_objPrincipal, string p_strPayTypeID, out DataTable p_dtbInsChargeItme, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Set to null up front so the out value is defined when the privilege check fails.
            p_dtbInsChargeItme = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetInsChargeitem");
            if (lngRes < 0)
            {
                return -1;
            }       
            IDataParameter[] objParams=null;
            clsHRPTableService objHRPTSvc = null;
            String strSQL = null;
            try
            {                
                // The pay type id is matched against copayid_chr. Every insurance item configured
                // for that pay type and hjalriria is returned.
                strSQL = @"select t.hdiscount_dec, t.itemid_chr
  from t_aid_inschargeitem t
 where t.copayid_chr = ? and t.hjalririaid_chr=? ";
                objHRPTSvc = new clsHRPTableService();
                objHRPTSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strPayTypeID;
                objParams[1].Value = p_strHjalririaID;
                // The service fills the out table directly. If an exception occurs before or
                // during this call, the out value can still be null, so it has to be checked along
                // with the return code.
                lngRes = objHRPTSvc.lngGetDataTableWithParameters(strSQL, out p_dtbInsChargeItme, objParams);

            }
            catch (Exception ex)
            {
                string strErrMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objParams = null;
                objHRPTSvc = null;
                strSQL = null;
                // Clearing the locals and the by-value pay type parameter has no effect on the
                // caller.
                p_strPayTypeID = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 查询医嘱是否存在
        /// </summary>
        /// <param name="p_strOrderId">医嘱编码</param>
        /// <param name="p_dtbOrder">从数据库中取出的医嘱</param>
        [AutoComplete]
        public long m_lngCheckOrderStatus(IPrincipal p_objPrincipal, string p_strOrderId, out DataTable p_dtbOrder, string p_strHjalririaID)         
        {
            long lngRes = 0;
            // The out table is created before the privilege check, so even a -1 return hands back
            // an empty, non-null table.
            p_dtbOrder = new DataTable();

            // [OrderId] is a text token, not a placeholder. It is replaced below with one "?" per
            // order id before the query runs.
            String strSQL = @"select t.orderid_chr,t.name_vchr, t.status_int
  from t_opr_bih_order t
 where t.orderid_chr in ([OrderId])
 and t.status_int in (2,3,4,5) 
 and t.executetype_int in (1,3)
 and t.hjalririaid_chr=?";
            clsHRPTableService objHRPTSvc = null;
            IDataParameter[] objParams = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngCheckOrderStatus");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                objHRPTSvc = new clsHRPTableService();
                // The input is read as a comma-separated list with one trailing separator, which
                // is cut off first. For "'A1','B2'," this yields "'A1','B2'", two ids, and the IN
                // list "?,?". An empty or null string makes this line throw, and the exception is
                // caught and logged below.
                p_strOrderId = p_strOrderId.Remove(p_strOrderId.Length - 1);
                string[] arrOrderId = p_strOrderId.Split(',');
                string[] arrMark = new string[arrOrderId.Length];
                for (int i = 0; i < arrOrderId.Length; i++)
                {
                    arrMark[i] = "?";
                }
                // The number of placeholders always equals the number of ids, so the parameter
                // array built next lines up with the text.
                strSQL = strSQL.Replace("[OrderId]", string.Join(",", arrMark));
                // One extra parameter for the hjalriria id, placed last because its "?" follows the
                // IN list.
                objHRPTSvc.CreateDatabaseParameter(arrOrderId.Length + 1, out objParams);
                for (int i = 0; i < arrOrderId.Length; i++)
                {
                    // Each id is trimmed of spaces and then of single quotes, so "'A1'" and " A1"
                    // both bind as A1.
                    objParams[i].Value = arrOrderId[i].Trim().Trim('\'');
                }
                objParams[arrOrderId.Length].Value = p_strHjalririaID;
                // Only orders that pass the status and execute-type filters come back. An id
                // missing from the result either does not exist or is in a state outside those
                // filters.
                lngRes = objHRPTSvc.lngGetDataTableWithParameters(strSQL, out p_dtbOrder, objParams);
            }

            catch (Exception ex)
            {
                string strErrMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPTSvc = null;
                strSQL = null;
                p_strOrderId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 判断病人是否为单病种病人
        /// </summary>
        /// <param name="p_strAloneEntityCode">病人卡号</param>
        /// <param name="p_strSelectType">区分病人类型</param>
        /// <param name="p_strPatientAloneName">病人是单病种病人名称</param>
        [AutoComplete]
        public long m_lngBoolYBType(IPrincipal p_objPrincipal, string p_strAloneEntityCode, string p_strSelectType, out string p_strPatientAloneName, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The caller gets this default name when the call is refused or fails, or when no row
            // is found and p_strSelectType is "1".
            p_strPatientAloneName = "无此病人单病种信息";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngBoolYBType");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSQL = @"select t.aloneentityid_vchr,t.aloneentityname_vchr
  from t_aid_yb_aloneentityration t
 where t.aloneentitycode_vchr =? and t.hjalririaid_chr=?";
            clsHRPTableService objHrpService = null;
            IDataParameter[] objParams = null;
            DataTable dtbAloneType = null;
            try
            {
                objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strAloneEntityCode;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHrpService.lngGetDataTableWithParameters(strSQL, out dtbAloneType, objParams);
                // Only the branches below set the return to 2; otherwise the query result is
                // returned as is. With a row, an id containing "2" or "3" gives 2 only when
                // p_strSelectType equals it. Any other id gives 2 when the select type is "1"; for
                // other select types the name is replaced with the fixed ordinary-inpatient name.
                // Without a row, the same "1" rule applies.
                if (lngRes > 0 && dtbAloneType.Rows.Count > 0)
                {
                    string strAload = dtbAloneType.Rows[0]["aloneentityid_vchr"].ToString().Trim();
                    p_strPatientAloneName = dtbAloneType.Rows[0]["aloneentityname_vchr"].ToString();
                    // Contains matches a substring, so an id such as "23" also takes this branch,
                    // and the exact comparison that follows then decides. For id "2" and select
                    // type "3", nothing changes: the positive query result is returned with the
                    // row's name.
                    if (strAload.Contains("2") || strAload.Contains("3"))
                    {
                        if (p_strSelectType == strAload)
                        {
                            lngRes = 2;
                        }

                    }
                    else if (p_strSelectType == "1")
                    {
                        lngRes = 2;
                    }
                    else
                    {
                        p_strPatientAloneName = "普通住院";
                    }
                }
                else if (p_strSelectType == "1")
                {
                    lngRes = 2;
                }
                else
                {
                    p_strPatientAloneName = "普通住院";
                }

            }
            catch (Exception objEx)
            {
                
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                
            }
            finally
            {
                // Disposal of the service and table runs whether or not the query succeeded.
                // Nulling the by-value parameters does not reach the caller.
                objHrpService.Dispose();
                objHrpService = null;
                strSQL = null;
                dtbAloneType.Dispose();
                dtbAloneType = null;
                p_strAloneEntityCode = null;
                p_strSelectType = null;
            }
            // Returns 2 for a match, -1 when refused, and otherwise the query's own result.
            return lngRes;
        }

        /// <summary>
        /// 判断是否存在续方医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngCheckContinuousPO(IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strMessage, out bool p_blnExist, string p_strHjalririaID)
        {
            #region Function 变量声明
            long lngRes = -1;
            p_strMessage = string.Empty;
            p_blnExist = false;
            #endregion

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngCheckContinuousPO");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // Selects the names of orders for the registration that have started, are not
                // finished, have status 2 and a frequency listed in t_bse_bih_specordercate. It
                // keeps only orders with no patient charge carrying the des_vchr marker and
                // orderexectype_int 0 between midnight today and now, by the database clock.
                string strSql = @"select a.name_vchr
  from t_opr_bih_order a, t_bse_bih_specordercate b
 where a.execfreqid_chr = b.confreqid_chr
   and a.startdate_dat is not null
   and a.finishdate_dat is null
   and a.status_int = 2
   and a.registerid_chr = ?
 and a.hjalririaid_chr=? and b.hjalririaid_chr=?
   and not exists
 (select 1
          from t_opr_bih_patientcharge c
         where a.registerid_chr = c.registerid_chr
           and a.orderid_chr = c.orderid_chr
           and c.des_vchr = '*LXF0*'
           and c.orderexectype_int = 0
           and c.chargeactive_dat between trunc(sysdate) and sysdate and c.hjalririaid_chr=?)";
                IDataParameter[] objParams = null;
                clsHRPTableService objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(4, out objParams);
                // The register id comes first, then the hjalriria id for tables a and b and for
                // the charge subquery, matching the placeholder order.
                objParams[0].Value = p_strRegisterID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                DataTable dtblText = new DataTable();
                lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out dtblText, objParams);
                objHrpService.Dispose();
                objHrpService = null;
                // The row count is read regardless of the query's return value. p_blnExist is true
                // exactly when at least one order was found.
                if (dtblText.Rows.Count > 0)
                {
                    p_blnExist = true;
                    foreach (DataRow dtrText in dtblText.Rows)
                    {
                        // Every name is preceded by a newline, so the message starts with one. Two
                        // orders A and B give "\nA\nB".
                        p_strMessage += ("\n");
                        p_strMessage += dtrText["name_vchr"].ToString();
                    }

                }

            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            // The query result is returned even when no order was found, so p_blnExist carries the
            // answer.
            return lngRes;
        }
        /// <summary>
        /// 根据流水号查询建行记录
        ///  1查询缴费记录 2 查询预交金记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetCcbunionpay(IPrincipal p_objPrincipal, int p_intType, string p_strChargeNo, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY, string p_strHjalririaID)
        {
            long lngrev = -1;
            p_objCCBUNIONPAY = null;
            lngrev = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetCcbunionpay");
            if (lngrev < 0)
            {
                return -1;
            } 
            try
            {
                string strSql = "";
                // The type picks the table: 1 looks up a charge record by charge number, 2 a
                // prepayment record by prepayment id. The prepayment query aliases prepayid_chr as
                // cardno_vchr, so the single mapping below reads both shapes.
                if (p_intType == 1)
                {
                    strSql = @"select a.cardno_vchr,
                                           a.bankcode_vchr,
                                           a.bankname_vchr,
                                           a.shh_vchr,
                                           a.zdh_vchr,
                                           a.jylsh_vchr,
                                           a.jypch_vchr,
                                           a.jysqh_vchr,
                                           a.jyckh_vchr,
                                           a.chargemoney_dec,
                                           a.empno_vchr,
                                           a.empid_vchr,
                                           a.chargetime_date
                                      from t_opr_charge_ccbunionpay a
                                     where a.chargeno_chr = ? and a.hjalririaid_chr=? ";
                }
                else if (p_intType == 2)
                {
                    strSql = @"select a.prepayid_chr as cardno_vchr,
                                       a.bankcode_vchr,
                                       a.bankname_vchr,
                                       a.shh_vchr,
                                       a.zdh_vchr,
                                       a.jylsh_vchr,
                                       a.jypch_vchr,
                                       a.jysqh_vchr,
                                       a.jyckh_vchr,
                                       a.chargemoney_dec,
                                       a.empno_vchr,
                                       a.empid_vchr,
                                       a.chargetime_date
                                  from t_opr_bih_prepay_ccbunionpay a
                                 where a.prepayid_chr = ? and a.hjalririaid_chr=? ";
                }
                IDataParameter[] objParams = null;
                clsHRPTableService objHR = new clsHRPTableService();
                objHR.CreateDatabaseParameter(2, out objParams);
                // The same number is bound whichever table was chosen.
                objParams[0].Value = p_strChargeNo;
                objParams[1].Value = p_strHjalririaID;

                DataTable dtblResult = new DataTable();
                lngrev = objHR.lngGetDataTableWithParameters(strSql, out dtblResult, objParams);
                int intCount = dtblResult.Rows.Count;
                DataRow dtrResult = null;
                // Success needs both a positive query result and a row. Otherwise the method
                // returns 0 and the out object stays null, while a refused call returns -1.
                if (lngrev > 0 && intCount > 0)
                {
                    
                    p_objCCBUNIONPAY = new clsYYTVO_CCBUNIONPAY();
                    // Only the first row is mapped, even if several records share the number.
                    dtrResult = dtblResult.Rows[0];
                    // The amount goes through its string form into decimal. The remaining fields
                    // are copied as text, including the charge time, whose format comes from the
                    // value's ToString.
                    p_objCCBUNIONPAY.m_decChargeSum = Convert.ToDecimal(dtrResult["chargemoney_dec"].ToString());
                    p_objCCBUNIONPAY.m_strBankName = dtrResult["bankname_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strBankNO = dtrResult["bankcode_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strChargeTime = dtrResult["chargetime_date"].ToString();
                    p_objCCBUNIONPAY.m_strCkh = dtrResult["jyckh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strEmpID = dtrResult["empid_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strEmpNO = dtrResult["empno_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strLsh = dtrResult["jylsh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strPch = dtrResult["jypch_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strSqh = dtrResult["jysqh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strZdh = dtrResult["zdh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strShh = dtrResult["shh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strCardNO = dtrResult["cardno_vchr"].ToString();
                }
                else
                {
                    lngrev = 0;
                }

            }
            catch (Exception objEx)
            {
                String strErrMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                
            }
            return lngrev;
        }

        /// <summary>
        /// 根据流水号查询工行记录
        ///  1查询缴费记录 2 查询预交金记录 
        /// </summary>
        [AutoComplete]
        public long m_lngGetICBCPayInfo(IPrincipal p_objPrincipal, int p_intType, string p_strChargeNo, out clsYYTVO_ICBC p_objICBC, string p_strHjalririaID)
        {
            long lngrev = -1;
            p_objICBC = null;
            lngrev = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetICBCPayInfo");
            if (lngrev < 0)
            {
                return -1;
            } 
            try
            {
                string strSql = "";
                // This uses the same two-way choice as the other bank lookup: 1 reads charge
                // records by charge number, 2 prepayment records by prepayment id, both with the
                // same parameter order.
                if (p_intType == 1)
                {
                    strSql = @"select a.chargeno_chr,
                                       a.cardno_vchr,
                                       a.dealmoney_dec,
                                       a.jsh_vchr,
                                       a.cardflag_chr,
                                       a.cert_vchr,
                                       a.patname_vchr,
                                       a.sex_chr,
                                       a.ybno_vchr,
                                       a.patno_vchr,
                                       a.dealdate_vchr,
                                       a.balance_dec,
                                       a.counterno_vchr,
                                       a.ip_vchr,
                                       a.empid_chr
                                  from t_opr_charge_icbc a
                                 where a.chargeno_chr = ? and a.hjalririaid_chr=? ";
                }
                else if (p_intType == 2)
                {
                    strSql = @"select a.prepayid_chr,
                                       a.cardno_vchr,
                                       a.dealmoney_dec,
                                       a.jsh_vchr,
                                       a.cardflag_chr,
                                       a.cert_vchr,
                                       a.patname_vchr,
                                       a.sex_chr,
                                       a.ybno_vchr,
                                       a.patno_vchr,
                                       a.dealdate_vchr,
                                       a.balance_dec,
                                       a.counterno_vchr,
                                       a.ip_vchr,
                                       a.empid_chr,
                                       a.prepayinv_vchr
                                  from t_opr_charge_prepay_icbc a
                                 where a.prepayid_chr = ? and a.hjalririaid_chr=? ";
                }
                IDataParameter[] objParams = null;
                clsHRPTableService objHR = new clsHRPTableService();
                objHR.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strChargeNo;
                objParams[1].Value = p_strHjalririaID;
                DataTable dtblResult = new DataTable();
                lngrev = objHR.lngGetDataTableWithParameters(strSql, out dtblResult, objParams);
                // Released before reading, because the table is already in memory.
                objHR.Dispose();
                objHR = null;
                int intCount = dtblResult.Rows.Count;
                DataRow dtrResult = null;
                // The method returns 0 with a null object when nothing was found or the query did
                // not succeed. Otherwise the first row is copied.
                if (lngrev > 0 && intCount > 0)
                {
                    
                        p_objICBC = new clsYYTVO_ICBC();
                        dtrResult = dtblResult.Rows[0];
                        p_objICBC.m_strCardNO = dtrResult["cardno_vchr"].ToString();
                        // Both money columns, the deal amount here and the balance below, are
                        // parsed from their string form into decimal.
                        p_objICBC.m_decMoney = Convert.ToDecimal(dtrResult["dealmoney_dec"].ToString());
                        p_objICBC.m_strJsh = dtrResult["jsh_vchr"].ToString();
                        p_objICBC.m_strCardFlag = dtrResult["cardflag_chr"].ToString();
                        p_objICBC.m_strCert = dtrResult["cert_vchr"].ToString();
                        p_objICBC.m_strName = dtrResult["patname_vchr"].ToString();
                        p_objICBC.m_strSex = dtrResult["sex_chr"].ToString();
                        p_objICBC.m_strYBNO = dtrResult["ybno_vchr"].ToString();
                        p_objICBC.m_strPatNO = dtrResult["patno_vchr"].ToString();
                        p_objICBC.m_strDate = dtrResult["dealdate_vchr"].ToString();
                        p_objICBC.m_decBalance = Convert.ToDecimal(dtrResult["balance_dec"].ToString());
                        p_objICBC.m_strCounterNO = dtrResult["counterno_vchr"].ToString();
                        p_objICBC.m_strIP = dtrResult["ip_vchr"].ToString();
                        p_objICBC.m_strEmpID = dtrResult["empid_chr"].ToString();
                }
                else
                {
                    lngrev = 0;
                }
            }
            catch (Exception objEx)
            {
                String strErrMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngrev;
        }

        /// <summary>
        /// 建行获取对账信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetReckingCcbunionpay(IPrincipal p_objPrincipal, string p_strReckDate, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY, string p_strHjalririaID)
        {
            long lngrev = -1;
            p_objCCBUNIONPAY = null;
            lngrev = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetReckingCcbunionpay");
            if (lngrev < 0)
            {
                return -1;
            } 
            try
            {
                // Reconciliation rows are matched on recdate_dat by exact equality with the parsed
                // date value.
                string strSql = @"select shh_vchr,
                                       shmc_vchr,
                                       zdh_vchr,
                                       jypch_vchr,
                                       recdate_dat,
                                       chargemoney_dec,
                                       chargemoney2_dec,
                                       amount_int,
                                       amount2_int,
                                       empid_vchr
                                  from t_opr_recking_ccbunionpay a
                                 where a.recdate_dat = ? and a.hjalririaid_chr=? ";
                IDataParameter[] objParams = null;
                clsHRPTableService objHR = new clsHRPTableService();
                objHR.CreateDatabaseParameter(2, out objParams);
                // Convert.ToDateTime parses the string using the current culture. A string with no
                // time part becomes midnight of that day, and the equality then matches only rows
                // stored at exactly that moment. An unparsable string throws, is logged, and
                // leaves the out object null.
                objParams[0].Value = Convert.ToDateTime(p_strReckDate);               
                objParams[1].Value = p_strHjalririaID;
               
                DataTable dtblResult = new DataTable();
                lngrev = objHR.lngGetDataTableWithParameters(strSql, out dtblResult, objParams);
                objHR.Dispose();
                objHR = null;
                int intCount = dtblResult.Rows.Count;
                DataRow dtrResult = null;
                // No row or a non-positive result gives 0 and a null object.
                if (lngrev > 0 && intCount > 0)
                {
                   
                    p_objCCBUNIONPAY = new clsYYTVO_CCBUNIONPAY();
                    dtrResult = dtblResult.Rows[0];
                    p_objCCBUNIONPAY.m_strShh = dtrResult["shh_vchr"].ToString();
                    // shmc_vchr is stored in m_strHjalririaName.
                    p_objCCBUNIONPAY.m_strHjalririaName = dtrResult["shmc_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strZdh = dtrResult["zdh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strPch = dtrResult["jypch_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strRecTime = dtrResult["recdate_dat"].ToString();
                    p_objCCBUNIONPAY.m_decAmount = Convert.ToDecimal(dtrResult["chargemoney_dec"].ToString());
                    p_objCCBUNIONPAY.m_decAmount1 = Convert.ToDecimal(dtrResult["chargemoney2_dec"].ToString());
                    // The two count columns are carried in decimal fields through their string
                    // form.
                    p_objCCBUNIONPAY.m_decNum = Convert.ToDecimal(dtrResult["amount_int"].ToString());
                    p_objCCBUNIONPAY.m_decNum1 = Convert.ToDecimal(dtrResult["amount2_int"].ToString());
                    p_objCCBUNIONPAY.m_strEmpID = dtrResult["empid_vchr"].ToString();
                }
                else
                {
                    lngrev = 0;
                }

            }
            catch (Exception objEx)
            {
                String strErrMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                
            }
            return lngrev;
        }

        /// <summary>
        /// 护士站可用余额查询取根据用户ID取发票计费信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetLastChargeInfoByEmp(IPrincipal p_objPrincipal,string p_strEmpID,out DataTable p_dtbReulst, string p_strHjalririaID)
        {
            long lngRes = -1;
            p_dtbReulst = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetLastChargeInfoByEmp");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // The inner query orders this operator's charges with type_int 1 newest first, and
                // rownum <= 1 keeps only the latest. The outer query adds refPaymny and
                // reftotalmny as zero-filled columns so the refund totals below have somewhere to
                // go.
                string strSql = @"select a.chargeno_chr,
                                           a.registerid_chr,
                                           a.totalsum_mny,
                                           a.sbsum_mny,
                                           a.acctsum_mny,
                                           a.operdate_dat,
                                           0 as refPaymny,
                                           0 as reftotalmny
                                      from (select rownum recno,
                                                   chargeno_chr,
                                                   registerid_chr,
                                                   totalsum_mny,
                                                   sbsum_mny,
                                                   acctsum_mny,
                                                   operdate_dat
                                              from (select a.chargeno_chr,
                                                           a.registerid_chr,
                                                           a.totalsum_mny,
                                                           a.sbsum_mny,
                                                           a.acctsum_mny,
                                                           a.operdate_dat
                                                      from t_opr_bih_charge a
                                                     where a.type_int = 1
                                                       and a.operemp_chr = ? and a.hjalririaid_chr=?
                                                     order by a.operdate_dat desc)
                                             where rownum <= 1
                                             order by rownum asc) a";
                IDataParameter[] objParams = null;
                clsHRPTableService objHrpService = new clsHRPTableService();
                objHrpService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strEmpID;
                objParams[1].Value = p_strHjalririaID;
                // This table is replaced by the one the service returns.
                p_dtbReulst = new DataTable();
                lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out p_dtbReulst, objParams);
                // Refunds are looked up only when a charge was found.
                if (lngRes > 0 && p_dtbReulst.Rows.Count > 0)
                {//查询退费记录
                    // Selecting from dual yields exactly one row. The first sum counts only
                    // payments with paytype_int 0, and the second counts all payments for the
                    // charge. With no payments, both sums are null, so the placeholders become
                    // DBNull.
                    strSql = @"select (select sum(a.refusum_mny)
                                  from t_opr_bih_payment a
                                 where a.chargeno_vchr = ? and a.hjalririaid_chr=? 
                                   and a.paytype_int = 0) as refusum_mny,
                               (select sum(a.refusum_mny)
                                  from t_opr_bih_payment a
                                 where a.chargeno_vchr = ? and a.hjalririaid_chr=?) as totalrefusum_mny
                          from dual";
                    // Parameters are recreated for four placeholders: charge number and hjalriria
                    // id, twice, in text order.
                    objHrpService.CreateDatabaseParameter(4, out objParams);
                    // The charge number from the first query drives both sums.
                    objParams[0].Value = p_dtbReulst.Rows[0]["chargeno_chr"].ToString();
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_dtbReulst.Rows[0]["chargeno_chr"].ToString();
                    objParams[3].Value = p_strHjalririaID;
                    DataTable dtbTempResult = new DataTable();
                    lngRes = objHrpService.lngGetDataTableWithParameters(strSql, out dtbTempResult, objParams);
                    if (lngRes > 0 && dtbTempResult.Rows.Count > 0)
                    {
                        // The zero placeholders are overwritten only when the refund query
                        // succeeds; otherwise they stay 0.
                        p_dtbReulst.Rows[0]["refPaymny"] = dtbTempResult.Rows[0]["refusum_mny"];
                        p_dtbReulst.Rows[0]["reftotalmny"] = dtbTempResult.Rows[0]["totalrefusum_mny"];
                    }

                }
                // Disposal runs only on the normal path.
                objHrpService.Dispose();
                objHrpService = null;

            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            return lngRes;
        }


        /// <summary>
        /// 获取所有科室信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDeptInfo(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRev = 0;
            // Created before the privilege check, so the out table is non-null even when the call
            // is refused.
            p_dtbResult = new DataTable();
            lngRev = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetAllDeptInfo");
            if (lngRev < 0)
            {
                return -1;
            }
            // Only departments that pass the fixed attribute, status, category and
            // inpatient/outpatient filters are listed.
            string strSql = @"select a.deptid_chr, a.deptname_vchr, a.pycode_chr, a.code_vchr
  from t_bse_deptdesc a
 where a.attributeid = '0000002'
   and a.status_int = 1
   and a.category_int = 0
   and a.inpatientoroutpatient_int = 1 and a.hjalririaid_chr=?";
            clsHRPTableService objHR = null;
            IDataParameter[] objParams = null;
            try
            {
                objHR = new clsHRPTableService();
                objHR.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRev = objHR.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
               
                // Sorting is done in memory: DefaultView.Sort orders by code_vchr, and ToTable
                // copies the rows into a new table that replaces the out value. If code_vchr comes
                // back as text, "10" sorts before "9".
                p_dtbResult.DefaultView.Sort = "code_vchr";
                p_dtbResult = p_dtbResult.DefaultView.ToTable();

            }
            catch (Exception objEx)
            {
                String strErrMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHR.Dispose();
                objHR = null;
                strSql = null;
            }

            return lngRev;
        }

        /// <summary>
        /// 获取指定病人科室病人类型的透支欠费比例
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptPayTypeOverDraftSet(IPrincipal p_objPrincipal, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Every pay type of the hjalriria is listed, even those with no setting for this
            // department. For those types the overdraft amount and limit rate come back null.
            string strSql =@"select t1.paytypeid_chr, t1.paytypename_vchr, t2.overdraftmoney_mny,t2.limitrate_mny
  from t_bse_patientpaytype t1,
       (select a.paytypeid_chr, a.overdraftmoney_mny,a.limitrate_mny
          from t_bse_deptoverdraftset a
         where a.deptid_chr = ? and a.hjalririaid_chr(+)=?) t2
 where t1.paytypeid_chr = t2.paytypeid_chr(+) and t1.hjalririaid_chr=?
";
            // Created before the privilege check, so the out table is non-null even on a -1
            // return.
            p_dtbResult = new DataTable();
            clsHRPTableService objHRP = null;
            IDataParameter[] objParam = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngGetDeptPayTypeOverDraftSet");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                objHRP = new clsHRPTableService();
                objHRP.CreateDatabaseParameter(3, out objParam);
                // Parameters follow text order: department id and hjalriria id inside the inline
                // view, then the hjalriria id for the pay type table.
                objParam[0].Value = p_strDeptId;
                objParam[1].Value = p_strHjalririaID;
                objParam[2].Value = p_strHjalririaID;
                // The result is returned unchanged, with no defaults substituted for the null
                // overdraft and limit columns.
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParam);

            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                objHRP.Dispose();
                objHRP = null;
                strSql = null;
            }

            return lngRes;
        }
    }
   
}

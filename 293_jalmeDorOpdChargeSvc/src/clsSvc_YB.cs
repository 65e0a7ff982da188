/*
 * Reads and records payment-side data for outpatient charging: a disease list, the ICD-10
 * diagnoses behind a recipe, bank transaction details for a charge or prepayment, a daily
 * reconciliation row, and a batch of per-employee cash reports. Each method builds positional ?
 * parameters through a fresh clsHRPTableService, runs one statement and disposes the service in
 * finally. Any exception is logged with clsLogText and not rethrown, so callers learn of failure
 * only from the returned long. Every statement filters on or writes hjalririaid_chr using the
 * caller's ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.HRPService;
using System.EnterpriseServices;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// AutoComplete commits the COM+ context on normal return and aborts only when an exception
    /// leaves the method. Every method here catches its own exceptions, so each call votes to
    /// complete even after it has logged a failure.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsSvc_YB : clsMiddleTierBase
    {
        /// <summary>
        /// Returns the name and ICD-10 columns of rows that match both the flag and the ID, ordered
        /// by rwdid_vchr. r stays 0 if anything throws, and dt keeps the empty table created first
        /// unless the service call replaced it.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRailwayDisease(int intFlag, string p_strHjalririaID, out DataTable dt)
        {
            long r = 0;
            dt = new DataTable();//out 参数先初始化
            string SQL = "select t.rwdname_vchr, t.rwdicd10_vchr from t_aid_railwaydisease t where t.flag_int = ? and t.hjalririaid_chr = ? order by t.rwdid_vchr";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objPar = null;
                objHRPSvc.CreateDatabaseParameter(2, out objPar);
                objPar[0].Value = intFlag;
                // The ?? sends an empty string instead of null when no ID is given; the other
                // lookups below do the same.
                objPar[1].Value = p_strHjalririaID ?? "";

                r = objHRPSvc.lngGetDataTableWithParameters(SQL, out dt, objPar);
            }
            catch (Exception e)
            {
                string s = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);//write log
            }
            finally
            {
                objHRPSvc.Dispose();//清理自身
                objHRPSvc = null;
            }

            return r;
        }

        /// <summary>
        /// Joins each recipe to its diagnosis rows through casehisid_chr and returns their code and
        /// name. Both tables are limited to the same ID, so that ID fills the second and third
        /// placeholders in order.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPRecipeDiagICD10(string RecipeID, string p_strHjalririaID, out DataTable dt)
        {
            long r = 0;
            dt = new DataTable();//out 参数先初始化
            string SQL = @" select b.icdcode_vchr, b.icdname_vchr
                              from t_opr_outpatientrecipe a, t_opr_opch_icd10 b
                             where a.casehisid_chr = b.casehisid_chr
                               and a.outpatrecipeid_chr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?";

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objPar = null;
                objHRPSvc.CreateDatabaseParameter(3, out objPar);
                objPar[0].Value = RecipeID;
                objPar[1].Value = p_strHjalririaID ?? "";
                objPar[2].Value = p_strHjalririaID ?? "";

                r = objHRPSvc.lngGetDataTableWithParameters(SQL, out dt, objPar);
            }
            catch (Exception e)
            {
                string s = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);//write log
            }
            finally
            {
                objHRPSvc.Dispose();//清理自身
                objHRPSvc = null;
            }

            return r;
        }
        #region[医院通]

        /// <summary>
        /// 取得交易信息CCBUNIONPAY
        /// </summary>
        /// <param name="p_intType">类型：1 门诊；2 住院</param>
        /// <param name="p_strChargeNo">结算号（住院交易指住院预交号）</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCcbunionpay(int p_intType, string p_strChargeNo, string p_strHjalririaID,
           out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY)
        {
            // r starts at -1, so a failure before the query returns -1. A query that runs but
            // finds nothing returns 0 through the else branch. Only the first row is read, so
            // duplicate charge numbers yield whichever row the database returns first.
            long r = -1;
            p_objCCBUNIONPAY = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                 string s = "";
                // Type 1 reads the outpatient table by chargeno_chr and type 2 reads the
                // prepayment table by prepayid_chr. For any other type s stays empty, and that
                // empty text is what reaches the service.
                if (p_intType == 1)
                {
                    s = @"select a.cardno_vchr,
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
                                     where a.chargeno_chr = ?  and a.hjalririaid_chr = ?";

                }
                else if (p_intType == 2)//住院
                {
                    // prepayid_chr is aliased to cardno_vchr so that both queries expose the same
                    // column names and one mapping block serves both types. For type 2,
                    // m_strCardNO therefore holds the prepayment number.
                    s = @"select a.prepayid_chr as cardno_vchr,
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
                                 where a.prepayid_chr = ?  and a.hjalririaid_chr = ?";
                }

                IDataParameter[] objPar = null;
                objHRPSvc.CreateDatabaseParameter(2, out objPar);
                objPar[0].Value = p_strChargeNo;
                objPar[1].Value = p_strHjalririaID ?? "";

                DataTable Dt = new DataTable();
                r = objHRPSvc.lngGetDataTableWithParameters(s, out Dt, objPar);

                int j = Dt.Rows.Count;
                DataRow Dr = null;
                // Both checks must pass: r is the service's own result and j is the row count. If
                // either is not positive, r becomes 0 and the out object stays null.
                if (r > 0 && j > 0)
                {
                    p_objCCBUNIONPAY = new clsYYTVO_CCBUNIONPAY();

                    Dr = Dt.Rows[0];
                    // Values pass through ToString before Convert.ToDecimal, so a null column
                    // becomes an empty string, which Convert.ToDecimal rejects with a
                    // FormatException. Control then reaches the catch with r already positive and
                    // the object partly filled.
                    p_objCCBUNIONPAY.m_decChargeSum = Convert.ToDecimal(Dr["chargemoney_dec"].ToString());
                    p_objCCBUNIONPAY.m_strBankName = Dr["bankname_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strBankNO = Dr["bankcode_vchr"].ToString();
                    // The timestamp is kept as the text ToString produces, so its format follows
                    // the server's current culture.
                    p_objCCBUNIONPAY.m_strChargeTime = Dr["chargetime_date"].ToString();
                    p_objCCBUNIONPAY.m_strCkh = Dr["jyckh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strEmpID = Dr["empid_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strEmpNO = Dr["empno_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strLsh = Dr["jylsh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strPch = Dr["jypch_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strSqh = Dr["jysqh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strZdh = Dr["zdh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strShh = Dr["shh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strCardNO = Dr["cardno_vchr"].ToString();
                }
                else
                {
                    r = 0;
                }

            }
            catch (Exception e)
            {
                string s2 = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);//write log

            }
            finally
            {
                objHRPSvc.Dispose();//清理自身
                objHRPSvc = null;
            }

            return r;
        }

        /// <summary>
        /// 取得交易信息工商银行
        /// </summary>
        /// <param name="p_intType">类型：1 门诊；2 住院</param>
        /// <param name="p_strChargeNo">结算号（住院交易指住院预交号）</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetICBCPayInfo(int p_intType, string p_strChargeNo, string p_strHjalririaID, 
            out clsYYTVO_ICBC p_objICBC)
        {
            // Uses the same -1/0/positive result scheme and first-row mapping as
            // m_lngGetCcbunionpay. It reads the ICBC outpatient table by chargeno_chr for type 1
            // and its prepayment table by prepayid_chr for type 2.
            long r = -1;
            p_objICBC = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                string s = "";
                if (p_intType == 1)
                {
                    s = @"select a.chargeno_chr,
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
                                 where a.chargeno_chr = ?  and a.hjalririaid_chr = ?";
                }
                else if (p_intType == 2)//住院
                {
                    s = @"select a.prepayid_chr,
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
                                 where a.prepayid_chr = ?  and a.hjalririaid_chr = ?";
                }

                IDataParameter[] objPar = null;
                objHRPSvc.CreateDatabaseParameter(2, out objPar);
                objPar[0].Value = p_strChargeNo;
                objPar[1].Value = p_strHjalririaID ?? "";

                DataTable Dt = new DataTable();
                r = objHRPSvc.lngGetDataTableWithParameters(s, out Dt, objPar);

                int j = Dt.Rows.Count;
                DataRow Dr = null;
                if (r > 0 && j > 0)
                {
                    p_objICBC = new clsYYTVO_ICBC();

                    Dr = Dt.Rows[0];
                    // The mapping reads only column names that both queries share, so the same
                    // block works for either type.
                    p_objICBC.m_strCardNO = Dr["cardno_vchr"].ToString();
                    p_objICBC.m_decMoney = Convert.ToDecimal(Dr["dealmoney_dec"].ToString());
                    p_objICBC.m_strJsh = Dr["jsh_vchr"].ToString();
                    p_objICBC.m_strCardFlag = Dr["cardflag_chr"].ToString();
                    p_objICBC.m_strCert = Dr["cert_vchr"].ToString();
                    p_objICBC.m_strName = Dr["patname_vchr"].ToString();
                    p_objICBC.m_strSex = Dr["sex_chr"].ToString();
                    p_objICBC.m_strYBNO = Dr["ybno_vchr"].ToString();
                    p_objICBC.m_strPatNO = Dr["patno_vchr"].ToString();
                    p_objICBC.m_strDate = Dr["dealdate_vchr"].ToString();
                    // balance_dec, like dealmoney_dec above, must be non-null for the decimal
                    // conversion to succeed.
                    p_objICBC.m_decBalance = Convert.ToDecimal(Dr["balance_dec"].ToString());
                    p_objICBC.m_strCounterNO = Dr["counterno_vchr"].ToString();
                    p_objICBC.m_strIP = Dr["ip_vchr"].ToString();
                    p_objICBC.m_strEmpID = Dr["empid_chr"].ToString();
                }
                else
                {
                    r = 0;
                }

            }
            catch (Exception e)
            {
                string s2 = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);//write log

            }
            finally
            {
                objHRPSvc.Dispose();//清理自身
                objHRPSvc = null;
            }

            return r;
        }



        /// <summary>
        /// 查询建行对账信息
        /// </summary>
        /// <param name="p_strReckDate">对账日期</param>
        /// <param name="p_objCCBUNIONPAY">CCBUNIONPAYVO</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngGetReckingCcbunionpay(string p_strReckDate, string p_strHjalririaID,
           out clsYYTVO_CCBUNIONPAY  p_objCCBUNIONPAY)
        {
            // Reads the reconciliation row for one date. r starts at -1, so a date string that
            // makes Convert.ToDateTime throw before the query returns -1. A parsed date with no
            // matching row returns 0, and only the first matching row is mapped.
            long r = -1;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            p_objCCBUNIONPAY = null;
            try
            {
                string s = @"select shh_vchr,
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
                                         where a.recdate_dat = ?  and a.hjalririaid_chr = ?";


                IDataParameter[] objPar = null;
                objHRPSvc.CreateDatabaseParameter(2, out objPar);
                // Convert.ToDateTime parses with the current culture, and a date-only string
                // becomes midnight of that day. Because the WHERE clause tests equality, only rows
                // whose recdate_dat equals that exact instant match.
                objPar[0].Value = Convert.ToDateTime(p_strReckDate);
                objPar[1].Value = p_strHjalririaID ?? "";

                DataTable Dt = new DataTable();
                r = objHRPSvc.lngGetDataTableWithParameters(s, out Dt, objPar);

                int j = Dt.Rows.Count;
                DataRow Dr = null;
                if (r > 0 && j > 0)
                {
                    p_objCCBUNIONPAY = new clsYYTVO_CCBUNIONPAY();

                    Dr = Dt.Rows[0];
                    p_objCCBUNIONPAY.m_strShh = Dr["shh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strHjalririaName = Dr["shmc_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strZdh = Dr["zdh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strPch = Dr["jypch_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strRecTime = Dr["recdate_dat"].ToString();
                    p_objCCBUNIONPAY.m_decAmount = Convert.ToDecimal(Dr["chargemoney_dec"].ToString());
                    p_objCCBUNIONPAY.m_decAmount1 = Convert.ToDecimal(Dr["chargemoney2_dec"].ToString());
                    // Both count columns are read into the decimal fields m_decNum and m_decNum1,
                    // next to the two money totals.
                    p_objCCBUNIONPAY.m_decNum = Convert.ToDecimal(Dr["amount_int"].ToString());
                    p_objCCBUNIONPAY.m_decNum1 = Convert.ToDecimal(Dr["amount2_int"].ToString());
                    p_objCCBUNIONPAY.m_strEmpID = Dr["empid_vchr"].ToString();
                }
                else
                {
                    r = 0;
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);//write log
            }
            finally
            {
                objHRPSvc.Dispose();//清理自身
                objHRPSvc = null;
            }

            return r;
        }

        /// <summary>
        /// 添加发员现金日报VO集
        /// </summary>
        /// <param name="p_lstCCBXJVO">VOList</param>
        /// <returns>影响行数</returns>
        [AutoComplete]
        public long m_lngYYT_CCBXJ(List<clsYYTVO_CCBXJ> p_lstCCBXJVO, string p_strHjalririaID)
        {
            // Inserts one row per VO in a single service call by passing a column-major table of
            // values. r starts at 0, so any exception returns 0 after logging, including a null
            // list failing at Count.
            long r = 0;
            string sql = "";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {

                sql = @"insert into t_opr_charge_ccbxj (recempid_chr, recempno_vchr, counterno_vchr, rectime_chr, banktype_chr, 
                                                            xjh_vchr, sendamount_dec, sendnums_int, noamount_dec, nonums_int,hjalririaid_chr)
                                                    values (?, ?, ?, ?, ?,
                                                            ?, ?, ?, ?, ?,?)";
                // Types gives one DbType per ? placeholder, in column order. The two counts are
                // sent as Decimal to match the decimal VO fields they come from.
                DbType[] Types = new DbType[] {
                    DbType.String,DbType.String,DbType.String,DbType.String,DbType.String,
                    DbType.String,DbType.Decimal,DbType.Decimal,DbType.Decimal,DbType.Decimal,
                    DbType.String};

                object[][] Values;/*定义为引用类型 才可以使用new初始化*/
                int InsertLen = p_lstCCBXJVO.Count;
                // 11 must equal the number of placeholders, the length of Types and the number of
                // columns filled below. Adding a column means changing all four together.
                int TypeLen = 11;
                Values = new object[TypeLen][];
                for (int i = 0; i < TypeLen; i++)
                {
                    Values[i] = new object[InsertLen];
                }
                clsYYTVO_CCBXJ objVO = null;
                // Values is indexed [column][row], so each inner array holds one parameter's
                // values across all rows. With three VOs, eleven arrays of length three are
                // filled, and Values[6][2] holds the third VO's m_decAmount.
                for (int i = 0; i < InsertLen; i++)
                {
                    objVO = p_lstCCBXJVO[i];
                    Values[0][i] = objVO.m_strEmpID;
                    Values[1][i] = objVO.m_strEmpNO;
                    Values[2][i] = objVO.m_strCounterNO;
                    Values[3][i] = objVO.m_strRecTime;
                    Values[4][i] = objVO.m_strBank;
                    Values[5][i] = objVO.m_strXJH;
                    Values[6][i] = objVO.m_decAmount;
                    Values[7][i] = objVO.m_decNum;
                    Values[8][i] = objVO.m_decAmount1;
                    Values[9][i] = objVO.m_decNum1;
                    // Every row gets the same caller ID, passed as given without the empty-string
                    // substitution the lookups use.
                    Values[10][i] = p_strHjalririaID;
                }
                // r takes whatever the service returns for the whole batch.
                r = objHRPSvc.m_lngSaveArrayWithParameters(sql, Values, Types);
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);//write log
            }
            finally
            {
                objHRPSvc.Dispose();//清理自身
                objHRPSvc = null;
            }

            return r;
        }
        #endregion
    }
}

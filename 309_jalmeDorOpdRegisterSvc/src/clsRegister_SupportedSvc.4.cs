/*
 * Holds the registration query services for outpatient records: a filtered registration search, a
 * check for a closed daily balance, a column search with configurable payment labels, two
 * fee-detail lookups and a check on whether a registration's prescriptions were refunded. Every
 * public method first calls m_lngCheckCallPrivilege under its own method name and stops on a
 * negative result. Each then builds SQL with ? placeholders scoped to the hjalriria id and asks
 * clsHRPTableService.CreateDatabaseParameter for a parameter array whose order matches the
 * placeholders. It runs the query through lngGetDataTableWithParameters and logs any exception
 * through clsLogText. Most methods dispose the table service in a finally block and return the
 * service's result code to the caller.
 */
using System;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

using System.Security.Principal;

using jalmeDor.Pub.Utility;

using System.Data;
using System.Text.RegularExpressions;

namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// clsRegister 的摘要说明。
    /// </summary> 

    
    

    public partial class clsRegister_SupportedSvc : clsMiddleTierBase
    {
        #region 根据条件查询挂号信息
        /// <summary>
        /// Searches registrations by one labelled criterion. It joins the registration to its
        /// payment type, register type, card, patient, departments, employees and wait list, and
        /// adds fee amounts per charge id. The result code comes from
        /// lngGetDataTableWithParameters. If an exception is thrown before that call, lngRes keeps
        /// the privilege-check value and dt stays the empty table created below.
        /// </summary>
        [AutoComplete]
        public long m_lngQulRegByFieldNew(IPrincipal objPri, string[] m_strArr, string p_strHjalririaID, out DataTable dt)
        {
            // dt is set before the privilege check so the caller gets a non-null, empty table even
            // when the method returns early.
            dt = new DataTable();
            long lngRes = m_lngCheckCallPrivilege(
                objPri,
                "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc",
                "m_lngQulRegByFieldNew"
                );
            // A negative privilege result is passed back unchanged, and no query runs.
            if (lngRes < 0) return lngRes;


            // The base query has eleven placeholders, one per table alias, and all of them are
            // bound to the hjalriria id. ghmoney, kbmoney and gbmoney are payment_mny times
            // discount_dec for charge ids 001, 002 and 003; with a payment of 10 and a discount of
            // 0.8 the column reads 8. Only the 003 columns are wrapped in nvl, so a missing 003
            // line gives 0 while a missing 001 or 002 line gives null. bespeakdate_dat is filled
            // only for flag 2, as the yyyy-MM-dd date followed by datespace.
            string strSql = "SELECT a.registerid_chr, a.patientcardid_chr, a.invno_chr, a.registerno_chr, j.order_int,c.registertypename_vchr, d.name_vchr,d.sex_chr,CASE\r\n          WHEN a.paytype_int = 0\r\n             THEN '现金'\r\n          WHEN a.paytype_int = 1\r\n             THEN '记帐'\r\n          WHEN a.paytype_int = 2\r\n             THEN '支票'\r\n       END AS paytype,a.registerdate_dat,\r\n       CASE\r\n          WHEN a.flag_int = 2\r\n             THEN    TO_CHAR (a.bespeakdate_dat,\r\n                              'yyyy-MM-dd'\r\n                             )\r\n                  || a.datespace\r\n          ELSE ''\r\n       END AS bespeakdate_dat, f.deptname_vchr,g.lastname_vchr, CASE\r\n          WHEN a.balance_dat IS NULL\r\n             THEN '未结账'\r\n          WHEN a.balance_dat IS NOT NULL\r\n             THEN '结帐'\r\n       END AS pstatus,\r\n       CASE\r\n          WHEN a.flag_int = 1\r\n             THEN '正常'\r\n          WHEN a.flag_int = 2\r\n             THEN '预约'\r\n          WHEN a.flag_int = 3\r\n             THEN '退号'\r\n          WHEN a.flag_int = 4\r\n             THEN '还原'\r\n       END AS flag, m.empno_chr AS reempno,a.returndate_dat,a.recorddate_dat, b.paytypename_vchr, k.address_vchr,i.empno_chr,\r\n\r\n       (SELECT payment_mny * discount_dec\r\n          FROM t_opr_patientregdetail p\r\n         WHERE p.registerid_chr = a.registerid_chr\r\n           AND p.chargeid_chr = '001') AS ghmoney,\r\n       (SELECT payment_mny * discount_dec\r\n          FROM t_opr_patientregdetail p\r\n         WHERE p.registerid_chr = a.registerid_chr\r\n           AND p.chargeid_chr = '002') AS kbmoney,\r\n       (SELECT discount_dec\r\n          FROM t_opr_patientregdetail p\r\n         WHERE p.registerid_chr = a.registerid_chr\r\n           AND p.chargeid_chr = '001') AS ghdiscount,\r\n       (SELECT discount_dec\r\n          FROM t_opr_patientregdetail p\r\n         WHERE p.registerid_chr = a.registerid_chr\r\n           AND p.chargeid_chr = '002') AS kbdiscount,\r\n                       nvl((SELECT p.payment_mny * discount_dec\r\n          FROM t_opr_patientregdetail p\r\n         WHERE p.registerid_chr = a.registerid_chr\r\n           AND p.chargeid_chr = '003'),0) AS gbmoney,\r\n\r\n       nvl((SELECT discount_dec\r\n          FROM t_opr_patientregdetail p\r\n         WHERE p.registerid_chr = a.registerid_chr\r\n           AND p.chargeid_chr = '003'),0) AS gbdiscount\r\n  FROM t_opr_patientregister a,\r\n       t_bse_patientpaytype b,\r\n       t_bse_registertype c,\r\n       t_bse_patientcard e,\r\n       t_bse_patientidx d,\r\n       t_bse_deptdesc f,\r\n       t_bse_employee g,\r\n       t_bse_employee i,\r\n       t_bse_employee m,\r\n       t_bse_deptdesc k,\r\n       t_opr_waitdiaglist j\r\n WHERE a.paytypeid_chr = b.paytypeid_chr\r\n   AND a.registertypeid_chr = c.registertypeid_chr\r\n   AND a.patientcardid_chr = e.patientcardid_chr\r\n   AND a.patientid_chr = d.patientid_chr\r\n   AND a.diagdept_chr = f.deptid_chr(+)\r\n   AND a.diagdoctor_chr = g.empid_chr(+)\r\n   AND a.registeremp_chr = i.empid_chr(+)\r\n   AND a.returnemp_chr = m.empid_chr(+)\r\n   AND a.diagdept_chr = k.deptid_chr(+)\r\n   AND a.registerid_chr = j.registerid_chr(+)\r\n    and a.hjalririaid_chr = ?\r\n    and b.hjalririaid_chr = ?\r\n    and c.hjalririaid_chr = ?\r\n    and d.hjalririaid_chr = ?\r\n    and e.hjalririaid_chr = ?\r\n    and f.hjalririaid_chr = ?\r\n    and g.hjalririaid_chr = ?\r\n    and i.hjalririaid_chr = ?\r\n    and m.hjalririaid_chr = ?\r\n    and k.hjalririaid_chr = ?\r\n    and j.hjalririaid_chr = ?";

            clsHRPTableService clsTab = new clsHRPTableService();
            try
            {
                string strValue = null;
                // m_strArr[0] names the criterion and m_strArr[1] carries its value. An unknown
                // label adds no filter and leaves strValue null, so every registration of the
                // hjalriria is returned. A null m_strArr[1] throws on Trim for most labels and ends
                // in the catch with an empty result.
                switch (m_strArr[0].Trim())
                {
                    // Each case appends its condition directly after the final placeholder and
                    // adds at most one more placeholder, which is bound last as parameter 11.
                    case "诊疗卡号":
                        strSql += "and a.patientcardid_chr= ?";
                        strValue = m_strArr[1].Trim();
                        break;
                    case "发票号":
                        strSql += "and a.invno_chr= ?";
                        strValue = m_strArr[1].Trim();
                        break;
                    case "流水号":
                        strSql += "and a.registerno_chr= ?";
                        strValue = m_strArr[1].Trim();
                        break;
                    case "挂号类型":
                        strSql += "and c.registertypename_vchr= ?";
                        strValue = m_strArr[1].Trim();
                        break;
                    case "病人名称":
                        strSql += "and d.name_vchr= ?";
                        strValue = m_strArr[1].Trim();
                        break;
                    case "挂号日期":
                        // to_date with only a date yields midnight of that day, so this equality
                        // matches only rows whose stored registerdate_dat has a time of 00:00:00.
                        strSql += "and a.registerdate_dat=to_date(?,'yyyy-mm-dd')";
                        strValue = m_strArr[1].Trim();
                        break;
                    case "预约日期":
                        // This also limits the rows to flag_int 2, so only bookings whose booked
                        // date equals the value are returned.
                        strSql += "and a.bespeakdate_dat=to_date(?,'yyyy-mm-dd') and a.flag_int = 2";
                        strValue = m_strArr[1].Trim();
                        break;
                    case "科室名称":
                        // This is a substring match: the value is wrapped in % on both sides, so
                        // any department whose name contains it matches.
                        strSql += "and f.deptname_vchr like '%' || ? || '%'";
                        strValue = m_strArr[1].Trim();
                        break;
                    case "医生名称":
                        strSql += "and g.lastname_vchr= ?";
                        strValue = m_strArr[1].Trim();
                        break;
                    // This case writes a literal condition and binds no placeholder, so strValue
                    // stays null and only 11 parameters are created. A value other than the two
                    // recognised labels adds no condition at all.
                    case "过程状态":
                        {
                            if (m_strArr[1].Trim() == "未结帐")
                                strSql += "and a.balance_dat is null";
                            if (m_strArr[1].Trim() == "结帐")
                                strSql += "and a.balance_dat is not null";
                            break;
                        }
                    case "挂号状态":
                        {
                            // An unrecognised label leaves -1, which produces flag_int=-1. The
                            // number is concatenated into the SQL rather than bound, so this case
                            // also keeps 11 parameters.
                            int intFlag = -1;
                            if (m_strArr[1].Trim() == "正常")
                            {
                                intFlag = 1;
                            }
                            else if (m_strArr[1].Trim() == "预约")
                            {
                                intFlag = 2;
                            }
                            else if (m_strArr[1].Trim() == "退号")
                            {
                                intFlag = 3;
                            }
                            else if (m_strArr[1].Trim() == "还原")
                            {
                                intFlag = 4;
                            }
                            strSql = strSql + "and a.flag_int=" + intFlag;
                            break;
                        }
                    case "退号人工号":
                        // This is a substring match on the employee number of whoever returned the
                        // registration.
                        strSql += "and m.empno_chr like '%' || ? || '%'";
                        strValue = m_strArr[1].Trim();
                        break;
                    case "退号日期":
                        strSql += "and a.returndate_dat=to_date(?,'yyyy-mm-dd hh24:mi:ss')";
                        // The value is used untrimmed, and null becomes an empty string. strValue
                        // is therefore non-null and a twelfth parameter is always bound, even for
                        // missing input.
                        strValue = m_strArr[1] ?? string.Empty;
                        break;
                    case "记录日期":
                        strSql += "and a.recorddate_dat=to_date(?,'yyyy-mm-dd hh24:mi:ss')";
                        // The same rule applies as for the return date: the value is untrimmed and
                        // null becomes an empty string, compared with seconds precision.
                        strValue = m_strArr[1] ?? string.Empty;
                        break;
                    case "病人身份":
                        strSql += "and b.paytypename_vchr= ?";
                        strValue = m_strArr[1].Trim();
                        break;
                    case "挂号人工号":
                        strSql += "and i.empno_chr= ?";
                        strValue = m_strArr[1].Trim();
                        break;
                }

                IDataParameter[] m_idpArr = null;
                // The parameter count follows whether a criterion value was captured: 11 for the
                // base query alone, 12 when one placeholder was appended.
                clsTab.CreateDatabaseParameter(strValue == null ? 11 : 12, out m_idpArr);
                m_idpArr[0].Value = p_strHjalririaID;
                m_idpArr[1].Value = p_strHjalririaID;
                m_idpArr[2].Value = p_strHjalririaID;
                m_idpArr[3].Value = p_strHjalririaID;
                m_idpArr[4].Value = p_strHjalririaID;
                m_idpArr[5].Value = p_strHjalririaID;
                m_idpArr[6].Value = p_strHjalririaID;
                m_idpArr[7].Value = p_strHjalririaID;
                m_idpArr[8].Value = p_strHjalririaID;
                m_idpArr[9].Value = p_strHjalririaID;
                m_idpArr[10].Value = p_strHjalririaID;
                // The criterion value goes last because its placeholder follows the eleven
                // hjalriria placeholders in the SQL text.
                if (strValue != null)
                    m_idpArr[11].Value = strValue;
                lngRes = clsTab.lngGetDataTableWithParameters(strSql, out dt, m_idpArr);
            }
            catch (Exception objEx)
            {
                // The exception is only logged. lngRes keeps whatever value it last held and is
                // returned as if the query had run.
                string strTemp = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(objEx);
            }
            finally
            {
                // The table service is disposed on every path once the try block is entered,
                // including after a logged exception.
                clsTab.Dispose();
                clsTab = null;
            }
            return lngRes;
        }
        #endregion
        #region 检查是否已经交账
        /// <summary>
        /// Reports whether the employee strID has any registration balanced on or after strDate
        /// (given as yyyy-mm-dd) in the hjalriria. It returns 3 when at least one such row exists,
        /// -1 on a privilege failure, and otherwise the query's result code.
        /// </summary>
        [AutoComplete()]
        public long m_lngCheckEnd
            (IPrincipal p_objPrincipal, string strID, string strDate, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(
                        p_objPrincipal,
                        "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc",
                        "m_lngCheckEnd"
                        );
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql;
            strSql = "select REGISTERID_CHR from t_opr_patientregister where hjalririaid_chr = ? and BALANCEEMP_CHR= ? and BALANCE_DAT>=To_Date(?,'yyyy-mm-dd')";
            // dt starts as an empty table, so the row count below is 0 when the query throws
            // before assigning it. The method then returns the logged lngRes.
            DataTable dt = new DataTable();
            clsHRPTableService clsTab = new clsHRPTableService();
            try
            {
                IDataParameter[] m_idpArr = null;
                clsTab.CreateDatabaseParameter(3, out m_idpArr);
                m_idpArr[0].Value = p_strHjalririaID;
                m_idpArr[1].Value = strID;
                m_idpArr[2].Value = strDate;
                lngRes = clsTab.lngGetDataTableWithParameters(strSql, out dt, m_idpArr);
            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(objEx);
            }
            finally
            {
                clsTab.Dispose();
                clsTab = null;
            }
            // The value 3 signals that a balance already exists. It takes precedence over the
            // query's own result code.
            if (dt.Rows.Count > 0)
            {
                return 3;
            }

            return lngRes;
        }

        #endregion

        #region 病历查询中的根据病历号查询病历FORM61用
        /// <summary>
        /// Searches the registration view on the caller-chosen column strFeild. When Option is "1"
        /// it needs an exact match limited to today's registrations, from trunc(sysdate) up to but
        /// not including the next midnight. For any other Option it uses a substring match with no
        /// date bound. Payment type labels for the second form can come from a hospital dictionary.
        /// </summary>
        [AutoComplete()]
        public long m_lngQulRegByCol
            (IPrincipal objPri, out DataTable dtRegister, string strFeild, string strValue, string Option, string p_strHjalririaID)
        {
            dtRegister = new DataTable();
            long lngRes = m_lngCheckCallPrivilege(
               objPri,
               "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc",
               "m_lngQulRegByCol"
               );
            if (lngRes < 0) return lngRes;
            // strFeild is concatenated into the SQL as a column name, so it must consist only of
            // letters, digits and underscores. Anything else, or an empty value, returns -1 before
            // any query runs.
            if (string.IsNullOrEmpty(strFeild) || !Regex.IsMatch(strFeild, @"^[A-Za-z0-9_]+$"))
                return -1;
            //此处根据医院自定义付款方式设置
            string strPaytype = string.Empty;

            string strSql;
            clsHRPTableService clsTab = new clsHRPTableService();
            try
            {
                // System parameter 1106 selects the dictionary that holds payment labels. A
                // missing row or the value "0" keeps the built-in labels.
                strSql = "select t.parmvalue_vchr from t_bse_sysparm t where t.parmcode_chr = '1106' and t.hjalririaid_chr = ?";
                DataTable dt = new DataTable();
                IDataParameter[] m_idpArr = null;
                clsTab.CreateDatabaseParameter(1, out m_idpArr);
                m_idpArr[0].Value = p_strHjalririaID;
                lngRes = clsTab.lngGetDataTableWithParameters(strSql, out dt, m_idpArr);
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["parmvalue_vchr"].ToString() != "0")
                    {
                        // Dictionary id 0 is excluded, and ordering by id fixes which name
                        // receives which payment type index in the loop below.
                        strSql = @"select t.dictname_vchr from t_aid_dict t 
                                 where t.dictkind_chr = ? 
                                   and t.hjalririaid_chr = ?
                                   and t.dictid_chr <> 0  order by t.dictid_chr";
                        clsTab.CreateDatabaseParameter(2, out m_idpArr);
                        // The parameter value is split on either an ASCII or a full-width
                        // semicolon, and the second part is taken as the dictionary kind; "1;25"
                        // gives "25". A value with no separator throws here, ends in the catch,
                        // and leaves dtRegister empty.
                        m_idpArr[0].Value = dt.Rows[0]["parmvalue_vchr"].ToString().Split(';', '；')[1].ToString();
                        m_idpArr[1].Value = p_strHjalririaID;
                        dt = new DataTable();
                        lngRes = clsTab.lngGetDataTableWithParameters(strSql, out dt, m_idpArr);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                DataRow dr = dt.Rows[i];
                                // The i-th dictionary name labels paytype=i, and embedded single
                                // quotes are doubled for the SQL literal. Two names A and B give "
                                // when a.paytype=0 then 'A'  when a.paytype=1 then 'B' ".
                                strPaytype += " when a.paytype=" + i + " then '" + dr[0].ToString().Replace("'", "''") + "' ";
                            }
                            // This drops the single trailing space left by the last branch.
                            strPaytype = strPaytype.Substring(0, strPaytype.Length - 1);
                        }
                        else
                        {
                            // An empty dictionary leaves strPaytype empty, so the built-in labels
                            // are applied further on.
                            strPaytype = "";
                        }
                    }
                }


                // This form has its own fixed payment CASE and no [paytype] token, so the
                // dictionary labels only ever affect the other form.
                if (Option == "1")
                    strSql = "SELECT distinct\r\n   A.REGID , A.CARDID , A.REGDATE , A.DEPTID , A.DOCID ,A.DEPTNAME , A.DOCNAME\r\n , A.REGEMP , case when A.PSTATUS=1 then '候诊' when A.PSTATUS=2 then '就诊'  when A.PSTATUS=3 then '取消' when A.PSTATUS=4 then '结帐' end as PSTATUS , A.REGTYPEID , A.PATTYPEID , A.REGNO\r\n , case when A.FLAG=1 then '正常' when A.FLAG=2 then '预约'  when A.FLAG=3 then '退号' end as FLAG , A.DROPDATE , A.RECORDDATE ,\r\ncase when a.paytype=0 then '自费' when a.paytype=1 then '记帐'  when a.paytype=2 then '支票' end as paytype, A.PATTYPENAME\r\n , A.REGTYPENAME , A.NAME , A.SEX , A.BIRTH , A.PATID\r\n ,  A.AGE ,  A.PLANPERIOD\r\n , A.STARTTIME , A.ENDTIME , A.ADDRESS , A.EMPNO , A.ORDERNO\r\nFROM\r\n   JALMEDOR.VW_OPREGISTER A where a.hjalririaid_chr = ? and a." + strFeild + "= ? and a.regdate >=trunc(sysdate) and a.regdate < trunc(sysdate + 1) ";
                else

                    strSql = "SELECT distinct\r\n   A.REGID , A.CARDID , A.REGDATE , A.DEPTID , A.DOCID ,A.DEPTNAME , A.DOCNAME\r\n , A.REGEMP , case when A.PSTATUS=1 then '候诊' when A.PSTATUS=2 then '就诊'  when A.PSTATUS=3 then '取消' when A.PSTATUS=4 then '结帐' end as PSTATUS , A.REGTYPEID , A.PATTYPEID , A.REGNO\r\n , case when A.FLAG=1 then '正常' when A.FLAG=2 then '预约'  when A.FLAG=3 then '退号' end as FLAG , A.DROPDATE , A.RECORDDATE ,\r\ncase [paytype] end as paytype, A.PATTYPENAME\r\n , A.REGTYPENAME , A.NAME , A.SEX , A.BIRTH , A.PATID\r\n ,  A.AGE ,  A.PLANPERIOD\r\n , A.STARTTIME , A.ENDTIME , A.ADDRESS , A.EMPNO , A.ORDERNO\r\nFROM\r\n   JALMEDOR.VW_OPREGISTER A where a.hjalririaid_chr = ? and a." + strFeild + " like '%' || ? || '%'";
                // The built-in labels 自费, 记帐 and 支票 for types 0 to 2 are used whenever no
                // dictionary labels were built.
                if (!string.IsNullOrEmpty(strPaytype))
                {
                    strSql = strSql.Replace("[paytype]", strPaytype);
                }
                else
                {
                    strSql = strSql.Replace("[paytype]", "when a.paytype=0 then '自费' when a.paytype=1 then '记帐'  when a.paytype=2 then '支票'");
                }
                // The array is created again because the dictionary lookup left it sized for that
                // query. The order is hjalriria, then strValue.
                clsTab.CreateDatabaseParameter(2, out m_idpArr);
                m_idpArr[0].Value = p_strHjalririaID;
                m_idpArr[1].Value = strValue;
                lngRes = clsTab.lngGetDataTableWithParameters(strSql, out dtRegister, m_idpArr);
            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(objEx);
            }
            finally
            {
                clsTab.Dispose();
                clsTab = null;
            }

            return lngRes;
        }
        #endregion

        #region 合同单位查询用的
        /// <summary>
        /// Returns the fee lines of one registration into dtRegister. On a privilege failure or an
        /// exception, dtRegister stays the empty table created first, and lngRes is returned.
        /// </summary>
        [AutoComplete()]
        public long m_lngQulRegDetailByID
            (IPrincipal objPri, string strRegisterID, string p_strHjalririaID, out DataTable dtRegister)
        {
            dtRegister = new DataTable();
            long lngRes = m_lngCheckCallPrivilege(
               objPri,
               "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc",
               "m_lngQulRegDetailByID"
               );
            if (lngRes < 0) return lngRes;

            string strSql;

            // This returns the fee lines of one registration from V_OPR_PATIENTREGDETAIL, scoped
            // to the hjalriria.
            strSql = "SELECT\r\n   A.REGISTERID_CHR , A.CHARGEID_CHR , A.CHARGENAME_CHR , A.PAYMENT_MNY , A.DISCOUNT_DEC,a.MEMO_VCHR\r\nFROM\r\n   V_OPR_PATIENTREGDETAIL A where a.hjalririaid_chr = ? and REGISTERID_CHR= ?";

            clsHRPTableService clsTab = new clsHRPTableService();
            try
            {
                IDataParameter[] m_idpArr = null;
                clsTab.CreateDatabaseParameter(2, out m_idpArr);
                m_idpArr[0].Value = p_strHjalririaID;
                m_idpArr[1].Value = strRegisterID;
                lngRes = clsTab.lngGetDataTableWithParameters(strSql, out dtRegister, m_idpArr);
            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(objEx);
            }
            finally
            {
                clsTab.Dispose();
                clsTab = null;
            }
            return lngRes;
        }
        #endregion

        #region 挂号查询用的
        /// <summary>
        /// Runs the same fee-line query with the same parameters as m_lngQulRegDetailByID, but it
        /// is checked against its own method name in m_lngCheckCallPrivilege, so callers need the
        /// privilege for this name.
        /// </summary>
        [AutoComplete()]
        public long m_lngQulRegDetailByIDFind
            (IPrincipal objPri, string strRegisterID, string p_strHjalririaID, out DataTable dtRegister)
        {
            dtRegister = new DataTable();
            long lngRes = m_lngCheckCallPrivilege(
               objPri,
               "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc",
               "m_lngQulRegDetailByIDFind"
               );
            if (lngRes < 0) return lngRes;

            string strSql;

            strSql = "SELECT\r\n   A.REGISTERID_CHR , A.CHARGEID_CHR , A.CHARGENAME_CHR , A.PAYMENT_MNY , A.DISCOUNT_DEC,a.MEMO_VCHR\r\nFROM\r\n   V_OPR_PATIENTREGDETAIL A where a.hjalririaid_chr = ? and REGISTERID_CHR= ?";

            clsHRPTableService clsTab = new clsHRPTableService();
            try
            {
                IDataParameter[] m_idpArr = null;
                clsTab.CreateDatabaseParameter(2, out m_idpArr);
                m_idpArr[0].Value = p_strHjalririaID;
                m_idpArr[1].Value = strRegisterID;
                lngRes = clsTab.lngGetDataTableWithParameters(strSql, out dtRegister, m_idpArr);
            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(objEx);
            }
            finally
            {
                clsTab.Dispose();
                clsTab = null;
            }
            return lngRes;
        }
        #endregion

        #region 判断处方是否退费
        /// <summary>
        /// 判断处方是否退费
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="registerID">传入项目编号</param>
        /// <param name="isReMoney">是否退费</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngCheckRegister
            (IPrincipal p_objPrincipal, string registerID, string p_strHjalririaID, out bool isReMoney, out string outint)
        {
            // isReMoney starts false, so every early return that does not set it reports that no
            // refund was found. A privilege failure returns -1 rather than the privilege result.
            outint = "-1";
            isReMoney = false;
            long lngRes = m_lngCheckCallPrivilege(
                p_objPrincipal,
                "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc",
                "m_lngCheckRegister");
            if (lngRes < 0)
            {
                return -1;
            }

            clsHRPTableService clsTab = new clsHRPTableService();
            #region  发票必须退费时，判断处方是否退费，不能退号 用到代码
            IDataParameter[] idcArr = null;
            DataTable dtOutRecipe = new DataTable();
            // This collects every prescription recorded for the registration; the later checks
            // depend only on whether rows exist and on their ids.
            string strSqlNew = "select outpatrecipeid_chr from t_opr_outpatientrecipe where hjalririaid_chr = ? and registerid_chr= ?";
            try
            {
                // Parameters are bound in placeholder order, hjalriria first and the registration
                // id second.
                clsTab.CreateDatabaseParameter(2, out idcArr);
                idcArr[0].Value = p_strHjalririaID;
                idcArr[1].Value = registerID;
                lngRes = clsTab.lngGetDataTableWithParameters(strSqlNew, out dtOutRecipe, idcArr);
            }
            catch (Exception objEx)
            {
                string strTemp = objEx.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(objEx);
            }
            // When system setting 0003 equals "0", the existence of any prescription alone sets
            // isReMoney. Any other value goes on to look for invoice numbers on each prescription.
            if (clsTab.m_strGetSysSettingValue("0003", p_strHjalririaID) == "0")
            {
                if (dtOutRecipe.Rows.Count > 0)//有处方
                {
                    isReMoney = true;
                    return lngRes;
                }
                else//没有处方，退号
                {
                    isReMoney = false;
                    return lngRes;
                }
            }
            else
            {
                DataTable dtInv = new DataTable();
                // Prescriptions are checked in row order, and the first one that has an invoice
                // row sets isReMoney to true and returns. With no prescriptions the loop is
                // skipped and the result is false.
                for (int i = 0; i < dtOutRecipe.Rows.Count; i++)
                {
                    strSqlNew = "select invoiceno_vchr from t_opr_outpatientrecipeinv where hjalririaid_chr = ? and outpatrecipeid_chr= ?";
                    try
                    {
                        clsTab.CreateDatabaseParameter(2, out idcArr);
                        idcArr[0].Value = p_strHjalririaID;
                        idcArr[1].Value = dtOutRecipe.Rows[i]["outpatrecipeid_chr"].ToString().Trim();

                        lngRes = clsTab.lngGetDataTableWithParameters(strSqlNew, out dtInv, idcArr);
                    }
                    catch (Exception objEx)
                    {
                        string strTemp = objEx.Message;
                        clsLogText objLog = new clsLogText();
                        bool blnRes = objLog.LogError(objEx);
                    }
                    // A result code of 0 from the invoice query returns at once, leaving isReMoney
                    // false, before that prescription's invoice rows are examined.
                    if (lngRes == 0) //没有数据，return
                    {
                        return lngRes;
                    }
                    if (dtInv.Rows.Count > 0) //有发票号；可以继续退号
                    {
                        isReMoney = true;
                        return lngRes;
                    }
                }
                // Only this path, where no prescription had an invoice, disposes the table service
                // before returning false.
                clsTab.Dispose();
                clsTab = null;
                isReMoney = false;
                return lngRes;
            }

            #endregion
        }
        #endregion
    }
}

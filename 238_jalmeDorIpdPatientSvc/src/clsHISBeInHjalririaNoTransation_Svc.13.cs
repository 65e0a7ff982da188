/*
 * Read and maintenance services for inpatient registration. They cover per-registration charge
 * totals filtered by insurance category, a date-sorted charge list for the fee summary, diagnosis
 * lookups, and a yes/no check on whether the disease tag applies to a registration. They also edit
 * the high-risk disease type dictionary, list open orders for a registration, and list discharged
 * or admitted patients over a date range. Every public method first calls m_lngCheckCallPrivilege
 * with this class name and a method name, and stops with -1 (false in m_blnShowDisease) when that
 * result is negative. Each method then creates its own clsHRPTableService and binds values to
 * positional ? parameters in the order the ? marks appear in the final SQL text. Exceptions are
 * caught and logged through clsLogText, so callers get a status code or an empty result rather
 * than an exception, and the methods keep all their working data in locals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.ValueObject;
namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// 此对象在登记维护的查询中，只涉及到诊疗的事务
    /// 注意：本组件的方法中不要牵涉到药品及价表的内容
    /// 最近更新日期: 2005-12-08
    /// </summary>
    public partial class clsHISBeInHjalririaNoTransation_Svc : clsMiddleTierBase 
    {
        #region 费用减免

        /// <summary>
        /// Returns one row per registration with the summed recorded charge total and the summed
        /// adjusted total, for charges whose insurance category name begins with p_str. The
        /// optional fields of p_QueryCondition narrow the charges further. The status code comes
        /// from lngGetDataTableWithParameters, or from the privilege check when the query never
        /// runs.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCharge_zhifei(IPrincipal p_objPrincipal,
            clsPatientQueryCondition p_QueryCondition, string p_str, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // The out table starts empty, so a caller that gets an early return or an exception
            // still receives a non-null table.
            p_dtbResult = new DataTable();
            long lngResult = 0;
            lngResult = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetPatientCharge");
            if (lngResult < 0)
            {
                return -1;
            }
            // Per charge, newtotalmny is the recorded total. newtotalmny2 is the same total except
            // for the six listed pay types when the item has a t_bse_bed_glyb row with islixiu_int
            // = 0; then it is round(itemprice_mny * amount_dec, 2). For example, 3.333 × 3 = 9.999
            // becomes 10.00. ybname is '甲类(服务)' when, in addition, ybself_scale = 0; otherwise it
            // is the zalranex type name. The outer query keeps rows whose ybname starts with p_str
            // and sums both amounts per registration. The first sum has no alias, and the second
            // is returned as totalmny. A charge with no zalranex type has a null ybname and never
            // matches the LIKE.
            string psSQL = "select registerid_chr,sum(newtotalmny),sum(newtotalmny2) as totalmny\r\n                                       \r\n                                  from (select aa.registerid_chr,\r\n       aa.totalmoney_dec as newtotalmny,\r\n (case\r\n         when a.paytypeid_chr in\r\n              ('0036', '0037', '0038', '0039', '0029', '0035') and\r\n              j.itemid_chr is not null then\r\n          round(j.itemprice_mny * aa.amount_dec, 2)\r\n         else\r\n          aa.totalmoney_dec\r\n       end) as newtotalmny2,\r\n       (case\r\n         when a.paytypeid_chr in\r\n              ('0036', '0037', '0038', '0039', '0029', '0035') and\r\n              j.itemid_chr is not null and j.ybself_scale = 0 then\r\n          '甲类(服务)'\r\n         else\r\n          k.typename_vchr\r\n       end) as ybname\r\n       \r\n     \r\n  from t_opr_bih_patientcharge aa\r\n inner join t_opr_bih_register a\r\n    on a.registerid_chr = aa.registerid_chr\r\n  left outer join t_opr_bih_leave c\r\n    on c.status_int = 1\r\n   and a.registerid_chr = c.registerid_chr\r\n inner join t_bse_patientcard l\r\n    on a.patientid_chr = l.patientid_chr\r\n   and l.status_int in (1, 3)\r\n\r\n\r\n left join  t_bse_chargeitem b \r\n    on  aa.chargeitemid_chr = b.itemid_chr\r\n left join  t_aid_zalranextype k\r\n    on b.inpinsurancetype_vchr = k.typeid_chr\r\n    inner join t_opr_bih_registerdetail f on a.registerid_chr = f.registerid_chr\r\nleft join (select itemid_chr, itemname_vchr, itemprice_mny, ybself_scale\r\n          from t_bse_bed_glyb m\r\n         where m.islixiu_int = 0) j\r\n     on    aa.chargeitemid_chr = j.itemid_chr\r\n\r\n\r\n where aa.chargeactive_dat is not null\r\n   and aa.pstatus_int in (1, 2)\r\n   and aa.status_int = 1\r\n  -- and a.pstatus_int <> 3\r\n   and a.relateregisterid_chr is null\r\n   and a.status_int = 1\r\n                                        [strCondition]) kk\r\n                                  where kk.ybname like ?\r\n                                 group by registerid_chr";

            try
            {
                // Every query built below runs through objTabSrv, which is disposed after the
                // query returns.
                DataTable dtbReulst = new DataTable();
                clsHRPTableService objTabSrv = new clsHRPTableService();
                IDataParameter[] p_objDataParams = null;
                // Values are added in exactly the order their ? marks are appended to sqlCond.
                // Because [strCondition] sits before "kk.ybname like ?" in the text, the ybname
                // value must be added last.
                List<object> lstParamValues = new List<object>();

                // When p_QueryCondition is null, sqlCond stays empty and the only bound value is
                // the ybname prefix.
                string sqlCond = "";
                if (p_QueryCondition != null)
                {
                    if (p_QueryCondition.m_blnAccidenttypeFilter)
                    {
                        // The accident type is concatenated into the text as a literal rather than
                        // bound. No value is added to lstParamValues here, which keeps the list
                        // aligned with the ? marks.
                        sqlCond += " and a.accidenttype_int=" + p_QueryCondition.intAccidenttype;

                    }
                    // Each text filter is skipped when its field is an empty string; null fields
                    // are not checked here and would throw inside the try block, which logs the
                    // error.
                    if (p_QueryCondition.PatientName != "")
                    {
                        sqlCond += " and f.lastname_vchr like ?";
                        // The name is wrapped on both sides, so it matches anywhere in
                        // lastname_vchr; for example, "Li" binds as "%Li%".
                        lstParamValues.Add("%" + p_QueryCondition.PatientName.Trim() + "%");
                    }

                    if (p_QueryCondition.InhjalririaNo != "")
                    {
                        sqlCond += " and a.inpatientid_chr like ?";
                        // Only a leading % is added, so this matches inpatient numbers that end
                        // with the given text. For example, "0457" binds as "%0457" and matches
                        // any number ending in 0457.
                        lstParamValues.Add("%" + p_QueryCondition.InhjalririaNo.Trim());
                    }

                    // A value of -1 means no state filter. Any other value is written into the
                    // text as a number.
                    if (p_QueryCondition.SickCondition != -1)
                    {
                        sqlCond += " and a.state_int = " + p_QueryCondition.SickCondition;
                    }

                    if (p_QueryCondition.MainDoctor != "")
                    {
                        sqlCond += " and a.casedoctor_chr = ?";
                        lstParamValues.Add(p_QueryCondition.MainDoctor.Trim());
                    }

                    // strProtectType holds a comma-separated list of pay type IDs, each of which
                    // becomes its own placeholder in an IN list.
                    if (p_QueryCondition.strProtectType != "")
                    {
                        string[] arrPayTypeIds = p_QueryCondition.strProtectType.Trim().Split(',');
                        List<string> lstPayTypeHolders = new List<string>();
                        foreach (string strPayTypeId in arrPayTypeIds)
                        {
                            lstPayTypeHolders.Add("?");
                            // Each item is trimmed of spaces, then of single quotes, then of
                            // spaces again. For example, "'A', 'B'" becomes the two values A and B
                            // bound to "in (?,?)".
                            lstParamValues.Add(strPayTypeId.Trim().Trim('\'').Trim());
                        }
                        sqlCond += " and a.paytypeid_chr in (" + string.Join(",", lstPayTypeHolders.ToArray()) + ")";
                    }

                    if (p_QueryCondition.strCardNo != "")
                    {
                        sqlCond += " and l.patientcardid_chr = ?";
                        lstParamValues.Add(p_QueryCondition.strCardNo.Trim());
                    }

                    // An empty area or "%" means all departments, so no department filter is
                    // added.
                    if (p_QueryCondition.AreaID != "" && p_QueryCondition.AreaID != "%")
                    {
                        sqlCond += " and a.deptid_chr = ?";
                        lstParamValues.Add(p_QueryCondition.AreaID.Trim());
                    }

                    if (p_QueryCondition.strBeginDate != "")
                    {
                        // The admission date range is tested twice, once through to_timestamp and
                        // once through to_date, so it needs four values in the order begin, end,
                        // begin, end. strEndDate is read only when strBeginDate is non-empty.
                        sqlCond += " and a.inpatient_dat between to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss') and  to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss')"
                            + "and a.inpatient_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and  to_date(?,'yyyy-mm-dd hh24:mi:ss')";
                        // The begin day is padded to 00:00:00 and the end day to 23:59:59, so both
                        // whole days are included. For example, begin D1 and end D2 bind as "D1
                        // 00:00:00" and "D2 23:59:59".
                        lstParamValues.Add(p_QueryCondition.strBeginDate + " 00:00:00");
                        lstParamValues.Add(p_QueryCondition.strEndDate + " 23:59:59");
                        lstParamValues.Add(p_QueryCondition.strBeginDate + " 00:00:00");
                        lstParamValues.Add(p_QueryCondition.strEndDate + " 23:59:59");
                    }
                    //结算日期
                    if (!string.IsNullOrEmpty(p_QueryCondition.strStartDate))
                    {
                        // c is a left join restricted to status_int = 1 leave rows. Filtering on
                        // c.outhjalriria_dat therefore drops registrations that have no such leave
                        // row.
                        sqlCond += " and c.outhjalriria_dat between to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss') and  to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss')"
                            + "and c.outhjalriria_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and  to_date(?,'yyyy-mm-dd hh24:mi:ss')";
                        // The settlement range uses strStartDate and strOverDate with the same
                        // padding and the same begin, end, begin, end order as the admission
                        // range.
                        lstParamValues.Add(p_QueryCondition.strStartDate + " 00:00:00");
                        lstParamValues.Add(p_QueryCondition.strOverDate + " 23:59:59");
                        lstParamValues.Add(p_QueryCondition.strStartDate + " 00:00:00");
                        lstParamValues.Add(p_QueryCondition.strOverDate + " 23:59:59");
                    }
                }
                // A trailing % makes this a prefix match on the category name. For example, p_str
                // "甲类" matches the literal '甲类(服务)' produced in the inner query.
                lstParamValues.Add(p_str + "%");
                // The parameter array is sized from the list, so its length always equals the
                // number of values collected above.
                objTabSrv.CreateDatabaseParameter(lstParamValues.Count, out p_objDataParams);
                for (int i = 0; i < lstParamValues.Count; i++)
                {
                    p_objDataParams[i].Value = lstParamValues[i];
                }
                // The placeholder is replaced only after all conditions are built, so the ? marks
                // in sqlCond land before the final ybname ? in the text.
                psSQL = psSQL.Replace("[strCondition]", sqlCond);
                lngResult = objTabSrv.lngGetDataTableWithParameters(psSQL, out p_dtbResult, p_objDataParams);
                objTabSrv.Dispose();
                objTabSrv = null;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
            }

            return lngResult;
        }

        #endregion
        #region 打印发票/出入汇总查询

        /// <summary>
        /// 出入费用汇总
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngRptInvoiceEntry2(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbReulst, string p_strHjalririaID)
        {
            // Returns every active charge for one registration with its item details, the chosen
            // discount percentage and the invoice category, sorted by charge activation time. The
            // first row also carries the span end in enddate.
            long lngReturn = 0;
            //编写sql语句
            string strSql = string.Empty;
            p_dtbReulst = new DataTable();

            IDataParameter[] objParam = null;
            clsHRPTableService objSvc;
            //检查模块调用权限
            lngReturn = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngRptInvoiceEntry2");
            if (lngReturn < 0)
            {
                return -1;
            }

            try
            {
                // One table service is used for the single query; its status code becomes the
                // method's return value.
                objSvc = new clsHRPTableService();
                // Three values are needed: the registration ID twice and the hjalriria ID once.
                objSvc.CreateDatabaseParameter(3, out objParam);
                // All joins are inner joins. A charge is dropped when it has no
                // t_aid_inschargeitem row for the registration's pay type, or when its invoice
                // category has no t_bse_chargeitemextype row with flag_int 4. precent_dec takes
                // newdiscount_dec when discountflag is 1, otherwise discount_dec when pstatus_int
                // is 2, otherwise the item's precent_dec for that pay type. enddate, sbsum_mny and
                // acctsum_mny are constant placeholders.
                strSql = "select a.registerid_chr,\r\n" +
                         "       a.orderexectype_int as executetype_int,\r\n" +
                         "       d.lastname_vchr,\r\n" +
                         "       c.inpatientid_chr,\r\n" +
                         "       b.itemcode_vchr,\r\n" +
                         "       a.clacarea_chr,\r\n" +
                         "       a.chargeitemname_chr,\r\n" +
                         "       a.invcateid_chr,\r\n" +
                         "       case\r\n" +
                        "         when a.discountflag = 1 then\r\n" +
                        "          a.newdiscount_dec\r\n" +
                        "         when a.pstatus_int = 2 then\r\n" +
                        "          a.discount_dec\r\n" +
                        "         else\r\n" +
                        "          e.precent_dec\r\n" +
                        "       end as precent_dec,\r\n" +
                         "       a.spec_vchr itemspec_vchr,\r\n" +
                         "       a.unit_vchr,\r\n" +
                         "       a.unitprice_dec,\r\n" +
                         "       a.amount_dec as amount_dec,\r\n" +
                         "       a.totalmoney_dec as totalmoney,\r\n" +
                         "       g.typename_vchr,\r\n" +
                         "       g.sortcode_int,\r\n" +
                         "       c.inpatient_dat as startdate,\r\n" +
                         "       a.chargeactive_dat,\r\n" +
                         "       '' as enddate,\r\n" +
                         "       0 as sbsum_mny,\r\n" +
                         "       0 as acctsum_mny\r\n" +
                         "  from t_opr_bih_patientcharge  a,\r\n" +
                         "       t_bse_chargeitem         b,\r\n" +
                         "       t_opr_bih_register       c,\r\n" +
                         "       t_opr_bih_registerdetail d,\r\n" +
                         "       t_bse_chargeitemextype   g,\r\n" +
                         "       t_aid_inschargeitem      e\r\n" +
                         " where a.chargeitemid_chr = b.itemid_chr\r\n" +
                         "   and g.flag_int = " + 4 + "\r\n" +
                         "   and a.pstatus_int in (1, 2)" +"\r\n" +
                         "   and a.status_int = 1\r\n"+
                         "   and a.invcateid_chr = g.typeid_chr" + "\r\n" +
                         "   and a.chargeitemid_chr = e.itemid_chr\r\n" +
                         "   and c.paytypeid_chr = e.copayid_chr" + "\r\n" +
                         "   and c.registerid_chr = d.registerid_chr" + "\r\n" +
                         "   and a.registerid_chr = c.registerid_chr\r\n" +
                         "   and a.registerid_chr = ?\r\n" +
                         "   and c.registerid_chr = ? \r\n" +
                         "   and a.hjalririaid_chr=b.hjalririaid_chr\r\n" +
                         "   and a.hjalririaid_chr=g.hjalririaid_chr\r\n" +
                         "   and a.hjalririaid_chr=e.hjalririaid_chr\r\n" +
                         "   and c.hjalririaid_chr=e.hjalririaid_chr\r\n" +
                         "   and c.hjalririaid_chr=d.hjalririaid_chr\r\n" +
                         "   and a.hjalririaid_chr=c.hjalririaid_chr\r\n" +
                         "   and a.hjalririaid_chr=?";
             

                // The registration ID fills both ? marks for a and c, and the hjalriria ID fills
                // the third. Binding is positional, so this order must follow the text.
                objParam[0].Value = p_strRegisterID;
                objParam[1].Value = p_strRegisterID;
                objParam[2].Value = p_strHjalririaID;
                lngReturn = objSvc.lngGetDataTableWithParameters(strSql, out p_dtbReulst, objParam);
                // Sorting and the enddate fill run only when the query reported a positive status
                // and returned at least one row; otherwise the table is returned as the query
                // produced it.
                if (lngReturn > 0 && p_dtbReulst.Rows.Count > 0)
                {
                    // ToTable copies the rows into a new table in the view's order, so row 0
                    // becomes the earliest charge and the last row the latest.
                    p_dtbReulst.DefaultView.Sort = "chargeactive_dat";
                    p_dtbReulst = p_dtbReulst.DefaultView.ToTable();

                    // Only row 0 gets an enddate; every other row keeps ''. For example, with
                    // charges at times T1 < T2 < T3, row 0 has startdate from the admission and
                    // enddate set to the text of T3.
                    p_dtbReulst.Rows[0]["enddate"] = p_dtbReulst.Rows[p_dtbReulst.Rows.Count - 1]["chargeactive_dat"].ToString();
                }
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;

                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
            }

            return lngReturn;

        }

        #endregion

        #region 住院诊断的相关操作

        /// <summary>
        /// 判断是否显示疾病的标签
        /// </summary>
        /// <returns>true为显示，false为不显示</returns>
        [AutoComplete]
        public bool m_blnShowDisease(IPrincipal p_objPrincipal, string strRegisterID, string p_strHjalririaID)
        {
            // Returns true when the registration's pay type ID occurs in the text built from two
            // system parameter values. It returns false on a failed privilege check, on no match,
            // or on any exception.
            long lngRes = 0;
            bool blnResult = false;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_blnShowDisease");
            if (lngRes < 0)
            {
                return blnResult;
            }
            string strPayTypeID = string.Empty;
            string strTry = string.Empty;
            string strTruePayTypeID = string.Empty;
            DataTable dtbTry = new DataTable();
            DataTable dtbPayType = new DataTable();
            try
            {
                // The query has no ORDER BY, so the two values may come back in either order. This
                // does not matter because they are only joined for a substring test.
                strTry = "select a.parmvalue_vchr from t_bse_sysparm a where a.parmcode_chr in('0022','0023')";
                clsHRPTableService objTableSvc = new clsHRPTableService();
                lngRes = objTableSvc.lngGetDataTableWithoutParameters(strTry, out dtbTry);
                if (dtbTry != null && dtbTry.Rows.Count > 0)
                {
                    // Rows 0 and 1 are both read. If fewer than two rows come back, indexing row 1
                    // throws and the catch block returns false.
                    strPayTypeID = dtbTry.Rows[0][0].ToString() + ";" + dtbTry.Rows[1][0].ToString();
                }
                // The registration's own pay type is looked up by its ID; when no row is found,
                // strTruePayTypeID keeps its initial value.
                strTry = @"select a.paytypeid_chr from t_opr_bih_register a where a.registerid_chr = ?";
                IDataParameter[] objParam = null;
                objTableSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = strRegisterID;
                objTableSvc.lngGetDataTableWithParameters(strTry, out dtbPayType, objParam);
                if (dtbPayType != null && dtbPayType.Rows.Count > 0)
                {
                    strTruePayTypeID = dtbPayType.Rows[0][0].ToString();
                }
                objTableSvc.Dispose();
                // Contains is a substring test on the ";"-joined text, so the pay type ID needs
                // only to appear somewhere inside it. For example, with values "A1" and "B2", the
                // text is "A1;B2" and a pay type of "B2" returns true.
                if (strPayTypeID.Contains(strTruePayTypeID))
                {
                    blnResult = true;
                }

                return blnResult;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
                blnResult = false;
                return blnResult;
            }
        }

        /// <summary>
        /// 得到疾病单中的数据
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDiseaseDan(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            // dtResult is null until the query assigns it, so a failed privilege check hands back
            // null rather than an empty table.
            long lngRes = 0;
            dtResult = null;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetDiseaseDan");
            if (lngRes < 0)
            {
                return -1;
            }

            #region 编写SQL
            // Reads the disease dictionary rows whose diseasetype_int is 0, with ID, name and the
            // two code columns used for lookup.
            string strSql = @"select a.diseaseid_chr, a.diseaseename_vchr, a.pycode_vchr, a.wbcode_vchr
                                  from t_bse_diseasedef a
                                 where a.diseasetype_int = 0";
            #endregion

            try
            {
                clsHRPTableService objTableSvc = new clsHRPTableService();
                // The status code from the query is returned unchanged, and an exception leaves it
                // at the privilege result.
                lngRes = objTableSvc.lngGetDataTableWithoutParameters(strSql, out dtResult);

                objTableSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 得到疾病单中的其他疾病数据
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDiseaseOther(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            // As in m_lngGetDiseaseDan, dtResult stays null on an early return or when an
            // exception occurs before the query assigns it.
            long lngRes = 0;
            dtResult = null;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetDiseaseOther");
            if (lngRes < 0)
            {
                return -1;
            }

            #region 编写SQL
            // Reads every row of the other-disease dictionary with no filter, in the same
            // four-column shape as the main disease list.
            string strSql = @"select a.otherid_vchr, a.otherename_vchr, a.pycode_vchr, a.wbcode_vchr
  from t_bse_diseasedefother a";
            #endregion

            try
            {
                clsHRPTableService objTableSvc = new clsHRPTableService();
                lngRes = objTableSvc.lngGetDataTableWithoutParameters(strSql, out dtResult);

                objTableSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据入院登记号得到疾病编码和名称
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDiseaseReg(IPrincipal p_objPrincipal, string strRegisterID,
            out string strDiseaseID, out string strDiaseaseName, out int intFlag, string p_strHjalririaID)
        {
            // Defaults returned when neither table has a row for the registration: empty ID and
            // name, with intFlag at -1.
            long lngRes = 0;
            strDiseaseID = string.Empty;
            strDiaseaseName = string.Empty;
            intFlag = -1;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetDiseaseReg");
            if (lngRes < 0)
            {
                return -1;
            }

            #region 编写SQL
            DataTable dtbFirst = new DataTable();
            DataTable dtbOther = new DataTable();
            string strSql = string.Empty;
            try
            {

                // The first query reads the diagnosis recorded in t_opr_bih_disease for this
                // registration.
                strSql = @"select a.diseaseid_chr,a.diseaseename_vchr from t_opr_bih_disease a where a.registerid_chr = ?";

                IDataParameter[] objParam = null;
                clsHRPTableService objTableSvc = new clsHRPTableService();
                objTableSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = strRegisterID;
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, out dtbFirst, objParam);

                // Only the first returned row is used, trimmed, and intFlag 0 marks that the
                // values came from the main disease table.
                if (dtbFirst != null && dtbFirst.Rows.Count > 0)
                {
                    strDiseaseID = dtbFirst.Rows[0][0].ToString().Trim();
                    strDiaseaseName = dtbFirst.Rows[0][1].ToString().Trim();
                    intFlag = 0;
                } 
                // The second query reads the other-disease table for the same registration with a
                // fresh one-value parameter array.
                strSql = @"select a.otherid_vchr,a.otherename_vchr from t_opr_bih_diseaseother a where a.registerid_chr = ?";

                objParam = null;
                objTableSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = strRegisterID;
                // lngRes ends up as the second query's status code, so a failure of the first
                // query alone does not show in the return value.
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, out dtbOther, objParam);

                // When the other-disease table has a row, its first row overwrites the values from
                // the first query and intFlag becomes 1. intFlag therefore tells which table
                // supplied the values: -1 none, 0 main, 1 other.
                if (dtbFirst != null && dtbOther.Rows.Count > 0)
                {
                    strDiseaseID = dtbOther.Rows[0][0].ToString().Trim();
                    strDiaseaseName = dtbOther.Rows[0][1].ToString().Trim();
                    intFlag = 1;
                }
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
            }
            #endregion
            return lngRes;
        }

        #endregion

        #region 高危病种字典
        /// <summary>
        /// 获取高危病种数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtbResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetHighrisktype(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID)
        {
            // dtbResult stays null on a failed privilege check, so callers must test for null as
            // well as for the -1 code.
            long lngRes = -1;
            dtbResult = null;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetHighrisktype");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // A constant checkV column of 0 is added before id and typeinfor_vchr on every row
                // of the high-risk type dictionary.
                string strSql = @"select 0 as checkV, t.id, t.typeinfor_vchr from T_OPR_BIH_HIGHRISKTYPE t";

                clsHRPTableService objTableSvc = new clsHRPTableService(); 
                lngRes = objTableSvc.lngGetDataTableWithoutParameters(strSql, out dtbResult);

                objTableSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 保存高危病种数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strTypeInfor">病种名称</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSaveHighrisktype(IPrincipal p_objPrincipal, string p_strTypeInfor, string p_strHjalririaID)
        {
            // Adds one dictionary row whose ID is one more than the current largest ID, and
            // returns the insert's status code.
            long lngRes = -1;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngSaveHighrisktype");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // The new ID is computed from the current maximum before inserting, so the read
                // and the insert are two separate statements.
                string strSql = @"select max(t.id) from T_OPR_BIH_HIGHRISKTYPE t";

                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;

                DataTable dtbResult=null;
                int intId = 0;
                lngRes = objTableSvc.lngGetDataTableWithoutParameters(strSql, out dtbResult);
                // Example: a maximum of 7 gives 8. An empty table still returns one row whose
                // value is DBNull; its ToString is empty, so the ID starts at 1. No row at all
                // also gives 1.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(dtbResult.Rows[0][0].ToString()))
                    {
                        intId = (Convert.ToInt32(dtbResult.Rows[0][0].ToString()) + 1);
                    }
                    else
                    {
                        intId = 1;
                    }
                }
                else
                {
                    intId = 1;
                }

                // The values are bound in text order, the ID first and then the type name.
                strSql = @" insert into t_opr_bih_highrisktype (id,typeinfor_vchr) values ( ? , ? )";
                objTableSvc.CreateDatabaseParameter(2, out objParam);

                objParam[0].Value = intId;
                objParam[1].Value = p_strTypeInfor;

                long lngRowsAffected = -1;
                // lngRowsAffected is filled by the call but not passed back to the caller; only
                // the status code is returned.
                lngRes = objTableSvc.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParam);
                objTableSvc.Dispose();
                objParam = null;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 编辑高危病种数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strTypeInfor">病种名称</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngEditHighrisktype(IPrincipal p_objPrincipal, int p_intId, string p_strTypeInfor, string p_strHjalririaID)
        {
            // Renames one dictionary entry by ID and returns the update's status code.
            long lngRes = -1;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngEditHighrisktype");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // The name placeholder comes before the ID placeholder, so index 0 gets the text
                // and index 1 the ID.
                string strSql = @"update T_OPR_BIH_HIGHRISKTYPE set typeinfor_vchr= ? where id = ? ";

                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objTableSvc.CreateDatabaseParameter(2, out objParam);

                objParam[0].Value = p_strTypeInfor;
                // The ID parameter is typed as Int32 before its value is set, so the ID column is
                // compared as a number.
                objParam[1].DbType = DbType.Int32;
                objParam[1].Value = p_intId;

                long lngRowsAffected = -1;
                lngRes = objTableSvc.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParam);
                objTableSvc.Dispose();
                objParam = null;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 删除高危病种数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intId">病种ID</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeleteHighrisktype(IPrincipal p_objPrincipal, int p_intId, string p_strHjalririaID)
        {
            // Removes one dictionary entry by ID and returns the delete's status code.
            long lngRes = -1;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngDeleteHighrisktype");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // The Oracle form without FROM is used here. A missing ID simply affects no rows,
                // which the caller cannot see because lngRowsAffected is not returned.
                string strSql = @"delete t_opr_bih_highrisktype t where t.id=?";

                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objTableSvc.CreateDatabaseParameter(1, out objParam);

                // As in the edit method, the ID parameter is typed as Int32 before its value is
                // set.
                objParam[0].DbType = DbType.Int32;
                objParam[0].Value = p_intId;

                long lngRowsAffected = -1;
                lngRes = objTableSvc.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParam);
                objTableSvc.Dispose();
                objParam = null;
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;
                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
            }
            return lngRes;
        }

        #endregion

        #region 押金管理窗体中的医嘱检查
        /// <summary>
        /// 门诊的注射医嘱和输液医嘱是否执行
        /// </summary>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckOrder(IPrincipal p_objPrincipal, int p_intOrderType, string p_strRegisterid,
            out DataTable p_dtbOrderList, string p_strHjalririaID)
        {
            // Returns the orders of one registration that match an execute-type and status filter
            // chosen by p_intOrderType.
            long lngRes = 0;
            p_dtbOrderList = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngCheckOrder");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql = "";
            try
            {
                // Only the value 1 selects the first filter; any other value, including 0 or
                // negatives, takes the second.
                if (p_intOrderType == 1)
                {
                    // Execute type 1 orders whose type_int is not 3, 4 or 5 and whose status is
                    // not -2, -1 or 6.
                    strSql = @"select t.orderid_chr,t.status_int,
                                        t.name_vchr,t.executetype_int 
                                   from t_opr_bih_order t 
                                  where t.executetype_int = 1
                                    and t.type_int not in(3,4,5)
                                    and t.status_int not in (-2,-1,6)
                                    and t.registerid_chr = ?";
                }
                else
                {
                    // Execute type 2 or 3 orders with the same type_int exclusion, whose status is
                    // not -2, -1 or 2.
                    strSql = @"select t.orderid_chr,t.status_int,
                                       t.name_vchr,t.executetype_int 
                                  from t_opr_bih_order t 
                                 where t.executetype_int in (2,3)
                                   and t.type_int not in(3,4,5)
                                   and t.status_int not in (-2,-1,2)
                                   and t.registerid_chr = ?";
                }

                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objParamSelect = null;
                objTableSvc.CreateDatabaseParameter(1, out objParamSelect);
                objParamSelect[0].Value = p_strRegisterid;
                // The table holds whatever the query returned; callers read its rows to see which
                // matching orders exist.
                lngRes = objTableSvc.lngGetDataTableWithParameters(strSql, out p_dtbOrderList, objParamSelect);
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;

                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
            }

            return lngRes;
        }
        #endregion

        #region 离院病人列表
        /// <summary>
        /// 获取离院病人列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intArchivedStatus">归档状态</param>
        /// <param name="p_intType">0出院  1入院</param>
        /// <param name="p_dtmStarDate">起始时间</param>
        /// <param name="p_dtmEndDate">结束时间</param>
        /// <param name="p_strDeptId">科室ID</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOutPatient(IPrincipal p_objPrincipal, int p_intArchivedStatus, int p_intType, DateTime p_dtmStarDate,
            DateTime p_dtmEndDate, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Returns discharged (p_intType 0) or admitted (p_intType 1) patients in a date range,
            // optionally limited to one department, sorted by department name. Discharges can also
            // be filtered by archive state.
            p_dtbResult = new DataTable();
            long lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc", "m_lngGetOutPatient");
            if (lngRes < 0)
            {
                return -1;
            }

            // Only the date part of each DateTime is used, padded to the start and end of the day.
            // For example, a start and end on the same day D cover "D 00:00:00" to "D 23:59:59".
            string strStartDate = p_dtmStarDate.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndDate = p_dtmEndDate.ToString("yyyy-MM-dd") + " 23:59:59";
            long lngRtn = 0;
            string strSql = "";
            if (p_intType == 0)
            {
                // The (+) marks make most joins outer joins, but "c.status_int = 1" has no (+), so
                // only registrations with a status 1 leave row survive. archiveddate_dat comes
                // from a scalar subquery on case archiving rows with status 1 or 2.
                strSql = @"select a.inpatientid_chr,
                                   b.lastname_vchr,
                                   b.sex_chr,
                                   b.birth_dat,
                                   a.inpatient_dat,
                                   c.outhjalriria_dat,
                                   (select hh.archiveddate_dat
                                      from t_emr_casearchiving hh
                                     where a.registerid_chr = hh.registerid_chr
                                       and hh.archivedstatus_int in (1,2)) as archiveddate_dat,
                                   '' as opertename,
                                   d.deptname_vchr,
                                   g.code_chr
                              from t_opr_bih_register       a,
                                   t_opr_bih_registerdetail b,
                                   t_opr_bih_leave          c,
                                   t_bse_deptdesc           d,
                                   t_emr_casearchiving      h,
                                   t_bse_employee           f,
                                   t_bse_bed                g
                             where a.registerid_chr = b.registerid_chr(+)
                               and c.outdeptid_chr = d.deptid_chr(+)
                               and a.registerid_chr = h.registerid_chr(+)
                               and c.operatorid_chr = f.empid_chr(+)
                               and c.outbedid_chr = g.bedid_chr(+)
                               and a.registerid_chr = c.registerid_chr(+)
                               and c.status_int = 1
                               [ArchivedSQL]
                               [DepatementSQL]
                               and c.outhjalriria_dat between
                                   to_date(?, 'YYYY-mm-dd hh24:mi:ss') and
                                   to_date(?, 'YYYY-mm-dd hh24:mi:ss')";

                // Archive state 0 removes the archive placeholder, so discharges are listed
                // whatever their archive state.
                if (p_intArchivedStatus == 0)
                {
                    strSql = strSql.Replace("[ArchivedSQL]", "");
                }
                if (p_intArchivedStatus == 1)
                {
                    // Archive state 1 keeps only registrations joined to an archiving row with
                    // status_int 1 and archivedstatus_int 1 or 2.
                    strSql = strSql.Replace(@"[ArchivedSQL]", @"and h.status_int = 1
                                 and h.archivedstatus_int in (1,2)");
                }
                else if (p_intArchivedStatus == 2)
                {
                    // Archive state 2 replaces the whole text with a wrapped query that has no
                    // archive placeholder and keeps only rows whose archiveddate_dat is null. It
                    // keeps the department placeholder and the two date marks in the same order.
                    strSql = @"select t1.inpatientid_chr,
                                       t1.lastname_vchr,
                                       t1.sex_chr,
                                       t1.birth_dat,
                                       t1.inpatient_dat,
                                       t1.outhjalriria_dat,
                                       t1.archiveddate_dat,
                                       t1.opertename,
                                       t1.deptname_vchr,
                                       t1.code_chr
                                  from (select a.inpatientid_chr,
                                               b.lastname_vchr,
                                               b.sex_chr,
                                               b.birth_dat,
                                               a.inpatient_dat,
                                               c.outhjalriria_dat,
                                               (select hh.archiveddate_dat
                                                  from t_emr_casearchiving hh
                                                 where a.registerid_chr = hh.registerid_chr
                                                   and hh.archivedstatus_int in (1, 2)) as archiveddate_dat,
                                               '' as opertename,
                                               d.deptname_vchr,
                                               g.code_chr
                                          from t_opr_bih_register       a,
                                               t_opr_bih_registerdetail b,
                                               t_opr_bih_leave          c,
                                               t_bse_deptdesc           d,
                                               t_emr_casearchiving      h,
                                               t_bse_employee           f,
                                               t_bse_bed                g
                                         where a.registerid_chr = b.registerid_chr(+)
                                           and c.outdeptid_chr = d.deptid_chr(+)
                                           and a.registerid_chr = h.registerid_chr(+)
                                           and c.operatorid_chr = f.empid_chr(+)
                                           and c.outbedid_chr = g.bedid_chr(+)
                                           and a.registerid_chr = c.registerid_chr(+)
                                           and c.status_int = 1
                                           [DepatementSQL]
                                           and c.outhjalriria_dat between
                                               to_date(?, 'YYYY-mm-dd hh24:mi:ss') and
                                               to_date(?, 'YYYY-mm-dd hh24:mi:ss')) t1
                                where t1.archiveddate_dat is null";
                }
            }
            else if (p_intType == 1)
            {
                // The admission list takes registrations with status_int 1 admitted within the
                // range, with department, case doctor name and bed code.
                strSql = @"select a.inpatientid_chr,
                                   b.lastname_vchr,
                                   b.sex_chr,
                                   b.birth_dat,
                                   a.inpatient_dat,
                                   c.deptname_vchr,
                                   d.lastname_vchr as doctorname,
                                   '' as operatername,
                                   h.code_chr
                              from t_opr_bih_register       a,
                                   t_opr_bih_registerdetail b,
                                   t_bse_deptdesc           c,
                                   t_bse_employee           d,
                                   t_bse_bed                h
                             where a.registerid_chr = b.registerid_chr(+)
                               and a.deptid_chr = c.deptid_chr(+)
                               and a.casedoctor_chr = d.empid_chr(+)
                               and a.bedid_chr = h.bedid_chr(+)
                               and a.status_int = 1
                               [DepatementSQL]
                               and a.inpatient_dat between to_date(?, 'YYYY-mm-dd hh24:mi:ss') and
                                   to_date(?, 'YYYY-mm-dd hh24:mi:ss')";
            }
            try
            {
                clsHRPTableService objTableSvc = new clsHRPTableService();
                IDataParameter[] objParamSelect = null;
                List<object> lstParamValues = new List<object>();

                // The department placeholder precedes the date marks in every query text, so its
                // value is added first. A blank or "%" department removes the placeholder and
                // binds only the two dates.
                if (p_strDeptId.Trim() != "" && p_strDeptId.Trim() != "%")
                {
                    // Admissions filter on the registration's department, and discharges on the
                    // department recorded in the leave row.
                    strSql = strSql.Replace("[DepatementSQL]", p_intType == 1 ? "and a.deptid_chr=?" : "and c.outdeptid_chr=?");
                    lstParamValues.Add(p_strDeptId);
                }
                else
                {
                    strSql = strSql.Replace("[DepatementSQL]", "");
                }
                lstParamValues.Add(strStartDate);
                lstParamValues.Add(strEndDate);
                // The array holds two values without a department filter and three with one,
                // matching the ? marks left in the text.
                objTableSvc.CreateDatabaseParameter(lstParamValues.Count, out objParamSelect);
                for (int i = 0; i < lstParamValues.Count; i++)
                {
                    objParamSelect[i].Value = lstParamValues[i];
                }
                lngRtn = objTableSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParamSelect);
                // Sorting by deptname_vchr groups the patients by department. ToTable replaces the
                // result with a copy in that order.
                p_dtbResult.DefaultView.Sort = "deptname_vchr";
               p_dtbResult= p_dtbResult.DefaultView.ToTable();
            }
            catch (Exception objEx)
            {
                string strErr = objEx.Message;

                clsLogText objLogTextMsg = new clsLogText();
                objLogTextMsg.LogError(objEx);
            }
            // lngRtn starts at 0 and is set only by the query, so an exception before the query
            // returns 0 with an empty table.
            return lngRtn;
        }
        #endregion
    }
}

/*
 * Builds a per-department summary of inpatient medicine charges with their wholesale purchase
 * cost, and lists pharmacies and report drug-type groups for picking filters. Each public method
 * doubles single quotes in p_strHjalririaID, builds Oracle SQL over the charge and base tables,
 * runs it through a new clsHRPTableService and disposes that service in finally. The summary runs
 * two queries with the same filters and the same positional parameter layout: one for sale totals,
 * one for purchase cost. It then copies each cost into the first result row with the same
 * department name. Exceptions are logged through clsLogText and are not rethrown.
 */
using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMedSaleSummarySVC : clsMiddleTierBase
    {
        #region 科室药品销售金额统计
        /// <summary>
        /// Returns one row per department (dept, buysum, totalsum) for settled charges recorded
        /// between dtmBegin and dtmEnd. Empty dept, drug or type lists add no filter for that
        /// dimension. The result code comes from the second query when the first returns a positive
        /// code, and otherwise from the first query.
        /// </summary>
        [AutoComplete]
        public long m_lngMedSaleSummary(string dtmBegin, string dtmEnd, ArrayList m_lstDeptID, string[] drugid, string[] medicineType, string hjalririaID, out DataTable OutDataTable, string p_strHjalririaID)
        {
            OutDataTable = null;
            if (p_strHjalririaID != null)
            {
                // Doubles single quotes because the hjalriria id is spliced into quoted SQL
                // literals in both queries rather than bound as a parameter.
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }
            // Stays -1 if an exception is thrown before any query returns a code.
            long lngRes = -1;
            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = null;
            string strParam1 = "";
            string strParam2 = "";
            string strParam3 = "";
            string strDrugParam = "";
            //科室参数
            for (int i = 0; i < m_lstDeptID.Count; i++)
            {
                // Adds one positional placeholder per department id, so the placeholder count
                // always equals m_lstDeptID.Count.
                strParam1 += "?, ";
            }
            if (strParam1 != "")
            {
                // Cuts the trailing ", " before closing the list; for three departments "?, ?, ?,
                // " becomes "and c.deptid_chr in (?, ?, ?)".
                strParam1 = "and c.deptid_chr in (" + strParam1.Substring(0, strParam1.Length - 2) + ")";
            }
            //药品参数
            for (int i = 0; i < drugid.Length; i++)
            {
                strDrugParam += "?, ";
            }
            if (strDrugParam != "")
            {
                // Drug ids are matched against a.clacarea_chr on the charge entry, not against the
                // medicine id.
                strParam2 = "and a.clacarea_chr in (" + strDrugParam.Substring(0, strDrugParam.Length - 2) + ")";
            }
            //药品类型参数
            for (int i = 0; i < medicineType.Length; i++)
            {
                strParam3 += "?, ";
            }
            if (strParam3 != "")
            {
                // This fragment is formatted into the subquery on t_aid_rpt_gop_rla, so it narrows
                // which calculation categories count, not the charge rows directly.
                strParam3 = "and groupid_chr in (" + strParam3.Substring(0, strParam3.Length - 2) + ")";
            }
            try
            {
                // Sale totals: settled charges (status_int 1, recflag_int 1) joined to live
                // charge-item and medicine rows, limited to categories mapped to report '1008' and
                // to the record-date range. totalmoney_dec is summed per department and rounded to
                // 2 places. buysum is a literal 0 here and is filled in from the second query.
                string strSql1 = @"select t.dept,
                                   0 buysum,
                                   round(sum(t.totalsum), 2) as totalsum
                              from (select c.deptname_vchr as dept,
                                           (decode(d.ipchargeflg_int,
                                                   0,
                                                   e.wholesaleprice_mny,
                                                   1,
                                                   e.wholesaleprice_mny / e.packqty_dec) * a.amount_dec) as sl_opretailprice_int,
                                           a.chargeitemid_chr,
                                           a.chargeitemname_chr,
                                           a.totalmoney_dec as totalsum
                                      from t_opr_bih_chargeitementry a,
                                           t_opr_bih_charge          b,
                                           t_bse_deptdesc            c,
                                           t_bse_chargeitem          d,
                                           t_bse_medicine            e        
                                     where a.chargeno_chr = b.chargeno_chr
                                       and d.deleted_int = 0
                                       and e.deleted_int = 0
                                       and a.curareaid_chr = c.deptid_chr
                                       and a.chargeitemid_chr = d.itemid_chr
                                       and d.itemsrcid_vchr = e.medicineid_chr
                                       and b.status_int = 1
                                       and b.recflag_int = 1
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
 and d.hjalririaid_chr='" + p_strHjalririaID + @"' and e.hjalririaid_chr='" + p_strHjalririaID + @"'
                                       {0}
                                       {1}
                                       and a.calccateid_chr in
                                           (select typeid_chr
                                              from t_aid_rpt_gop_rla
                                             where rptid_chr = '1008' and hjalririaid_chr='" + p_strHjalririaID + @"'
                                               {2})
                                          /*   and a.chargeitemid_chr='0000000463'*/              
                                       and (b.recdate_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss'))) t
                             group by t.dept";

                // Purchase cost: the same filtered charge rows, followed from patient charge to
                // put-medicine detail, account detail (state_int not 0) and storage detail to
                // reach the stock wholesale price. When ipchargeflg_int is nonzero the price is
                // per unit: price 12 with pack 6 gives 2.0000. Rows with type_int 2 are negated.
                // The inner group by collapses rows that share dept, flag, price, pack and type
                // into one before the outer sum.
                string strSql2 = @"select dept, sum(buysum) buysum
                                              from (select t.dept,
                                                           decode(t.type_int,
                                                                  2,
                                                                  -decode(t.ipchargeflg_int,
                                                                          0,
                                                                          h.opwholesaleprice_int,
                                                                          round(h.opwholesaleprice_int / h.packqty_dec, 4)),
                                                                  decode(t.ipchargeflg_int,
                                                                         0,
                                                                         h.opwholesaleprice_int,
                                                                         round(h.opwholesaleprice_int / h.packqty_dec, 4))) buysum  
                                              from (select c.deptname_vchr as dept,
                                                           (decode(d.ipchargeflg_int,
                                                                   0,
                                                                   e.wholesaleprice_mny,
                                                                   1,
                                                                   e.wholesaleprice_mny / e.packqty_dec) *
                                                           a.amount_dec) as sl_opretailprice_int,
                                                           a.PCHARGEID_CHR,
                                                           a.totalmoney_dec as totalsum,
                                                           e.ipchargeflg_int,b.type_int
                                                      from t_opr_bih_chargeitementry a,
                                                           t_opr_bih_charge          b,
                                                           t_bse_deptdesc            c,
                                                           t_bse_chargeitem          d,
                                                           t_bse_medicine            e
                                                     where a.chargeno_chr = b.chargeno_chr
                                                       and a.curareaid_chr = c.deptid_chr
                                                       and a.chargeitemid_chr = d.itemid_chr
                                                       and d.itemsrcid_vchr = e.medicineid_chr
                                                       and b.status_int = 1 and e.deleted_int = 0 and d.deleted_int = 0
                                                       and b.recflag_int = 1 
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
 and d.hjalririaid_chr='" + p_strHjalririaID + @"' and e.hjalririaid_chr='" + p_strHjalririaID + @"'
                                                       {0}
                                                       {1}                     
                                                       and a.calccateid_chr in
                                                           (select typeid_chr
                                                              from t_aid_rpt_gop_rla
                                                             where rptid_chr = '1008' and hjalririaid_chr='" + p_strHjalririaID + @"'
                                                             {2})
                                                       and (b.recdate_dat between
                                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                           to_date(?,
                                                                    'yyyy-mm-dd hh24:mi:ss'))) t,
                                                   t_opr_bih_patientcharge n,
                                                   t_bih_opr_putmeddetail g,
                                                   t_ds_putmedaccount_detail l,
                                                   t_ds_storage_detail h
                                             where t.PCHARGEID_CHR = n.pchargeid_chr
                                               and n.orderid_chr = g.orderid_chr
                                               and g.PUTMEDDETAILID_CHR = l.putmeddetailid_chr
                                               and l.medseriesid_int = h.seriesid_int
                                               and l.state_int <> 0 and n.hjalririaid_chr='" + p_strHjalririaID + @"' and g.hjalririaid_chr='" + p_strHjalririaID + @"'
 and l.hjalririaid_chr='" + p_strHjalririaID + @"' and h.hjalririaid_chr='" + p_strHjalririaID + @"'
                                             group by t.dept,
                                                      t.ipchargeflg_int,
                                                      h.opwholesaleprice_int,
                                                      h.packqty_dec,t.type_int) t
                                     group by dept";
                // Both queries get identical filter fragments in the same {0},{1},{2} slots, so
                // one parameter layout fits both. Any literal brace added to the SQL text would
                // have to be doubled for String.Format.
                strSql1 = String.Format(strSql1, strParam1, strParam2, strParam3);
                strSql2 = String.Format(strSql2, strParam1, strParam2, strParam3);
                objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();

                IDataParameter[] objPrarams = null;
                // Parameters are positional, so their order must follow the ? order in the SQL:
                // departments, drugs, types, then the two dates. For 3 departments, 1 drug and no
                // types that is 6 slots: 0–2 departments, 3 drug, 4 begin, 5 end.
                objHRPServ.CreateDatabaseParameter(m_lstDeptID.Count + drugid.Length + medicineType.Length + 2, out objPrarams);
                for (int i = 0; i < m_lstDeptID.Count; i++)
                {
                    objPrarams[i].Value = m_lstDeptID[i];
                }
                for (int i = 0; i < drugid.Length; i++)
                {
                    // Drug values start right after the last department slot.
                    objPrarams[i + m_lstDeptID.Count].Value = drugid[i];
                }
                for (int i = 0; i < medicineType.Length; i++)
                {
                    objPrarams[i + m_lstDeptID.Count + drugid.Length].Value = medicineType[i];
                }
                // The dates come last because their placeholders follow {2} in both statements.
                // They must match the 'yyyy-mm-dd hh24:mi:ss' format passed to to_date.
                objPrarams[m_lstDeptID.Count + drugid.Length + medicineType.Length].Value = dtmBegin;
                objPrarams[1 + m_lstDeptID.Count + drugid.Length + medicineType.Length].Value = dtmEnd;

                // OutDataTable is the table returned to the caller; the later merge writes buysum
                // into its rows in place.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql1, out OutDataTable, objPrarams);

                DataTable dtb = new DataTable();
                // Purchase cost is only queried when the sale query returned a positive code;
                // otherwise every buysum stays 0.
                if (lngRes > 0)
                {
                    objPrarams = null;
                    // A new array is created and filled in the same order as for the first query.
                    objHRPServ.CreateDatabaseParameter(m_lstDeptID.Count + drugid.Length + medicineType.Length + 2, out objPrarams);
                    for (int i = 0; i < m_lstDeptID.Count; i++)
                    {
                        objPrarams[i].Value = m_lstDeptID[i];
                    }
                    for (int i = 0; i < drugid.Length; i++)
                    {
                        objPrarams[i + m_lstDeptID.Count].Value = drugid[i];
                    }
                    for (int i = 0; i < medicineType.Length; i++)
                    {
                        objPrarams[i + m_lstDeptID.Count + drugid.Length].Value = medicineType[i];
                    }
                    objPrarams[m_lstDeptID.Count + drugid.Length + medicineType.Length].Value = dtmBegin;
                    objPrarams[1 + m_lstDeptID.Count + drugid.Length + medicineType.Length].Value = dtmEnd;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql2, out dtb, objPrarams);
                    if (lngRes > 0)
                    {
                        // For each department row, scans the cost rows and takes the first with
                        // the same trimmed department name. Departments missing from the cost
                        // result keep buysum 0.
                        foreach (DataRow row in OutDataTable.Rows)
                        {
                            foreach (DataRow row2 in dtb.Rows)
                            {
                                if (row["dept"].ToString().Trim() == row2["dept"].ToString().Trim())
                                {
                                    // Convert.ToDecimal throws on a DBNull buysum, which lands in
                                    // the catch below and makes the method return -1.
                                    row["buysum"] = Convert.ToDecimal(row2["buysum"]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // On failure the code becomes -1, but OutDataTable may already hold the rows of
                // the first query.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(exp);
                lngRes = -1;
            }
            finally
            {
                // Runs on success and on failure, so the service is always released once created.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 获取药房列表
        /// <summary>
        /// Lists stores whose medstoretype_int is 2, ordered by medstoreid_chr, with their
        /// department id, name and type flags.
        /// </summary>
        [AutoComplete]
        public long m_lnGetPharmacyList(out DataTable m_dtResult, string p_strHjalririaID)
        {
            m_dtResult = null;
            if (p_strHjalririaID != null)
            {
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }
            // Starts at 0 and stays 0 if an exception is thrown before the query returns, unlike
            // the summary method's -1.
            long lngRes = 0;
            string strSql = @"select t.deptid_chr,
                                   t.medstorename_vchr,
                                   t.medstoretype_int,
                                   t.medicnetype_int,
                                   t.urgence_int
                              from t_bse_medstore t
                            where t.medstoretype_int = 2 and t.hjalririaid_chr='" + p_strHjalririaID + @"'
                              order by t.medstoreid_chr";
            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, out m_dtResult);
            }
            catch (Exception exp)
            {
                string strErrMsg = exp.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(exp);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 获取药剂类型列表
        /// <summary>
        /// Lists group id and name from the group definitions of report '1007', optionally
        /// restricted to the given group ids.
        /// </summary>
        [AutoComplete]
        public long m_lnGetMedTypeList(string[] strMentype, out DataTable m_dtResult, string p_strHjalririaID)
        {
            m_dtResult = null;
            if (p_strHjalririaID != null)
            {
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }
            long lngRes = 0;
            string strMedType = string.Empty;

            // A null or empty array leaves strMedType empty, so every group of the report is
            // returned.
            if (strMentype != null && strMentype.Length != 0)
            {
                strMedType = "and a.groupid_chr in(";
                for (int i = 0; i < strMentype.Length; i++)
                {
                    // Values are written as quoted literals with their own quotes doubled:
                    // {"01","A'B"} gives "and a.groupid_chr in('01','A''B',".
                    strMedType = strMedType + "'" + strMentype[i].ToString().Replace("'", "''") + "',";
                }
                // Removes the trailing comma and closes the list, giving "in('01','A''B')".
                strMedType = strMedType.Substring(0, strMedType.Length - 1) + ")";
            }
           
            string strSql = @"select a.groupid_chr,a.groupname_chr from t_aid_rpt_gop_def a where a.rptid_chr='1007' [strMedType]  and a.hjalririaid_chr='" + p_strHjalririaID + @"'";
            // The [strMedType] token is replaced by the id filter, or by nothing when no ids were
            // given.
            strSql = strSql.Replace("[strMedType]", strMedType);

            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, out m_dtResult);
            }
            catch (Exception exp)
            {
                string strErrMsg = exp.Message;
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(exp);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}

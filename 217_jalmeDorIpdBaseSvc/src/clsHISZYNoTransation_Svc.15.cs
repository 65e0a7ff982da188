/*
 * Each public method first calls m_lngCheckCallPrivilege with its own name and stops at once if
 * that fails, then runs positional-parameter SQL through a clsHRPTableService, with every table
 * filtered by the caller's hjalriria id. Two methods run the same bed-status query: one returns
 * the query's result code and an out flag, the other just true or false. Another loads employees
 * with their open group membership, then loads order dictionary charge rows in batches of ids and
 * merges them into one table. The last searches a patient index by name and sex, with optional
 * prefix matching and birth-date range, and turns two numeric columns into decimal. Exceptions are
 * logged through clsLogText and reported as -1, or as false in the bool method.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Base.Svc
{
    public partial class clsHISZYNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// Sets p_blnLeveBed to true only when the query succeeds with a positive code and returns
        /// at least one row. Otherwise the flag stays false and the return value tells a failure
        /// (-1) from a plain no-match (the query's own code).
        /// </summary>
        [AutoComplete]
        public long m_lngCheckPatientBedStatus(IPrincipal p_objPrincipal,
                                                           string p_strRegId,
                                                           out bool p_blnLeveBed, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The out flag is set before the privilege check so that it has a value on every
            // return path, including the early -1.
            p_blnLeveBed = false;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_lngCheckPatientBedStatus");
            // A failed privilege check returns before any database object is created.
            if (lngRes < 0)
            {
                return -1;
            }

            // A row comes back only for a register with pstatus_int 2 that has a transfer detail
            // of type_int 8 and that no t_bse_bed row points to in this hjalriria.
            string strSql = @"select t1.registerid_chr
  from t_opr_bih_register t1, t_opr_bih_transferdetail t2
 where t1.registerid_chr = t2.registerid_vchr
   and not exists (select 1
          from t_bse_bed a
         where a.bihregisterid_chr = t1.registerid_chr and a.hjalririaid_chr=? )
   and t2.type_int = 8
   and t1.pstatus_int = 2
   and t1.hjalririaid_chr=? and t2.hjalririaid_chr=?
   and t1.registerid_chr = ?";

            // Declared outside the try so the finally block can dispose it.
            clsHRPTableService objHRPServ = null;
            IDataParameter[] objParams = null;

            try
            {
                objHRPServ = new clsHRPTableService();
                // Four parameters, one for each ? marker in the SQL above.
                objHRPServ.CreateDatabaseParameter(4, ref objParams);

                // The ? markers are positional, so the order is the bed subquery's hjalriria, then
                // register, then transfer detail, then the register id.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;

                objParams[3].Value = p_strRegId;


                DataTable dtbResult = new DataTable();

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);

                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // Returning from inside the try still runs the finally block, so the service
                    // is disposed on this path too.
                    p_blnLeveBed = true;
                    dtbResult.Dispose();
                    return lngRes;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the flag stays false and the caller gets -1.
                string strErrorMsg = ex.Message;
                clsLogText objLogTXT = new clsLogText();
                objLogTXT.LogError(strErrorMsg);
                lngRes = -1;
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
                strSql = null;
            }
            // Reached when no row matched, or after an exception, so the caller gets either the
            // query's non-negative code or -1.
            return lngRes;

        }

        /// <summary>
        /// Loads the employee table first, then the order dictionary rows in batches. lngRes is
        /// overwritten by each query, so the returned value reflects only the last query run.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatchSubInfo(IPrincipal p_objPrincipal,
                                         List<string> p_glstEmployees,
                                         List<string> p_glstOrderDic,
                                         out DataTable p_dtEmployee,
                                         out DataTable p_dtOrderDic, string p_strHjalririaID)
        {
            p_dtEmployee = null;
            // p_dtOrderDic stays null when p_glstOrderDic is empty, because no batch query runs.
            p_dtOrderDic = null;
            long lngRes = -1;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                  "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
                  "m_lngGetPatchSubInfo");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                String strSql = "";
                StringBuilder sbrTemp = new StringBuilder(10 * p_glstEmployees.Count);
                // Builds one marker per employee id, for example three ids give "?,?,?".
                for (int intCount = 0; intCount < p_glstEmployees.Count; intCount++)
                {
                    if (intCount == 0)
                    {
                        sbrTemp.Append("?");
                    }
                    else
                    {
                        sbrTemp.Append(",?");
                    }
                }

                // The Oracle (+) outer join keeps employees with no open group row (end_dat null);
                // their groupid_chr comes back null.
                strSql = @"select  a.empid_chr, a.lastname_vchr, b.groupid_chr
                              from t_bse_employee a,
                                   (select c.empid_chr, c.groupid_chr
                                       from t_bse_groupemp c
                                      where c.end_dat is null and c.hjalririaid_chr(+)=?) b
                             where a.empid_chr = b.empid_chr(+)
                               and a.empid_chr in (" + sbrTemp.ToString().Trim() + ") and a.hjalririaid_chr=?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objEmpParams = null;
                // The parameters must follow the SQL text: the subquery's hjalriria first, then the
                // ids in list order, then the outer hjalriria last.
                objHRPServ.CreateDatabaseParameter(p_glstEmployees.Count + 2, ref objEmpParams);
                objEmpParams[0].Value = p_strHjalririaID;
                for (int intCount = 0; intCount < p_glstEmployees.Count; intCount++)
                {
                    // Ids are trimmed so padded values still match.
                    objEmpParams[intCount + 1].Value = p_glstEmployees[intCount].Trim();
                }
                objEmpParams[p_glstEmployees.Count + 1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtEmployee, objEmpParams);

                //此处采用分批查找
                int intCount2 = 100;
                // intCount2 is the batch size. A flush fires at indexes 100, 200 and so on, so the
                // first batch holds ids 0 to 100 (101 ids) and later batches hold 100. The list
                // capacity of intCount2 + 1 fits that first batch.
                sbrTemp = new StringBuilder(15 * intCount2);
                List<string> lstBatch = new List<string>(intCount2 + 1);
                DataTable dtbOrderDic = null;

                for (int intCount = 0; intCount < p_glstOrderDic.Count; intCount++)
                {
                    // Every id adds "?,"; the trailing comma is cut off with TrimEnd(',') when the
                    // SQL is built.
                    sbrTemp.Append("?,");
                    lstBatch.Add(p_glstOrderDic[intCount].Trim());
                    if (intCount > 0 && intCount % intCount2 == 0)
                    {
                        strSql = @"select  r.orderdicid_chr, r.usescope_int, r.itemid_chr, h.orderid_chr
                              from t_aid_bih_orderdic_charge r, t_opr_bih_orderdic h
                             where r.orderdicid_chr = h.orderdicid_chr
                               and h.orderid_chr in (" + sbrTemp.ToString().Trim().TrimEnd(',') + ") and r.hjalririaid_chr=? and h.hjalririaid_chr=?";
                        // A fresh parameter array is built for each batch, because the number of
                        // ids can differ from batch to batch.
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbOrderDic, m_objGetOrderDicParams(objHRPServ, lstBatch, p_strHjalririaID));
                        if (p_dtOrderDic == null)
                        {
                            // The first batch is copied so that the output table is separate from
                            // dtbOrderDic, which the next batch query gets again by ref.
                            p_dtOrderDic = dtbOrderDic.Copy();
                        }
                        else
                        {
                            p_dtOrderDic.Merge(dtbOrderDic);
                        }
                        // The marker text and the id list are reset so the next batch starts
                        // empty.
                        sbrTemp = new StringBuilder(15 * intCount2);
                        lstBatch = new List<string>(intCount2 + 1);
                    }
                }

                // Runs the ids left after the last flush. Example: 250 ids flush at 100 and 200,
                // and this block queries the remaining 49 (indexes 201 to 249). With exactly 101
                // ids, the flush at index 100 leaves nothing and this block is skipped.
                if (sbrTemp.Length > 0)
                {
                    strSql = @"select  r.orderdicid_chr, r.usescope_int, r.itemid_chr, h.orderid_chr
                              from t_aid_bih_orderdic_charge r, t_opr_bih_orderdic h
                             where r.orderdicid_chr = h.orderdicid_chr
                               and h.orderid_chr in (" + sbrTemp.ToString().Trim().TrimEnd(',') + ") and r.hjalririaid_chr=? and h.hjalririaid_chr=?";
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbOrderDic, m_objGetOrderDicParams(objHRPServ, lstBatch, p_strHjalririaID));
                    if (p_dtOrderDic == null)
                    {
                        p_dtOrderDic = dtbOrderDic.Copy();
                    }
                    else
                    {
                        p_dtOrderDic.Merge(dtbOrderDic);
                    }
                }

                objHRPServ.Dispose();
                objHRPServ = null;
                sbrTemp = null;
            }
            catch (Exception objEx)
            {
                // On an exception p_dtEmployee, and p_dtOrderDic from earlier batches, may already
                // hold data even though the method returns -1.
                string strErrorMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(strErrorMsg);
                lngRes = -1;
            }
            return lngRes;
        }

        /// <summary>
        /// The order ids come first and the two hjalriria ids last, matching the IN list followed by
        /// r.hjalririaid_chr and h.hjalririaid_chr.
        /// </summary>
        private IDataParameter[] m_objGetOrderDicParams(clsHRPTableService p_objHRPServ, List<string> p_lstOrderIds, string p_strHjalririaID)
        {
            IDataParameter[] objParams = null;
            p_objHRPServ.CreateDatabaseParameter(p_lstOrderIds.Count + 2, ref objParams);
            for (int intCount = 0; intCount < p_lstOrderIds.Count; intCount++)
            {
                objParams[intCount].Value = p_lstOrderIds[intCount];
            }
            // Example: three order ids give five parameters, with the ids at 0 to 2 and the
            // hjalriria id at 3 and 4.
            objParams[p_lstOrderIds.Count].Value = p_strHjalririaID;
            objParams[p_lstOrderIds.Count + 1].Value = p_strHjalririaID;
            return objParams;
        }

        /// <summary>
        /// 根据姓名，性别
        /// 获取病人信息
        /// </summary>
        /// <param name="p_strName">病人姓名</param>
        /// <param name="p_strSex">性别</param>
        /// <param name="p_strStartBirth">开始出生日期</param>
        /// <param name="p_strEndBirth">截止出生日期</param>
        /// <param name="p_blnIsMatch">是否模糊查询</param>
        /// <param name="p_dtResult">病人信息, 列名以数据库的字段名命名。 使用者需要确保列名和字段类型的正确性</param>
        [AutoComplete]
        public long m_lngQuertPatientByNameAndSex(IPrincipal p_objPrincipal,
                                                          string p_strName,
                                                          string p_strSex,
                                                          bool p_blnIsMatch,
                                                          string p_strStartBirth,
                                                          string p_strEndBirth,
                                                          out DataTable p_dtResult, string p_strHjalririaID)
        {
            // The out table stays null on every early return below.
            p_dtResult = null;
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                                          "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc",
                                          "m_lngQuertPatientByNameAndSex");
            if (lngRes < 0)
            {
                return -1;
            }

            // With no name or sex, no query runs and the privilege result is returned as it is.
            if (string.IsNullOrEmpty(p_strName) || string.IsNullOrEmpty(p_strSex))
            {
                return lngRes;
            }

            // A zero privilege result also ends the call here without a query.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            clsHRPTableService objTbSvc = null;
            try
            {
                // The d subquery finds each patient's highest visit_id, and the second join brings
                // in only that visit. Patients with no visit still appear, with null visit
                // columns. The constant columns give the result the same column names as the
                // register-based patient rows.
                string strSql = @"select '' as registerid_chr,
               b.patient_id as patientid_chr,
               b.inp_no as inpatientid_chr,
               1000 as pstatus_int,
               c.visit_id as inpatientcount_int,
               3 as feestatus_int,
               b.name as lastname_vchr,
               b.sex as sex_chr,
               b.date_of_birth as birth_dat,
               b.id_no as idcard_chr,
               c.admission_date_time as rysj,
               '' as deptname_vchr,
               '' as code_chr,
               discharge_date_time as cysj,
               1 as inpatientnotype_int,
               b.mailing_address as homeaddress_vchr,
               c.service_agency as employer_vchr,
               '' as patientcardid_chr,'' checkstatus_int
          from t_tmp_pat_master_index b
          left outer join (select t.patient_id, max(t.visit_id) as inpatientcount
                             from t_tmp_pat_visit t where t.hjalririaid_chr=? 
                            group by t.patient_id) d on d.patient_id = b.patient_id
          left outer join t_tmp_pat_visit c on b.patient_id = c.patient_id
                                           and c.visit_id = d.inpatientcount and c.hjalririaid_chr=?
         where b.synchflag_chr != 1
           and b.hjalririaid_chr=?
           and b.name like ?
           and b.sex = ?";
                //模糊参数
                if (p_blnIsMatch)
                {
                    // Appending % turns the LIKE into a prefix match, so "Li" becomes "Li%".
                    // Without it the LIKE acts as an equality test unless the name itself holds
                    // wildcards.
                    p_strName += "%";
                }

                int intParamLength = 5;
                // The birth-date filter is added only when both bounds are given; a single bound
                // is ignored and the parameter count stays at 5.
                if (!string.IsNullOrEmpty(p_strStartBirth)
                    && !string.IsNullOrEmpty(p_strEndBirth))
                {
                    strSql += @"
        and b.date_of_birth between ? and ?";
                    intParamLength = 7;
                }

                IDataParameter[] objParams = null;
                objTbSvc = new clsHRPTableService();
                objTbSvc.CreateDatabaseParameter(intParamLength, ref objParams);

                // Order follows the markers: visit subquery, visit join, master index, name, sex.
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strName;
                objParams[4].Value = p_strSex;

                if (intParamLength == 7)
                {
                    // Convert.ToDateTime throws on a date string it can't parse; the catch below
                    // turns that into -1.
                    objParams[5].DbType = DbType.DateTime; objParams[5].Value = Convert.ToDateTime(p_strStartBirth);
                    objParams[6].DbType = DbType.DateTime; objParams[6].Value = Convert.ToDateTime(p_strEndBirth);
                }

                lngRes = objTbSvc.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);

                objTbSvc.Dispose();

                #region 修改返回类型
                if (lngRes > 0 && p_dtResult != null)
                {
                    // A DataColumn's type can be changed in place only while the table holds no
                    // rows, so an empty result is retyped directly.
                    if (p_dtResult.Rows.Count <= 0)
                    {
                        p_dtResult.Columns["inpatientcount_int"].DataType = typeof(decimal);
                        p_dtResult.Columns["pstatus_int"].DataType = typeof(decimal);
                    }
                    else
                    {
                        //替换处decimal
                        p_dtResult.Columns.Add("inpatientcount", typeof(decimal));
                        p_dtResult.Columns.Add("pstatus", typeof(decimal));

                        DataRow objRow = null;
                        decimal decTemp = 0;

                        for (int intCount = 0; intCount < p_dtResult.Rows.Count; intCount++)
                        {
                            objRow = p_dtResult.Rows[intCount];

                            // TryParse sets decTemp to 0 when it fails, so a null visit_id
                            // (ToString gives "") is stored as 0, while "3" becomes 3.
                            decimal.TryParse(objRow["inpatientcount_int"].ToString(), out decTemp);
                            objRow["inpatientcount"] = decTemp;

                            decimal.TryParse(objRow["pstatus_int"].ToString(), out decTemp);
                            objRow["pstatus"] = decTemp;
                        }

                        p_dtResult.Columns.Remove("inpatientcount_int");
                        p_dtResult.Columns.Remove("pstatus_int");

                        p_dtResult.Columns["inpatientcount"].ColumnName = "inpatientcount_int";
                        p_dtResult.Columns["pstatus"].ColumnName = "pstatus_int";
                    }
                }
                #endregion 修改返回类型
            }
            catch (Exception ex)
            {
                // The full exception is logged and the caller gets -1. Any table already assigned
                // to p_dtResult is still returned.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
                lngRes = -1;
            }
            finally
            {
                // Only references are cleared here; the service was disposed right after the
                // query.
                objTbSvc = null;
                p_strName = null; p_strSex = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Runs the same query as m_lngCheckPatientBedStatus but returns only a bool. A privilege
        /// failure, an exception and a no-match all give false, so the caller can't tell them
        /// apart.
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckPatientBedStatus(IPrincipal p_objPrincipal,
                                                           string p_strRegId, string p_strHjalririaID)
        {
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc", "m_blnCheckPatientBedStatus");
            if (lngRes < 0)
            {
                return false;
            }

            string strSql = @"select t1.registerid_chr
          from t_opr_bih_register t1, t_opr_bih_transferdetail t2
         where t1.registerid_chr = t2.registerid_vchr
           and not exists (select 1
                  from t_bse_bed a
                 where a.bihregisterid_chr = t1.registerid_chr and a.hjalririaid_chr=?)
           and t2.type_int = 8
           and t1.pstatus_int = 2
           and t1.hjalririaid_chr=? and t2.hjalririaid_chr=?
           and t1.registerid_chr = ?";

            clsHRPTableService objHRPServ = null;
            IDataParameter[] objParams = null;

            try
            {
                objHRPServ = new clsHRPTableService();
                objHRPServ.CreateDatabaseParameter(4, ref objParams);

                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;

                objParams[3].Value = p_strRegId;


                DataTable dtbResult = new DataTable();

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);

                // True needs both a positive result code and at least one row.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    dtbResult.Dispose();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged by message only, and the method falls through to return
                // false.
                string strErrorMsg = ex.Message;
                clsLogText objLogTXT = new clsLogText();
                objLogTXT.LogError(strErrorMsg);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
                strSql = null;
            }
            return false;

        }
    }
}

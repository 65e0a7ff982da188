#region 功能概述

/* 程序名： 融合表业务层,计算医生工作量
*/

#endregion

#region using 区域

using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

#endregion

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// Reads outpatient charge and report data for one hospital ID through clsHRPTableService and
    /// returns each result as an out parameter plus a status code. Every public method follows the
    /// same pattern: it builds Oracle SQL, binds values to the "?" placeholders in the order they
    /// appear, runs the query, logs any exception through clsLogText without rethrowing, and
    /// disposes the service in finally. Where a hospital ID is given, it is quoted into the text
    /// after m_strEscapeSqlValue and is also bound as a parameter. No state is shared between
    /// calls, because each method creates its own service.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsSvc_OutpBillIncome_CP:clsMiddleTierBase
    {
        #region 方法
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="p_strValue">原始值</param>
        /// <returns>转义后的值</returns>
        private static string m_strEscapeSqlValue(string p_strValue)
        {
            // A null value stays null; otherwise each single quote is doubled, so a'b becomes a''b
            // inside a quoted SQL literal.
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// 获取未结账的收费员收费汇总
        /// </summary>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <returns>成功：1;失败：0</returns>
        [AutoComplete]
        public long m_lngGetChargeNoBalance(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult)
        {
            long lngRes = 0;
            // Created before any query runs, so the caller gets an empty table rather than null if
            // the query throws before filling it.
            p_dtResult = new DataTable();
            string strHjalririaId = m_strEscapeSqlValue(p_strHjalririaId);
            // Sums totalsum_mny per operator surname for charges with recflag_int 0 and no
            // recdate_dat whose operdate_dat falls in the window. Because of the left join,
            // operators with no matching employee row fall into one group with a null name. {0}
            // receives the optional extra filter.
            string l_strSql = @"select c.lastname_vchr as empname, sum(a.totalsum_mny) as total
                              from t_opr_charge a left join t_bse_employee c on a.operemp_chr = c.empid_chr and c.hjalririaid_chr = '" + strHjalririaId + @"'
                             where a.hjalririaid_chr = '" + strHjalririaId + @"'
                               and a.recflag_int = 0
                               and a.recdate_dat is null
                               and (a.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                                {0}
                             group by c.lastname_vchr";

            string strWhere = string.Empty;
            List<string> lstParams = new List<string>();
            // Order matters here. The two dates fill the two to_date placeholders first, and the
            // optional hospital ID fills the one added at {0}. Both date strings must match the
            // yyyy-mm-dd hh24:mi:ss mask.
            lstParams.Add(p_strBeginDate);
            lstParams.Add(p_strEndDate);
            // With a null or empty ID no placeholder is added and two values are bound; with an
            // ID, three are bound.
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strWhere += " and a.hjalririaid_chr = ? ";
                lstParams.Add(p_strHjalririaId);
            }
            l_strSql = string.Format(l_strSql, strWhere);
            clsHRPTableService clsSql = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams;
                clsSql.CreateDatabaseParameter(lstParams.Count, out objParams);
                for (int i = 0; i < lstParams.Count; i++)
                {
                    objParams[i].Value = lstParams[i];
                }

                // The service's return value is passed back unchanged; if an exception is raised
                // first, lngRes stays 0.
                lngRes = clsSql.lngGetDataTableWithParameters(l_strSql, ref p_dtResult, objParams);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                // Errors are logged and swallowed, so the caller learns of them only through the
                // return value.
                objLog.LogError(exp);
            }
            finally
            {
                if (clsSql != null)
                {
                    clsSql.Dispose();
                    clsSql = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 按项目和医生计算科室收费汇总
        /// </summary>
        /// <param name="p_strSQL">SQL语句</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtbResult">结果集</param>
        /// <returns>成功：1,失败：-1</returns>
        [AutoComplete]
        public long m_lngGetDoctorShare(string p_strSQL, string p_strHjalririaID, out DataTable dtbResult)
        {
            // Stays -1 when the query throws before the service returns.
            long lngRes = -1;
            dtbResult = null;
            clsHRPTableService clsSql = new clsHRPTableService();
            try
            {
                string strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);
                // The caller's query becomes an inline view, so it must expose deptid_chr,
                // doctorid_chr, doctorname and sumtolfee. Rows are summed per department, doctor
                // ID and name, and the doctor ID is then replaced by empno_chr through a scalar
                // subquery. A doctor with no employee row gets a null number, and one with two
                // rows for the hospital makes Oracle raise an error. deptid_chr is grouped and
                // sorted on but not returned, so a doctor in two departments yields two rows.
                p_strSQL = @"select (select em.empno_chr
          from t_bse_employee em
         where em.empid_chr = doctorid_chr and em.hjalririaid_chr = '" + strHjalririaID + @"') as doctorid_chr, doctorname, sum(sumtolfee) sumtolfee
  from (" + p_strSQL + @")
 group by deptid_chr, doctorid_chr, doctorname
 order by deptid_chr, doctorid_chr, doctorname";

                lngRes = clsSql.lngGetDataTableWithoutParameters(p_strSQL, ref dtbResult);
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
            }
            finally
            {
                if (clsSql != null)
                {
                    clsSql.Dispose();
                    clsSql = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询记录的历史时间点
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="dtmHistoryTime"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDoctorIncome_historyTime(string p_strHjalririaId, out DateTime[] dtmHistoryTime)
        {
            long lngRes = -1;
            dtmHistoryTime = null;
            clsHRPTableService clsSql = new clsHRPTableService();
            try
            {
                DataTable dtbResult = null;

                string l_strSql;
                // With an ID, the value is bound as a parameter; otherwise the ID is written into
                // the text and no parameter is used.
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    l_strSql = "select max(recdate_dat) as maxtime, min(recdate_dat) as mintime from his_rpt_docincome_cp where hjalririaid_chr = ? ";
                    IDataParameter[] objParams = null;
                    clsSql.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strHjalririaId;
                    lngRes = clsSql.lngGetDataTableWithParameters(l_strSql, ref dtbResult, objParams);
                }
                else
                {
                    l_strSql = "select max(recdate_dat) as maxtime, min(recdate_dat) as mintime from his_rpt_docincome_cp where hjalririaid_chr = '" + p_strHjalririaId + "'";
                    lngRes = clsSql.lngGetDataTableWithoutParameters(l_strSql, ref dtbResult);
                }

                // The output array stays null when no table or no row comes back.
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    dtmHistoryTime = new DateTime[2];
                    // An aggregate over no rows yields NULL, and DBNull's ToString is empty. So
                    // when no report rows are stored, both bounds default to the current time.
                    if (dtbResult.Rows[0]["maxtime"].ToString() == "")
                    {
                        dtmHistoryTime[0] = Convert.ToDateTime(DateTime.Now);
                        dtmHistoryTime[1] = Convert.ToDateTime(DateTime.Now);
                    }
                    else
                    {
                        // Index 0 holds the earliest and index 1 the latest recdate_dat stored for
                        // the hospital.
                        dtmHistoryTime[0] = Convert.ToDateTime(dtbResult.Rows[0]["mintime"]);
                        dtmHistoryTime[1] = Convert.ToDateTime(dtbResult.Rows[0]["maxtime"]);
                    }
                    dtbResult.Dispose();
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
            }
            finally
            {
                if (clsSql != null)
                {
                    clsSql.Dispose();
                    clsSql = null;
                }
            }

            return lngRes;
        }


        /// <summary>
        /// 查询人员的科室关系
        /// </summary>
        /// <param name="p_strEmpID">人员ID</param>
        /// <param name="lstDept">所属科室列表</param>
        /// <returns>成功：1，失败：0</returns>
        [AutoComplete]
        public long m_lngGetDeptEmp(string p_strEmpID, string p_strHjalririaID, out List<clsDepartmentVO> lstDept)
        {
            long lngRes = 0;
            DataTable dt = null;
            // Created up front, so the caller always gets a list: it is empty when the employee
            // has no department links or the query fails.
            lstDept = new List<clsDepartmentVO>();
            string strHjalririaID = m_strEscapeSqlValue(p_strHjalririaID);

            // Joins the employee–department link table to department details for one hospital. The
            // employee ID is the only bound parameter; the hospital ID is in the text.
            string strSql = @"select d.deptid_chr,
       d.modify_dat,
       d.deptname_vchr,
       d.category_int,
       d.inpatientoroutpatient_int,
       d.operatorid_chr,
       d.address_vchr,
       d.pycode_chr,
       d.attributeid,
       d.parentid,
       d.createdate_dat,
       d.status_int,
       d.deactivate_dat,
       d.wbcode_chr,
       d.code_vchr,
       d.extendid_vchr,
       d.shortno_chr,
       d.stdbed_count_int,
       d.putmed_int,
       m.default_dept_int,
       m.default_inpatient_dept_int
  from t_bse_deptemp m, t_bse_deptdesc d
 where m.deptid_chr = d.deptid_chr
and m.hjalririaid_chr = '" + strHjalririaID + @"'
and d.hjalririaid_chr = '" + strHjalririaID + @"'
   and m.empid_chr = ?";
            clsHRPTableService clsSql = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                clsSql.CreateDatabaseParameter(1,out objParams);
                objParams[0].Value = p_strEmpID;
                lngRes = clsSql.lngGetDataTableWithParameters(strSql, ref dt, objParams);

                // Rows are read only when the service reports a positive result. Of the many
                // columns selected, only the department ID and name are copied into each
                // clsDepartmentVO.
                if (lngRes > 0 && dt != null)
                {
                    clsDepartmentVO objDeptVO = null;
                    DataRow dr = null;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dr = dt.Rows[i];
                        objDeptVO = new clsDepartmentVO();
                        objDeptVO.strDeptID = dr["deptid_chr"].ToString();
                        objDeptVO.strDeptName = dr["deptname_vchr"].ToString();

                        lstDept.Add(objDeptVO);
                    }
                }

            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
            }
            finally
            {
                if (clsSql != null)
                {
                    clsSql.Dispose();
                    clsSql = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}

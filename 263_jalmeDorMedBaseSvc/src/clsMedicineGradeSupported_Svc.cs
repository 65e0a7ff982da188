/*
 * Reads role, medicine-grade and technical-level reference data for one hjalriria ID from the HRP
 * database as a pooled COM+ component. Each of the four query methods builds SQL with positional ?
 * markers, creates its own clsHRPTableService, binds values, fills a new DataTable through
 * lngGetDataTableWithParameters, disposes the service and returns that call's long result. No
 * state is kept between calls. Exceptions are logged through clsLogText and swallowed, so the
 * method returns whatever lngRes held, which is 0 if the query itself threw.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor; 


namespace jalmeDor.Med.Base.Svc
{
    /// <summary>
    /// Pooled instances are reused across callers, which works because every method keeps its data
    /// in locals. Supported means a method joins the caller's transaction when one exists and runs
    /// without one otherwise.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsMedicineGradeSupported_Svc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Because the catch block handles every exception, the method always returns normally, so
        /// AutoComplete always votes to complete the transaction.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetSysRole(out System.Data.DataTable p_dtRecord, string p_strHjalririaID)
        {

            long lngRes = 0;
            string strSql;

            strSql = @"select t.roleid_chr, t.name_vchr, t.desc_vchr
                              from t_sys_role t
where t.hjalririaid_chr = ?
                             order by t.roleid_chr";

            // The out table is created before the try block so the caller gets an empty table, not
            // null, when the query throws.
            p_dtRecord = new DataTable();
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHosprs = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                // The parameter count must equal the number of ? markers in the SQL, here one for
                // the hjalriria filter.
                objHosprs.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHosprs.lngGetDataTableWithParameters(strSql, ref p_dtRecord, objParams);
                objHosprs.Dispose();
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                // Only the log records the failure. The caller sees just the returned value and
                // whatever rows were filled.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnRes = objLog.LogError(objEx);

            }
            return lngRes;
        }


        /// <summary>
        /// Returns every grade for the hjalriria, whatever its mgrdstatus_int, ordered by grade
        /// code.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetMedicineGrade(out System.Data.DataTable p_dtRecord, string p_strHjalririaID)
        {

            long lngRes = 0;
            string strSql;

            strSql = @"select t.mgrdcode_vchr, t.mgrdname_vchr, t.mgrdstatus_int, t.mgrdnote_vchr
                              from t_bse_medicinegrade t
where t.hjalririaid_chr = ?
                             order by t.mgrdcode_vchr";

            p_dtRecord = new DataTable();
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHosprs = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHosprs.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHosprs.lngGetDataTableWithParameters(strSql, ref p_dtRecord, objParams);
                objHosprs.Dispose();
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnRes = objLog.LogError(objEx);

            }
            return lngRes;
        }

        /// <summary>
        /// Lists each default role-to-grade link with the role and grade names resolved. Rows are
        /// ordered by role, then by grade code.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetMedGradDefRoleInfo(out System.Data.DataTable p_dtRecord, string p_strHjalririaID)
        {

            long lngRes = 0;
            string strSql;

            // Inner joins drop default links whose role or grade is missing for this hjalriria, and
            // only grades with mgrdstatus_int = 1 are returned.
            strSql = @"select b.roleid_chr, b.name_vchr, c.mgrdcode_vchr, c.mgrdname_vchr
                              from t_bse_defmedicinegraderole a, t_sys_role b, t_bse_medicinegrade c
                             where a.roleid_chr = b.roleid_chr
                               and a.mgrdcode_vchr = c.mgrdcode_vchr
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
and c.hjalririaid_chr = ?
                               and c.mgrdstatus_int = 1
                             order by a.roleid_chr, a.mgrdcode_vchr";

            p_dtRecord = new DataTable();
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHosprs = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                // Each of the three tables is filtered on its own hjalriria column, so the same
                // hjalriria ID is bound three times.
                objHosprs.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHosprs.lngGetDataTableWithParameters(strSql, ref p_dtRecord, objParams);
                objHosprs.Dispose();
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnRes = objLog.LogError(objEx);

            }
            return lngRes;
        }

        /// <summary>
        /// Lists every technical-level dictionary entry (dictkind_chr '21', dictid_chr other than
        /// '0') for the hjalriria. The Oracle (+) outer join fills roleid_chr only for entries
        /// whose trimmed dictname_vchr equals the rank assigned to p_strRoleID, so unassigned
        /// entries come back with a null roleid_chr. to_number sorts IDs numerically, so '10'
        /// follows '9'. A non-numeric dictid_chr would make Oracle raise an error, which the catch
        /// block logs.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetTechnicalLevel(string p_strRoleID, out System.Data.DataTable p_dtResult, 
            string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql;

            strSql = @"select a.jxcode_chr,
                                   a.wbcode_chr,
                                   a.pycode_chr,
                                   a.dictname_vchr,
                                   a.dictid_chr,
                                   a.dictkind_chr,
                                   a.dictseqid_chr,
                                   a.dictdefinecode_vchr,
                                   t.roleid_chr
                              from t_aid_dict a,
                                   (select b.roleid_chr, b.technicalrank_vchr
                                      from t_opr_defroletechnicallevel b
                                     where b.roleid_chr = ?
and b.hjalririaid_chr = ?) t
                             where a.dictid_chr <> '0'
and a.hjalririaid_chr = ?
                               and a.dictkind_chr = '21'
                               and trim(a.dictname_vchr) = t.technicalrank_vchr(+)
                             order by to_number(a.dictid_chr)";
            // As in the other methods, the table is created up front so the out parameter is never
            // null on failure.
            p_dtResult = new System.Data.DataTable();
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                // The placeholders are positional: the role ID fills the subquery's first marker,
                // then the hjalriria ID fills the remaining two.
                objParams[0].Value = p_strRoleID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                // Dispose releases the service object created for this call. It is reached only
                // when the query does not throw.
                objHRPSvc.Dispose();
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                bool blnRes = objLog.LogError(objEx);
            }
            return lngRes;
        }
    }
}

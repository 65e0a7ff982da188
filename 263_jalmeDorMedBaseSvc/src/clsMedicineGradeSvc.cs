/*
 * Maintains medicine grade records, the links between grades and roles, and the technical ranks a
 * role covers, with every statement filtered or stamped by a hjalriria ID. Each method builds SQL
 * with '?' placeholders, fills the parameter array from clsHRPTableService in placeholder order,
 * and returns the long result of its last statement. Grade saves delete and then insert, and grade
 * deletion removes the grade's role links before the grade itself. Replacing a role's technical
 * ranks first clears the role's employee mappings and rank rows. It then inserts the new ranks and
 * maps the employees holding them under sequential seven-digit map IDs.
 */
namespace jalmeDor.Med.Base.Svc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.EnterpriseServices;
    using jalmeDor;
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Med.ValueObject;
    using jalmeDor.Base.HRPService;
    using jalmeDor.Pub.Utility;


    /// <summary>
    /// Transaction Required makes each call join or start a COM+ transaction, and pooling reuses
    /// instances, so the class keeps no fields and all shared state lives in the database tables.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(true)]
    public class clsMedicineGradeSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Saves a grade by deleting any row with the same code and hjalriria and then inserting the
        /// new values. A new or an existing code therefore ends with exactly one row.
        /// </summary>
        [AutoComplete]
        public long m_lngAddModifyMedGradeInfo(clsMedicineGrade_VO p_objMedicineGradeVO,string p_strHjalririaID)
        {
            long lngResult = 0;
            long lngRes = 0;
            string strSql = string.Empty;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objDataParamArr = null;
                strSql = @"delete from t_bse_medicinegrade t where t.mgrdcode_vchr = ? and t.hjalririaid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objDataParamArr);
                objDataParamArr[0].Value = p_objMedicineGradeVO.m_strCode;
                objDataParamArr[1].Value = p_strHjalririaID;
                // The delete's return value is overwritten by the insert below, so callers see
                // only the insert's result; a failing delete surfaces only through an exception.
                lngResult = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRes, objDataParamArr);
                strSql = @"insert into t_bse_medicinegrade
                          (mgrdcode_vchr, mgrdname_vchr, mgrdstatus_int, mgrdnote_vchr, hjalririaid_chr)
                        values (?, ?, ?, ?, ?)";
                objHRPSvc.CreateDatabaseParameter(5, out objDataParamArr);
                objDataParamArr[0].Value = p_objMedicineGradeVO.m_strCode;
                objDataParamArr[1].Value = p_objMedicineGradeVO.m_strName;
                objDataParamArr[2].Value = p_objMedicineGradeVO.m_intStatus;
                objDataParamArr[3].Value = p_objMedicineGradeVO.m_strNote;
                objDataParamArr[4].Value = p_strHjalririaID;
                lngResult = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRes, objDataParamArr);
                objHRPSvc.Dispose();
            }
            catch (Exception e)
            {
                string strErr = e.Message;
                clsLogText objLog = new clsLogText();
                bool flgLog = objLog.LogError(e);
                // AutoComplete commits when the method returns normally, and the exception is
                // caught here, so the explicit SetAbort is what rolls back the delete when the
                // insert fails.
                lngResult = -1;
                ContextUtil.SetAbort();
            }
            return lngResult;
        }

        /// <summary>
        /// Deletes a grade for one hjalriria by removing its role links in
        /// t_bse_defmedicinegraderole first and then the grade row, so no link is left naming a
        /// removed code. Unlike the add methods, the catch only logs: lngResult keeps the value of
        /// the last statement that completed, or 0 if the first one threw.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteMedGradeInfo(string p_strMedGradeCode,string p_strHjalririaID)
        {
            long lngResult = 0;
            long lngRes = 0;
            string strSql = string.Empty;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objDataParamArr = null;
                strSql = @"delete from t_bse_defmedicinegraderole t where t.mgrdcode_vchr = ? and t.hjalririaid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objDataParamArr);
                objDataParamArr[0].Value = p_strMedGradeCode;
                objDataParamArr[1].Value = p_strHjalririaID;
                lngResult = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRes, objDataParamArr);
                strSql = @"delete from t_bse_medicinegrade t where t.mgrdcode_vchr = ? and t.hjalririaid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objDataParamArr);
                objDataParamArr[0].Value = p_strMedGradeCode;
                objDataParamArr[1].Value = p_strHjalririaID;
                lngResult = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRes, objDataParamArr);
                objHRPSvc.Dispose();
            }
            catch (Exception e)
            {
                string strErr = e.Message;
                clsLogText objLog = new clsLogText();
                bool flgLog = objLog.LogError(e);
            }
            return lngResult;
        }
        /// <summary>
        /// Inserts one role link per array element, each stamped with the given hjalriria ID. The
        /// result is that of the last insert, so an empty array inserts nothing and returns 0. A
        /// null array throws on Length and returns -1 with the transaction aborted.
        /// </summary>
        [AutoComplete]
        public long m_lngAddMedGradeDefRole(clsMedGradeDefRole_VO[] p_objMedGradeDefRoleVOArr,string p_strHjalririaID)
        {
            long lngResult = 0;
            long lngRes = 0;
            string strSql = string.Empty;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objDataParamArr = null;
                for (int n = 0; n < p_objMedGradeDefRoleVOArr.Length; n++)
                {
                    strSql = @"insert into t_bse_defmedicinegraderole (roleid_chr, mgrdcode_vchr, hjalririaid_chr) values (?, ?, ?)";
                    objHRPSvc.CreateDatabaseParameter(3, out objDataParamArr);
                    objDataParamArr[0].Value = p_objMedGradeDefRoleVOArr[n].m_strRoleID;
                    objDataParamArr[1].Value = p_objMedGradeDefRoleVOArr[n].m_strMedGradeCode;
                    objDataParamArr[2].Value = p_strHjalririaID;
                    // Each iteration overwrites lngResult, so an earlier row's result is not kept;
                    // an exception on row n aborts the rows already inserted in this transaction.
                    lngResult = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRes, objDataParamArr);
                }
                objHRPSvc.Dispose();
            }
            catch (Exception e)
            {
                string strErr = e.Message;
                clsLogText objLog = new clsLogText();
                bool flgLog = objLog.LogError(e);
                lngResult = -1;
                ContextUtil.SetAbort();
            }
            return lngResult;
        }
        /// <summary>
        /// Removes role links that match each element's role ID and grade code within the
        /// hjalriria, one delete per element. The catch only logs, so the result is the last
        /// completed delete's value or 0.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteMedGradeDefRole(clsMedGradeDefRole_VO[] p_objMedGradeDefRoleVOArr, string p_strHjalririaID)
        {
            long lngResult = 0;
            long lngRes = 0;
            string strSql = string.Empty;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objDataParamArr = null;
                for (int n = 0; n < p_objMedGradeDefRoleVOArr.Length; n++)
                {
                    strSql = @"delete from t_bse_defmedicinegraderole t where t.roleid_chr = ? and t.mgrdcode_vchr = ? and t.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(3, out objDataParamArr);
                    objDataParamArr[0].Value = p_objMedGradeDefRoleVOArr[n].m_strRoleID;
                    objDataParamArr[1].Value = p_objMedGradeDefRoleVOArr[n].m_strMedGradeCode;
                    objDataParamArr[2].Value = p_strHjalririaID;
                    lngResult = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRes, objDataParamArr);
                }
                objHRPSvc.Dispose();
            }
            catch (Exception e)
            {
                string strErr = e.Message;
                clsLogText objLog = new clsLogText();
                bool flgLog = objLog.LogError(e);
            }
            return lngResult;
        }

        /// <summary>
        /// 根据角色编号，删除角色能维护的指定技术职务的医生的权限
        /// </summary>
        /// <param name="p_strRoleID">角色编号</param>
        [AutoComplete]
        public long m_lngDelRoleTechnicalLevel(string p_strRoleID, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngResult = 0;
            string strSql = string.Empty;
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objDataParamArr = null;
                // 根据角色编号，删除 排班中对应的角色权限
                strSql = @"delete from t_sys_emprolemap t
                         where t.roleid_chr = ?
and t.hjalririaid_chr = ?
                           and exists (select 1
                                  from t_bse_employee a, t_opr_defroletechnicallevel b
                                 where trim(a.technicalrank_chr) = b.technicalrank_vchr
                                   and b.roleid_chr = ?
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
                                   and t.empid_chr = a.empid_chr)";
                // Values follow the placeholder order: role, hjalriria, role, hjalriria, hjalriria.
                objHRPSvc.CreateDatabaseParameter(5, out objDataParamArr);
                objDataParamArr[0].Value = p_strRoleID;
                objDataParamArr[1].Value = p_strHjalririaID;
                objDataParamArr[2].Value = p_strRoleID;
                objDataParamArr[3].Value = p_strHjalririaID;
                objDataParamArr[4].Value = p_strHjalririaID;
                lngResult = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRes, objDataParamArr);
                // 根据角色编号，删除定义的可维护技术职务
                strSql = @"delete from t_opr_defroletechnicallevel t where t.roleid_chr = ? and t.hjalririaid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objDataParamArr);
                objDataParamArr[0].Value = p_strRoleID;
                objDataParamArr[1].Value = p_strHjalririaID;
                lngResult = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRes, objDataParamArr);
                objHRPSvc.Dispose();
            }
            catch (Exception e)
            {
                string strErr = e.Message;
                clsLogText objLog = new clsLogText();
                bool flgLog = objLog.LogError(e);
            }
            // The returned value comes from the rank-row delete; m_lngAddRoleTechnicalLevel tests
            // it for a positive value before inserting.
            return lngResult;
        }

        /// <summary>
        /// 增加角色指定技术职务
        /// </summary>
        /// <param name="p_strRoleID">角色编号</param>
        /// <param name="p_lstTechName">技术职务名称</param>
        [AutoComplete]
        public long m_lngAddRoleTechnicalLevel(string p_strRoleID, List<string> p_lstTechName,string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = string.Empty;
            try
            {
                // Clearing first makes the add a replacement: the role's old ranks and the
                // mappings they produced are removed before the new list is written.
                lngRes = this.m_lngDelRoleTechnicalLevel(p_strRoleID, p_strHjalririaID);
                // A zero or negative result from the clear step skips all inserts, and that value
                // is returned unchanged.
                if (lngRes > 0)
                {
                    clsHRPTableService objHRPSvc = new clsHRPTableService();
                    // 角色指定技术职务
                    strSql = @" insert into t_opr_defroletechnicallevel
                               (roleid_chr, technicalrank_vchr, hjalririaid_chr)
                             values
                               (?, ?, ?)";
                    DbType[] objDbTypeArr = new DbType[] { DbType.String, DbType.String, DbType.String };
                    // The arrays are indexed by column first and row second, which is the shape
                    // passed to m_lngSaveArrayWithParameters. With names {"A","B"}, index 0 is
                    // {role, role}, index 1 is {"A","B"} and index 2 is {hjalriria, hjalriria},
                    // giving two inserted rows.
                    object[][] objRowValueArr = new object[3][];
                    for (int i = 0; i < objRowValueArr.Length; i++)
                    {
                        objRowValueArr[i] = new object[p_lstTechName.Count];
                    }
                    for (int j = 0; j < p_lstTechName.Count; j++)
                    {
                        objRowValueArr[0][j] = p_strRoleID;
                        objRowValueArr[1][j] = p_lstTechName[j];
                        objRowValueArr[2][j] = p_strHjalririaID;
                    }
                    lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objRowValueArr, objDbTypeArr);
                    string strOut = string.Empty;
                    foreach (string strName in p_lstTechName)
                    {
                        // Single quotes are doubled so each name stays a SQL literal, for example
                        // a'b becomes 'a''b',. A null name becomes ''.
                        strOut += "'" + (strName ?? string.Empty).Replace("'", "''") + "',";
                    }
                    // Drops the trailing comma, so 'A','B', becomes 'A','B'. An empty name list
                    // leaves strOut empty, Substring with length -1 throws, and the catch returns
                    // -1 and aborts.
                    strOut = strOut.Substring(0, strOut.Length - 1);
                    // 获取相应技术职务的人员
                    strSql = @"select a.empid_chr, a.lastname_vchr from t_bse_employee a where a.technicalrank_chr in (" + strOut + @") and a.hjalririaid_chr = '" + (p_strHjalririaID ?? string.Empty).Replace("'", "''") + @"'";
                    DataTable dtbRes = new DataTable();
                    lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, ref dtbRes);
                    // Mappings are inserted only when the query succeeded and found at least one
                    // employee; otherwise the rank rows stay inserted and the query's result is
                    // returned.
                    if ((lngRes > 0) && (dtbRes.Rows.Count > 0))
                    {
                        string strServiceRole = string.Empty;
                        // The first mapping ID comes from lngGenerateID with width 7, the same
                        // width the loop below pads back to.
                        lngRes = objHRPSvc.lngGenerateID(7, "MAPID_CHR", "T_SYS_EMPROLEMAP", ref strServiceRole);
                        // 指定相应技术职务的人员权限
                        strSql = @"insert into t_sys_emprolemap
                                   (mapid_chr, typeid_chr, empid_chr, roleid_chr, hjalririaid_chr)
                                 values
                                   (?, 1, ?, ?, ?)";
                        objDbTypeArr = new DbType[] { DbType.String, DbType.String, DbType.String, DbType.String };
                        objRowValueArr = new object[4][];
                        for (int i = 0; i < objRowValueArr.Length; i++)
                        {
                            objRowValueArr[i] = new object[dtbRes.Rows.Count];
                        }
                        for (int j = 0; j < dtbRes.Rows.Count; j++)
                        {
                            objRowValueArr[0][j] = strServiceRole;
                            objRowValueArr[1][j] = dtbRes.Rows[j]["empid_chr"].ToString();
                            objRowValueArr[2][j] = p_strRoleID;
                            objRowValueArr[3][j] = p_strHjalririaID;
                            // Each row takes the current ID and then increments it for the next
                            // row. "0000041" is used, then 41+1=42 is padded to "0000042". A
                            // non-numeric ID makes Convert.ToInt32 throw, which aborts the
                            // transaction.
                            strServiceRole = Convert.ToString(Convert.ToInt32(strServiceRole) + 1).PadLeft(7, '0');
                        }
                        // The mapping batch's result becomes the method's return value, replacing
                        // the results of the rank insert and the employee query.
                        lngRes = objHRPSvc.m_lngSaveArrayWithParameters(strSql, objRowValueArr, objDbTypeArr);

                    }
                    objHRPSvc.Dispose();
                }

            }
            catch (Exception e)
            {
                string strErr = e.Message;
                clsLogText objLog = new clsLogText();
                bool flgLog = objLog.LogError(e);
                lngRes = -1;
                // Setting -1 and aborting rolls back the clear step as well, because
                // m_lngDelRoleTechnicalLevel ran in this same transaction.
                ContextUtil.SetAbort();
            }
            return lngRes;
        }
    }
}

/*
 * Manages roles and their links, always within one hjalriria: the rights row in t_bse_arearight,
 * role rows in t_sys_role, role–module rows in t_sys_rolemodulemap and employee–role rows in
 * t_sys_emprolemap. Each method opens its own clsHRPTableService, gets new row IDs from
 * lngGenerateID and disposes the service in finally. m_lngSetRoleModule reads the current modules
 * through clsRoleManageSvc.m_lngGetRoleModule and then writes only the differences. Failures are
 * handled in three ways: m_lngSaveRights rethrows after logging, m_lngSetRoleModule returns -1 and
 * calls SetAbort, and the rest log the error and return their last status.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// Pooled instances that join a caller's COM+ transaction when one exists and otherwise run
    /// without one.
    /// </summary>
    [Transaction(System.EnterpriseServices.TransactionOption.Supported), ObjectPooling(Enabled=true)]
    public class clsRoleManageSvc_Modify : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Replaces a role's rights by deleting all its rows for this hjalriria and then inserting
        /// one row that holds strArrRight as a whole.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveRights(string strRoleID, string strArrRight, string p_strHjalririaID)
        {
            long num = 0L;
            string p_strSql = "delete from t_bse_arearight where roleid = ? and hjalririaid_chr = ?";
            string str2 = "insert into t_bse_arearight (roleid, rightary,hjalririaid_chr) values (?,?,?)";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] paramSource = null;
                service.CreateDatabaseParameter(2, ref paramSource);
                paramSource[0].Value = strRoleID;
                paramSource[1].Value = p_strHjalririaID;
                long num2 = 0L;
                num = service.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
                // A delete result that is not positive skips the insert, and that result is
                // returned instead.
                if (num > 0L)
                {
                    paramSource = null;
                    service.CreateDatabaseParameter(3, ref paramSource);
                    paramSource[0].Value = strRoleID;
                    paramSource[1].Value = strArrRight;
                    paramSource[2].Value = p_strHjalririaID;
                    num2 = 0L;
                    num = service.lngExecuteParameterSQL(str2, ref num2, paramSource);
                }
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
                // Rethrowing means AutoComplete votes to abort the COM+ context, and the caller
                // receives the exception, unlike the other methods here.
                throw;
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return num;
        }

        /// <summary>
        /// The new ID is written into objRole before the insert, and the lngGenerateID result is
        /// not checked. So after a failed insert the caller still holds an ID with no row behind
        /// it.
        /// </summary>
        [AutoComplete]
        public long m_lngCreateRole(string p_strHjalririaID, ref jalmeDor.Base.ValueObject.clsRole_VO objRole)
        {
            long num = 0L;
            string p_strSql = "insert into t_sys_role\r\n                                  (roleid_chr, name_vchr, desc_vchr, deptid_chr, hjalririaid_chr)\r\n                                values\r\n                                  (?, ?, ?, ?, ?) ";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                string p_strRecordID = string.Empty;
                service.lngGenerateID(7, "RoleID_Chr", "T_Sys_Role", ref p_strRecordID);
                objRole.m_strRoleID = p_strRecordID;
                IDataParameter[] paramSource = null;
                service.CreateDatabaseParameter(5, ref paramSource);
                paramSource[0].Value = objRole.m_strRoleID;
                paramSource[1].Value = objRole.m_strRoleName;
                paramSource[2].Value = objRole.m_strRoleDesc;
                // A null m_strDeptID throws at Trim, which is caught and logged, so no row is
                // inserted and 0 is returned.
                paramSource[3].Value = objRole.m_strDeptID.Trim();
                paramSource[4].Value = p_strHjalririaID;
                long num2 = 0L;
                num = service.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return num;
        }

        /// <summary>
        /// Updates name, description and department of the role matched by role ID and hjalriria.
        /// The department ID is stored as given, without the Trim that creation applies.
        /// </summary>
        [AutoComplete]
        public long m_lngModifyRole(jalmeDor.Base.ValueObject.clsRole_VO objRole, string p_strHjalririaID)
        {
            long num = 0L;
            string p_strSql = "update t_sys_role\r\n\t\t\t\t\t\t\t\t     set name_vchr=? , desc_vchr=? , deptid_chr=?\r\n\t\t\t\t\t\t\t       where roleid_chr = ?\r\n                                     and hjalririaid_chr=? ";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] paramSource = null;
                service.CreateDatabaseParameter(5, ref paramSource);
                paramSource[0].Value = objRole.m_strRoleName;
                paramSource[1].Value = objRole.m_strRoleDesc;
                paramSource[2].Value = objRole.m_strDeptID;
                paramSource[3].Value = objRole.m_strRoleID;
                paramSource[4].Value = p_strHjalririaID;
                long num2 = 0L;
                num = service.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return num;
        }

        /// <summary>
        /// Deletes the role and then its module and employee map rows for this hjalriria. The map
        /// deletes run only if the role delete returns a positive value. The value returned is that
        /// of the employee map delete.
        /// </summary>
        [AutoComplete]
        public long m_lngRemoveRole(string strRoleID, string p_strHjalririaID)
        {
            long num = 0L;
            string p_strSql = "delete t_sys_role where roleid_chr=? and hjalririaid_chr=? ";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] paramSource = null;
                service.CreateDatabaseParameter(2, ref paramSource);
                paramSource[0].Value = strRoleID;
                paramSource[1].Value = p_strHjalririaID;
                long num2 = 0L;
                num = service.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
                // The module map is deleted before the employee map. num is overwritten by each
                // delete, so the module map result is not returned.
                if (num > 0L)
                {
                    p_strSql = "delete t_sys_rolemodulemap where roleid_chr=? and hjalririaid_chr=? ";
                    paramSource = null;
                    service.CreateDatabaseParameter(2, ref paramSource);
                    paramSource[0].Value = strRoleID;
                    paramSource[1].Value = p_strHjalririaID;
                    num = 0L;
                    num = service.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
                    p_strSql = "delete t_sys_emprolemap where roleid_chr=? and hjalririaid_chr=? ";
                    paramSource = null;
                    service.CreateDatabaseParameter(2, ref paramSource);
                    paramSource[0].Value = strRoleID;
                    paramSource[1].Value = p_strHjalririaID;
                    num = 0L;
                    num = service.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
                }
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return num;
        }

        /// <summary>
        /// 删除角色(界面传入操作员ID的形式), 同m_lngRemoveRole(strRoleID, p_strHjalririaID)
        /// </summary>
        [AutoComplete]
        public long m_lngRemoveRole(string strRoleID, string p_strEmpId, string p_strHjalririaID)
        {
            return m_lngRemoveRole(strRoleID, p_strHjalririaID);
        }

        /// <summary>
        /// Makes the role's module links match arrModule. It reads the current list, removes each
        /// module that is not requested and inserts each requested module that is not present. If
        /// the read returns less than 1, it returns 0 and changes nothing. On success it returns
        /// the result of the last delete or insert, or 0 if the two lists already match.
        /// </summary>
        [AutoComplete]
        public long m_lngSetRoleModule(string strRoleID, jalmeDor.Base.ValueObject.clsModule[] arrModule, string p_strHjalririaID)
        {
            long num = 0L;
            string p_strSql = " delete t_sys_rolemodulemap where roleid_chr=? and moduleid_chr=? and hjalririaid_chr=? ";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                jalmeDor.Base.ValueObject.clsModule[] array;
                clsRoleManageSvc svc = new clsRoleManageSvc();
                long lngRes = svc.m_lngGetRoleModule(strRoleID, p_strHjalririaID, out array);
                svc = null;
                if (lngRes < 1L)
                {
                    return 0L;
                }
                if (array == null)
                {
                    // A null array from the read or from the caller is treated as empty, so the
                    // loops below run zero times.
                    array = new jalmeDor.Base.ValueObject.clsModule[0];
                }
                if (arrModule == null)
                {
                    arrModule = new jalmeDor.Base.ValueObject.clsModule[0];
                }
                jalmeDor.Base.ValueObject.clsModule[] moduleArray2 = new jalmeDor.Base.ValueObject.clsModule[arrModule.Length];
                // Entries are set to null while pairing, so the loops work on a copy and leave the
                // caller's arrModule unchanged.
                arrModule.CopyTo(moduleArray2, 0);
                // Each requested module cancels at most one existing module that is equal by
                // clsModule.Equals, because of the break. For example, existing {A, B} and
                // requested {B, C} leave A in array, to be deleted, and C in moduleArray2, to be
                // inserted.
                for (int i = 0; i < moduleArray2.Length; i++)
                {
                    if (moduleArray2[i] != null)
                    {
                        for (int j = 0; j < array.Length; j++)
                        {
                            if ((array[j] != null) && array[j].Equals(moduleArray2[i]))
                            {
                                moduleArray2[i] = null;
                                array[j] = null;
                                break;
                            }
                        }
                    }
                }
                long num2 = 0L;
                // Non-null entries left in array are links to remove. The delete matches role,
                // module and hjalriria, so every row for that module of this role goes.
                for (int k = 0; k < array.Length; k++)
                {
                    if (array[k] != null)
                    {
                        IDataParameter[] paramSource = null;
                        service.CreateDatabaseParameter(3, ref paramSource);
                        paramSource[0].Value = strRoleID;
                        paramSource[1].Value = array[k].m_strModuleID;
                        paramSource[2].Value = p_strHjalririaID;
                        num = service.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
                    }
                }
                string str2 = "\tinsert into t_sys_rolemodulemap(mapid_chr,roleid_chr,moduleid_chr,hjalririaid_chr)\r\n\t\t\t\t\t\t\t\tvalues(?,?,?,?) ";
                // Non-null entries left in moduleArray2 are new links, and each gets its own
                // generated MapID_Chr. If the request lists a module twice and none exists yet,
                // two rows are inserted.
                for (int m = 0; m < moduleArray2.Length; m++)
                {
                    if (moduleArray2[m] != null)
                    {
                        string str3 = string.Empty;
                        service.lngGenerateID(7, "MapID_Chr", "T_Sys_RoleModuleMap", ref str3);
                        IDataParameter[] parameterArray3 = null;
                        service.CreateDatabaseParameter(4, ref parameterArray3);
                        parameterArray3[0].Value = str3;
                        parameterArray3[1].Value = strRoleID;
                        parameterArray3[2].Value = moduleArray2[m].m_strModuleID;
                        parameterArray3[3].Value = p_strHjalririaID;
                        num = service.lngExecuteParameterSQL(str2, ref num2, parameterArray3);
                    }
                }
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
                num = -1L;
                // Besides returning -1, SetAbort votes to abort the transaction, so when the call
                // runs inside one, the deletes and inserts already made are rolled back.
                ContextUtil.SetAbort();
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return num;
        }

        /// <summary>
        /// Removes every map row linking this employee to this role in this hjalriria, and returns
        /// the delete result, or 0 if it threw.
        /// </summary>
        [AutoComplete]
        public long m_lngRemoveEmpFromRole(string strRoleID, string strEmpID, string p_strHjalririaID)
        {
            long num = 0L;
            string p_strSql = "delete t_sys_emprolemap where roleid_chr=? and empid_chr=? and hjalririaid_chr=? ";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] paramSource = null;
                service.CreateDatabaseParameter(3, ref paramSource);
                paramSource[0].Value = strRoleID;
                paramSource[1].Value = strEmpID;
                paramSource[2].Value = p_strHjalririaID;
                long num2 = 0L;
                num = service.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return num;
        }

        [AutoComplete]
        public long m_lngAddEmpToRole(string strRoleID, string strEmpID, string p_strHjalririaID)
        {
            long num = 0L;
            // typeid_chr is fixed to '1' in the SQL. The other markers take map ID, employee ID,
            // role ID and hjalriria ID, in that order.
            string p_strSql = "insert into t_sys_emprolemap(mapid_chr,typeid_chr,empid_chr,roleid_chr,hjalririaid_chr)\r\n\t\t\t\t\t\t\t\tvalues(?,'1',?,?,?) ";
            jalmeDor.Base.HRPService.clsHRPTableService service = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                string p_strRecordID = string.Empty;
                // A new map ID is generated on every call, and there is no check for an existing
                // link, so adding the same employee twice gives two rows.
                service.lngGenerateID(7, "MapID_Chr", "T_Sys_EmpRoleMap", ref p_strRecordID);
                IDataParameter[] paramSource = null;
                service.CreateDatabaseParameter(4, ref paramSource);
                paramSource[0].Value = p_strRecordID;
                paramSource[1].Value = strEmpID;
                paramSource[2].Value = strRoleID;
                paramSource[3].Value = p_strHjalririaID;
                long num2 = 0L;
                num = service.lngExecuteParameterSQL(p_strSql, ref num2, paramSource);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(exception);
            }
            finally
            {
                service.Dispose();
                service = null;
            }
            return num;
        }
    }
}

/*
 * Writes the department-group tables for one hjalriria. It adds, renames and deletes rows of
 * t_aid_deptgroup, and adds or batch-deletes the group-to-department rows of t_aid_deptmapping
 * that the query service reads back. Every method opens its own clsHRPTableService, binds values
 * to positional ? placeholders in the order they appear in the SQL, and disposes the service in
 * finally. The hjalriria ID is bound as a parameter in the two inserts, but inlined as a quoted
 * literal with quotes doubled in the delete and update statements. Exceptions are logged and not
 * rethrown, so the long return value is the only sign of failure a caller gets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// TransactionOption.Required runs each call inside a COM+ transaction, joining the caller's
    /// when one exists. AutoComplete lets the method's normal return vote for commit.
    /// </summary>
    [System.EnterpriseServices.ObjectPooling(true)]
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    public class clsSvc_DeptMapping_Update : clsMiddleTierBase
    {
        /// <summary>
        /// 增加病区汇总清单类型
        /// </summary>
        /// <param name="objDeptgroupVo"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngAddDeptGroup(clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID)
        {
            // The five placeholders are positional. Parameter indexes follow the column order of
            // the insert, with the hjalriria ID bound last.
            long lngRes = 0;
            string strSql = @"insert into t_aid_deptgroup
  (groupid_chr, groupname_chr, pagecount_int, grouptype_int,hjalririaid_chr)
values
  (?, ?, ?, ?, ?)";
            
            clsHRPTableService objLogin= new  clsHRPTableService();

            try
            {
                IDataParameter[] objHRPParameter = null;
                objLogin.CreateDatabaseParameter(5, out objHRPParameter);
                objHRPParameter[0].Value = objDeptgroupVo.m_strDeptGroupCode;
                objHRPParameter[1].Value = objDeptgroupVo.m_strDeptGroupName;
                // m_strPageCount is a string and m_intGroupType an int. Each is bound as it is,
                // with no conversion in this method.
                objHRPParameter[2].Value = objDeptgroupVo.m_strPageCount;
                objHRPParameter[3].Value = objDeptgroupVo.m_intGroupType;
                objHRPParameter[4].Value = p_strHjalririaID;
                // lngNumber is passed by ref to the service and not read afterwards; only the
                // returned long reaches the caller.
                long lngNumber = -1;
                lngRes = objLogin.lngExecuteParameterSQL(strSql, ref lngNumber, objHRPParameter);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                if (objLogin != null)
                {
                    objLogin.Dispose();
                    objLogin = null;
                }
            }

            return lngRes;

        }
        /// <summary>
        /// 删除病区汇总清单类型
        /// </summary>
        /// <param name="p_lstDeptGroup"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngDelDeptGroupRecord(string p_strGroupID,string p_strHjalririaID)
        {
            long lngRes = 0;
            // p_strGroupID must not be null, because Trim runs outside the try. A blank or
            // all-space ID returns 0 without touching the database.
            if (p_strGroupID.Trim() != string.Empty)
            {
                // Only the group row is removed. Rows in t_aid_deptmapping that still name this
                // group ID are left as they are by this statement.
                string strSql = "delete from t_aid_deptgroup where groupid_chr = ? and hjalririaid_chr = '"+(p_strHjalririaID ?? "").Replace("'", "''")+"'";
                clsHRPTableService objLogin = new clsHRPTableService();
                try
                {
                    IDataParameter[] objHRPParameter = null;
                    objLogin.CreateDatabaseParameter(1, out objHRPParameter);
                    objHRPParameter[0].Value = p_strGroupID;
                    long lngNumber = -1;
                    lngRes = objLogin.lngExecuteParameterSQL(strSql, ref lngNumber, objHRPParameter);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(ex);
                }
                finally
                {
                    if (objLogin != null)
                    {
                        objLogin.Dispose();
                        objLogin = null;
                    }
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 修改病区汇总清单类型
        /// </summary>
        /// <param name="objDeptgroupVo"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngModifyDeptGroup(string p_strGroupID,clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Setting groupid_chr lets the group be renamed: p_strGroupID finds the old row, and
            // m_strDeptGroupCode becomes its new ID. For example, p_strGroupID "01" with a
            // value-object code "05" moves the row from 01 to 05. Rows in t_aid_deptmapping keep
            // the old ID, since this statement touches only t_aid_deptgroup.
            string strSql = @"update t_aid_deptgroup
   set groupid_chr = ?, groupname_chr = ?, pagecount_int = ?, grouptype_int = ?
 where groupid_chr = ? and hjalririaid_chr = '" + (p_strHjalririaID ?? "").Replace("'", "''") + "'";
            clsHRPTableService objLogin = new clsHRPTableService();
            
            try
            {
                IDataParameter[] objHRPParameter = null;
                objLogin.CreateDatabaseParameter(5, out objHRPParameter);
                objHRPParameter[0].Value = objDeptgroupVo.m_strDeptGroupCode;
                objHRPParameter[1].Value = objDeptgroupVo.m_strDeptGroupName;
                objHRPParameter[2].Value = objDeptgroupVo.m_strPageCount;
                objHRPParameter[3].Value = objDeptgroupVo.m_intGroupType;
                // Index 4 is the old ID for the WHERE clause and comes after the four SET values.
                // The hjalriria ID is inlined, not bound.
                objHRPParameter[4].Value = p_strGroupID;
                long lngNumber = -1;
                lngRes = objLogin.lngExecuteParameterSQL(strSql, ref lngNumber, objHRPParameter);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                // objLogin is assigned before the try, so it is never null here and Dispose is
                // called without a check.
                objLogin.Dispose();
                objLogin = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 往病区科室表中插入一条记录
        /// </summary>
        /// <param name="p_lstDeptGroup"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngInsertSingelEntry(clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The group code and the department ID both come from the one clsDeptGroupVO, so one
            // call adds one mapping row. m_strDeptGroupName and the other fields are not used
            // here.
            string strSql = @"insert into t_aid_deptmapping (groupid_chr, deptid_chr,hjalririaid_chr) values (?, ?, ?)";
            clsHRPTableService objLogin = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParameter = null;
                objLogin.CreateDatabaseParameter(3, out objHRPParameter);
                objHRPParameter[0].Value = objDeptgroupVo.m_strDeptGroupCode;
                objHRPParameter[1].Value = objDeptgroupVo.m_strDeptID;
                objHRPParameter[2].Value = p_strHjalririaID;
                long lngNumber = -1;
                lngRes = objLogin.lngExecuteParameterSQL(strSql, ref lngNumber, objHRPParameter);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                if (objLogin != null)
                {
                    objLogin.Dispose();
                    objLogin = null;
                }
            }
            return lngRes;
        }

        
        /// <summary>
        /// 从病区科室表中删除批量记录
        /// </summary>
        /// <param name="p_lstDeptGroup"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngDeleteEntryBatch(List<clsDeptGroupVO> p_lstDeptGroup,string p_strHjalririaID)
        {
            long lngRes = 0;
            // Every row of the batch uses the same inlined hjalriria ID; only the group ID and
            // department ID vary per row.
            string strSql = @"delete from t_aid_deptmapping
 where groupid_chr = ?
   and deptid_chr = ? and hjalririaid_chr = '"+(p_strHjalririaID ?? "").Replace("'", "''")+"'";
            clsHRPTableService objLogin = new clsHRPTableService();

            try
            {
                DbType[] enuDbTypes = null;
                object[][] objValues = null;
                // An empty list skips the database and returns 0. A null list throws on Count
                // inside the try, which is logged and also returns 0.
                if (p_lstDeptGroup.Count > 0)
                {
                    enuDbTypes = new DbType[] { DbType.String, DbType.String};
                    // Values are laid out by parameter, not by row: objValues[0] holds every group
                    // code and objValues[1] every department ID, each with one slot per list item.
                    // For two items (G1, D1) and (G1, D2), objValues[0] is {G1, G1} and
                    // objValues[1] is {D1, D2}.
                    objValues = new object[2][];
                    for (int intRow = 0; intRow < objValues.Length; intRow++)
                    {
                        objValues[intRow] = new object[p_lstDeptGroup.Count];
                    }

                    for (int intRow = 0; intRow < p_lstDeptGroup.Count; intRow++)
                    {
                        // intCol restarts at 0 for each item and counts up in placeholder order,
                        // so the first ? gets the group code and the second the department ID.
                        // enuDbTypes declares both as String.
                        int intCol = 0;
                        objValues[intCol++][intRow] = p_lstDeptGroup[intRow].m_strDeptGroupCode;
                        objValues[intCol++][intRow] = p_lstDeptGroup[intRow].m_strDeptID;
                    }

                    // All rows go to the service in one call with the same SQL text, and the long
                    // it returns is passed back as is.
                    lngRes = objLogin.m_lngSaveArrayWithParameters(strSql, objValues, enuDbTypes);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                if (objLogin != null)
                {
                    objLogin.Dispose();
                    objLogin = null;
                }
            }
            return lngRes;
        }

    }
}

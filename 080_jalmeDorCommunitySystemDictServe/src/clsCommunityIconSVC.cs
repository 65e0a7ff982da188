/*
 * Reads a module tree with icon indexes and saves an icon index per module, as a pooled COM+
 * component that runs every call in a transaction. Both read methods first ask
 * clsCommunitySystem_MainServ for a root module id, then run an Oracle hierarchical query over
 * t_sys_module left-joined to t_cs_communityformimage and copy each row into a clsModule. The save
 * method looks for an existing image row and then inserts or updates it. Every method logs
 * exceptions instead of rethrowing and returns the long status from the data layer, or -1 when no
 * root id is found.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystem_MainServer;

namespace jalmeDor.CommunitySystem_DictServer
{
    /// <summary>
    /// Instances come from a COM+ object pool, and each call joins the caller's transaction or
    /// starts a new one.
    /// </summary>
    [ObjectPooling(Enabled = true)]
    [Transaction(TransactionOption.Required)]
    public class clsCommunityIconSVC : clsMiddleTierBase
    {

        /// <summary>
        /// With AutoComplete the transaction is voted complete when the method returns normally;
        /// because exceptions are caught below, a failed query still returns normally.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCommunityModuleName(IPrincipal p_objPrincipal, out clsModule[] p_objModuleArr)
        {
            long lngRes = 0;
            // The walk starts at the root and follows rows whose parent_id equals the previous
            // row's module id. The where clause filters after the walk, so the root is dropped
            // when its parent id is null. For root R with children A and B and grandchild C under
            // A, the rows are A, B and C.
            string strSQL = @"select distinct t.moduleid_chr,t.parentid_chr, t.name_vchr, c.imageindex_int
  from t_sys_module t
  left join t_cs_communityformimage c on t.moduleid_chr = c.moduleid_chr
 where t.parentid_chr is not null
connect by prior t.moduleid_chr = t.parentid_chr
 start with t.moduleid_chr = ?";
            // The array stays null when the root id is missing, when the query returns no rows, or
            // when an exception is thrown.
            p_objModuleArr = null;
            try
            {
                string strRootModuleID = string.Empty;
                clsCommunitySystem_MainServ objMain = new clsCommunitySystem_MainServ();
                // This status is overwritten by the query's status below, so a failed lookup
                // matters here only through an empty root id.
                lngRes = objMain.m_lngGetRootMoudleID(p_objPrincipal, out strRootModuleID);
                objMain = null;

                if (string.IsNullOrEmpty(strRootModuleID))
                {
                    return -1;
                }

                clsHRPTableService objHRPTable = new clsHRPTableService();
                DataTable dtbModule = new DataTable();
                System.Data.IDataParameter[] objParam = null;

                // One positional parameter, bound to the '?' in the start with clause.
                objHRPTable.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = strRootModuleID;

                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out dtbModule, objParam);

                objHRPTable.Dispose();
                objHRPTable = null;
                if (dtbModule != null && dtbModule.Rows.Count > 0)
                {
                    // The array has one entry per row, kept in the order the query returned them.
                    p_objModuleArr = new clsModule[dtbModule.Rows.Count];
                    DataRow dr = null;
                    for (int i = 0; i < dtbModule.Rows.Count; i++)
                    {
                        p_objModuleArr[i] = new clsModule();
                        dr = dtbModule.Rows[i];
                        p_objModuleArr[i].m_strModuleID = dr["moduleid_chr"].ToString();
                        p_objModuleArr[i].m_strModuleName = dr["name_vchr"].ToString();
                        // Modules without an image row get DBNull from the left join, and
                        // DBNull.ToString() is an empty string, so m_strImgIndex keeps its default
                        // for them.
                        if (dr["imageindex_int"] != null && dr["imageindex_int"].ToString() != "")
                        {
                            p_objModuleArr[i].m_strImgIndex = dr["imageindex_int"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; the caller gets lngRes as last assigned,
                // for example 0 if the root lookup itself threw.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                objLog = null;
            }
            return lngRes;
        }


        /// <summary>
        /// Same as m_lngGetCommunityModuleName, but only modules whose hjalririaid_chr matches
        /// p_strHjalririaID.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCommunityModuleName_H(IPrincipal p_objPrincipal, out clsModule[] p_objModuleArr, string p_strHjalririaID)
        {
            long lngRes = 0;
            // In an Oracle hierarchical query the where clause is applied after the walk, so a
            // module is kept when its own hjalririaid_chr matches, even if its parent does not.
            string strSQL = @"select distinct t.moduleid_chr,t.parentid_chr, t.name_vchr, c.imageindex_int
  from t_sys_module t
  left join t_cs_communityformimage c on t.moduleid_chr = c.moduleid_chr
 where t.parentid_chr is not null
   and t.hjalririaid_chr = ?
connect by prior t.moduleid_chr = t.parentid_chr
 start with t.moduleid_chr = ?";
            p_objModuleArr = null;
            try
            {
                string strRootModuleID = string.Empty;
                clsCommunitySystem_MainServ objMain = new clsCommunitySystem_MainServ();
                lngRes = objMain.m_lngGetRootMoudleID(p_objPrincipal, out strRootModuleID);
                objMain = null;

                if (string.IsNullOrEmpty(strRootModuleID))
                {
                    return -1;
                }

                clsHRPTableService objHRPTable = new clsHRPTableService();
                DataTable dtbModule = new DataTable();
                System.Data.IDataParameter[] objParam = null;

                objHRPTable.CreateDatabaseParameter(2, out objParam);
                // Positional parameters: the hjalriria id fills the first '?' and the root id the
                // second, so this order must follow the SQL text.
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = strRootModuleID;

                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out dtbModule, objParam);

                objHRPTable.Dispose();
                objHRPTable = null;
                // The row mapping is the same as in m_lngGetCommunityModuleName.
                if (dtbModule != null && dtbModule.Rows.Count > 0)
                {
                    p_objModuleArr = new clsModule[dtbModule.Rows.Count];
                    DataRow dr = null;
                    for (int i = 0; i < dtbModule.Rows.Count; i++)
                    {
                        p_objModuleArr[i] = new clsModule();
                        dr = dtbModule.Rows[i];
                        p_objModuleArr[i].m_strModuleID = dr["moduleid_chr"].ToString();
                        p_objModuleArr[i].m_strModuleName = dr["name_vchr"].ToString();
                        if (dr["imageindex_int"] != null && dr["imageindex_int"].ToString() != "")
                        {
                            p_objModuleArr[i].m_strImgIndex = dr["imageindex_int"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                objLog = null;
            }
            return lngRes;
        }




        /// <summary>
        /// 根据模块id，更新t_cs_communityformimage的保存图片索引
        /// </summary>
        /// <param name="p_strModuleID_Chr">模块id</param>
        /// <param name="p_intIndex">图片索引</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSaveToTableCommunityFormImage(IPrincipal p_objPrincipal, string p_strModuleID_Chr, int p_intIndex)
        {
            string strSQL = "";
            long lngRes = 0;
            long lngRowAffected = 0;
            try
            {
                strSQL = "select moduleid_chr from t_cs_communityformimage where moduleid_chr=?";
                //打开HRP数据库
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParameters = null;
                objHRPService.CreateDatabaseParameter(1, out objParameters);
                objParameters[0].Value = p_strModuleID_Chr;
                System.Data.DataTable dtb = new DataTable();
                // The status of this existence check is not kept; lngRes reflects only the insert
                // or update that follows.
                objHRPService.lngGetDataTableWithParameters(strSQL, out dtb, objParameters);

                // A null or empty result means the module has no image row yet, so one is
                // inserted; otherwise the existing row or rows are updated.
                if (dtb == null || dtb.Rows.Count == 0)
                {
                    strSQL = "insert into t_cs_communityformimage(moduleid_chr,imageindex_int) values(?,?)";
                    objParameters = null;
                    objHRPService.CreateDatabaseParameter(2, out objParameters);
                    objParameters[0].Value = p_strModuleID_Chr;
                    // The index parameter is typed as Int32 to match the integer column, while the
                    // module id keeps the parameter's default type.
                    objParameters[1].DbType = System.Data.DbType.Int32;
                    objParameters[1].Value = p_intIndex;
                    lngRes = objHRPService.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParameters);
                }
                else
                {
                    // The update also stamps modify_dat with the database clock. Its parameters
                    // are the index and then the module id, the reverse of the insert, to follow
                    // the order of the '?' marks.
                    strSQL = "update t_cs_communityformimage set imageindex_int=?,modify_dat = sysdate where moduleid_chr = ?";
                    objParameters = null;
                    objHRPService.CreateDatabaseParameter(2, out objParameters);
                    objParameters[0].DbType = System.Data.DbType.Int32;
                    objParameters[0].Value = p_intIndex;
                    objParameters[1].Value = p_strModuleID_Chr;
                    lngRes = objHRPService.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParameters);
                }

                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception error)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(error);
                objLog = null;
            }
            // Returns the insert or update status, or 0 if an exception was thrown before either
            // ran.
            return lngRes;
        }
    }
}

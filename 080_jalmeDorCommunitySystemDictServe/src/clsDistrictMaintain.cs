/*
 * Reads and writes rows of the t_aid_district table from a pooled COM+ component that requires a
 * transaction. The two query methods return the districts of one type under one parent, ordered by
 * sort_int. The second query also filters by name and returns the division-code and postal-code
 * columns. Saving takes a new id and sort value from the table's current maxima and inserts the
 * row, while renaming and deleting address a row by id_int. Each method binds positional '?'
 * parameters through clsHRPTableService, catches and logs any exception, and returns the service's
 * result code instead of throwing.
 */
using System;
using System.Data;
using System.Runtime.Remoting.Activation;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunitySystem_DictServer
{
    /// <summary>
    /// 行政区划维护
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(true)]
    public class clsDistrictMaintain : clsMiddleTierBase
    {
        /// <summary>
        /// 行政区划维护查询
        /// </summary>
        /// <param name="p_objPrincipal">该用户对象</param>
        /// <param name="p_intType">类型</param>
        /// <param name="p_intParentID">上级节点ID</param>
        /// <param name="p_dtbDistrict">行政区划维护信息集合</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngGetDistrictSpecifyType(IPrincipal p_objPrincipal, int p_intType, int p_intParentID, out DataTable p_dtbDistrict)
        {
            // The out table starts as null, so a caller gets null and a result of 0 if anything
            // fails before the query fills it.
            p_dtbDistrict = null;
            long lngRes = 0;
            try
            {
                // Both filters are exact matches, so a row is returned only when its type_int and
                // parentid_int both equal the arguments.
                string strSql = @"select name_chr, id_int,
       type_int,
       parentid_int,
       pycode_chr,
       wbcode_chr,
       shortno_chr,
       sort_int
  from t_aid_district t
 where t.type_int = ?
   and t.parentid_int = ?
 order by t.sort_int";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] paras = null;
                // The placeholders are positional, so paras[0] binds to type_int and paras[1] to
                // parentid_int; reordering the SQL conditions requires reordering these
                // assignments.
                objHRPTableService.CreateDatabaseParameter(2, ref paras);
                paras[0].Value = p_intType;
                paras[1].Value = p_intParentID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbDistrict, paras);
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown; lngRes stays 0 if the query call
                // itself threw, which tells the caller nothing was read.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询行政区划信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户对象</param>
        /// <param name="p_intType">历史区划类型 1－省 2－市(县、市) 3－地区 11－镇(街道、乡) 12－工厂 13－居委会或村  14－街    15－ 医院 0－同级 4－小区    5－小区住宅楼  6－旅馆  7－学校 8－宾馆</param>
        /// <param name="p_intParentID">上级区划ID,顶层ID为对应的省级区划ID</param>
        /// <param name="p_strname">名称匹配条件</param>
        /// <param name="p_dtbDistrict">行政区划信息</param>
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngGetDistrictInfo(IPrincipal p_objPrincipal, int p_intType, int p_intParentID, string p_strname, out DataTable p_dtbDistrict)
        {
            p_dtbDistrict = null;
            long lngRes = 0;
            try
            {
                // The name is used as a LIKE pattern exactly as passed, so a caller wanting a
                // partial match must add wildcards itself, for example '%河%'; a name without
                // wildcards matches only rows with exactly that name.
                string strSql = @"select name_chr, id_int,
       type_int,
       parentid_int,
       pycode_chr,
       wbcode_chr,
       shortno_chr,
       sort_int,
       qhdm_chr,
       yzbm_chr 
  from t_aid_district t
 where t.type_int = ?
   and t.parentid_int = ?
   and t.name_chr like ?
 order by t.sort_int";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] paras = null;
                // Three parameters bind in order to the type, the parent id and the name pattern.
                objHRPTableService.CreateDatabaseParameter(3, ref paras);
                paras[0].Value = p_intType;
                paras[1].Value = p_intParentID;
                paras[2].Value = p_strname;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbDistrict, paras);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 行政区划维护保存
        /// </summary>
        /// <param name="intFlag">区划类型</param>
        /// <param name="p_intParentID">父类ID</param>
        /// <param name="strText">行政区划值</param>
        /// <param name="QHDM">区划代码</param>
        /// <param name="YZBM">邮政编码</param>
        /// <returns>行政区划维护</returns>
        [AutoComplete]
        public long m_lngSaveDistrictData(int intFlag, int p_intParentID, string strText, string QHDM, string YZBM)
        {
            // Starts at -1 so that any path that never reaches the insert reports failure.
            long lngRes = -1;
            clsHRPTableService objHRPTableService = null;

            try
            {
                objHRPTableService = new clsHRPTableService();

                // Computes the next id and the next sort position across the whole table, not per
                // parent. nvl turns the null maximum of an empty table into 0, so the first row
                // gets id 1 and sort 1; with a max id of 57 and a max sort of 40, the new row gets
                // 58 and 41.
                string strSql = @"select nvl(max(t.id_int), 0) + 1 id, nvl(max(t.sort_int), 0) + 1 sort
  from t_aid_district t";

                DataTable dtbData = new DataTable();

                lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSql, ref dtbData);

                // The insert runs only when the lookup succeeded and returned its single row;
                // otherwise lngRes keeps the lookup's result code.
                if (lngRes > 0 && dtbData != null && dtbData.Rows.Count > 0)
                {
                    string strID = dtbData.Rows[0]["id"].ToString();
                    string strSort = dtbData.Rows[0]["sort"].ToString();

                    strSql = @"insert into t_aid_district
                                              (name_chr,
                                               type_int,
                                               parentid_int,
                                               pycode_chr,
                                               wbcode_chr,
                                               shortno_chr,
                                               id_int,
                                               sort_int,
                                               qhdm_chr,
                                               yzbm_chr)
                                            values
                                              (?, ?, ?, ?, ?, ?, ?, ?,?,?)";

                    IDataParameter[] paras = null;
                    objHRPTableService.CreateDatabaseParameter(10, ref paras);

                    paras[0].Value = strText;
                    // Type and parent id are bound as their decimal strings, so a type of 2 is
                    // sent as "2".
                    paras[1].Value = intFlag.ToString();
                    paras[2].Value = p_intParentID.ToString();
                    // pycode_chr, wbcode_chr and shortno_chr are stored as empty strings; only the
                    // name, type, parent, id, sort, division code and postal code carry caller
                    // data.
                    paras[3].Value = "";
                    paras[4].Value = "";
                    paras[5].Value = "";
                    paras[6].Value = strID;
                    paras[7].Value = strSort;
                    paras[8].Value = QHDM;
                    paras[9].Value = YZBM;

                    long lngAffectedRows = -1;

                    lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, ref lngAffectedRows, paras);
                }
            }
            catch (Exception objEx)
            {
                // Reset here because the earlier lookup may already have set lngRes to a positive
                // value before the insert threw.
                lngRes = -1;

                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Disposing in finally releases the service on success and on error alike. The
                // service is created inside the try, so the null check covers a failure in its
                // constructor.
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 行政区划维护改名
        /// </summary>
        /// <param name="strname">名称</param>
        /// <param name="strqhdm">区划代码</param>
        /// <param name="stryzbm">邮政编码</param>
        /// <param name="strId">主键</param>
        /// <returns>行政区划维护</returns>
        [AutoComplete]
        public long m_lngChangeDistrictData( string strname, string strqhdm, string stryzbm, string strId)
        {
            long lngRes = -1;
            clsHRPTableService objHRPTableService = null;
            try
            {
                // Overwrites the name, division code and postal code together, so callers must
                // pass the current values of any fields they mean to keep; type, parent and sort
                // are left unchanged.
                string strSql = @"update t_aid_district t  set t.name_chr=?,t.qhdm_chr=?,t.yzbm_chr =? where t.id_int = ?";
                objHRPTableService = new clsHRPTableService();

                IDataParameter[] paras = null;
                objHRPTableService.CreateDatabaseParameter(4, ref paras);
                paras[0].Value = strname;
                paras[1].Value = strqhdm;
                paras[2].Value = stryzbm;
                // strId is bound as given; an id that matches no row updates nothing, and the
                // affected-row count is not returned, so the result code alone does not show that
                // a row changed.
                paras[3].Value = strId;

                long lngAffectedRows = -1;

                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, ref lngAffectedRows, paras);
            }
            catch (Exception objEx)
            {
                // lngRes remains -1 here, because the only assignment to it is the call that would
                // have thrown.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 行政区划维护删除
        /// </summary>
        /// <param name="strId">主键</param>
        /// <returns>行政区划维护</returns>
        [AutoComplete]
        public long m_lngDelDistrictData(string strId)
        {
            long lngRes = -1;
            clsHRPTableService objHRPTableService = null;
            try
            {
                // Deletes by id alone, with no check of type or parent; as with renaming, the
                // affected-row count is not returned to the caller.
                string strSql = @"delete from t_aid_district t where t.id_int = ?";
                objHRPTableService = new clsHRPTableService();

                IDataParameter[] paras = null;
                objHRPTableService.CreateDatabaseParameter(1, ref paras);
                paras[0].Value = strId;

                long lngAffectedRows = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, ref lngAffectedRows, paras);
            }
            catch (Exception objEx)
            {
                // Failures are logged and reported only through the -1 result, so callers must
                // check the return value rather than expect an exception.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }
    }
}

/*
 * Reads and updates medicine type data, charge item category to medicine type mappings, and
 * hjalriria group information through clsHRPTableService. Each method creates its own service
 * object, fills positional parameters in placeholder order, runs its SQL, logs any exception with
 * clsLogText instead of rethrowing, and disposes the service in finally. The methods share no
 * state, so they can be called in any order. The two hjalriria methods first call
 * m_lngCheckCallPrivilege and return -1 without touching the database when it gives a negative
 * result.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Runtime.Remoting;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.RecordMark.Utility;

namespace jalmeDor.Med.Base.Svc
{
    public partial class clsMedicineSvc : clsMiddleTierBase
    {
        #region Medicine 药品类型设置及类型检验项目设置
        /// <summary>
        /// Returns the medicine type ID and name of every medicine type row for one hjalriria,
        /// sorted by type ID. The return value is whatever lngGetDataTableWithParameters returns.
        /// If that call throws, the exception is logged and -1 is returned.
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicineType(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Starting at -1 means any failure before the query completes is reported as -1.
            long lngRes = -1;
            // An out parameter must be assigned on every path. Null tells the caller that no table
            // was read.
            p_dtbResult = null;
            string strSql = @"select t.medicinetypeid_chr, t.medicinetypename_vchr
                                from t_Aid_Medicinetype t
                               where t.hjalririaid_chr = ?
                               order by t.medicinetypeid_chr";

            clsHRPTableService objHRPSvc = null;
            System.Data.IDataParameter[] objParams = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                // One parameter matches the single ? placeholder in the query.
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                // Only the message is logged, not the whole exception. The caller sees just the -1
                // return.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.Message);
            }
            finally
            {
                // The null check covers the case where the constructor threw before the object was
                // assigned.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Lists each charge item category to medicine type mapping for one hjalriria, with the
        /// category name and type name joined in, sorted by medicine type ID. It follows the same
        /// create, query, log, dispose pattern as m_lngGetMedicineType and returns -1 if the query
        /// throws.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargemderla(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = -1;
            p_dtbResult = null;
            // Inner joins on all three tables within the same hjalriria. A mapping row is left out
            // when its item category or medicine type has no row for that hjalriria.
            string strSql = @"select a.itemcatid_chr,
                                     b.itemcatname_vchr,
                                     a.medicinetypeid_chr,
                                     c.medicinetypename_vchr
                                from t_Aid_Chargemderla  a,
                                     t_Bse_Chargeitemcat b,
                                     t_Aid_Medicinetype  c
                               where a.itemcatid_chr = b.itemcatid_chr
                                 and a.medicinetypeid_chr = c.medicinetypeid_chr
                                 and a.hjalririaid_chr = b.hjalririaid_chr
                                 and a.hjalririaid_chr = c.hjalririaid_chr
                                 and a.hjalririaid_chr = ?
                               order by a.medicinetypeid_chr";

            clsHRPTableService objHRPSvc = null;
            System.Data.IDataParameter[] objParams = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.Message);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Replaces one mapping pair with a new pair within a hjalriria. The method returns the
        /// value that lngExecuteParameterSQL writes to its out parameter, not that call's own
        /// return value. If the call throws, -1 is returned.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveChargemderla(string p_strChargeItemID_OLD, string p_strMedTypeID_OLD,
            string p_strChargeItemID, string p_strMedTypeID, string p_strHjalririaID)
        {
            long lngRes = -1;
            // Filled by the execute call through its out parameter, and returned as the method's
            // result.
            long p_lngRes = -1;
            // The old item category and medicine type pair, plus the hjalriria, picks the rows to
            // change. If no row matches, nothing is updated.
            string strSql = @"update t_Aid_Chargemderla
                                 set itemcatid_chr = ?, 
                                     medicinetypeid_chr = ?
                               where itemcatid_chr = ?
                                 and medicinetypeid_chr = ?
                                 and hjalririaid_chr = ?";

            clsHRPTableService objHRPSvc = null;
            System.Data.IDataParameter[] objParams = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                // Five parameters cover the two set placeholders and the three where placeholders.
                objHRPSvc.CreateDatabaseParameter(5, out objParams);
                // Placeholders are positional. The new values fill the two set clauses first, then
                // the old pair and the hjalriria in the order of the where clause.
                objParams[0].Value = p_strChargeItemID;
                objParams[1].Value = p_strMedTypeID;
                objParams[2].Value = p_strChargeItemID_OLD;
                objParams[3].Value = p_strMedTypeID_OLD;
                objParams[4].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out p_lngRes, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.Message);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return p_lngRes;
        }
        #endregion
        /// <summary>
        /// 检查药品对应的分院
        /// </summary>
        /// <param name="p_objPrincipal">用户对象</param>
        /// <param name="p_intType">1：按药品ID查询；2：按药品助记码查询；其他：按药品条码查询</param>
        /// <param name="p_strNO">药品ID、条码或助记码</param>
        /// <param name="p_strHjalririaID">当前医院</param>
        /// <param name="p_dtbHospInfo">医院信息</param>
        [AutoComplete]
        public long m_lngCheckGroupMedicine(IPrincipal p_objPrincipal, int p_intType, string p_strNO, string p_strHjalririaID,
            out DataTable p_dtbHospInfo)
        {
            p_dtbHospInfo = null;
            long lngRes = 0;

            // The class and method name strings identify this call to the privilege check. A
            // negative result returns -1 before any database work, and p_dtbHospInfo stays null.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, 
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngCheckGroupMedicine");
            if (lngRes < 0) return -1;

            // Created outside the try block, so a throwing constructor leaves the method without
            // reaching the catch.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            bool blnTransFlag = false;

            try
            {
                string strSql = string.Empty;
                // All three queries join t_bse_hjalririainfo to itself. Alias a is the given
                // hjalriria and b is any hjalriria with the same parent, including a itself. Only
                // b rows holding a matching medicine that is neither deleted nor stopped are
                // returned. For example, if A and B share parent P and both hold medicine M, a
                // lookup of M from A returns A and B. A sibling without M is not returned.
                if (p_intType == 1)
                {
                    // 按药品ID查询
                    strSql = @"select b.hjalriria_name_chr, b.hjalririaid_chr
                                  from t_bse_hjalririainfo a, t_bse_hjalririainfo b, t_bse_medicine med
                                 where a.parent_hjalririaid_chr = b.parent_hjalririaid_chr
                                   and b.hjalririaid_chr = med.hjalririaid_chr
                                   and med.medicineid_chr = ?
                                   and DELETED_INT=0 and IFSTOP_INT=0
                                   and a.hjalririaid_chr = ?";
                }
                else if (p_intType == 2)
                {
                    // 按药品助记码查询
                    strSql = @"select b.hjalriria_name_chr, b.hjalririaid_chr
                                  from t_bse_hjalririainfo a, t_bse_hjalririainfo b, t_bse_medicine med
                                 where a.parent_hjalririaid_chr = b.parent_hjalririaid_chr
                                   and b.hjalririaid_chr = med.hjalririaid_chr
                                   and med.assistcode_chr = ?
                                   and DELETED_INT=0 and IFSTOP_INT=0
                                   and a.hjalririaid_chr = ?";
                }
                else
                {
                    //按药品条码查询
                    strSql = @"select b.hjalriria_name_chr, b.hjalririaid_chr
                                  from t_bse_hjalririainfo a, t_bse_hjalririainfo b, t_bse_medicine med
                                 where a.parent_hjalririaid_chr = b.parent_hjalririaid_chr
                                   and b.hjalririaid_chr = med.hjalririaid_chr
                                   and med.medicinecode_vchr = ?
                                   and DELETED_INT=0 and IFSTOP_INT=0
                                   and a.hjalririaid_chr = ?";
                }

                IDataParameter[] objParams = null;
                // Two parameters match the two ? placeholders, which appear in the same positions
                // in all three query variants.
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                // The medicine value fills the first placeholder and the hjalriria ID the second,
                // matching their order in each query.
                objParams[0].Value = p_strNO;
                objParams[1].Value = p_strHjalririaID;

                // If this call throws, the exception is logged and -1 is returned.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbHospInfo, objParams);
            }
            catch (Exception ex)
            {
                lngRes = -1;
                clsLogText objLog = new clsLogText();
                // Unlike the earlier methods, this passes the whole exception to LogError, not
                // just its message.
                blnTransFlag = objLog.LogError(ex);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }
       /// <summary>
        /// 取得所有医院包括分院的医院ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllHjalririaInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbHospInfo)
        {
            p_dtbHospInfo = null;
            long lngRes = 0;

            // A negative privilege result returns -1 before the service object is created, and
            // p_dtbHospInfo stays null.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, 
                "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", 
                "m_lngGetAllHjalririaInfo");
            if (lngRes < 0) return -1;

            // Created outside the try block, so only exceptions raised inside the try are logged.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            bool blnTransFlag = false;

            try
            {
               
                    // The first query reads the hjalriria's role flag into the same out table that
                    // later holds the final result.
                    string strSql = "select t.motherortarget_int " +
                                              " from t_bse_hjalririainfo t where " +
                                              " t.hjalririaid_chr=?";
                    IDataParameter[] objParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    // The value read here is compared as a string: "1" takes the main branch, "2"
                    // takes the branch-of branch, and anything else takes the fallback.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbHospInfo, objParams);
                    
                    // An unknown hjalriria ID gives no row, so Rows[0] throws and the exception is
                    // only logged.
                    if (p_dtbHospInfo.Rows[0][0].ToString() == "1")//本机构为总院
                    {
                        // For a main hjalriria, returns the hjalririas whose parent is this one. If
                        // main hjalriria H has branches X and Y, the result is X and Y, without H.
                        strSql = "select b.hjalririaid_chr " +
                                     " from t_bse_hjalririainfo a, t_bse_hjalririainfo b " +
                                     " where a.hjalririaid_chr = b.parent_hjalririaid_chr " +
                                     " and a.hjalririaid_chr = ?";
                        // A new parameter array is created for the second query and replaces the
                        // one used for the flag query.
                        objHRPSvc.CreateDatabaseParameter(1, out objParams);
                        objParams[0].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbHospInfo, objParams);
                    }
                    else if (p_dtbHospInfo.Rows[0][0].ToString() == "2")//本机构为分院
                    {
                        // For a hjalriria that is a branch, this returns its siblings, excluding
                        // itself, together with its parent. If branch X has parent H and sibling
                        // Y, the first half gives Y, the second half gives H, and the result is Y
                        // and H. UNION removes duplicate IDs. Both subqueries read the table
                        // through the JALMEDOR_WEB schema name.
                        strSql = @"SELECT t.hjalririaid_chr 
                                FROM T_BSE_HJALRIRIAINFO t 
                                where t.parent_hjalririaid_chr=
                                (select t.parent_hjalririaid_chr  
                                from JALMEDOR_WEB.T_BSE_HJALRIRIAINFO t 
                                where t.hjalririaid_chr=?)
                                and t.hjalririaid_chr!=?
                                 union
                                SELECT t.hjalririaid_chr 
                                FROM T_BSE_HJALRIRIAINFO t 
                                where t.hjalririaid_chr=
                                (select t.parent_hjalririaid_chr  
                                from JALMEDOR_WEB.T_BSE_HJALRIRIAINFO t 
                                where t.hjalririaid_chr=?)";
                        // All three placeholders take the same hjalriria ID: the first subquery,
                        // the exclusion of self, and the second subquery.
                        objHRPSvc.CreateDatabaseParameter(3, out objParams);
                        objParams[0].Value = p_strHjalririaID;
                        objParams[1].Value = p_strHjalririaID;
                        objParams[2].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbHospInfo, objParams);
                    }
                    else
                    {
                        // For any other flag value, the method returns an empty table that still
                        // has the hjalririaid_chr column, so callers can use the same column name
                        // in every case. lngRes keeps the value returned by the flag query.
                        p_dtbHospInfo = new DataTable();
                        p_dtbHospInfo.Columns.Add("hjalririaid_chr");
                    }
                   
            }
            catch (Exception ex)
            {
                // lngRes is not reset here. After a failure, the method returns whatever the last
                // completed service call returned, for example the flag query's result when
                // Rows[0] throws.
                clsLogText objLog = new clsLogText();
                blnTransFlag = objLog.LogError(ex);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }
    }
}

#region 
/**  程序名 :    角色等级药品相关操作
 *   创建日 :    2004-12-16
 *   版本   :    1.0.0
 */ 
#endregion

#region using 区域
using System;
using System.Data;
using System.Data.SqlClient;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
#endregion

namespace jalmeDor.Med.Base.Svc
{
    /// <summary>
    /// 角色等级药品相关操作
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRankOperateSupported_Svc : clsMiddleTierBase
    {
		/// <summary>
		/// 得到系统参数设置，后台使用
		/// </summary>
		/// <param name="p_setID">编码</param>
		/// <returns>-999表示出现错误</returns>
        [AutoComplete]
        public int m_intGetSysSetting(string p_setID, string p_strHjalririaID)
        {
            // -999 means an error, no row, or more than one row for this setting ID and hjalriria;
            // only exactly one row yields a value.
            int intRes = -999;
            // The service is created outside the try, so a failure in its constructor is not
            // caught here. Once it exists, the finally below disposes it on every path.
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] objPara = null;
                objHRPTable.CreateDatabaseParameter(2, out objPara);
                objPara[0].Value = p_setID;
                objPara[1].Value = p_strHjalririaID;
                // The two placeholders are bound in order: setting ID, then hjalriria ID.
                string strChk = "select setstatus_int from t_sys_setting where setid_chr = ? and hjalririaid_chr = ?";
                DataTable dtTemp = new DataTable();
                long lngRes = objHRPTable.lngGetDataTableWithParameters(strChk, out dtTemp, objPara);
                // lngRes must also be positive, so a non-positive service result gives -999 even
                // when exactly one row came back.
                if (lngRes > 0 && dtTemp.Rows.Count == 1)
                {
                    // The value goes through its string form. A null setstatus_int becomes "",
                    // Convert.ToInt32 throws FormatException, and the catch leaves -999. A stored
                    // 12 gives 12.
                    intRes = Convert.ToInt32(dtTemp.Rows[0][0].ToString());
                }
            }
            catch (Exception objE)
            {
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return intRes;
        }
        
        /// <summary>
        ///查询用户角色等级对应药品信息,后台使用
        /// </summary>
        /// <param name="p_strEmpID">用户ID</param>
        /// <param name="p_dtRecord">药品信息</param>
        /// <returns>成功返回>=0否则分析数据库错误信息</returns>
        [AutoComplete]
        public long m_lngGetRoleGradeMedicineInfo(string p_strEmpID, out DataTable p_dtRecord, string p_strHjalririaID)
        {
            // The result starts at 0. If the service or the parameters throw before the query, 0
            // is returned along with the empty table from the next line.
            long lngRes = 0;
            // Assigned before the try so that the out parameter holds an empty table, not null,
            // when the query never runs.
            p_dtRecord = new DataTable();
            // Medicines whose grade is active (mgrdstatus_int = 1) and mapped to any role the
            // employee holds in this hjalriria. EXISTS keeps several role rows of the employee from
            // multiplying results. An item can still appear twice when its grade is mapped to two
            // of the employee's roles.
            string strChk = " select a.itemid_chr\r\n" +
                              "from t_bse_chargeitem           a,\r\n" +
                                   "t_bse_medicine             b,\r\n" +
                                   "t_bse_defmedicinegraderole c,\r\n" +
                                   "t_bse_medicinegrade        d\r\n" +
                             "where a.itemsrcid_vchr = b.medicineid_chr\r\n" +
                               "and b.mgrdcode_vchr = c.mgrdcode_vchr\r\n" +
                               "and c.mgrdcode_vchr = d.mgrdcode_vchr\r\n" +
                               "and d.mgrdstatus_int = 1\r\n" +
                                 "and a.hjalririaid_chr = ?\r\n" +
                                 "and b.hjalririaid_chr = ?\r\n" +
                                 "and c.hjalririaid_chr = ?\r\n" +
                                 "and d.hjalririaid_chr = ?\r\n" +
                               "and exists (select 1\r\n" +
                                      "from t_sys_emprolemap e\r\n" +
                                     "where c.roleid_chr = e.roleid_chr\r\n" +
                                 "and e.hjalririaid_chr = ?\r\n" +
                                       "and e.empid_chr = ?)";
            clsHRPTableService objHRPTable = null;
            try
            {
                objHRPTable = new clsHRPTableService();
                IDataParameter[] objPara = null;
                objHRPTable.CreateDatabaseParameter(6, out objPara);
                // The first four IDs filter the outer tables a to d, the fifth filters the role
                // map inside EXISTS, and the employee ID comes last.
                objPara[0].Value = p_strHjalririaID;
                objPara[1].Value = p_strHjalririaID;
                objPara[2].Value = p_strHjalririaID;
                objPara[3].Value = p_strHjalririaID;
                objPara[4].Value = p_strHjalririaID;
                objPara[5].Value = p_strEmpID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strChk,out p_dtRecord,objPara);
                // Disposing and nulling inside the try means the finally disposes only when an
                // exception skipped these lines, so the service is never disposed twice.
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            catch (Exception objE)
            {
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// 查询用户角色对应药品等级,后台使用
        /// </summary>
        /// <param name="p_strEmpID">用户ID</param>
        /// <param name="p_dtMgrdcode">药品等级</param>
        /// <returns>>=0表示成功否则表示分析数据库错误信息</returns>
        [AutoComplete]
        public long m_lngGetRoleMgrdcode(string p_strEmpID, out DataTable p_dtMgrdcode, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The out parameter gets an empty table up front, so callers receive a table even if
            // the query throws.
            p_dtMgrdcode = new DataTable();
            // Same joins as the medicine query, but DISTINCT yields each grade code once. A grade
            // is listed only if at least one charge item and medicine of the hjalriria carry it.
            string strChk = " select distinct c.mgrdcode_vchr\r\n" +
                              "from t_bse_chargeitem           a,\r\n" +
                                   "t_bse_medicine             b,\r\n" +
                                   "t_bse_defmedicinegraderole c,\r\n" +
                                   "t_bse_medicinegrade        d\r\n" +
                             "where a.itemsrcid_vchr = b.medicineid_chr\r\n" +
                               "and b.mgrdcode_vchr = c.mgrdcode_vchr\r\n" +
                               "and c.mgrdcode_vchr = d.mgrdcode_vchr\r\n" +
                               "and d.mgrdstatus_int = 1\r\n" +
                                 "and a.hjalririaid_chr = ?\r\n" +
                                 "and b.hjalririaid_chr = ?\r\n" +
                                 "and c.hjalririaid_chr = ?\r\n" +
                                 "and d.hjalririaid_chr = ?\r\n" +
                               "and exists (select 1\r\n" +
                                      "from t_sys_emprolemap e\r\n" +
                                     "where c.roleid_chr = e.roleid_chr\r\n" +
                                 "and e.hjalririaid_chr = ?\r\n" +
                                       "and e.empid_chr = ?)";
            clsHRPTableService objHrpTable = null;
            try
            {
                objHrpTable = new clsHRPTableService();
                IDataParameter[] parm = null;
                objHrpTable.CreateDatabaseParameter(6, out parm);
                // Five hjalriria IDs, then the employee ID, in the order of the placeholders.
                parm[0].Value = p_strHjalririaID;
                parm[1].Value = p_strHjalririaID;
                parm[2].Value = p_strHjalririaID;
                parm[3].Value = p_strHjalririaID;
                parm[4].Value = p_strHjalririaID;
                parm[5].Value = p_strEmpID;
                lngRes = objHrpTable.lngGetDataTableWithParameters(strChk, out p_dtMgrdcode, parm);
                // This follows the same dispose-then-null step as the medicine query, leaving the
                // finally a no-op on success.
                objHrpTable.Dispose();
                objHrpTable = null;
            }
            catch (Exception objE)
            {
                string strErr = objE.Message;
                clsLogText objLog = new clsLogText();
                bool blnLog = objLog.LogError(objE);
            }
            finally
            {
                if (objHrpTable != null)
                {
                    objHrpTable.Dispose();
                    objHrpTable = null;
                }
            }
            return lngRes;
        }
    }
}

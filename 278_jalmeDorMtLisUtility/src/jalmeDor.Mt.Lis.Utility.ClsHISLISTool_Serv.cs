/*
 * Reads the lab-system interface mode from t_sys_setting under key "0202" and, when that mode is
 * "1", also reads a short number from the first row of t_aid_hjalririas. Both values come back
 * through out parameters. The return value is the data service's result code, and a non-positive
 * code means a query failed. Exceptions are logged and swallowed rather than rethrown.
 */
using System;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using System.Data;

namespace jalmeDor.Mt.Lis.Utility
{
    public class clsHISLISTool_Serv
    {
        /// <summary>
        /// 功能：获取检验系统对接模式及医院编号
        /// </summary>
        public long m_lngGetSysSetting(out string p_strLISInterfaceFlag, out string p_strHjalririaNO)
        {
            // Both outputs start as null, so a caller sees null whenever no "0202" row exists or a
            // query fails before the value is read.
            p_strLISInterfaceFlag = null;
            p_strHjalririaNO = null;
            long lngRes = 0;
            clsHRPTableService objHRPServ = null;
            try
            {


                //系统参数设定关键字
                string SETID;

                //检验系统对接模式-系统参数设定
                SETID = "0202";

                //获取检验系统对接模式
                string strSql = @"select a.setstatus_int from t_sys_setting a where a.setid_chr = ?";

                IDataParameter[] objParams = null;
                objHRPServ = new clsHRPTableService();
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = SETID;

                DataTable dtb = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtb, objParams);
                // A failed first query returns its code at once and leaves both outputs null.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                if (dtb != null && dtb.Rows.Count > 0)
                {
                    // Trimming lets a value stored with surrounding whitespace still compare equal
                    // to "1" below.
                    p_strLISInterfaceFlag = dtb.Rows[0]["setstatus_int"].ToString().Trim();
                }
                // The hjalriria number is read only for interface mode "1". For any other mode, or
                // when there is no setting row, it stays null.
                if (p_strLISInterfaceFlag == "1")//医检3.0
                {
                    strSql = @"select a.shortno_chr from t_aid_hjalririas a";
                    // lngRes is overwritten here, so in mode "1" a failure of this second query
                    // returns a non-positive code even though p_strLISInterfaceFlag is already
                    // set.
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, out dtb);
                    if (lngRes > 0)
                    {
                        if (dtb != null && dtb.Rows.Count > 0)
                        {
                            // Only the first row of t_aid_hjalririas is used.
                            p_strHjalririaNO = dtb.Rows[0]["shortno_chr"].ToString().Trim();
                        }
                    }
                }

            }
            catch (Exception exp)
            {

                clsLogText objLogger = new clsLogText();
                // After logging, the method returns whatever lngRes held when the exception was
                // thrown, which can be a positive code from the first query.
                objLogger.LogDetailError(exp, false);
            }
            finally
            {
                objHRPServ = null;
            }
            return lngRes;
        }
    }
}

using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Global.Svc
{
    /// <summary>
    /// 业务层：登录日志(t_sys_log)与修改密码
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsLoginSetValueSvc : clsMiddleTierBase
    {
        public clsLoginSetValueSvc()
            : base()
        {
            this.strObjectName = "clsLoginSetValueSvc";
        }

        /// <summary>
        /// 记录登录信息
        /// </summary>
        /// <param name="strMachineName">机器名</param>
        /// <param name="strMacAddress">机器地址</param>
        /// <param name="dtLogTime">登录时间</param>
        /// <param name="strRoleID">角色</param>
        /// <param name="strEmpID">登录员工</param>
        /// <param name="strHjalririaID">医院ID</param>
        /// <param name="p_lngIndex">登录记录序号(退出时据此写退出时间)</param>
        /// <returns>1 成功; 0 失败; -1 错误</returns>
        [AutoComplete]
        public long m_lngInsertLoginInfo(string strMachineName, string strMacAddress, DateTime dtLogTime, string strRoleID, string strEmpID, string strHjalririaID, out long p_lngIndex)
        {
            p_lngIndex = 0;
            long lngRes = 0;
            string strSQL = @"insert into t_sys_log
                                (idx_int, macname_vchr, mac_vchr, logtime_dat, rolid_chr, empid_chr, hjalririaid_chr)
                              values
                                (?, ?, ?, ?, ?, ?, ?)";
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                long lngIndex = 0;
                lngRes = objHRPSvc.m_lngGetSequences("seq_sys_log", out lngIndex);
                if (lngRes <= 0 || lngIndex <= 0)
                {
                    return -1;
                }

                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(7, out objParamArr);
                objParamArr[0].Value = lngIndex;
                objParamArr[1].Value = strMachineName;
                objParamArr[2].Value = strMacAddress;
                objParamArr[3].DbType = DbType.DateTime;
                objParamArr[3].Value = dtLogTime;
                objParamArr[4].Value = strRoleID;
                objParamArr[5].Value = strEmpID;
                objParamArr[6].Value = strHjalririaID;
                long lngAffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffected, objParamArr);
                if (lngRes > 0 && lngAffected > 0)
                {
                    p_lngIndex = lngIndex;
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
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
        /// 更新退出时间
        /// </summary>
        /// <param name="p_lngIndex">登录记录序号</param>
        /// <param name="dtExitTime">退出时间</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>1 成功; 0 失败; -1 错误</returns>
        [AutoComplete]
        public long m_lngUpdateLoginInfo(long p_lngIndex, DateTime dtExitTime, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSQL = "update t_sys_log set exittime_dat = ? where idx_int = ? and hjalririaid_chr = ?";
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParamArr);
                objParamArr[0].DbType = DbType.DateTime;
                objParamArr[0].Value = dtExitTime;
                objParamArr[1].Value = p_lngIndex;
                objParamArr[2].Value = p_strHjalririaID;
                long lngAffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffected, objParamArr);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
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
        /// 修改密码
        /// </summary>
        /// <param name="strEmpID">员工ID</param>
        /// <param name="strNewPassword">新密码</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>1 成功; 0 没有修改到记录; -1 错误</returns>
        [AutoComplete]
        public long m_lngChangePassword(string strEmpID, string strNewPassword, string p_strHjalririaID)
        {
            long lngRes = 0;
            // 密码与员工维护界面保存的一样, 以输入的文字存入 psw_chr
            string strSQL = "update t_bse_employee set psw_chr = ? where empid_chr = ? and hjalririaid_chr = ?";
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParamArr);
                objParamArr[0].Value = strNewPassword;
                objParamArr[1].Value = strEmpID;
                objParamArr[2].Value = p_strHjalririaID;
                long lngAffected = 0;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffected, objParamArr);
                if (lngRes > 0 && lngAffected <= 0)
                {
                    lngRes = 0;
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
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

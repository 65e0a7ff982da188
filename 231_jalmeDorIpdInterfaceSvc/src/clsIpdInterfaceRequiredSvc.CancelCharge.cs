/*
 * Reverses what m_lngIpdVerifyCharge does. It reads system parameter "0050" for p_strHjalririaID
 * and picks one of its semicolon-separated charge-category lists by intFlag. It then resets that
 * order's matching charge rows to pstatus_int 0 with a blank activator and blank dates. It uses
 * the same parameter and the same index choice as the verify method, so a cancel with a given flag
 * undoes the rows confirmed with that flag.
 */
using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Interface.Svc
{
    public partial class clsIpdInterfaceRequiredSvc
    {
        /// <summary>
        /// p_strOrderId:医嘱单号
        /// p_strActiveorId:充费人
        /// </summary>
        /// <param name="p_strOrderId"></param>
        /// <param name="p_strActiveorId"></param>
        /// <returns></returns>
        public long m_lngIpdCancelCharge(string p_strOrderId
                                        , string p_strActiveorId
                                        , int intFlag, string p_strHjalririaID)//intFlag=1:执行医嘱-->取消签字医嘱；intFlag=2:病人结账-->取消病人结账
        {
            // -1 is returned if anything throws before the update runs; otherwise the result code
            // of lngExecuteParameterSQL is returned.
            long ReturnValue = -1;
            long lngAffectedRows = -1;
            string strSql = string.Empty;
            string strCalcateID = string.Empty;
            clsHRPTableService objHRPSvc = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                string m_strParavalue = objHRPSvc.m_strGetSysParaValue("0050", p_strHjalririaID);
                string[] m_sval = null;//格式パータ形式：CC;DD

                // For "CC;DD", flag 1 takes "DD" and flag 2 takes "CC"; any parts after the second
                // are ignored.
                m_sval = m_strParavalue.Split(';');
                if (m_sval.Length >= 2)
                {
                    if (intFlag == 1)
                    {
                        strCalcateID = m_sval[1];
                    }
                    else if (intFlag == 2)
                    {
                        strCalcateID = m_sval[0];
                    }
                }
                else
                    return -99;//格式不正确，无法解析

                // Only currently confirmed rows (status 1 with activator and date set) are reset,
                // so repeating the call changes nothing more; the category text is spliced
                // verbatim inside IN (...).
                strSql = @"update t_opr_bih_patientcharge a
                           set pstatus_int      = 0,
                               activator_chr    = '',
                               active_dat       = '',
                               chargeactive_dat = ''
                         where orderid_chr = ?
                           and pstatus_int = 1
                           and activator_chr is not null
                           and active_dat is not null
                           and a.calccateid_chr in (" + strCalcateID + ")";

                IDataParameter[] objParam = null;

                objHRPSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strOrderId;

                ReturnValue = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffectedRows, objParam);
            }
            catch (Exception objErr)
            {
                string strErr = objErr.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objErr);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return ReturnValue;
        }
    }
}

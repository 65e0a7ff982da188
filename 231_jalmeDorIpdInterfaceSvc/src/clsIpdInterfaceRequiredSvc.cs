/*
 * Confirms charges for a medical order. It reads system parameter "0050" for p_strHjalririaID and
 * chooses one of its semicolon-separated charge-category lists by intFlag. It then marks the
 * order's unconfirmed charge rows in those categories as confirmed by p_strActiveorId at the
 * database time. m_lngIpdCancelCharge undoes this using the same parameter and index choice.
 * Failures come back as codes: -99 for a value without two parts, -1 for a logged exception,
 * otherwise the update's result.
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
        public long m_lngIpdVerifyCharge(string p_strOrderId
                                        , string p_strActiveorId
                                        , int intFlag, string p_strHjalririaID)//intFlag=1:执行医嘱签字；intFlag=2:病人结账确认
        {
            long ReturnValue = -1;
            long lngAffectedRows = -1;
            string strSql = string.Empty;
            string strCalcateID = string.Empty;
            clsHRPTableService objHRPSvc = null;

            try
            {
                //从系统参数表取得费用大类（执行医嘱签字；病人结账确认）
                objHRPSvc = new clsHRPTableService();
                string m_strParavalue = objHRPSvc.m_strGetSysParaValue("0050", p_strHjalririaID);
                string[] m_sval = null;//格式パータ形式：CC;DD

                // Flag 1 uses the second part and flag 2 the first; for "CC;DD" that is "DD" and
                // "CC" respectively, and only these two flags set a list and SQL text.
                m_sval = m_strParavalue.Split(';');
                if (m_sval.Length >= 2)
                {
                    if (intFlag == 1)
                    {
                        strCalcateID = m_sval[1];
                        // Only rows still at status 0 with no activator or date are touched, so a
                        // repeated call keeps the first confirmer and time; sysdate fills both
                        // dates from the database clock.
                        strSql = @"update t_opr_bih_patientcharge a
                           set pstatus_int      = 1,
                               activator_chr    = ?,
                               active_dat       = sysdate,
                               chargeactive_dat = sysdate
                         where orderid_chr = ?
                           and pstatus_int = 0
                           and activator_chr is null
                           and active_dat is null
                           and a.calccateid_chr in (" + strCalcateID + ")";
                    }
                    else if (intFlag == 2)
                    {
                        strCalcateID = m_sval[0];
                        // Same statement as the flag 1 branch; only the spliced category list
                        // differs.
                        strSql = @"update t_opr_bih_patientcharge a
                           set pstatus_int      = 1,
                               activator_chr    = ?,
                               active_dat       = sysdate,
                               chargeactive_dat = sysdate
                         where orderid_chr = ?
                           and pstatus_int = 0
                           and activator_chr is null
                           and active_dat is null
                           and a.calccateid_chr in (" + strCalcateID + ")";
                    }
                }
                else
                    return -99;//格式不正确，无法解析

                IDataParameter[] objParam = null;

                // Placeholders are positional, so the activator must be bound first and the order
                // id second, matching their order in the SQL.
                objHRPSvc.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_strActiveorId;
                objParam[1].Value = p_strOrderId;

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
                // Runs on every exit, including the -99 return and a caught exception, so the
                // service is always disposed once.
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

/*
 * Closes out one operator's pending card-modification history for a hjalriria: each row still
 * flagged 0 and operated by EmpID at or before RecDate is set to flag 1 and stamped with a close
 * time and closer id. The class runs in a required COM+ transaction. The single update returns the
 * result code of lngExecuteParameterSQL, or 0 when an exception is logged.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
namespace jalmeDor.Opd.Register.Rpt.Svc
{
    /// <summary>
    /// 挂号退号修改统计处理类
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(System.EnterpriseServices.TransactionOption.Required)]
    public class clsRptCardModifyReckUpdate_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 修改日报表数据状态
        /// </summary>
        /// <param name="EmpID">修改id</param>
        /// <param name="RecDate">修改时间</param>
        [AutoComplete]
        public long m_lngModCardDayReckoning(string p_strHjalririaId, string EmpID, string RecDate) 
        {
            long lngRes = 0;
            long AffectRow = 0;
            string strSql = "";
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] p_objParas = null;
                // The close stamp comes from this server's clock, while the cutoff is the caller's
                // RecDate.
                DateTime dtsysDate = DateTime.Now;
                strSql = "   update t_bse_patientcardmodhistory a "
                       + "      set a.recflag_int = 1, a.recdate_dat = ?, a.recempid_chr = ? "
                       + "    where a.recflag_int = 0 "
                       + "      and a.operdate_dat <= ? "
                       + "      and a.operempid_chr = ? "
                       + "      and a.hjalririaid_chr = ? ";
                s.CreateDatabaseParameter(5, ref p_objParas);
                p_objParas[0].Value = dtsysDate;
                p_objParas[1].Value = EmpID;
                p_objParas[2].Value = Convert.ToDateTime(RecDate);
                // EmpID fills both the closer slot and the operator slot, so an operator closes
                // only rows they entered.
                p_objParas[3].Value = EmpID;
                p_objParas[4].Value = p_strHjalririaId;
                lngRes=s.lngExecuteParameterSQL(strSql, ref AffectRow, p_objParas);
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            // Stays 0 when RecDate does not parse or the update throws.
            return lngRes;
        }
    }
}

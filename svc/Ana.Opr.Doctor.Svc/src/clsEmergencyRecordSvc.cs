using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 抢救记录(Inf_clsEmergencyRecordSvc): 麻醉记录的抢救时段 t_ana_emergency, 以麻醉ID与开始时间为键
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEmergencyRecordSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddEmergencyRecord(clsEmergencyRecord p_objRecord, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ana_emergency (aneid_int, hjalririaid_chr, startdate_dat, enddate_dat, recordinterval_int, viewinterval_int)
values (?, ?, ?, ?, ?, ?)", p_objRecord.m_intAneID, p_strHjalririaId, p_objRecord.StartDate, p_objRecord.EndDate, p_objRecord.RecordInterval, p_objRecord.ViewInterval);
        }

        [AutoComplete]
        public long m_lngModifyEmergencyRecord(clsEmergencyRecord p_objRecord, DateTime p_dtmStart, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_ana_emergency set startdate_dat = ?, enddate_dat = ?, recordinterval_int = ?, viewinterval_int = ?
 where aneid_int = ? and hjalririaid_chr = ? and startdate_dat = ?", p_objRecord.StartDate, p_objRecord.EndDate, p_objRecord.RecordInterval, p_objRecord.ViewInterval,
                p_objRecord.m_intAneID, p_strHjalririaId, p_dtmStart);
        }

        [AutoComplete]
        public long m_lngDeleteEmergencyRecord(int p_intAneID, DateTime p_dtmStartDate, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_ana_emergency where aneid_int = ? and hjalririaid_chr = ? and startdate_dat = ?", p_intAneID, p_strHjalririaId, p_dtmStartDate);
        }

        /// <summary>
        /// 取麻醉记录的抢救时段: 列依次为 麻醉ID、开始、结束、记录间隔、显示间隔
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmergencyRecord(int p_intAneID, ref DataTable dtbValue, string p_strHjalririaId)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select aneid_int, startdate_dat, enddate_dat, recordinterval_int, viewinterval_int
  from t_ana_emergency where aneid_int = ? and hjalririaid_chr = ? order by startdate_dat", out dtbResult, p_intAneID, p_strHjalririaId);
            dtbValue = dtbResult;
            return lngRes;
        }
    }
}

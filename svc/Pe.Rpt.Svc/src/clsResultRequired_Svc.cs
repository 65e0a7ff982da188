using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Rpt.Svc
{
    /// <summary>
    /// 体检结论的保存(327 frmReport 的编辑/保存、打印), 检验结果回写体检记录(253 经 Pe.Opr.Svc)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsResultRequired_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 保存总检结论及审核医生与时间; 无此体检记录时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAudition(clsPEAudition p_objVO, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_record set audition_vchr = ?, auditorid_chr = ?, auditor_vchr = ?, audidate_dat = sysdate
 where regno_chr = ? and hjalririaid_chr = ?", out lngAffected, p_objVO.m_strAudition, p_objVO.m_strAuditorid, p_objVO.m_strAuditor, p_objVO.m_strRegNo, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        /// <summary>
        /// 打印时保存屏上的结论与打印人(复核): 已有审核医生的保留原审核人与时间; 无此体检记录时返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngAutoUpdateAudition(clsPEAudition p_objVO, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_record set audition_vchr = ?, auditorid_chr = nvl(auditorid_chr, ?), auditor_vchr = nvl(auditor_vchr, ?),
       audidate_dat = nvl(audidate_dat, ?), repoperid_chr = ?, repdate_dat = ?
 where regno_chr = ? and hjalririaid_chr = ?", out lngAffected, p_objVO.m_strAudition, p_objVO.m_strAuditorid, p_objVO.m_strAuditor, DateTime.Now, p_objVO.m_strRepoperid,
                DateTime.Now, p_objVO.m_strRegNo, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        /// <summary>
        /// 检验结果写入体检记录(clsPEItemResult_VO 的数组): 有该项目的行则改结果、参考值、提示、结果医生与时间, 无则按其组合加入;
        /// 体检人尚无体检记录时先建一条。体检号未登记返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateLisResult(string RegNo, ArrayList ItemResultArr, string p_strHjalririaID)
        {
            decimal decRecordID = s_decRecordID(RegNo, p_strHjalririaID);
            if (decRecordID <= 0)
            {
                return -1;
            }
            long lngRes = 1;
            foreach (object objItem in ItemResultArr)
            {
                clsPEItemResult_VO r = (clsPEItemResult_VO)objItem;
                DateTime dtmResult;
                object objDate = DateTime.TryParse(r.ResultDate, out dtmResult) ? (object)dtmResult : DateTime.Now;
                long lngAffected;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_record_entry set result_vchr = ?, reflower_vchr = ?, refupper_vchr = ?, hint_vchr = ?,
       resultdoctid_chr = ?, resultdate_dat = ?, groupcode_chr = nvl(groupcode_chr, ?)
 where recordid_int = ? and itemid_chr = ? and hjalririaid_chr = ?", out lngAffected, r.Result, r.RefLower, r.RefUpper, r.Hint, r.ResultDoctID, objDate,
                    r.GroupCode, decRecordID, r.ItemID, p_strHjalririaID);
                if (lngRes > 0 && lngAffected == 0)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_pe_record_entry (recordid_int, itemid_chr, hjalririaid_chr, groupcode_chr, deptid_chr, result_vchr,
       reflower_vchr, refupper_vchr, hint_vchr, diporder_int, resultdoctid_chr, resultdate_dat)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", decRecordID, r.ItemID, p_strHjalririaID, r.GroupCode, r.DeptID, r.Result, r.RefLower, r.RefUpper, r.Hint, r.Disporder,
                        r.ResultDoctID, objDate);
                }
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 体检号的体检记录号(无记录则新建); 体检号未登记为 -1
        /// </summary>
        internal static decimal s_decRecordID(string p_strRegNo, string p_strHjalririaID)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery(@"select r.regno_chr, d.recordid_int from t_pe_register r
  left join t_pe_record d on d.regno_chr = r.regno_chr and d.hjalririaid_chr = r.hjalririaid_chr
 where r.regno_chr = ? and r.hjalririaid_chr = ?", out dtbResult, p_strRegNo, p_strHjalririaID);
            if (dtbResult == null || dtbResult.Rows.Count == 0)
            {
                return -1;
            }
            if (dtbResult.Rows[0]["recordid_int"] != DBNull.Value)
            {
                return Convert.ToDecimal(dtbResult.Rows[0]["recordid_int"]);
            }
            clsParameterSqlTool.s_lngQuery("select nvl(max(recordid_int), 0) + 1 from t_pe_record", out dtbResult);
            decimal decRecordID = Convert.ToDecimal(dtbResult.Rows[0][0]);
            return clsParameterSqlTool.s_lngExecute("insert into t_pe_record (regno_chr, hjalririaid_chr, recordid_int) values (?, ?, ?)",
                p_strRegNo, p_strHjalririaID, decRecordID) > 0 ? decRecordID : -1;
        }
    }
}

using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.ZENVIVAN.Svc
{
    /// <summary>
    /// 阳光用药/分值付费上传中间层(181 Ins.ZENVIVAN.Gui 的 Inf_clsSunshineMedSvc): 住院医保结算列表(t_ins_sydyb_charge,
    /// scbz_int 为上传标志)、上传错误信息(t_ins_ygload_log).
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public partial class clsSunshineMedSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsSunshineMedSvc()
        {
        }

        /// <summary>
        /// 结算日期在区间内的住院医保结算: cfh 住院号, zlkh 住院登记ID, zycs 住院次数, fph 发票号, MedNo 病案号, keshi 科室,
        /// scbz 上传标志(0 未上传, 1 已上传), cuowu 错误信息(空, 由界面填). 调用方自己按 scbz 筛选, strStatus 不再筛选.
        /// 只有日期的止日取到当天末.
        /// </summary>
        [AutoComplete]
        public long m_lngGetIpdChargeByDate(string strDateStart, string strDateEnd, out DataTable dt, string strStatus, string p_strHjalririaid)
        {
            DateTime dtmStart, dtmEnd;
            if (!DateTime.TryParse(strDateStart, out dtmStart) || !DateTime.TryParse(strDateEnd, out dtmEnd))
            {
                dt = new DataTable();
                return -1;
            }
            if (strDateEnd.Trim().Length <= 10)
            {
                dtmEnd = dtmEnd.Date.AddDays(1).AddSeconds(-1);
            }
            return clsParameterSqlTool.s_lngQuery(@"select c.inpatientid_chr as cfh, c.registerid_chr as zlkh,
                                                           (select count(*) from t_opr_bih_register r2
                                                             where r2.patientid_chr = r.patientid_chr and r2.inpatient_dat <= r.inpatient_dat) as zycs,
                                                           c.invono_vchr as fph, c.inpatientid_chr as MedNo, d.deptname_vchr as keshi,
                                                           c.aac003 as xm, c.akc194 as jsrq, c.akc264 as zje,
                                                           nvl(c.scbz_int, 0) as scbz, cast('' as varchar(500)) as cuowu
                                                      from t_ins_sydyb_charge c
                                                      left join t_opr_bih_register r
                                                        on r.registerid_chr = c.registerid_chr
                                                      left join t_bse_deptdesc d
                                                        on d.deptid_chr = r.deptid_chr
                                                       and d.hjalririaid_chr = c.hjalririaid_chr
                                                     where c.akc194 between ? and ?
                                                       and c.hjalririaid_chr = ?
                                                       and c.status_int = 1
                                                     order by c.akc194", out dt, dtmStart, dtmEnd, p_strHjalririaid);
        }

        /// <summary>
        /// 上传的最近一条错误信息(msg_chr, extendresult_chr), 按业务键(处方号或住院登记ID)
        /// </summary>
        [AutoComplete]
        public long m_lngGetErrorMessage(string p_strKeyValue, out DataTable dtb1, string p_strHjalririaid)
        {
            return clsParameterSqlTool.s_lngQuery(@"select msg_chr, extendresult_chr, code_chr, recode_chr, create_dat
                                                      from t_ins_ygload_log
                                                     where keyvalue_chr = ? and hjalririaid_chr = ?
                                                     order by create_dat desc", out dtb1, p_strKeyValue, p_strHjalririaid);
        }

        /// <summary>
        /// 记上传标志: p_strUpload "1" 已上传, "0" 撤销上传; 该住院登记的未撤销结算
        /// </summary>
        [AutoComplete]
        public long m_lngSaveSuessce(string p_strUpload, string p_strRegisterid, string strHjalririaid)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ins_sydyb_charge set scbz_int = ?, scrq_dat = ?
                                                              where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1",
                                                           out lngAffected, p_strUpload == "1" ? 1 : 0, DateTime.Now, p_strRegisterid, strHjalririaid);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }
    }
}

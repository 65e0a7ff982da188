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
        /// scbz 上传标志(0 未上传, 1 已上传), cuowu 错误信息(空, 由界面填); 分值付费结算清单上传 (181 clsCtl_ScorePayDataUpload) 另读
        /// yisheng 主治医生, jzrq 入院时间, ryzd 入院诊断, outhjalriria_dat 出院时间 and the patient's columns (lastname, sex, birth_dat,
        /// idcard_chr ... contactpersonphone_vchr). 调用方自己按 scbz 筛选, strStatus 不再筛选.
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
                                                           nvl(c.scbz_int, 0) as scbz, cast('' as varchar(500)) as cuowu,
                                                           nvl(e.lastname_vchr, r.casedoctor_chr) as yisheng, nvl(r.inpatient_dat, c.akc194) as jzrq,
                                                           nvl(r.diagnose_vchr, r.mzdiagnose_vchr) as ryzd, l.outhjalriria_dat,
                                                           nvl(p.lastname_vchr, c.aac003) as lastname, p.sex_chr as sex, p.birth_dat, p.married_chr,
                                                           p.idcard_chr, p.occupation_vchr, p.homeaddress_vchr, p.employer_vchr, p.officeaddress_vchr,
                                                           p.officephone_vchr, p.officepc_vchr, p.contactpersonfirstname_vchr, p.patientrelation_vchr,
                                                           p.contactpersonaddress_vchr, p.contactpersonphone_vchr
                                                      from t_ins_sydyb_charge c
                                                      left join t_opr_bih_register r
                                                        on r.registerid_chr = c.registerid_chr
                                                      left join t_bse_deptdesc d
                                                        on d.deptid_chr = r.deptid_chr
                                                       and d.hjalririaid_chr = c.hjalririaid_chr
                                                      left join t_bse_patient p
                                                        on p.patientid_chr = r.patientid_chr
                                                      left join t_bse_employee e
                                                        on e.empid_chr = r.casedoctor_chr
                                                      left join t_opr_bih_leave l
                                                        on l.registerid_chr = c.registerid_chr
                                                       and l.status_int = 1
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

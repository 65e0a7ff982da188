using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Register.Svc
{
    // 挂号的付款确认、医保号查病人、预约状态与本院职工核对 (clsDomainControl_Register 的 Inf_clsRegisterSvc 调用)
    public partial class clsRegisterSvc
    {
        private const string c_strUnsettledSql = @"select a.registerid_chr, a.registerno_chr, a.patientid_chr, a.patientcardid_chr, a.registerdate_dat,
                                     a.diagdept_chr, d.deptname_vchr, a.diagdoctor_chr, e.lastname_vchr as doctorname, a.registertypeid_chr,
                                     a.paytypeid_chr, a.registerpay_mny, a.diagpay_mny, a.flag_int, a.recorddate_dat, a.reserveid_chr
                                from t_opr_patientregister a
                                left join t_bse_deptdesc d on d.deptid_chr = a.diagdept_chr
                                left join t_bse_employee e on e.empid_chr = a.diagdoctor_chr
                               where a.flag_int = 0 and a.patientcardid_chr = ? and a.hjalririaid_chr = ?";

        /// <summary>
        /// 病人(诊疗卡)未付款确认的挂号 (flag_int 0: 已登记、未付款)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisteridUnsettled(string strPatientcardid, string p_strHjalririaID, out DataTable ResultTable)
        {
            return clsParameterSqlTool.s_lngQuery(c_strUnsettledSql + " order by a.recorddate_dat desc", out ResultTable, strPatientcardid, p_strHjalririaID);
        }

        /// <summary>
        /// 病人(诊疗卡)当天未付款确认的挂号
        /// </summary>
        [AutoComplete]
        public long m_lngGetDayRegisteridUnsettled(string strPatientcardid, string p_strHjalririaID, out DataTable ResultTable)
        {
            return clsParameterSqlTool.s_lngQuery(c_strUnsettledSql + " and a.registerdate_dat >= trunc(sysdate) and a.registerdate_dat < trunc(sysdate) + 1 order by a.recorddate_dat desc",
                out ResultTable, strPatientcardid, p_strHjalririaID);
        }

        /// <summary>
        /// 挂号付款确认(state true: flag_int 1 有效)或撤回为未付款(false: flag_int 0)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRegisterStates(string strRegisterid, string p_strHjalririaID, bool state)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_patientregister set flag_int = ? where registerid_chr = ? and hjalririaid_chr = ?",
                state ? 1 : 0, strRegisterid, p_strHjalririaID);
        }

        /// <summary>
        /// 医保号对应的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetInSURANCE(string insuranceid_chr, string p_strHjalririaID, out DataTable ResultTable)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.patientid_chr, a.lastname_vchr, a.sex_chr, a.birth_dat, a.idcard_chr, a.insuranceid_vchr, a.paytypeid_chr, b.patientcardid_chr
                                                      from t_bse_patient a
                                                      left join t_bse_patientcard b on b.patientid_chr = a.patientid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                                     where a.insuranceid_vchr = ? and a.hjalririaid_chr = ?", out ResultTable, insuranceid_chr, p_strHjalririaID);
        }

        /// <summary>
        /// 预约挂号已挂号: 预约状态置 1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAppointStatus(string m_strextendid, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_appointmentregister set status = '1' where extendid_vchr = ? and hjalririaid_chr = ?",
                m_strextendid.Trim(), p_strHjalririaID);
        }

        /// <summary>
        /// 身份证是否本院职工(随员)登记过 (t_ins_zjsy_person, isby_int 0)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckIsbyzg(string m_strIDCard, string p_strHjalririaID, out bool isbyzg)
        {
            DataTable dtResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select count(*) as cnt from t_ins_zjsy_person where idcard_chr = ? and hjalririaid_chr = ? and isby_int = 0",
                out dtResult, m_strIDCard, p_strHjalririaID);
            isbyzg = lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0 && Convert.ToInt32(dtResult.Rows[0]["cnt"]) > 0;
            return lngRes;
        }
    }
}

using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Doctor.Svc
{
    /// <summary>
    /// 门诊医生开住院证（t_opr_inhjalririaapply，住院登记时按它登记并置 registerflag_int 1）：病人的住院证、病人联系信息、住院科室
    /// 调用者: Opd.Doctor.Gui(frmInhjalririaCard_selbezo, 接口 Inf_clsSvc_Doctor_Query)
    /// </summary>
    public partial class clsSvc_Doctor_Query
    {
        /// <summary>
        /// 病人开过的住院证，新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyInfo(string strPatientCard, string strPatientID, string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.applyid_chr, a.patientid_chr, a.patientcard_chr, a.inhjalririadeptid_chr, a.deptname_vchr, a.opdoctorid_chr, a.opdoctorname_vhcr,
                                                           a.opdiag_vchr, a.illness_int, a.apply_dat, nvl(a.registerflag_int, 0) as registerflag_int, a.inpatient_dat
                                                      from t_opr_inhjalririaapply a
                                                     where a.patientid_chr = ? and a.hjalririaid_chr = ?
                                                     order by a.apply_dat desc", out dtResult, strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院科室（在用）
        /// </summary>
        [AutoComplete]
        public long m_lngGetInDept(bool p_blnFalg, string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.deptid_chr, d.code_vchr, d.deptname_vchr, d.pycode_chr
                                                      from t_bse_deptdesc d
                                                     where d.hjalririaid_chr = ? and d.status_int = 1 and d.inpatientoroutpatient_int = 1
                                                     order by d.code_vchr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的联系人、关系、电话、住址
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByID(string strPatientID, string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.patientid_chr, p.lastname_vchr, p.contactpersonlastname_vchr, p.patientrelation_vchr, p.homephone_vchr, p.homeaddress_vchr
                                                      from t_bse_patient p
                                                     where p.patientid_chr = ? and p.hjalririaid_chr = ?", out dtResult, strPatientID, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 门诊医生开、改、删住院证
    /// </summary>
    public partial class clsSvc_Doctor_Update
    {
        /// <summary>
        /// 开住院证（未登记）；p_strApplyId 为新住院证号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveINApply(string strPatientCard, string strPatientID, string strDate, string strinhjalririadeptid, string strDeptName, string strOpDoctorID,
            string strOpDoctorName, int intIllness, string strOpDiag, int intRegisterflag, string p_strHjalririaID, out string p_strApplyId)
        {
            p_strApplyId = string.Empty;
            DataTable dtbID;
            long lngRes = clsParameterSqlTool.s_lngQuery("select lpad(to_char(seq_inhjalririaapply.nextval), 20, '0') from dual", out dtbID);
            if (lngRes <= 0 || dtbID == null || dtbID.Rows.Count == 0)
                return -1;
            p_strApplyId = dtbID.Rows[0][0].ToString();
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_inhjalririaapply
                                                        (applyid_chr, hjalririaid_chr, patientid_chr, patientcard_chr, inhjalririadeptid_chr, deptname_vchr, opdoctorid_chr, opdoctorname_vhcr,
                                                         opdiag_vchr, illness_int, apply_dat, registerflag_int, isurgent_int, isbedless_int, comfirm_int)
                                                 values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, 0, 0)",
                p_strApplyId, p_strHjalririaID, strPatientID, strPatientCard, strinhjalririadeptid, strDeptName, strOpDoctorID, strOpDoctorName, strOpDiag, (decimal)intIllness,
                s_datApply(strDate), (decimal)intRegisterflag);
        }

        /// <summary>
        /// 改还没登记的住院证
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateApply(string p_strApplyId, string strDate, string strDeptID, string strDeptName, string strOPID, string strOPName, int intIllness, string strDiag, int intFlag,
            string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_inhjalririaapply
                                                                set apply_dat = ?, inhjalririadeptid_chr = ?, deptname_vchr = ?, opdoctorid_chr = ?, opdoctorname_vhcr = ?, illness_int = ?, opdiag_vchr = ?
                                                              where applyid_chr = ? and hjalririaid_chr = ? and nvl(registerflag_int, 0) = 0",
                out lngAffected, s_datApply(strDate), strDeptID, strDeptName, strOPID, strOPName, (decimal)intIllness, strDiag, p_strApplyId, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngRes : -1;
        }

        /// <summary>
        /// 删还没登记的住院证
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteApply(string p_strApplyId, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_inhjalririaapply where applyid_chr = ? and hjalririaid_chr = ? and nvl(registerflag_int, 0) = 0",
                out lngAffected, p_strApplyId, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngRes : -1;
        }

        private static DateTime s_datApply(string p_strDate)
        {
            DateTime datApply;
            return DateTime.TryParse(p_strDate, out datApply) ? datApply : DateTime.Now;
        }
    }
}

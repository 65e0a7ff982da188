using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Bed.Svc
{
    /// <summary>
    /// 出院证明(220 Inf_clsBihLeaHosSvc 与 237 Inf_clsOutHosCertificateSvc 的 clsDcl_OutHosCertificate): 病人的出院证明
    /// (t_opr_bih_outhoscertificate, 每次住院一份), 病人、费别、出院科室、入科与出院时间、诊断取自住院登记与出院记录
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBihLeaHosSvc : clsMiddleTierBase
    {
        private const string c_strCertificateSql = @"select r.registerid_chr, r.inpatientid_chr, nvl(d.lastname_vchr, p.lastname_vchr) as lastname_vchr,
       nvl(d.sex_chr, p.sex_chr) as sex_chr, to_char(nvl(d.birth_dat, p.birth_dat), 'yyyy-mm-dd') as birth,
       t.paytypename_vchr, nvl(od.deptname_vchr, dp.deptname_vchr) as outdeptname,
       to_char(nvl(r.inareadate_dat, r.inpatient_dat), 'yyyy-mm-dd hh24:mi:ss') as inareadate,
       to_char(l.outhjalriria_dat, 'yyyy-mm-dd hh24:mi:ss') as outhjalririadate, nvl(l.diagnose_vchr, r.diagnose_vchr) as diagnose,
       c.isrescue_int, c.rescuedays_int, c.iscure_int, c.isdangergestation_int, c.abortdate_vchr, c.dangergestationtype_vchr,
       c.doctorname_vchr, c.signdate_vchr
  from t_opr_bih_register r
  left join t_opr_bih_registerdetail d on d.registerid_chr = r.registerid_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patientpaytype t on t.paytypeid_chr = r.paytypeid_chr
  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.status_int = 1
  left join t_bse_deptdesc od on od.deptid_chr = l.outdeptid_chr
  left join t_bse_deptdesc dp on dp.deptid_chr = r.deptid_chr
  left join t_opr_bih_outhoscertificate c on c.registerid_chr = r.registerid_chr and c.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ?
   and ";

        /// <summary>
        /// 住院登记的出院证明; 未写过证明时只有病人与住院的内容. 无此登记时 p_objOutHosCertificateVO 为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, out clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID)
        {
            return s_lngGet(c_strCertificateSql + "r.registerid_chr = ?", p_strHjalririaID, p_strRegisterID, out p_objOutHosCertificateVO);
        }

        /// <summary>
        /// 住院号的最近一次住院的出院证明
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutHosCerByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientID, out clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID)
        {
            return s_lngGet(c_strCertificateSql + "r.inpatientid_chr = ?\n order by r.inpatient_dat desc", p_strHjalririaID, p_strInpatientID, out p_objOutHosCertificateVO);
        }

        /// <summary>
        /// 保存(新增或改写)住院登记的出院证明
        /// </summary>
        [AutoComplete]
        public long m_lngSaveOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOperatorID, clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID)
        {
            clsOutHosCertificateVO objVO = p_objOutHosCertificateVO;
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_outhoscertificate where registerid_chr = ? and hjalririaid_chr = ?", p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_outhoscertificate (registerid_chr, hjalririaid_chr, isrescue_int, rescuedays_int, iscure_int,
       isdangergestation_int, abortdate_vchr, dangergestationtype_vchr, doctorname_vchr, signdate_vchr, operatorid_chr, modify_dat)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate)", p_strRegisterID, p_strHjalririaID, objVO.m_intIsRescue, objVO.m_intRescueDays, objVO.m_intIsCure,
                    objVO.m_intIsDangerGestation, objVO.m_strAbortDate, objVO.m_strDangerGestationType, objVO.m_strDoctorName, objVO.m_strSignDate, p_strOperatorID);
            }
            return lngRes;
        }

        private static long s_lngGet(string p_strSql, string p_strHjalririaID, string p_strKey, out clsOutHosCertificateVO p_objVO)
        {
            p_objVO = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbResult, p_strHjalririaID, p_strKey);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                p_objVO = new clsOutHosCertificateVO();
                p_objVO.m_strID = dr["inpatientid_chr"].ToString();
                p_objVO.m_strPatientName = dr["lastname_vchr"].ToString();
                p_objVO.m_strPatientSex = dr["sex_chr"].ToString();
                p_objVO.m_strPatientBirthday = dr["birth"].ToString();
                p_objVO.m_strPayType = dr["paytypename_vchr"].ToString();
                p_objVO.m_strOutDeptName = dr["outdeptname"].ToString();
                p_objVO.m_strInAreaDate = dr["inareadate"].ToString();
                p_objVO.m_strOutHjalririaDate = dr["outhjalririadate"].ToString();
                p_objVO.m_strDiagnose = dr["diagnose"].ToString();
                p_objVO.m_intIsRescue = s_intGet(dr["isrescue_int"]);
                p_objVO.m_intRescueDays = s_intGet(dr["rescuedays_int"]);
                p_objVO.m_intIsCure = s_intGet(dr["iscure_int"]);
                p_objVO.m_intIsDangerGestation = s_intGet(dr["isdangergestation_int"]);
                p_objVO.m_strAbortDate = dr["abortdate_vchr"].ToString();
                p_objVO.m_strDangerGestationType = dr["dangergestationtype_vchr"].ToString();
                p_objVO.m_strDoctorName = dr["doctorname_vchr"].ToString();
                p_objVO.m_strSignDate = dr["signdate_vchr"].ToString();
            }
            return lngRes;
        }

        private static int s_intGet(object p_objValue)
        {
            return (p_objValue == null || p_objValue == DBNull.Value) ? 0 : Convert.ToInt32(p_objValue);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Rpt.Svc
{
    /// <summary>
    /// 业务层：门诊医生报表查询
    /// 调用者: Opd.Doctor.Rpt.Gui (clsCtl_OPLog: 门诊工作日志；frmRptOPDoctorLog / clsCtl_OPReport: 门诊工作日报；接口 Inf_clsSvc_DoctorReport_Query)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_DoctorReport_Query : clsMiddleTierBase
    {
        public clsSvc_DoctorReport_Query()
            : base()
        {
            this.strObjectName = "clsSvc_DoctorReport_Query";
        }

        /// <summary>
        /// 门诊工作日志：医生开出的处方 (一次就诊一行) 与其病人、诊断 (病历)、ICD。
        /// lstSQL/lstParameters 为界面的科室、医生、诊断条件 (别名 a 处方、c 病历)；m_intStatType 0 按就诊日期、1 按收费日期、-1 不限日期；
        /// strEx 为同样条件的拼接文本，此处用参数化的 lstSQL。
        /// </summary>
        [AutoComplete]
        public long m_mthGetOpLog(out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName,
            int m_intStatType, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, enmHjalriria p_enmHjalriria)
        {
            List<object> lstValue = new List<object>();
            StringBuilder sbSQL = new StringBuilder(@"select d.deptname_vchr, e.lastname_vchr as lastname, a.recorddate_dat, a.recorddate_dat as changdate_dat,
                                    (select min(k.patientcardid_chr) from t_bse_patientcard k where k.patientid_chr = a.patientid_chr and k.hjalririaid_chr = a.hjalririaid_chr) as patientcardno,
                                    p.lastname_vchr, case when p.sex_chr = '男' then '√' else '' end as man, case when p.sex_chr = '女' then '√' else '' end as woman,
                                    p.birth_dat as age, case when p.birth_dat is null then '' else to_char(trunc(months_between(a.recorddate_dat, p.birth_dat) / 12)) || '岁' end as birthday,
                                    p.occupation_vchr, p.contactpersonfirstname_vchr, p.homeaddress_vchr, p.homephone_vchr,
                                    c.diag_vchr, c.diagmain_vchr, (select min(i.icdcode_vchr) from t_opr_opch_icd10 i where i.casehisid_chr = a.casehisid_chr and i.hjalririaid_chr = a.hjalririaid_chr) as icdcode,
                                    case when a.type_int = 2 then '√' else '' end as exigencetype,
                                    case when nvl(a.opfurtherdiag_int, 0) = 1 then '' else '√' end as starttype, case when nvl(a.opfurtherdiag_int, 0) = 1 then '√' else '' end as secondtype,
                                    c.pressure_chr, c.suger_chr, p.idcard_chr as patientcardid_chr, p.idcard_chr as sfz, '' as rqlb,
                                    '' as diag2_vchr, '' as zhongyizd_vchr, '' as zhongyibz_vchr, a.outpatrecipeid_chr
                               from t_opr_outpatientrecipe a
                               left join t_opr_outpatientcasehis c on c.casehisid_chr = a.casehisid_chr and c.hjalririaid_chr = a.hjalririaid_chr
                               left join t_bse_patient p on p.patientid_chr = a.patientid_chr and p.hjalririaid_chr = a.hjalririaid_chr
                               left join t_bse_deptdesc d on d.deptid_chr = a.diagdept_chr and d.hjalririaid_chr = a.hjalririaid_chr
                               left join t_bse_employee e on e.empid_chr = a.diagdr_chr and e.hjalririaid_chr = a.hjalririaid_chr
                              where a.hjalririaid_chr = ? and a.pstauts_int > 0");
            lstValue.Add(p_strHjalririaID);
            if (m_intStatType == 0)
            {
                sbSQL.Append(" and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')");
                lstValue.Add(p_strBeginDate);
                lstValue.Add(p_strEndDate);
            }
            else if (m_intStatType == 1)
            {
                sbSQL.Append(@" and exists (select 1 from t_opr_reciperelation r, t_opr_outpatientrecipeinv v
                                             where r.outpatrecipeid_chr = a.outpatrecipeid_chr and r.hjalririaid_chr = a.hjalririaid_chr
                                               and v.outpatrecipeid_chr = r.seqid and v.hjalririaid_chr = r.hjalririaid_chr
                                               and v.invdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))");
                lstValue.Add(p_strBeginDate);
                lstValue.Add(p_strEndDate);
            }
            for (int i = 0; lstSQL != null && i < lstSQL.Count; i++)
            {
                sbSQL.Append(lstSQL[i]);
                lstValue.Add(lstParameters[i]);
            }
            if (!string.IsNullOrEmpty(strICDCode))
            {
                sbSQL.Append(" and exists (select 1 from t_opr_opch_icd10 i where i.casehisid_chr = a.casehisid_chr and i.hjalririaid_chr = a.hjalririaid_chr and i.icdcode_vchr like ?)");
                lstValue.Add(strICDCode + "%");
            }
            if (!string.IsNullOrEmpty(p_strCardno))
            {
                sbSQL.Append(" and exists (select 1 from t_bse_patientcard k where k.patientid_chr = a.patientid_chr and k.hjalririaid_chr = a.hjalririaid_chr and k.patientcardid_chr = ?)");
                lstValue.Add(p_strCardno);
            }
            if (!string.IsNullOrEmpty(p_strName))
            {
                sbSQL.Append(" and p.lastname_vchr like ?");
                lstValue.Add("%" + p_strName + "%");
            }
            sbSQL.Append(" order by d.deptname_vchr, e.lastname_vchr, a.recorddate_dat");
            return clsParameterSqlTool.s_lngQuery(sbSQL.ToString(), out dt, lstValue.ToArray());
        }

        /// <summary>
        /// 门诊科室 (在用)：ID、代码、名称、拼音码
        /// </summary>
        [AutoComplete]
        public long m_lngGetOpDept(string p_strHjalririaID, out DataTable p_dtbDept)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.deptid_chr, a.code_vchr, a.deptname_vchr, a.pycode_chr
                                                      from t_bse_deptdesc a
                                                     where a.hjalririaid_chr = ? and a.status_int = 1
                                                       and (a.inpatientoroutpatient_int is null or a.inpatientoroutpatient_int <> 1)
                                                     order by a.code_vchr", out p_dtbDept, p_strHjalririaID);
        }

        /// <summary>
        /// 门诊工作日报的当天数据 (科室 0000000 为全院)：dtReg 挂了号的就诊 (医生、挂号类型、病历、病人)，dtNoReg 未挂号的就诊 (医生职称)，
        /// dtOPS 其中收了 OPSCalcIDArr 核算分类 (手术) 费用的处方
        /// </summary>
        [AutoComplete]
        public long m_lngRptGetDoctorLogData(string p_strHjalririaId, string DeptID, string StatDate, List<string> OPSCalcIDArr, out DataTable dtReg, out DataTable dtNoReg, out DataTable dtOPS)
        {
            dtNoReg = null;
            dtOPS = null;
            string strVisits = @"select a.outpatrecipeid_chr, a.diagdr_chr, a.casehisid_chr, a.patientid_chr, r.registertypeid_chr, e.empno_chr, e.lastname_vchr, e.technicalrank_chr
                                   from t_opr_outpatientrecipe a
                                   left join t_opr_patientregister r on r.registerid_chr = a.registerid_chr and r.hjalririaid_chr = a.hjalririaid_chr
                                   left join t_bse_employee e on e.empid_chr = a.diagdr_chr and e.hjalririaid_chr = a.hjalririaid_chr
                                  where a.hjalririaid_chr = ? and a.pstauts_int > 0 and a.diagdr_chr is not null
                                    and a.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                    and (? = '0000000' or a.diagdept_chr = ?)";
            object[] arrValue = { p_strHjalririaId, StatDate + " 00:00:00", StatDate + " 23:59:59", DeptID, DeptID };
            long lngRes = clsParameterSqlTool.s_lngQuery(strVisits + " and r.registerid_chr is not null order by a.diagdr_chr, a.recorddate_dat", out dtReg, arrValue);
            if (lngRes <= 0)
                return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(strVisits + " and r.registerid_chr is null order by a.diagdr_chr, a.recorddate_dat", out dtNoReg, arrValue);
            if (lngRes <= 0)
                return lngRes;
            List<object> lstValue = new List<object>(arrValue);
            StringBuilder sbCat = new StringBuilder();
            foreach (string strCatID in OPSCalcIDArr ?? new List<string>())
            {
                sbCat.Append(sbCat.Length == 0 ? "?" : ", ?");
                lstValue.Add(strCatID);
            }
            string strOPS = sbCat.Length == 0 ? " and 1 = 0" : @" and exists (select 1 from t_opr_reciperelation l, t_opr_outpatientrecipesumde m
                                                                               where l.outpatrecipeid_chr = a.outpatrecipeid_chr and l.hjalririaid_chr = a.hjalririaid_chr
                                                                                 and m.chargeno_chr = l.chargeno_chr and m.hjalririaid_chr = l.hjalririaid_chr
                                                                                 and m.itemcatid_chr in (" + sbCat.ToString() + "))";
            return clsParameterSqlTool.s_lngQuery(strVisits + strOPS, out dtOPS, lstValue.ToArray());
        }

        /// <summary>
        /// 保存一天一科室的门诊工作日报 (t_opr_doctorlog，先删去该日该科室原有的)
        /// </summary>
        [AutoComplete]
        public long m_lngRptSaveDoctorLogData(string p_strHjalririaId, string DeptID, string RptDate, clsOPDoctorLog_VO[] OPDoctorLog_VOArr)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_doctorlog where deptid_chr = ? and rptdate_chr = ? and hjalririaid_chr = ?", DeptID, RptDate, p_strHjalririaId);
            for (int i = 0; lngRes > 0 && OPDoctorLog_VOArr != null && i < OPDoctorLog_VOArr.Length; i++)
            {
                clsOPDoctorLog_VO objLog = OPDoctorLog_VOArr[i];
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_doctorlog
                                                              (hjalririaid_chr, deptid_chr, deptname_vchr, rptdate_chr, doctid_chr, doctno_vchr, doctname_vchr, expdname_vchr,
                                                               norpersontimes_dec, norworktime_dec, expdpersontimes_dec, expdworktime_dec, expppersontimes_dec, exppworktime_dec,
                                                               opspersontimes_dec, pepersontimes_dec, emerpersontimes_dec, nighttimes_dec)
                                                       values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    p_strHjalririaId, DeptID, objLog.deptname_vchr, RptDate, objLog.doctid_chr, objLog.doctno_vchr, objLog.doctname_vchr, objLog.expdname_vchr,
                    objLog.norpersontimes_dec, objLog.norworktime_dec, objLog.expdpersontimes_dec, objLog.expdworktime_dec, objLog.expppersontimes_dec, objLog.exppworktime_dec,
                    objLog.opspersontimes_dec, objLog.pepersontimes_dec, objLog.emerpersontimes_dec, objLog.nighttimes_dec);
            }
            return lngRes;
        }

        /// <summary>
        /// 保存门诊工作日报 (含专科名称、夜诊人次)
        /// </summary>
        [AutoComplete]
        public long m_lngRptSaveDoctorLogData_talrara(string p_strHjalririaId, string DeptID, string RptDate, clsOPDoctorLog_VO[] OPDoctorLog_VOArr)
        {
            return m_lngRptSaveDoctorLogData(p_strHjalririaId, DeptID, RptDate, OPDoctorLog_VOArr);
        }

        /// <summary>
        /// 一天一科室已保存的门诊工作日报
        /// </summary>
        [AutoComplete]
        public long m_lngRptGetDoctorLogHistoryData(string p_strHjalririaId, string DeptID, string StatDate, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select * from t_opr_doctorlog where deptid_chr = ? and rptdate_chr = ? and hjalririaid_chr = ? order by doctno_vchr desc",
                out dt, DeptID, StatDate, p_strHjalririaId);
        }

        /// <summary>
        /// 科室已保存日报的日期 (rptdate_chr)，新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngRptGetDoctorLogHistoryDateScope(string p_strHjalririaId, string DeptID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery("select distinct rptdate_chr from t_opr_doctorlog where deptid_chr = ? and hjalririaid_chr = ? order by rptdate_chr desc",
                out dt, DeptID, p_strHjalririaId);
        }
    }
}

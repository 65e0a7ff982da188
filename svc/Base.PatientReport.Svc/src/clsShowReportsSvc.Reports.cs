using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Base.PatientReport.Svc
{
    /// <summary>
    /// 患者报告查询(050)的报告节点与内容: 检查报告 imagereport, 检验申请 t_opr_lis_application(经标本 t_opr_lis_sample 找病人),
    /// 门诊挂号 t_opr_patientregister, 门诊病历 t_opr_outpatientcasehis, 处方 t_opr_outpatientrecipe, 住院 t_opr_bih_register,
    /// 住院费用 t_opr_bih_patientcharge, 医嘱 t_opr_bih_order. 节点列 REPORTID, MODIFY_DAT.
    /// 心电、动态心电、脑电、TCD 的报告表不在本树中: 这些节点(flag 1/2/3/4/-1)没有行.
    /// </summary>
    public partial class clsShowReportsSvc
    {
        private const string c_strLisApplications = @"select distinct a.application_id_chr as ""REPORTID"", a.modify_dat as ""MODIFY_DAT"", a.check_content_vchr, a.operator_id_chr, a.pstatus_int,
       e.lastname_vchr as ""LASTNAME_VCHR"", a.pstatus_int as ""STATUS_INT"", r.report_group_id_chr as ""GROUPID"", a.application_id_chr, a.modify_dat
  from t_opr_lis_application a
  join t_opr_lis_app_sample_relation sr on sr.application_id_chr = a.application_id_chr
  join t_opr_lis_sample s on s.sample_id_chr = sr.sample_id_chr
  left join t_opr_lis_app_report r on r.application_id_chr = a.application_id_chr
  left join t_bse_employee e on e.empid_chr = a.operator_id_chr
 where a.hjalririaid_chr = ? ";

        /// <summary>
        /// 报告节点: flag 5 检查报告, 6 检验申请(病人), 7 就诊(挂号), 8 门诊病历, 9 检验申请(strPatientID 为挂号号)
        /// </summary>
        [AutoComplete]
        public long m_mthLoadNodes2(string strPatientID, string p_strHjalririaID, out DataTable dt, int flag)
        {
            string strSql;
            switch (flag)
            {
                case 5:
                    strSql = @"select reportid as ""REPORTID"", nvl(reportdate, modifydate) as ""MODIFY_DAT"" from imagereport
 where hjalririaid_chr = ? and patientid = ? and nvl(status, 0) <> -1 order by 2 desc";
                    break;
                case 6:
                    strSql = c_strLisApplications + "and s.patientid_chr = ? order by a.modify_dat desc";
                    break;
                case 7:
                    strSql = @"select registerid_chr as ""REPORTID"", registerdate_dat as ""MODIFY_DAT"" from t_opr_patientregister
 where hjalririaid_chr = ? and patientid_chr = ? order by registerdate_dat desc";
                    break;
                case 8:
                    strSql = @"select casehisid_chr as ""REPORTID"", nvl(modifydate_dat, recorddate_dat) as ""MODIFY_DAT"" from t_opr_outpatientcasehis
 where hjalririaid_chr = ? and patientid_chr = ? and nvl(status_int, 0) = 0 order by 2 desc";
                    break;
                case 9:
                    strSql = c_strLisApplications + "and s.inpatientid_chr in (select inpatientid_chr from t_opr_bih_register where registerid_chr = ?) order by a.modify_dat desc";
                    break;
                default:
                    dt = new DataTable();
                    dt.Columns.Add("REPORTID");
                    dt.Columns.Add("MODIFY_DAT");
                    return 1;
            }
            return clsParameterSqlTool.s_lngQuery(strSql, out dt, p_strHjalririaID, strPatientID);
        }

        /// <summary>
        /// 检验报告设置为第三方(设置 4030)时的节点: 第三方的结果导入本院检验表, 与 flag 6 同一来源
        /// </summary>
        [AutoComplete]
        public long m_lngGet3rdLisInfo(string strPatientID, string p_strHjalririaID, out DataTable dt, int flag)
        {
            return m_mthLoadNodes2(strPatientID, p_strHjalririaID, out dt, flag);
        }

        /// <summary>
        /// 病人一段时间内的检验申请(日期为空时不限)
        /// </summary>
        [AutoComplete]
        public long m_mthGetTestApplyBill(string strRecipeID, string date1, string date2, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(c_strLisApplications + "and s.patientid_chr = ? and a.modify_dat >= ? and a.modify_dat < ? order by a.modify_dat desc",
                out dt, p_strHjalririaID, strRecipeID, s_dtmFrom(date1), s_dtmTo(date2));
        }

        /// <summary>
        /// 一份门诊病历及其病人、科室、医生、卡号
        /// </summary>
        [AutoComplete]
        public long m_mthGetCaseHistoryInfo2(string strCaseID, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.casehisid_chr, c.registerid_chr, c.recorddate_dat, c.aidcheck_vchr, c.anaphylaxis_vchr, c.diag_vchr, c.diag2_vchr, c.diagcurr_vchr,
       c.diaghis_vchr, c.diagmain_vchr, c.bodycheck_vchr, c.remark_vchr, c.treatment_vchr, c.prihis_vchr, c.parcasehisid_chr, c.caldept_vchr, c.brmb_vchr, c.brhx_vchr,
       c.brtz_vchr, c.temperature_chr, c.pressure_chr, c.suger_chr, p.lastname_vchr as patientname, p.sex_chr, p.birth_dat, p.homephone_vchr, p.homeaddress_vchr,
       (select min(pc.patientcardid_chr) from t_bse_patientcard pc where pc.patientid_chr = c.patientid_chr and pc.status_int = 1) as patientcardid_chr,
       d.deptname_vchr, e.lastname_vchr
  from t_opr_outpatientcasehis c
  join t_bse_patient p on p.patientid_chr = c.patientid_chr
  left join t_bse_deptdesc d on d.deptid_chr = c.diagdept_chr
  left join t_bse_employee e on e.empid_chr = c.diagdr_chr
 where c.casehisid_chr = ? and c.hjalririaid_chr = ?", out dt, strCaseID, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的门诊挂号(就诊记录的打印内容)
        /// </summary>
        [AutoComplete]
        public long m_mthGetRegisterInfo(string strPatientID, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.registerno_chr, r.registerdate_dat, d.deptname_vchr, e.lastname_vchr as doctorname, r.registerpay_mny, r.diagpay_mny, r.flag_int
  from t_opr_patientregister r
  left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr
  left join t_bse_employee e on e.empid_chr = r.diagdoctor_chr
 where r.patientid_chr = ? and r.hjalririaid_chr = ? order by r.registerdate_dat desc", out dt, strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的就诊次数与首末次就诊日期
        /// </summary>
        [AutoComplete]
        public long m_mthGetPatientSeeDocTimes(string strPatientID, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select count(*) as times, min(registerdate_dat) as firstdate, max(registerdate_dat) as lastdate
  from t_opr_patientregister where patientid_chr = ? and hjalririaid_chr = ?", out dt, strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 病人的门诊处方
        /// </summary>
        [AutoComplete]
        public long m_mthGetRecipeInfo2(string ID, string p_strHjalririaID, out DataTable dt)
        {
            return m_mthGetRecipeByPatientID(ID, null, null, p_strHjalririaID, out dt);
        }

        /// <summary>
        /// 病人一段时间内的门诊处方(日期为空时不限)
        /// </summary>
        [AutoComplete]
        public long m_mthGetRecipeByPatientID(string strPatientID, string date1, string date2, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.outpatrecipeid_chr, r.registerid_chr, r.casehisid_chr, r.recorddate_dat, r.createdate_dat, r.pstauts_int, d.deptname_vchr, e.lastname_vchr as doctorname
  from t_opr_outpatientrecipe r
  left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr
  left join t_bse_employee e on e.empid_chr = r.diagdr_chr
 where r.patientid_chr = ? and r.hjalririaid_chr = ? and r.recorddate_dat >= ? and r.recorddate_dat < ? order by r.recorddate_dat desc",
                out dt, strPatientID, p_strHjalririaID, s_dtmFrom(date1), s_dtmTo(date2));
        }

        /// <summary>
        /// 病人一段时间内的住院费用
        /// </summary>
        [AutoComplete]
        public long m_mthGetChargeInfo(string strPatientID, string date1, string date2, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.registerid_chr, c.chargeitemname_chr, c.spec_vchr, c.unit_vchr, c.unitprice_dec, c.amount_dec, c.totalmoney_dec, c.create_dat
  from t_opr_bih_patientcharge c
 where c.patientid_chr = ? and c.hjalririaid_chr = ? and c.create_dat >= ? and c.create_dat < ? order by c.create_dat",
                out dt, strPatientID, p_strHjalririaID, s_dtmFrom(date1), s_dtmTo(date2));
        }

        /// <summary>
        /// 病人一段时间内入院的住院记录
        /// </summary>
        [AutoComplete]
        public long m_mthInHjalririaInfo(string strPatientID, string date1, string date2, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, d.deptname_vchr, r.diagnose_vchr, r.pstatus_int
  from t_opr_bih_register r
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr
 where r.patientid_chr = ? and r.hjalririaid_chr = ? and r.status_int = 1 and r.inpatient_dat >= ? and r.inpatient_dat < ? order by r.inpatient_dat desc",
                out dt, strPatientID, p_strHjalririaID, s_dtmFrom(date1), s_dtmTo(date2));
        }

        /// <summary>
        /// 住院号的医嘱(医嘱执行单节点): CREATDATE, CREATOR_CHR
        /// </summary>
        [AutoComplete]
        public long m_mthGetOrderInfo(string strID, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.orderid_chr, o.name_vchr, o.createdate_dat as ""CREATDATE"", o.creator_chr as ""CREATOR_CHR""
  from t_opr_bih_order o
  join t_opr_bih_register r on r.registerid_chr = o.registerid_chr
 where r.inpatientid_chr = ? and o.hjalririaid_chr = ? order by o.createdate_dat", out dt, strID, p_strHjalririaID);
        }

        /// <summary>
        /// 一份检查报告的内容; 没有时 m_objItem 为 null
        /// </summary>
        [AutoComplete]
        public long m_mthGetPacsInfo(IPrincipal p_objPrincipal, string ID, string HjalririaName, string p_strHjalririaID, out clsImageReportPrintValue m_objItem)
        {
            m_objItem = null;
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select reportid, patientname, patientsex, patientage, patientid, inhjalririano, requestofficename, bedno, examinedate, examinename,
       clinicexamine, examinedesc, examineprompt, reportdoctorname, reportdate, aduitdoctorname, aduitdate, xrayno, mrino, ctno, order_no_chr, order_id_chr
  from imagereport where reportid = ? and hjalririaid_chr = ?", out dtb, ID, p_strHjalririaID);
            if (lngRes <= 0 || dtb.Rows.Count == 0)
            {
                return lngRes;
            }
            DataRow dr = dtb.Rows[0];
            m_objItem = new clsImageReportPrintValue();
            m_objItem.m_strReportID = dr["reportid"].ToString();
            m_objItem.m_strHjalririaName = HjalririaName;
            m_objItem.m_strReportTitle = dr["examinename"].ToString();
            m_objItem.m_strPatientName = dr["patientname"].ToString();
            m_objItem.m_strPatientSex = dr["patientsex"].ToString();
            m_objItem.m_strPatientAge = dr["patientage"].ToString();
            m_objItem.m_strPatientNO = dr["patientid"].ToString();
            m_objItem.m_strInHjalririaNO = dr["inhjalririano"].ToString();
            m_objItem.m_strOffice = dr["requestofficename"].ToString();
            m_objItem.m_strBedNO = dr["bedno"].ToString();
            m_objItem.m_strExamineDate = dr["examinedate"].ToString();
            m_objItem.m_strExamineName = dr["examinename"].ToString();
            m_objItem.m_strClinicDiagnose = dr["clinicexamine"].ToString();
            m_objItem.m_strExamineDesc = dr["examinedesc"].ToString();
            m_objItem.m_strExaminePrompt = dr["examineprompt"].ToString();
            m_objItem.m_strReportDoctor = dr["reportdoctorname"].ToString();
            m_objItem.m_strReportDate = dr["reportdate"].ToString();
            m_objItem.m_strConfirmDoctor = dr["aduitdoctorname"].ToString();
            m_objItem.m_strConfirmDate = dr["aduitdate"].ToString();
            m_objItem.m_strXRayNO = dr["xrayno"].ToString();
            m_objItem.m_strMRINO = dr["mrino"].ToString();
            m_objItem.m_strCTNO = dr["ctno"].ToString();
            m_objItem.m_strOrderNO = dr["order_no_chr"].ToString();
            m_objItem.m_strOrderID = dr["order_id_chr"].ToString();
            return 1;
        }

        private static DateTime s_dtmFrom(string p_strDate)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strDate, out dtm) ? dtm.Date : DateTime.MinValue.AddYears(1900);
        }

        /// <summary>
        /// 截止日期当天也算在内
        /// </summary>
        private static DateTime s_dtmTo(string p_strDate)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strDate, out dtm) ? dtm.Date.AddDays(1) : DateTime.MaxValue.AddYears(-7000);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Print.Tool.Svc
{
    /// <summary>
    /// 检验报告与条码打印的查询(255 Inf_clsLisReportPrintQuery_Serv): 报告类型 t_aid_lis_report_group, 报告单头(申请单、标本、报告、
    /// 科室与人员名称), 当前检验结果 t_opr_lis_check_result(按申请项目的打印顺序, 只取要打印的项目)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLisReportPrintQuery_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 报告单头: 一张申请单一行
        /// </summary>
        private const string c_strBaseInfoSelect = @"select a.application_id_chr, a.form_no_chr, a.summary_vchr as app_summary, a.app_samplestatus, a.check_content_vchr,
       s.patient_name_vchr, s.sex_chr, s.age_chr, s.birthday_dat as birth_dat, s.patient_type_chr, s.patientcardid_chr, s.inpatientid_chr,
       s.pepatientid_chr, s.bedno_chr, s.diagnose_vchr, s.sampling_date_dat, s.accept_dat, s.barcode_vchr, t.sample_type_desc_vchr,
       d.deptname_vchr as app_dept_name, e.lastname_vchr as applyer, nvl(p.report_group_id_chr, '0') as report_group_id_chr, p.report_dat,
       p.confirm_dat, o.lastname_vchr as reportor, c.lastname_vchr as confirmer, g.lastname_vchr as changename, p.summary_vchr,
       p.xml_summary_vchr, p.annotation_vchr, p.xml_annotation_vchr, p.status_int
  from t_opr_lis_application a
  join t_opr_lis_app_sample_relation r on r.application_id_chr = a.application_id_chr and r.hjalririaid_chr = a.hjalririaid_chr
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_lis_app_report p on p.application_id_chr = a.application_id_chr and p.hjalririaid_chr = a.hjalririaid_chr
  left join t_aid_lis_sampletype t on t.sample_type_id_chr = s.sample_type_id_chr and t.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = s.appl_deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = s.appl_empid_chr and e.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee o on o.empid_chr = p.reportor_id_chr and o.hjalririaid_chr = p.hjalririaid_chr
  left join t_bse_employee c on c.empid_chr = p.confirmer_id_chr and c.hjalririaid_chr = p.hjalririaid_chr
  left join t_bse_employee g on g.empid_chr = p.operator_id_chr and g.hjalririaid_chr = p.hjalririaid_chr
 where a.hjalririaid_chr = ?";

        /// <summary>
        /// 当前检验结果(要打印的项目)
        /// </summary>
        private const string c_strResultSelect = @"select r.application_id_chr, r.apply_unit_id_chr, r.check_item_id_chr, r.check_item_name_vchr, r.check_item_english_name_vchr,
       r.result_vchr, r.result2_vchr, r.unit_vchr, r.refrange_vchr, r.abnormal_flag_chr, r.resulttype_chr, r.graph_format_name_vchr, cast(null as bytea) as graph_img,
       r.test_methods_vchr as checkmethod_name_vchr, e.unit_print_seq_int, e.item_print_seq_int
  from t_opr_lis_check_result r
  join t_opr_lis_app_check_item e on e.application_id_chr = r.application_id_chr and e.apply_unit_id_chr = r.apply_unit_id_chr
                                 and e.check_item_id_chr = r.check_item_id_chr and e.hjalririaid_chr = r.hjalririaid_chr
 where r.application_id_chr = ? and r.hjalririaid_chr = ? and r.status_int = 1 and nvl(e.is_print_chr, '1') = '1'";

        /// <summary>
        /// 在用的报告类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportGroupList(string p_strHjalririaID, out clsLisReportGroupInfo_VO[] p_objReportGroupArr)
        {
            p_objReportGroupArr = null;
            DataTable dtbGroup;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select * from t_aid_lis_report_group where hjalririaid_chr = ? and status_int = 0 order by report_group_id_chr", out dtbGroup, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsLisReportGroupInfo_VO> lstGroup = new List<clsLisReportGroupInfo_VO>();
                foreach (DataRow dr in dtbGroup.Rows)
                {
                    clsLisReportGroupInfo_VO objGroup = new clsLisReportGroupInfo_VO();
                    objGroup.m_strREPORT_GROUP_ID_CHR = dr["report_group_id_chr"].ToString().Trim();
                    objGroup.m_strREPORT_GROUP_NAME_VCHR = dr["report_group_name_vchr"].ToString().Trim();
                    objGroup.m_strPRINT_TITLE_VCHR = dr["print_title_vchr"].ToString().Trim();
                    objGroup.m_strPRINTDLL_VCHR = dr["printdll_vchr"].ToString().Trim();
                    objGroup.m_strPRINTCLASS_VCHR = dr["printclass_vchr"].ToString().Trim();
                    objGroup.m_strUSEDDATAWINDOW_CHR = dr["useddatawindow_chr"].ToString().Trim();
                    objGroup.m_strISDEFAULT_GROUP_CHR = dr["isdefault_group_chr"].ToString().Trim();
                    objGroup.m_dblPAPERWIDTH_INT = Convert.ToDouble(dr["paperwidth_int"]);
                    objGroup.m_dblPAPERHEIGHT_INT = Convert.ToDouble(dr["paperheight_int"]);
                    objGroup.m_dblLEFTMARGIN_INT = Convert.ToDouble(dr["leftmargin_int"]);
                    objGroup.m_dblRIGHTMARGIN_INT = Convert.ToDouble(dr["rightmargin_int"]);
                    objGroup.m_dblTOLMARGIN_INT = Convert.ToDouble(dr["tolmargin_int"]);
                    objGroup.m_dblBOTTOMMARGIN_INT = Convert.ToDouble(dr["bottommargin_int"]);
                    objGroup.m_strReportTitleFont = dr["reporttitlefont_vchr"].ToString().Trim();
                    objGroup.m_strElmentTitleFont = dr["elmenttitlefont_vchr"].ToString().Trim();
                    objGroup.m_strElmentFont = dr["elmentfont_vchr"].ToString().Trim();
                    objGroup.m_strItemTitleFont = dr["itemtitlefont_vchr"].ToString().Trim();
                    objGroup.m_strItemFont = dr["itemfont_vchr"].ToString().Trim();
                    objGroup.m_intImgCountByRow = Convert.ToInt32(dr["imgcountbyrow_int"]);
                    lstGroup.Add(objGroup);
                }
                p_objReportGroupArr = lstGroup.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 报告单头; p_blnConfirmed 时只取已审核的报告
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisReportPrintInfo(string p_strApplication, bool p_blnConfirmed, string p_strHjalririaID, out DataTable p_dtReportInfo)
        {
            return clsParameterSqlTool.s_lngQuery(c_strBaseInfoSelect + " and a.application_id_chr = ?" + (p_blnConfirmed ? " and p.status_int = 3" : ""), out p_dtReportInfo, p_strHjalririaID, p_strApplication);
        }

        [AutoComplete]
        public long m_lngGetLisResultPrintInfo(string p_strApplicationID, bool p_blnConfirmed, string p_strHjalririaID, out DataTable p_dtCheckResult)
        {
            return m_lngGetLisResultPrintInfoByAppUnitID(p_strApplicationID, null, p_blnConfirmed, null, p_strHjalririaID, out p_dtCheckResult);
        }

        /// <summary>
        /// 报告类型的结果查询(p_strSQLCheckResult)不执行: 结果都按本类的查询取
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisResultPrintInfo(string p_strApplicationID, bool p_blnConfirmed, string p_strSQLCheckResult, string p_strHjalririaID, out DataTable p_dtCheckResult)
        {
            return m_lngGetLisResultPrintInfoByAppUnitID(p_strApplicationID, null, p_blnConfirmed, p_strSQLCheckResult, p_strHjalririaID, out p_dtCheckResult);
        }

        [AutoComplete]
        public long m_lngGetLisResultPrintInfoByAppUnitID(string p_strApplicationID, string p_strAppUnitID, bool p_blnConfirmed, string p_strHjalririaID, out DataTable p_dtCheckResult)
        {
            return m_lngGetLisResultPrintInfoByAppUnitID(p_strApplicationID, p_strAppUnitID, p_blnConfirmed, null, p_strHjalririaID, out p_dtCheckResult);
        }

        /// <summary>
        /// 一张申请单(或其一个申请单元)的当前结果
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisResultPrintInfoByAppUnitID(string p_strApplicationID, string p_strAppUnitID, bool p_blnConfirmed, string p_strSQLCheckResult, string p_strHjalririaID, out DataTable p_dtCheckResult)
        {
            string strOrder = " order by e.unit_print_seq_int, e.item_print_seq_int";
            if (string.IsNullOrEmpty(p_strAppUnitID))
            {
                return clsParameterSqlTool.s_lngQuery(c_strResultSelect + strOrder, out p_dtCheckResult, p_strApplicationID, p_strHjalririaID);
            }
            return clsParameterSqlTool.s_lngQuery(c_strResultSelect + " and r.apply_unit_id_chr = ?" + strOrder, out p_dtCheckResult, p_strApplicationID, p_strHjalririaID, p_strAppUnitID);
        }

        /// <summary>
        /// 条码打印内容: 标本所在申请单
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplicationReportInfoBySampleID(string p_strSampleID, string p_strHjalririaID, out clsLisApplyReportInfo_VO p_objResult)
        {
            return m_lngGetApplyReportInfo("s.sample_id_chr", p_strSampleID, p_strHjalririaID, out p_objResult);
        }

        [AutoComplete]
        public long m_lngGetApplicationReportInfoByApplicationID(string p_strApplicationID, string p_strHjalririaID, out clsLisApplyReportInfo_VO p_objResult)
        {
            return m_lngGetApplyReportInfo("a.application_id_chr", p_strApplicationID, p_strHjalririaID, out p_objResult);
        }

        private static long m_lngGetApplyReportInfo(string p_strKeyColumn, string p_strKey, string p_strHjalririaID, out clsLisApplyReportInfo_VO p_objResult)
        {
            p_objResult = null;
            DataTable dtbInfo;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.application_id_chr, a.charge_status_int, a.charge_info_vchr, a.printed_num, a.printed_date, s.sample_id_chr,
       s.patientcardid_chr, s.inpatientid_chr, s.patient_name_vchr, s.sex_chr, s.age_chr, s.birthday_dat, s.agereference_dat, s.patient_type_chr,
       s.bedno_chr, s.check_content_vchr, s.diagnose_vchr, s.barcode_vchr, s.emergency_int, s.sampling_date_dat, s.appl_dat,
       t.sample_type_desc_vchr, d.deptname_vchr, e.lastname_vchr as applyer, c.lastname_vchr as collector
  from t_opr_lis_application a
  join t_opr_lis_app_sample_relation r on r.application_id_chr = a.application_id_chr and r.hjalririaid_chr = a.hjalririaid_chr
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
  left join t_aid_lis_sampletype t on t.sample_type_id_chr = s.sample_type_id_chr and t.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = s.appl_deptid_chr and d.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = s.appl_empid_chr and e.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_employee c on c.empid_chr = s.collector_id_chr and c.hjalririaid_chr = s.hjalririaid_chr
 where a.hjalririaid_chr = ? and " + p_strKeyColumn + " = ?", out dtbInfo, p_strHjalririaID, p_strKey);
            if (lngRes > 0 && dtbInfo.Rows.Count > 0)
            {
                DataRow dr = dtbInfo.Rows[0];
                clsLisApplyReportInfo_VO objInfo = new clsLisApplyReportInfo_VO();
                objInfo.m_strApplicationNO = dr["application_id_chr"].ToString().Trim();
                objInfo.m_strSampleID = dr["sample_id_chr"].ToString().Trim();
                objInfo.m_strChargeState = dr["charge_status_int"].ToString();
                objInfo.m_strOutPatientNO = dr["patientcardid_chr"].ToString().Trim();
                objInfo.m_strPatientInHjalririaNO = dr["inpatientid_chr"].ToString().Trim();
                objInfo.m_strPatientName = dr["patient_name_vchr"].ToString().Trim();
                objInfo.m_strSex = dr["sex_chr"].ToString().Trim();
                objInfo.m_strAge = dr["age_chr"].ToString().Trim();
                objInfo.m_strBirthday = s_strDate(dr["birthday_dat"]);
                objInfo.m_strRefenceDay = s_strDate(dr["agereference_dat"]);
                objInfo.m_strPatientType = dr["patient_type_chr"].ToString().Trim();
                objInfo.m_strSampleType = dr["sample_type_desc_vchr"].ToString().Trim();
                objInfo.m_strCollector = dr["collector"].ToString().Trim();
                objInfo.m_strCollectDat = s_strDate(dr["sampling_date_dat"]);
                objInfo.m_strApplyer = dr["applyer"].ToString().Trim();
                objInfo.m_strApplyDat = s_strDate(dr["appl_dat"]);
                objInfo.m_strApplyDept = dr["deptname_vchr"].ToString().Trim();
                objInfo.m_strBedNO = dr["bedno_chr"].ToString().Trim();
                objInfo.m_strCheckContent = dr["check_content_vchr"].ToString().Trim();
                objInfo.m_strChargeInfo = dr["charge_info_vchr"].ToString().Trim();
                objInfo.m_strDiagnose = dr["diagnose_vchr"].ToString().Trim();
                objInfo.m_intPRINTED_NUM = dr["printed_num"] == DBNull.Value ? 0 : Convert.ToInt32(dr["printed_num"]);
                objInfo.m_dtPRINTED_DATE = dr["printed_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["printed_date"]);
                objInfo.m_strBarCode = dr["barcode_vchr"].ToString().Trim();
                objInfo.m_strEmergency = dr["emergency_int"].ToString();
                p_objResult = objInfo;
            }
            return lngRes;
        }

        private static string s_strDate(object p_objDate)
        {
            return p_objDate == DBNull.Value ? "" : Convert.ToDateTime(p_objDate).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// LIS_MID(设置 4030 为 1): 外部 LIS 写入中间表 t_mid_lis_appinfo 的报告单头, 列同 c_strBaseInfoSelect; p_blnConfirmd 时只取已审核的
        /// </summary>
        [AutoComplete]
        public long m_lngGetMidLisReportPrintInfo(string p_strApplicationID, bool p_blnConfirmd, string p_strHjalririaID, out DataTable p_dtReportInfo)
        {
            return clsParameterSqlTool.s_lngQuery(@"select m.application_id_chr, cast(null as varchar) as form_no_chr, cast(null as varchar) as app_summary,
       m.samplestate_vchr as app_samplestatus, m.checkcontent as check_content_vchr, m.patient_name_vchr, m.sex_chr, m.age_chr, cast(null as timestamp) as birth_dat,
       cast(null as varchar) as patient_type_chr, m.patientcardid_chr, m.inpatientid_chr, m.pepatient as pepatientid_chr, m.bedno_chr, cast(null as varchar) as diagnose_vchr,
       cast(null as timestamp) as sampling_date_dat, cast(null as timestamp) as accept_dat, cast(null as varchar) as barcode_vchr, m.sampletype as sample_type_desc_vchr,
       d.deptname_vchr as app_dept_name, e.lastname_vchr as applyer, '0' as report_group_id_chr, m.report_dat, m.confirm_dat, m.reportor_vchr as reportor,
       m.confirmer_vchr as confirmer, cast(null as varchar) as changename, m.summary_vchr, cast(null as varchar) as xml_summary_vchr, cast(null as varchar) as annotation_vchr,
       cast(null as varchar) as xml_annotation_vchr, m.status_int
  from t_mid_lis_appinfo m
  left join t_bse_deptdesc d on d.deptid_chr = m.appl_dept and d.hjalririaid_chr = ?
  left join t_bse_employee e on e.empid_chr = m.appl_emp and e.hjalririaid_chr = ?
 where m.application_id_chr = ? and nvl(m.status_int, 1) > 0 and (? = 0 or m.confirm_dat is not null)", out p_dtReportInfo,
                p_strHjalririaID, p_strHjalririaID, p_strApplicationID, p_blnConfirmd ? 1 : 0);
        }

        /// <summary>
        /// LIS_MID: 外部 LIS 写入 t_mid_lis_result 的结果, 列同 c_strResultSelect
        /// </summary>
        [AutoComplete]
        public long m_lngGetMidLisResultPrintInfo(string p_strApplicationID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select application_id_chr, apply_unit_id_chr, check_item_id_chr, check_item_name_vchr, check_item_english_name_vchr,
       result_vchr, cast(null as varchar) as result2_vchr, unit_vchr, refrange_vchr, abnormal_flag_chr, '0' as resulttype_chr, cast(null as varchar) as graph_format_name_vchr,
       cast(null as bytea) as graph_img, cast(null as varchar) as checkmethod_name_vchr, 0 as unit_print_seq_int, print_seq_int as item_print_seq_int
  from t_mid_lis_result where application_id_chr = ? order by print_seq_int, check_item_id_chr", out p_dtResult, p_strApplicationID);
        }
    }

    /// <summary>
    /// 报告打印标记(255 Inf_clsLisReportPrint_Serv)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsLisReportPrint_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 报告已打印: 打印次数加一, 记打印时间
        /// </summary>
        [AutoComplete]
        public long m_lngWriteReportPrintState(string p_strAPPLICATION_ID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_app_report set report_print_chr = nvl(report_print_chr, 0) + 1, report_print_dat = localtimestamp
 where application_id_chr = ? and hjalririaid_chr = ?", p_strAPPLICATION_ID, p_strHjalririaID);
        }
    }
}

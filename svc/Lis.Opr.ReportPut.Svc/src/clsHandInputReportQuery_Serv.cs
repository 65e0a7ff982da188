using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Svc
{
    /// <summary>
    /// 手工录入报告的查询(253 frmHandInputReport): 已核收的申请单 t_opr_lis_application / t_opr_lis_sample / t_opr_lis_app_report,
    /// 申请项目 t_opr_lis_app_check_item 及其检验结果 t_opr_lis_check_result, 检验项目字典 t_bse_lis_check_item,
    /// 申请单与仪器样本 t_opr_lis_device_relation, 仪器结果 lis_device_test_result(经 t_bse_lis_device_check_item 对到检验项目)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHandInputReportQuery_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 申请单的检验项目及其当前结果(status_int = 1);结果表的列也是界面结果表的列
        /// </summary>
        private const string c_strResultSelect = @"select e.application_id_chr, e.apply_unit_id_chr, e.check_item_id_chr,
       nvl(r.check_item_name_vchr, d.check_item_name_vchr) as check_item_name_vchr,
       nvl(r.check_item_english_name_vchr, d.check_item_english_name_vchr) as check_item_english_name_vchr,
       r.result_vchr, r.result2_vchr, r.raw_result_vchr, nvl(r.unit_vchr, d.unit_vchr) as item_unit_chr,
       nvl(r.refrange_vchr, d.ref_value_range_vchr) as refrange_vchr, nvl(r.min_val_dec, d.min_val_dec) as min_val_dec,
       nvl(r.max_val_dec, d.max_val_dec) as max_val_dec, r.abnormal_flag_chr, nvl(r.resulttype_chr, d.resulttype_chr) as resulttype_chr, r.deviceid_chr,
       r.device_check_item_name_vchr, nvl(r.is_graph_result_num, 0) as is_graph_result_num, r.graph_format_name_vchr,
       cast(null as bytea) as graph_img, cast(null as numeric) as idxgraph_int, r.idx_int, r.test_methods_vchr,
       e.unit_print_seq_int, e.item_print_seq_int, u.apply_unit_name_vchr, u.sample_type_id_chr, '0' as report_group_id_chr,
       d.check_category_id_chr, d.is_age_related_chr, d.is_sex_related_chr, d.is_sample_related_chr, d.is_time_related_chr,
       d.min_val_dec as def_min_val_dec, d.max_val_dec as def_max_val_dec, d.ref_value_range_vchr as def_refrange_vchr,
       d.alarm_up_val_vchr, d.alarm_low_val_vchr, d.is_calculated_chr, d.formula_vchr,
       cast(null as varchar) as eff_caculate_id_chr, cast(null as varchar) as decimalpoint, cast(null as varchar) as alert_flag,
       d.rptno_chr, '0' as modify_flag, '0' as new_result, 0 as invisible, '0' as result_few
  from t_opr_lis_app_check_item e
  left join t_opr_lis_check_result r on r.application_id_chr = e.application_id_chr and r.apply_unit_id_chr = e.apply_unit_id_chr
                                    and r.check_item_id_chr = e.check_item_id_chr and r.hjalririaid_chr = e.hjalririaid_chr and r.status_int = 1
  left join t_bse_lis_check_item d on d.check_item_id_chr = e.check_item_id_chr and d.hjalririaid_chr = e.hjalririaid_chr
  left join t_aid_lis_apply_unit u on u.apply_unit_id_chr = e.apply_unit_id_chr and u.hjalririaid_chr = e.hjalririaid_chr
 where e.application_id_chr = ?
   and e.hjalririaid_chr = ?";

        /// <summary>
        /// 已核收(有核收时间)的有效申请单及其标本、报告
        /// </summary>
        internal const string c_strAppSelect = @"select a.application_id_chr, a.oringin_dat, a.modify_dat, a.operator_id_chr, a.form_no_chr, a.emergency_int,
       a.check_content_vchr, a.charge_info_vchr, a.orderunitrelation_vchr, a.sample_type_id_chr, a.app_samplestatus, a.summary_vchr,
       a.printed_num, a.printed_date, a.pstatus_int, a.charge_status_int, s.sample_id_chr, s.barcode_vchr, s.patientid_chr, s.patientcardid_chr,
       s.inpatientid_chr, s.patient_name_vchr, s.sex_chr, s.age_chr, s.birthday_dat, s.agereference_dat, s.patient_type_chr, s.bedno_chr,
       s.diagnose_vchr, s.appl_dat, s.appl_empid_chr, s.appl_deptid_chr, s.collector_id_chr, s.sampling_date_dat, s.acceptor_id_chr,
       s.accept_dat, s.special_int, s.form_int, s.status_int as sample_status_int, s.check_no_chr, e.lastname_vchr as appl_emp_name,
       p.report_group_id_chr, p.modify_dat as report_modify_dat, p.operator_id_chr as report_operator_id_chr, p.reportor_id_chr,
       p.report_dat, p.confirmer_id_chr, p.confirm_dat, p.summary_vchr as report_summary_vchr, p.xml_summary_vchr, p.annotation_vchr,
       p.xml_annotation_vchr, p.report_print_chr, p.report_print_dat, nvl(p.status_int, 1) as report_status_int, p.custom_group_id_chr
  from t_opr_lis_application a
  join t_opr_lis_app_sample_relation r on r.application_id_chr = a.application_id_chr and r.hjalririaid_chr = a.hjalririaid_chr
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_lis_app_report p on p.application_id_chr = a.application_id_chr and p.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = s.appl_empid_chr and e.hjalririaid_chr = s.hjalririaid_chr
 where a.hjalririaid_chr = ?
   and a.pstatus_int > 0
   and s.status_int > 0 and s.accept_dat is not null";

        /// <summary>
        /// 取一张申请单的检验项目及当前检验结果; 申请单号为空时返回空表(界面用其列结构)。
        /// p_strOringinDate 与 p_blnRealResult 不参与查询
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckResultTable(string p_strAppID, string p_strOringinDate, bool p_blnRealResult, string p_strHjalririaID, out DataTable p_dtbResultList)
        {
            return clsParameterSqlTool.s_lngQuery(c_strResultSelect + " order by e.unit_print_seq_int, e.item_print_seq_int", out p_dtbResultList, p_strAppID, p_strHjalririaID);
        }

        /// <summary>
        /// 按核收日期及条码、卡号、住院号、检验号、申请科室、审核者、检验类别、申请单元查已核收的申请单
        /// </summary>
        [AutoComplete]
        public long m_lngGetAppInfoByCondition(string p_strHjalririaID, string p_strCustomGroupID, clsLISApplicationSchVO p_objSchVO, bool p_blnAssociated, out clsLisApplLight_VO[] p_objAppVOArr)
        {
            return m_lngGetAppInfoByCondition_Ext(p_strHjalririaID, p_strCustomGroupID, p_objSchVO, p_blnAssociated, null, null, out p_objAppVOArr);
        }

        /// <summary>
        /// 同 m_lngGetAppInfoByCondition; 仪器核收时: 有条码时查该条码的申请单(将要绑定到仪器), 否则查已绑定到该仪器的申请单
        /// </summary>
        [AutoComplete]
        public long m_lngGetAppInfoByCondition_Ext(string p_strHjalririaID, string p_strCustomGroupID, clsLISApplicationSchVO p_objSchVO, bool p_blnAssociated, string p_strDeviceid, string p_strBarCode, out clsLisApplLight_VO[] p_objAppVOArr)
        {
            clsLISApplicationSchVO q = p_objSchVO;
            List<object> lstParm = new List<object> { p_strHjalririaID, Convert.ToDateTime(q.m_strConfirmedDateBegin), Convert.ToDateTime(q.m_strConfirmedDateEnd) };
            StringBuilder sbSql = new StringBuilder(c_strAppSelect + " and s.accept_dat between ? and ?");
            string[,] strFilterArr = { { q.m_strBarCode, " and s.barcode_vchr = ?" }, { q.m_strPatientCardNO, " and s.patientcardid_chr = ?" },
                { q.m_strInhospNO, " and s.inpatientid_chr = ?" }, { q.m_strPatientCheckNO, " and s.check_no_chr = ?" },
                { q.m_strAppDept, " and s.appl_deptid_chr = ?" }, { q.m_strAuditDoctor, " and p.confirmer_id_chr = ?" },
                { q.m_strAppCategory, @" and exists (select 1 from t_opr_lis_app_check_item i
   join t_bse_lis_check_item c on c.check_item_id_chr = i.check_item_id_chr and c.hjalririaid_chr = i.hjalririaid_chr
  where i.application_id_chr = a.application_id_chr and i.hjalririaid_chr = a.hjalririaid_chr and c.check_category_id_chr = ?)" },
                { string.IsNullOrEmpty(p_strBarCode) ? p_strDeviceid : null, " and exists (select 1 from t_opr_lis_device_relation v where v.application_id_chr = a.application_id_chr and v.hjalririaid_chr = a.hjalririaid_chr and v.status_int = 1 and v.deviceid_chr = ?)" },
                { p_strBarCode, " and s.barcode_vchr = ?" } };
            for (int i = 0; i < strFilterArr.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(strFilterArr[i, 0]))
                {
                    sbSql.Append(strFilterArr[i, 1]);
                    lstParm.Add(strFilterArr[i, 0]);
                }
            }
            if (q.m_strApplyUnitIDArr != null && q.m_strApplyUnitIDArr.Length > 0)
            {
                sbSql.Append(" and exists (select 1 from t_opr_lis_app_apply_unit w where w.application_id_chr = a.application_id_chr and w.hjalririaid_chr = a.hjalririaid_chr and w.apply_unit_id_chr in (?" + new StringBuilder().Insert(0, ", ?", q.m_strApplyUnitIDArr.Length - 1) + "))");
                lstParm.AddRange(q.m_strApplyUnitIDArr);
            }
            return m_lngGetAppLight(sbSql.ToString() + " order by s.check_no_chr, s.accept_dat", lstParm.ToArray(), out p_objAppVOArr);
        }

        /// <summary>
        /// 按条码查已核收的申请单; p_strOtherCheckContent 为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetAppInfoByBarCode(string p_strCustomGroupID, string p_strBarCode, string p_strHjalririaID, out clsLisApplLight_VO[] p_objAppVOArr, out string p_strOtherCheckContent)
        {
            p_strOtherCheckContent = null;
            return m_lngGetAppLight(c_strAppSelect + " and s.barcode_vchr = ? order by s.accept_dat", new object[] { p_strHjalririaID, p_strBarCode }, out p_objAppVOArr);
        }

        private static long m_lngGetAppLight(string p_strSql, object[] p_objParmArr, out clsLisApplLight_VO[] p_objAppVOArr)
        {
            p_objAppVOArr = null;
            DataTable dtbApp;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbApp, p_objParmArr);
            if (lngRes > 0)
            {
                List<clsLisApplLight_VO> lstApp = new List<clsLisApplLight_VO>();
                foreach (DataRow dr in dtbApp.Rows)
                {
                    clsLisApplLight_VO objApp = new clsLisApplLight_VO();
                    objApp.m_strApplicationID = dr["application_id_chr"].ToString().Trim();
                    objApp.m_strOriginDate = s_strDate(dr["oringin_dat"]);
                    objApp.m_strForm_no_chr = dr["check_no_chr"] == DBNull.Value ? dr["form_no_chr"].ToString().Trim() : dr["check_no_chr"].ToString().Trim();
                    objApp.m_strCheckContent = dr["check_content_vchr"].ToString().Trim();
                    objApp.m_enuReportStatus = (LisReportStatus)Convert.ToInt32(dr["report_status_int"]);
                    objApp.m_intReportPrint = dr["report_print_chr"] == DBNull.Value ? 0 : Convert.ToInt32(dr["report_print_chr"]);
                    objApp.m_strSampleID = dr["sample_id_chr"].ToString().Trim();
                    objApp.m_strBarCode = dr["barcode_vchr"].ToString().Trim();
                    objApp.m_strPatientID = dr["patientid_chr"].ToString().Trim();
                    objApp.m_strPatientName = dr["patient_name_vchr"].ToString().Trim();
                    objApp.m_strAppAcceptDate = s_strDate(dr["accept_dat"]);
                    objApp.m_strAppFrom = dr["patient_type_chr"].ToString().Trim();
                    lstApp.Add(objApp);
                }
                p_objAppVOArr = lstApp.ToArray();
            }
            return lngRes;
        }

        internal static string s_strDate(object p_objDate)
        {
            return p_objDate == DBNull.Value ? "" : Convert.ToDateTime(p_objDate).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 一张申请单的申请、标本、报告、申请单元、仪器对应与检验结果
        /// </summary>
        [AutoComplete]
        public long m_lngGetLISInfoByApplicationID(string p_strApplicationID, string p_strOringinDate, string p_strHjalririaID, out clsLISOprInof_VO p_objLISOprInfoVO)
        {
            p_objLISOprInfoVO = null;
            DataTable dtbApp;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strAppSelect.Replace("and s.status_int > 0 and s.accept_dat is not null", "") + " and a.application_id_chr = ?", out dtbApp, p_strHjalririaID, p_strApplicationID);
            if (lngRes <= 0 || dtbApp.Rows.Count == 0)
            {
                return lngRes;
            }
            DataRow dr = dtbApp.Rows[0];
            clsLISOprInof_VO objInfo = new clsLISOprInof_VO();
            clsLISAppInfo_VO objApp = new clsLISAppInfo_VO();
            objApp.m_strAPPLICATION_ID_CHR = p_strApplicationID;
            objApp.m_strModify_DAT = s_strDate(dr["modify_dat"]);
            objApp.m_strOPERATOR_ID_CHR = dr["operator_id_chr"].ToString().Trim();
            objApp.m_strORINGIN_DAT = s_strDate(dr["oringin_dat"]);
            objApp.m_strFORM_NO_CHR = dr["form_no_chr"].ToString().Trim();
            objApp.m_intEMERGENCY_INT = Convert.ToInt32(dr["emergency_int"]);
            objApp.m_strCHECK_CONTENT_VCHR = dr["check_content_vchr"].ToString().Trim();
            objApp.m_strChargeInfo = dr["charge_info_vchr"].ToString().Trim();
            objApp.m_strORDERUNITRELATION_VCHR = dr["orderunitrelation_vchr"].ToString().Trim();
            objApp.m_strSAMPLE_TYPE_ID_CHR = dr["sample_type_id_chr"].ToString().Trim();
            objApp.m_strAPP_SAMPLESTATUS = dr["app_samplestatus"].ToString().Trim();
            objApp.m_strSUMMARY_VCHR = dr["summary_vchr"].ToString().Trim();
            objApp.m_intPRINTED_NUM = dr["printed_num"] == DBNull.Value ? 0 : Convert.ToInt32(dr["printed_num"]);
            objApp.m_strApp_PRINTED_DATE = s_strDate(dr["printed_date"]);
            objApp.m_enuAppStatus = (LisAppStatus)Convert.ToInt32(dr["pstatus_int"]);
            objApp.m_strHjalririaID = p_strHjalririaID;
            objInfo.m_objAppInfo = objApp;

            clsLISSampleInfo_VO objSample = new clsLISSampleInfo_VO();
            objSample.m_strSAMPLE_ID_CHR = dr["sample_id_chr"].ToString().Trim();
            objSample.m_strBARCODE_VCHR = dr["barcode_vchr"].ToString().Trim();
            objSample.m_strSAMPLE_TYPE_ID_CHR = objApp.m_strSAMPLE_TYPE_ID_CHR;
            objSample.m_strPATIENTID_CHR = dr["patientid_chr"].ToString().Trim();
            objSample.m_strPATIENTCARDID_CHR = dr["patientcardid_chr"].ToString().Trim();
            objSample.m_strINPATIENTID_CHR = dr["inpatientid_chr"].ToString().Trim();
            objSample.m_strPATIENT_NAME_VCHR = dr["patient_name_vchr"].ToString().Trim();
            objSample.m_strSEX_CHR = dr["sex_chr"].ToString().Trim();
            objSample.m_strAGE_CHR = dr["age_chr"].ToString().Trim();
            objSample.m_strBirthDate = s_strDate(dr["birthday_dat"]);
            objSample.m_strAgeReferenceDate = s_strDate(dr["agereference_dat"]);
            int intType;
            int.TryParse(dr["patient_type_chr"].ToString(), out intType);
            objSample.m_enuPatientType = (LisPatientType)intType;
            objSample.m_strBEDNO_CHR = dr["bedno_chr"].ToString().Trim();
            objSample.m_strDIAGNOSE_VCHR = dr["diagnose_vchr"].ToString().Trim();
            objSample.m_strAPPL_DAT = s_strDate(dr["appl_dat"]);
            objSample.m_strAPPL_EMPID_CHR = dr["appl_empid_chr"].ToString().Trim();
            objSample.m_strAPPL_DEPTID_CHR = dr["appl_deptid_chr"].ToString().Trim();
            objSample.m_strCOLLECTOR_ID_CHR = dr["collector_id_chr"].ToString().Trim();
            objSample.m_strSAMPLING_DATE_DAT = s_strDate(dr["sampling_date_dat"]);
            objSample.m_strACCEPTOR_ID_CHR = dr["acceptor_id_chr"].ToString().Trim();
            objSample.m_strACCEPT_DAT = s_strDate(dr["accept_dat"]);
            objSample.m_intEMERGENCY_INT = objApp.m_intEMERGENCY_INT;
            objSample.m_intSPECIAL_INT = dr["special_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["special_int"]);
            objSample.m_intFORM_INT = dr["form_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["form_int"]);
            objSample.m_enuSampleStatus = (LisSampleStatus)Convert.ToInt32(dr["sample_status_int"]);
            objSample.m_strHjalririaID = p_strHjalririaID;
            objInfo.m_objSampleInfo = objSample;
            objInfo.m_strAppDoctorTrueName = dr["appl_emp_name"].ToString().Trim();
            objInfo.m_intChargeState = dr["charge_status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["charge_status_int"]);

            clsLISAppReportInfo_VO objReport = new clsLISAppReportInfo_VO();
            objReport.m_strAPPLICATION_ID_CHR = p_strApplicationID;
            objReport.m_strREPORT_GROUP_ID_CHR = dr["report_group_id_chr"] == DBNull.Value ? "0" : dr["report_group_id_chr"].ToString().Trim();
            objReport.m_strMODIFY_DAT = s_strDate(dr["report_modify_dat"]);
            objReport.m_strOPERATOR_ID_CHR = dr["report_operator_id_chr"].ToString().Trim();
            objReport.m_strREPORTOR_ID_CHR = dr["reportor_id_chr"].ToString().Trim();
            objReport.m_strREPORT_DAT = s_strDate(dr["report_dat"]);
            objReport.m_strCONFIRMER_ID_CHR = dr["confirmer_id_chr"].ToString().Trim();
            objReport.m_strCONFIRM_DAT = s_strDate(dr["confirm_dat"]);
            objReport.m_strSUMMARY_VCHR = dr["report_summary_vchr"].ToString();
            objReport.m_strXML_SUMMARY_VCHR = dr["xml_summary_vchr"].ToString();
            objReport.m_strANNOTATION_VCHR = dr["annotation_vchr"].ToString();
            objReport.m_strXML_ANNOTATION_VCHR = dr["xml_annotation_vchr"].ToString();
            objReport.m_intREPORT_PRINT_CHR = dr["report_print_chr"] == DBNull.Value ? 0 : Convert.ToInt32(dr["report_print_chr"]);
            objReport.m_strREPORT_PRINT_DAT = s_strDate(dr["report_print_dat"]);
            objReport.m_enuReportStatus = (LisReportStatus)Convert.ToInt32(dr["report_status_int"]);
            objReport.m_strCUSTOM_GROUP_ID_CHR = dr["custom_group_id_chr"].ToString().Trim();
            objInfo.m_objAppReportInfo = objReport;

            DataTable dtbUnit;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select w.apply_unit_id_chr, u.apply_unit_name_vchr, u.sample_type_id_chr,
       (select min(c.check_category_id_chr) from t_aid_lis_apply_unit_detail d
          join t_bse_lis_check_item c on c.check_item_id_chr = d.check_item_id_chr and c.hjalririaid_chr = d.hjalririaid_chr
         where d.apply_unit_id_chr = w.apply_unit_id_chr and d.hjalririaid_chr = w.hjalririaid_chr) as check_category_id_chr
  from t_opr_lis_app_apply_unit w
  left join t_aid_lis_apply_unit u on u.apply_unit_id_chr = w.apply_unit_id_chr and u.hjalririaid_chr = w.hjalririaid_chr
 where w.application_id_chr = ? and w.hjalririaid_chr = ?", out dtbUnit, p_strApplicationID, p_strHjalririaID);
            objInfo.m_lstAppUnitInfo = new List<clsLISAppUnitInfo_VO>();
            foreach (DataRow drUnit in dtbUnit.Rows)
            {
                clsLISAppUnitInfo_VO objUnit = new clsLISAppUnitInfo_VO();
                objUnit.m_strAPPLY_UNIT_ID_CHR = drUnit["apply_unit_id_chr"].ToString().Trim();
                objUnit.m_strAPPLY_UNIT_NAME_VCHR = drUnit["apply_unit_name_vchr"].ToString().Trim();
                objUnit.m_strSampleTypeID = drUnit["sample_type_id_chr"].ToString().Trim();
                objUnit.m_strReportGroupID = objReport.m_strREPORT_GROUP_ID_CHR;
                objUnit.m_strCheck_Category = drUnit["check_category_id_chr"].ToString().Trim();
                objInfo.m_lstAppUnitInfo.Add(objUnit);
            }
            clsLISAppDeviceRelation_VO[] objRelationArr;
            m_lngQueryDevRelation(p_strApplicationID, p_strHjalririaID, out objRelationArr);
            objInfo.m_lstAppDevRelation = new List<clsLISAppDeviceRelation_VO>(objRelationArr ?? new clsLISAppDeviceRelation_VO[0]);
            if (lngRes > 0)
            {
                lngRes = m_lngGetCheckResultTable(p_strApplicationID, p_strOringinDate, true, p_strHjalririaID, out objInfo.m_dtLISAppResult);
            }
            p_objLISOprInfoVO = objInfo;
            return lngRes;
        }

        /// <summary>
        /// 申请单检验项目的金额合计
        /// </summary>
        [AutoComplete]
        public long m_lngAppChargeeMoney(string p_strApplicationID, string p_strHjalririaID, out string p_intChargeMoney)
        {
            p_intChargeMoney = "0";
            DataTable dtbMoney;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl(sum(itemprice_mny), 0) from t_opr_lis_app_check_item where application_id_chr = ? and hjalririaid_chr = ?", out dtbMoney, p_strApplicationID, p_strHjalririaID);
            if (lngRes > 0 && dtbMoney.Rows.Count > 0)
            {
                p_intChargeMoney = dtbMoney.Rows[0][0].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 申请单的报告状态
        /// </summary>
        [AutoComplete]
        public long m_lngQueryLisReportStatus(string p_strApplicationID, string p_strHjalririaID, out LisReportStatus p_enuReportStatus)
        {
            p_enuReportStatus = LisReportStatus.InitialStatus;
            DataTable dtbStatus;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select max(status_int) from t_opr_lis_app_report where application_id_chr = ? and hjalririaid_chr = ?", out dtbStatus, p_strApplicationID, p_strHjalririaID);
            if (lngRes > 0 && dtbStatus.Rows.Count > 0 && dtbStatus.Rows[0][0] != DBNull.Value)
            {
                p_enuReportStatus = (LisReportStatus)Convert.ToInt32(dtbStatus.Rows[0][0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 申请单对应的仪器样本(有效的)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryDevRelation(string p_strApplicationID, string p_strHjalririaID, out clsLISAppDeviceRelation_VO[] p_objDevRelationArr)
        {
            p_objDevRelationArr = null;
            DataTable dtbRelation;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select v.application_id_chr, v.deviceid_chr, v.device_sampleid_chr, v.check_dat, v.status_int,
       nvl(v.import_req_int, (select max(t.idx_int) from lis_device_test_result t where t.device_id_chr = v.deviceid_chr and t.device_sample_id_chr = v.device_sampleid_chr)) as import_req_int
  from t_opr_lis_device_relation v
 where v.application_id_chr = ? and v.hjalririaid_chr = ? and v.status_int = 1", out dtbRelation, p_strApplicationID, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsLISAppDeviceRelation_VO> lstRelation = new List<clsLISAppDeviceRelation_VO>();
                foreach (DataRow dr in dtbRelation.Rows)
                {
                    clsLISAppDeviceRelation_VO objRelation = new clsLISAppDeviceRelation_VO();
                    objRelation.m_strAPPLICATION_ID_CHR = dr["application_id_chr"].ToString().Trim();
                    objRelation.m_strDEVICEID_CHR = dr["deviceid_chr"].ToString().Trim();
                    objRelation.m_strDEVICE_SAMPLEID_CHR = dr["device_sampleid_chr"].ToString().Trim();
                    objRelation.m_strCHECK_DAT = s_strDate(dr["check_dat"]);
                    objRelation.m_lngImportSeq = dr["import_req_int"] == DBNull.Value ? 0 : Convert.ToInt64(dr["import_req_int"]);
                    objRelation.m_intSTATUS_INT = Convert.ToInt32(dr["status_int"]);
                    lstRelation.Add(objRelation);
                }
                p_objDevRelationArr = lstRelation.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 仪器结果,按仪器项目名(t_bse_lis_device_check_item)对到检验项目
        /// </summary>
        private const string c_strDevResultSelect = @"select t.idx_int, t.device_id_chr as deviceid_chr, t.device_sample_id_chr as device_sampleid_chr, t.check_dat,
       t.device_check_item_name_vchr, m.check_item_id_chr, m.check_item_id_chr as device_check_item_id_chr, t.result_vchr,
       cast(null as varchar) as result2_vchr, t.unit_vchr, t.refrange_vchr, t.min_val_dec, t.max_val_dec, t.abnormal_flag_cha as abnormal_flag_chr,
       nvl(t.is_graph_result_num, 0) as is_graph_result_num, t.graph_format_name_vchr, t.graph_img, '0' as result_few
  from lis_device_test_result t
  join t_bse_lis_device_check_item m on m.deviceid_chr = t.device_id_chr and m.device_check_item_name_vchr = t.device_check_item_name_vchr";

        /// <summary>
        /// 仪器样本的结果: p_lngImportSeqArr 为其结果行的序号, 取这些行所属仪器样本的全部结果。
        /// p_dictCheckItemID 与 p_blnRemoveRepeat 不参与查询(界面按序号倒序取每个项目的最新结果)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryDevResult(Dictionary<string, int> m_dictCheckItemID, long[] p_lngImportSeqArr, bool p_blnRemoveRepeat, string p_strHjalririaID, out DataTable p_dtDevResult)
        {
            List<object> lstParm = new List<object> { p_strHjalririaID };
            foreach (long lngSeq in p_lngImportSeqArr)
            {
                lstParm.Add(lngSeq);
            }
            return clsParameterSqlTool.s_lngQuery(c_strDevResultSelect + @"
 where m.hjalririaid_chr = ?
   and (t.device_id_chr, t.device_sample_id_chr) in (select s.device_id_chr, s.device_sample_id_chr from lis_device_test_result s
                                                      where s.idx_int in (?" + new StringBuilder().Insert(0, ", ?", p_lngImportSeqArr.Length - 1) + @"))
 order by t.idx_int", out p_dtDevResult, lstParm.ToArray());
        }

        /// <summary>
        /// 申请单对应的仪器样本,及这些仪器样本收到的结果(lis_device_test_result,按仪器项目名对到检验项目)。
        /// p_blnGetDeviceData 与 p_dictCheckItemID 不参与查询
        /// </summary>
        [AutoComplete]
        public long m_lngQueryDevRelationAndDevResult(string p_strApplicationID, bool p_blnGetDeviceData, string p_strHjalririaID, Dictionary<string, int> m_dictCheckItemID, out clsLISAppDeviceRelation_VO[] p_objDevRelationArr, out DataTable p_dtDevResult)
        {
            p_dtDevResult = null;
            long lngRes = m_lngQueryDevRelation(p_strApplicationID, p_strHjalririaID, out p_objDevRelationArr);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(c_strDevResultSelect + @"
  join t_opr_lis_device_relation v on v.deviceid_chr = t.device_id_chr and v.device_sampleid_chr = t.device_sample_id_chr and v.hjalririaid_chr = m.hjalririaid_chr
 where v.application_id_chr = ? and v.hjalririaid_chr = ? and v.status_int = 1
 order by t.idx_int", out p_dtDevResult, p_strApplicationID, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 审核者
        /// </summary>
        [AutoComplete]
        public long m_lngQueryConfimerID(string p_strApplicationID, string p_strHjalririaID, out string p_strEmpID)
        {
            p_strEmpID = null;
            DataTable dtbEmp;
            long lngRes = clsParameterSqlTool.s_lngQuery("select confirmer_id_chr from t_opr_lis_app_report where application_id_chr = ? and hjalririaid_chr = ?", out dtbEmp, p_strApplicationID, p_strHjalririaID);
            if (lngRes > 0 && dtbEmp.Rows.Count > 0)
            {
                p_strEmpID = dtbEmp.Rows[0][0].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 仪器在检验日的下一个样本号: 当日已绑定的最大数字样本号加一
        /// </summary>
        [AutoComplete]
        public long m_lngLISSample(string p_strDeviceID, DateTime dtCheckDate, string p_strHjalririaID, out string LISSampleNo)
        {
            LISSampleNo = "1";
            DataTable dtbNo;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select max(to_number(device_sampleid_chr)) from t_opr_lis_device_relation
 where deviceid_chr = ? and hjalririaid_chr = ? and check_dat >= ? and check_dat < ? and device_sampleid_chr ~ '^[0-9]+$'", out dtbNo,
                p_strDeviceID, p_strHjalririaID, dtCheckDate.Date, dtCheckDate.Date.AddDays(1));
            if (lngRes > 0 && dtbNo.Rows.Count > 0 && dtbNo.Rows[0][0] != DBNull.Value)
            {
                LISSampleNo = (Convert.ToInt64(dtbNo.Rows[0][0]) + 1).ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 关联病人时查病人: p_strIdstype 为 LisPatientType, 住院(1)按住院号, 其他按诊疗卡号
        /// </summary>
        [AutoComplete]
        public long m_lngPatientName(string p_strpatientnum, string p_strIdstype, string p_strHjalririaID, out clsPatient_VO objPatientVO)
        {
            return clsLisQuerySvc.s_lngGetPatient(p_strIdstype == ((int)LisPatientType.Inpatient).ToString() ? "p.inpatientid_chr" : "c.patientcardid_chr", p_strpatientnum, p_strHjalririaID, out objPatientVO);
        }

        /// <summary>
        /// 检验项目字典的项目(结果表的列, 结果为空); 用于自动匹配到的申请单元
        /// </summary>
        private const string c_strItemResultColumns = @"d.check_item_id_chr, d.check_item_name_vchr, d.check_item_english_name_vchr,
       cast(null as varchar) as result_vchr, cast(null as varchar) as result2_vchr, cast(null as varchar) as raw_result_vchr, d.unit_vchr as item_unit_chr,
       d.ref_value_range_vchr as refrange_vchr, d.min_val_dec, d.max_val_dec, cast(null as varchar) as abnormal_flag_chr, d.resulttype_chr,
       cast(null as varchar) as deviceid_chr, cast(null as varchar) as device_check_item_name_vchr, 0 as is_graph_result_num, cast(null as varchar) as graph_format_name_vchr,
       cast(null as bytea) as graph_img, cast(null as numeric) as idxgraph_int, cast(null as numeric) as idx_int, cast(null as varchar) as test_methods_vchr,
       0 as unit_print_seq_int, 0 as item_print_seq_int, cast(null as varchar) as apply_unit_name_vchr, cast(null as varchar) as sample_type_id_chr,
       '0' as report_group_id_chr, d.check_category_id_chr, d.is_age_related_chr, d.is_sex_related_chr, d.is_sample_related_chr, d.is_time_related_chr,
       d.min_val_dec as def_min_val_dec, d.max_val_dec as def_max_val_dec, d.ref_value_range_vchr as def_refrange_vchr,
       d.alarm_up_val_vchr, d.alarm_low_val_vchr, d.is_calculated_chr, d.formula_vchr,
       cast(null as varchar) as eff_caculate_id_chr, cast(null as varchar) as decimalpoint, cast(null as varchar) as alert_flag,
       d.rptno_chr, '0' as modify_flag, '0' as new_result, 0 as invisible, '0' as result_few";

        private static string s_strInList(IEnumerable<string> p_strValues, List<object> p_lstParam)
        {
            List<string> lstMark = new List<string>();
            foreach (string strValue in p_strValues ?? new string[0])
            {
                lstMark.Add("?");
                p_lstParam.Add(strValue);
            }
            return lstMark.Count == 0 ? "null" : string.Join(", ", lstMark.ToArray());
        }

        /// <summary>
        /// 申请单所附的门诊处方号(t_opr_attachrelation: 附件为申请单)
        /// </summary>
        [AutoComplete]
        public long m_lngAttachrelation(string p_strApplicationID, string p_strHjalririaID, out string p_strOutpatrecipeid)
        {
            p_strOutpatrecipeid = null;
            DataTable dtbRelation;
            long lngRes = clsParameterSqlTool.s_lngQuery("select sourceitemid_vchr from t_opr_attachrelation where attachid_vchr = ? and hjalririaid_chr = ? and nvl(status_int, 0) <> -1",
                out dtbRelation, p_strApplicationID, p_strHjalririaID);
            if (lngRes > 0 && dtbRelation.Rows.Count > 0)
            {
                p_strOutpatrecipeid = dtbRelation.Rows[0][0].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 申请单元的检验项目(录入组)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckItemByApplyUnitID(string[] p_strApplyUnitIDArr, string p_strHjalririaID, out DataTable p_dtbCheckItem)
        {
            List<object> lstParam = new List<object> { p_strHjalririaID };
            return clsParameterSqlTool.s_lngQuery(@"select d.apply_unit_id_chr, u.apply_unit_name_vchr, d.check_item_id_chr, i.check_item_name_vchr
  from t_aid_lis_apply_unit_detail d
  join t_aid_lis_apply_unit u on u.apply_unit_id_chr = d.apply_unit_id_chr and u.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_lis_check_item i on i.check_item_id_chr = d.check_item_id_chr and i.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ? and d.apply_unit_id_chr in (" + s_strInList(p_strApplyUnitIDArr, lstParam) + @")
 order by d.apply_unit_id_chr, d.print_seq_int", out p_dtbCheckItem, lstParam.ToArray());
        }

        /// <summary>
        /// 几张已审核申请单的当前结果(历史结果), 审核日期在 p_strConfirmDat 之前
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckResultTable(string[] p_strAppIDArr, string p_strConfirmDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            List<object> lstParam = new List<object> { p_strHjalririaID };
            string strSql = @"select r.application_id_chr, r.apply_unit_id_chr, r.check_item_id_chr, r.check_item_name_vchr, r.result_vchr, r.unit_vchr, r.abnormal_flag_chr, p.confirm_dat
  from t_opr_lis_check_result r
  join t_opr_lis_app_report p on p.application_id_chr = r.application_id_chr and p.hjalririaid_chr = r.hjalririaid_chr and p.status_int = 3
 where r.hjalririaid_chr = ? and r.status_int = 1 and r.application_id_chr in (" + s_strInList(p_strAppIDArr, lstParam) + ")";
            DateTime dtmConfirm;
            if (DateTime.TryParse(p_strConfirmDat, out dtmConfirm))
            {
                strSql += " and p.confirm_dat <= ?";
                lstParam.Add(dtmConfirm);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by p.confirm_dat desc", out p_dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 病人已审核的申请单及其检验项目, 新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientAppUnitInfo(string p_strPatientID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.application_id_chr, e.apply_unit_id_chr, e.check_item_id_chr, p.confirm_dat
  from t_opr_lis_app_check_item e
  join t_opr_lis_app_report p on p.application_id_chr = e.application_id_chr and p.hjalririaid_chr = e.hjalririaid_chr and p.status_int = 3
  join t_opr_lis_app_sample_relation r on r.application_id_chr = e.application_id_chr and r.hjalririaid_chr = e.hjalririaid_chr
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
 where s.patientid_chr = ? and e.hjalririaid_chr = ? and s.status_int > 0
 order by p.confirm_dat desc, e.application_id_chr", out p_dtResult, p_strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院号以 p_strPatientInHjalririaNO 开头的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByCondition(string p_strPatientInHjalririaNO, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select patientid_chr, lastname_vchr, sex_chr, birth_dat, inpatientid_chr, homephone_vchr, homeaddress_vchr, idcard_chr
  from t_bse_patient where inpatientid_chr like ? and hjalririaid_chr = ? and nvl(status_int, 1) = 1 order by inpatientid_chr", out p_dtbResult, p_strPatientInHjalririaNO + "%", p_strHjalririaID);
        }

        /// <summary>
        /// 体检申请单: 体检号(标本的体检号)及其登记的、含对应这些检验项目(t_pe_deflisitem)的体检组合
        /// </summary>
        [AutoComplete]
        public long m_lngGetPeInfo(string p_strHjalririaID, string application_id, List<string> listItemId, out DataTable dtResult, out string regNo)
        {
            regNo = null;
            List<object> lstParam = new List<object> { application_id, p_strHjalririaID };
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct pi.itemcode_vchr as groupcode_chr, s.pepatientid_chr as regno_chr
  from t_opr_lis_app_sample_relation r
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
  join t_pe_patientitem pi on pi.regno_chr = s.pepatientid_chr and pi.hjalririaid_chr = s.hjalririaid_chr
 where r.application_id_chr = ? and r.hjalririaid_chr = ?
   and exists (select 1 from t_pe_record re
                 join t_pe_record_entry en on en.recordid_int = re.recordid_int and en.hjalririaid_chr = re.hjalririaid_chr
                 join t_pe_deflisitem dl on dl.peitemid_chr = en.itemid_chr and dl.hjalririaid_chr = en.hjalririaid_chr
                where re.regno_chr = pi.regno_chr and re.hjalririaid_chr = pi.hjalririaid_chr and en.groupcode_chr = pi.itemcode_vchr
                  and dl.lisitemid_vchr in (" + s_strInList(listItemId, lstParam) + "))", out dtResult, lstParam.ToArray());
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                regNo = dtResult.Rows[0]["regno_chr"].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 仪器(p_strDeviceModelID)的指定仪器项目, 供注值
        /// </summary>
        [AutoComplete]
        public long m_lngQueryAdditionalResult(string p_strDeviceModelID, string[] p_strDeviceCheckItemIDArr, string p_strHjalririaID, out DataTable p_dtResult)
        {
            List<object> lstParam = new List<object> { p_strDeviceModelID, p_strHjalririaID };
            return clsParameterSqlTool.s_lngQuery(@"select deviceid_chr, check_item_id_chr, check_item_id_chr as device_check_item_id_chr, device_check_item_name_vchr
  from t_bse_lis_device_check_item where deviceid_chr = ? and hjalririaid_chr = ? and check_item_id_chr in (" + s_strInList(p_strDeviceCheckItemIDArr, lstParam) + ")",
                out p_dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 申请单号(或条码)的申请单
        /// </summary>
        [AutoComplete]
        public long m_lngQueryApplyUnitId(string p_strAppNum, string p_strHjalririaID, out string[] p_strAppId)
        {
            p_strAppId = null;
            DataTable dtbApp;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct r.application_id_chr
  from t_opr_lis_app_sample_relation r
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
  join t_opr_lis_application a on a.application_id_chr = r.application_id_chr and a.hjalririaid_chr = r.hjalririaid_chr
 where (a.application_id_chr = ? or s.barcode_vchr = ?) and r.hjalririaid_chr = ? and a.pstatus_int > 0", out dtbApp, p_strAppNum, p_strAppNum, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<string> lstApp = new List<string>();
                foreach (DataRow dr in dtbApp.Rows)
                {
                    lstApp.Add(dr[0].ToString().Trim());
                }
                p_strAppId = lstApp.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 自定义申请单元: 仪器所做的(仪器项目对照中有的)指定检验项目, 结果表的列(申请单号与申请单元由调用者加)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryCustomApplyResult(string p_strDeviceID, string[] p_strCheckItemIDArr, string[] p_strDevItemArr, string p_strHjalririaID, out DataTable p_dtCheckResult)
        {
            List<object> lstParam = new List<object> { p_strHjalririaID, p_strDeviceID };
            string strItem = s_strInList(p_strCheckItemIDArr, lstParam);
            return clsParameterSqlTool.s_lngQuery("select " + c_strItemResultColumns + @"
  from t_bse_lis_check_item d
 where d.hjalririaid_chr = ?
   and exists (select 1 from t_bse_lis_device_check_item m where m.deviceid_chr = ? and m.check_item_id_chr = d.check_item_id_chr and m.hjalririaid_chr = d.hjalririaid_chr)
   and (d.check_item_id_chr in (" + strItem + ") or d.check_item_id_chr in (" + s_strInList(p_strDevItemArr, lstParam) + @"))
 order by d.check_item_id_chr", out p_dtCheckResult, lstParam.ToArray());
        }

        /// <summary>
        /// 自动匹配到的申请单元的检验项目(结果表的列), 按单元内打印顺序
        /// </summary>
        [AutoComplete]
        public long m_lngQueryMatchApplyResult(string p_strApplicationID, string[] p_strApplyUnitIDArr, string p_strHjalririaID, out DataTable p_dtCheckResult)
        {
            List<object> lstParam = new List<object> { p_strApplicationID, p_strHjalririaID };
            return clsParameterSqlTool.s_lngQuery("select cast(? as varchar) as application_id_chr, u.apply_unit_id_chr, " + c_strItemResultColumns.Replace("cast(null as varchar) as apply_unit_name_vchr", "n.apply_unit_name_vchr") + @"
  from t_aid_lis_apply_unit_detail u
  join t_bse_lis_check_item d on d.check_item_id_chr = u.check_item_id_chr and d.hjalririaid_chr = u.hjalririaid_chr
  join t_aid_lis_apply_unit n on n.apply_unit_id_chr = u.apply_unit_id_chr and n.hjalririaid_chr = u.hjalririaid_chr
 where u.hjalririaid_chr = ? and u.apply_unit_id_chr in (" + s_strInList(p_strApplyUnitIDArr, lstParam) + @")
 order by u.apply_unit_id_chr, u.print_seq_int", out p_dtCheckResult, lstParam.ToArray());
        }

        /// <summary>
        /// 病人这些项目最近一次已审核的结果(新的在前)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPatientResult(string p_strPatientID, string[] p_strCheckItemID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            List<object> lstParam = new List<object> { p_strPatientID, p_strHjalririaID };
            return clsParameterSqlTool.s_lngQuery(@"select c.application_id_chr, c.check_item_id_chr, c.result_vchr, p.confirm_dat
  from t_opr_lis_check_result c
  join t_opr_lis_app_report p on p.application_id_chr = c.application_id_chr and p.hjalririaid_chr = c.hjalririaid_chr and p.status_int = 3
  join t_opr_lis_app_sample_relation r on r.application_id_chr = c.application_id_chr and r.hjalririaid_chr = c.hjalririaid_chr
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
 where s.patientid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1 and c.check_item_id_chr in (" + s_strInList(p_strCheckItemID, lstParam) + @")
 order by p.confirm_dat desc", out p_dtResult, lstParam.ToArray());
        }
    }
}

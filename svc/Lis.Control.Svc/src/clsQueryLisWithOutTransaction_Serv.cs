using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.Opr.ReportPut.Svc;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Control.Svc
{
    /// <summary>
    /// LIS 控件的查询(250 Inf_clsQueryLisWithOutTransaction_Serv): 住院号输入框(ctlLISPatientTextBox)的病人 t_bse_patient,
    /// 仪器 t_bse_lis_device, 标本类型 t_aid_lis_sampletype, 检验项目 t_bse_lis_check_item, 申请单元 t_aid_lis_apply_unit
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsQueryLisWithOutTransaction_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 住院号为 p_strInpatientID 的病人
        /// </summary>
        [AutoComplete]
        public long m_lngFindPatientInfoByInpatientID(string p_strInpatientID, string p_strHjalririaID, enmHjalriria p_enmHjalriria, out clsPatient_VO[] p_objPatientVOArr)
        {
            return s_lngGetPatients("p.inpatientid_chr = ?", p_strInpatientID, p_strHjalririaID, out p_objPatientVOArr);
        }

        /// <summary>
        /// 住院号以 p_strPatientInHjalririaNO 开头的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByCondition(string p_strPatientInHjalririaNO, string p_strHjalririaID, out clsPatient_VO[] p_objPatientInfoArr)
        {
            return s_lngGetPatients("p.inpatientid_chr like ?", p_strPatientInHjalririaNO + "%", p_strHjalririaID, out p_objPatientInfoArr);
        }

        private static long s_lngGetPatients(string p_strCondition, string p_strValue, string p_strHjalririaID, out clsPatient_VO[] p_objPatientArr)
        {
            p_objPatientArr = null;
            DataTable dtbPatient;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select patientid_chr, lastname_vchr, sex_chr, birth_dat, inpatientid_chr, homephone_vchr, homepc_chr, idcard_chr
  from t_bse_patient p
 where " + p_strCondition + " and p.hjalririaid_chr = ? and nvl(p.status_int, 1) = 1 order by p.inpatientid_chr", out dtbPatient, p_strValue, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsPatient_VO> lstPatient = new List<clsPatient_VO>();
                foreach (DataRow dr in dtbPatient.Rows)
                {
                    clsPatient_VO objPatient = new clsPatient_VO();
                    objPatient.m_strPATIENTID_CHR = dr["patientid_chr"].ToString().Trim();
                    objPatient.m_strLASTNAME_VCHR = dr["lastname_vchr"].ToString().Trim();
                    objPatient.m_strSEX_CHR = dr["sex_chr"].ToString().Trim();
                    objPatient.m_strBIRTH_DAT = dr["birth_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy-MM-dd");
                    objPatient.m_strINPATIENTID_CHR = dr["inpatientid_chr"].ToString().Trim();
                    objPatient.m_strHOMEPHONE_VCHR = dr["homephone_vchr"].ToString().Trim();
                    objPatient.m_strHOMEPC_CHR = dr["homepc_chr"].ToString().Trim();
                    objPatient.strID_Card = dr["idcard_chr"].ToString().Trim();
                    lstPatient.Add(objPatient);
                }
                p_objPatientArr = lstPatient.ToArray();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDeviceList(string p_strHjalririaID, out DataTable p_dtbDeviceList)
        {
            return clsParameterSqlTool.s_lngQuery("select deviceid_chr, device_code_vchr, devicename_vchr from t_bse_lis_device where hjalririaid_chr = ? order by device_code_vchr", out p_dtbDeviceList, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetSampleTypeList(string p_strHjalririaID, out DataTable p_dtbSampleTypeList)
        {
            return clsParameterSqlTool.s_lngQuery("select sample_type_id_chr, sample_type_desc_vchr, pycode_chr from t_aid_lis_sampletype where hjalririaid_chr = ? order by sample_type_id_chr", out p_dtbSampleTypeList, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetAllCheckItem(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select check_item_id_chr, check_item_name_vchr, check_item_english_name_vchr, check_category_id_chr, unit_vchr
  from t_bse_lis_check_item where hjalririaid_chr = ? order by check_item_id_chr", out p_dtResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetAppUnitDataTable(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery("select apply_unit_id_chr, apply_unit_name_vchr, py_code_chr, wb_code_chr, sample_type_id_chr from t_aid_lis_apply_unit where hjalririaid_chr = ? order by apply_unit_id_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 仪器型号: 此处每台仪器即一个型号
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDeviceModel(string p_strHjalririaID, out DataTable p_dtbDeviceModel)
        {
            return clsParameterSqlTool.s_lngQuery("select deviceid_chr as device_model_id_chr, devicename_vchr as device_model_desc_vchr from t_bse_lis_device where hjalririaid_chr = ? order by device_code_vchr", out p_dtbDeviceModel, p_strHjalririaID);
        }

        /// <summary>
        /// 样本组: 含该检验类别项目(类别为空时不限)、该标本类型(为空时不限)的申请单元
        /// </summary>
        [AutoComplete]
        public long m_lngGetSampleGroupList(string p_strCategory, string p_strSampleType, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            List<object> lstParam = new List<object> { p_strHjalririaID };
            string strSql = @"select u.apply_unit_id_chr as sample_group_id_chr, u.apply_unit_name_vchr as sample_group_name_chr, u.sample_type_id_chr
  from t_aid_lis_apply_unit u
 where u.hjalririaid_chr = ?";
            if (!string.IsNullOrEmpty(p_strSampleType))
            {
                strSql += " and u.sample_type_id_chr = ?";
                lstParam.Add(p_strSampleType);
            }
            if (!string.IsNullOrEmpty(p_strCategory))
            {
                strSql += @" and exists (select 1 from t_aid_lis_apply_unit_detail d
          join t_bse_lis_check_item i on i.check_item_id_chr = d.check_item_id_chr and i.hjalririaid_chr = d.hjalririaid_chr
         where d.apply_unit_id_chr = u.apply_unit_id_chr and d.hjalririaid_chr = u.hjalririaid_chr and i.check_category_id_chr = ?)";
                lstParam.Add(p_strCategory);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by u.apply_unit_id_chr", out p_dtbResult, lstParam.ToArray());
        }

        /// <summary>
        /// 标本性状 t_aid_lis_samplecharacter: 一个标本类型的(参数为标本类型), 或一个医院的全部(参数为医院)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSampleState(string p_strSampleTypeID, out DataTable p_dtbSampleState)
        {
            return clsParameterSqlTool.s_lngQuery(@"select character_id_chr, character_desc_vchr, sample_type_id_chr from t_aid_lis_samplecharacter
 where sample_type_id_chr = ? or hjalririaid_chr = ? order by sample_type_id_chr, characterord_int", out p_dtbSampleState, p_strSampleTypeID, p_strSampleTypeID);
        }

        /// <summary>
        /// 一次住院(住院登记号)的检验申请
        /// </summary>
        [AutoComplete]
        public long m_lngQueryInHjalririaLisInfoByRegisterID(string p_strRegisterID, string p_strHjalririaID, out clsLisApplMainVO[] p_objResultArr)
        {
            return s_lngGetApps(@"exists (select 1 from t_opr_bih_register g where g.registerid_chr = ? and g.patientid_chr = s.patientid_chr and g.inpatientid_chr = s.inpatientid_chr)", p_strRegisterID, p_strHjalririaID, out p_objResultArr);
        }

        /// <summary>
        /// 诊疗卡号的检验申请
        /// </summary>
        [AutoComplete]
        public long m_lngQueryLisInfoByPatientCardNo(string p_strPatientCardNo, string p_strHjalririaID, out clsLisApplMainVO[] p_objResultArr)
        {
            return s_lngGetApps("s.patientcardid_chr = ?", p_strPatientCardNo, p_strHjalririaID, out p_objResultArr);
        }

        private static long s_lngGetApps(string p_strCondition, string p_strValue, string p_strHjalririaID, out clsLisApplMainVO[] p_objResultArr)
        {
            p_objResultArr = null;
            DataTable dtbApp;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.application_id_chr, a.oringin_dat, a.modify_dat, a.form_no_chr, a.operator_id_chr, a.check_content_vchr,
       a.charge_info_vchr, a.charge_status_int, a.pstatus_int, a.emergency_int, a.summary_vchr, a.sample_type_id_chr, t.sample_type_desc_vchr,
       s.sample_id_chr, s.status_int as sample_status_int, s.patientid_chr, s.patientcardid_chr, s.inpatientid_chr, s.patient_name_vchr, s.sex_chr, s.age_chr,
       s.birthday_dat, s.patient_type_chr, s.diagnose_vchr, s.icd_vchr, s.bedno_chr, s.appl_dat, s.appl_empid_chr, s.appl_deptid_chr, e.lastname_vchr as appl_emp_name,
       s.special_int, s.form_int, s.accept_dat, s.barcode_vchr, nvl(p.status_int, 1) as report_status_int, p.confirm_dat, p.report_group_id_chr
  from t_opr_lis_application a
  join t_opr_lis_app_sample_relation r on r.application_id_chr = a.application_id_chr and r.hjalririaid_chr = a.hjalririaid_chr
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
  left join t_opr_lis_app_report p on p.application_id_chr = a.application_id_chr and p.hjalririaid_chr = a.hjalririaid_chr
  left join t_aid_lis_sampletype t on t.sample_type_id_chr = a.sample_type_id_chr and t.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = s.appl_empid_chr and e.hjalririaid_chr = s.hjalririaid_chr
 where " + p_strCondition + " and a.hjalririaid_chr = ? and a.pstatus_int > 0 and s.status_int > 0 order by a.oringin_dat desc", out dtbApp, p_strValue, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsLisApplMainVO> lstApp = new List<clsLisApplMainVO>();
                foreach (DataRow dr in dtbApp.Rows)
                {
                    clsLisApplMainVO objApp = new clsLisApplMainVO();
                    objApp.m_strAPPLICATION_ID = dr["application_id_chr"].ToString();
                    objApp.m_strOriginDate = s_strDate(dr["oringin_dat"]);
                    objApp.m_strMODIFY_DAT = s_strDate(dr["modify_dat"]);
                    objApp.m_strApplication_Form_NO = dr["form_no_chr"].ToString();
                    objApp.m_strOperator_ID = dr["operator_id_chr"].ToString();
                    objApp.m_strCheckContent = dr["check_content_vchr"].ToString();
                    objApp.m_strChargeInfo = dr["charge_info_vchr"].ToString();
                    objApp.m_intChargeState = dr["charge_status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["charge_status_int"]);
                    objApp.m_intPStatus_int = Convert.ToInt32(dr["pstatus_int"]);
                    objApp.m_intEmergency = dr["emergency_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["emergency_int"]);
                    objApp.m_strSummary = dr["summary_vchr"].ToString();
                    objApp.m_strSampleTypeID = dr["sample_type_id_chr"].ToString();
                    objApp.m_strSampleType = dr["sample_type_desc_vchr"].ToString();
                    objApp.m_strSampleID = dr["sample_id_chr"].ToString();
                    objApp.m_intSampleStatus = Convert.ToInt32(dr["sample_status_int"]);
                    objApp.m_strPatientID = dr["patientid_chr"].ToString();
                    objApp.m_strPatientcardID = dr["patientcardid_chr"].ToString();
                    objApp.m_strPatient_inhjalririano_chr = dr["inpatientid_chr"].ToString();
                    objApp.m_strPatient_Name = dr["patient_name_vchr"].ToString();
                    objApp.m_strSex = dr["sex_chr"].ToString();
                    objApp.m_strAge = dr["age_chr"].ToString();
                    objApp.m_strBirthDay = s_strDate(dr["birthday_dat"]);
                    objApp.m_strPatientType = dr["patient_type_chr"].ToString();
                    objApp.m_strDiagnose = dr["diagnose_vchr"].ToString();
                    objApp.m_strICD = dr["icd_vchr"].ToString();
                    objApp.m_strBedNO = dr["bedno_chr"].ToString();
                    objApp.m_strAppl_Dat = s_strDate(dr["appl_dat"]);
                    objApp.m_strAppl_EmpID = dr["appl_empid_chr"].ToString();
                    objApp.m_strAppl_DeptID = dr["appl_deptid_chr"].ToString();
                    objApp.m_strAppl_EmpName = dr["appl_emp_name"].ToString();
                    objApp.m_intSpecial = dr["special_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["special_int"]);
                    objApp.m_intForm_int = dr["form_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["form_int"]);
                    objApp.m_strAcceptDate = s_strDate(dr["accept_dat"]);
                    objApp.m_strBarcode = dr["barcode_vchr"].ToString();
                    objApp.m_blnHasBarcode = objApp.m_strBarcode.Trim() != "";
                    objApp.m_intReportStatus = Convert.ToInt32(dr["report_status_int"]);
                    objApp.m_strReportDate = s_strDate(dr["confirm_dat"]);
                    objApp.m_strReportGroupID = dr["report_group_id_chr"].ToString();
                    lstApp.Add(objApp);
                }
                p_objResultArr = lstApp.ToArray();
            }
            return lngRes;
        }

        private static string s_strDate(object p_objValue)
        {
            return p_objValue == DBNull.Value ? "" : Convert.ToDateTime(p_objValue).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 申请单的检验信息: 同报告录入(Lis.Opr.ReportPut.Svc)的查询
        /// </summary>
        [AutoComplete]
        public long m_lngGetLISInfoByApplicationID(string p_strApplID, string p_strHjalririaID, out clsLISOprInof_VO p_objLISInfoVO)
        {
            return new clsHandInputReportQuery_Serv().m_lngGetLISInfoByApplicationID(p_strApplID, null, p_strHjalririaID, out p_objLISInfoVO);
        }

        /// <summary>
        /// 申请单的当前检验结果
        /// </summary>
        [AutoComplete]
        public long m_lngGetLabItemInfo(string p_strApplyId, string p_strHjalririaID, out clsLabCheckResultSub_VO[] p_objLibMSubArr)
        {
            p_objLibMSubArr = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select application_id_chr, check_item_id_chr, check_item_name_vchr, result_vchr, unit_vchr, abnormal_flag_chr, status_int
  from t_opr_lis_check_result where application_id_chr = ? and hjalririaid_chr = ? and status_int = 1 order by apply_unit_id_chr, check_item_id_chr", out dtbResult, p_strApplyId, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsLabCheckResultSub_VO> lstResult = new List<clsLabCheckResultSub_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsLabCheckResultSub_VO objResult = new clsLabCheckResultSub_VO();
                    objResult.m_strAPPLYID_VCHR = dr["application_id_chr"].ToString();
                    objResult.m_strITEMID_VCHR = dr["check_item_id_chr"].ToString();
                    objResult.m_strITEMNAME_VCHR = dr["check_item_name_vchr"].ToString();
                    objResult.m_strCHECKRESULT_VCHR = dr["result_vchr"].ToString();
                    objResult.m_intSTATUS_INT = Convert.ToInt32(dr["status_int"]);
                    lstResult.Add(objResult);
                }
                p_objLibMSubArr = lstResult.ToArray();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetCheckResultTable(string p_strAppID, string p_strOringinDate, bool p_blnRealResult, string p_strHjalririaID, out DataTable p_dtbResultList)
        {
            return new clsHandInputReportQuery_Serv().m_lngGetCheckResultTable(p_strAppID, p_strOringinDate, p_blnRealResult, p_strHjalririaID, out p_dtbResultList);
        }

        [AutoComplete]
        public long m_lngGetCheckResultTable(string[] p_strAppIDArr, string p_strConfirmDat, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return new clsHandInputReportQuery_Serv().m_lngGetCheckResultTable(p_strAppIDArr, p_strConfirmDat, p_strHjalririaID, out p_dtResult);
        }

        [AutoComplete]
        public long m_lngGetPatientAppUnitInfo(string p_strPatientID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return new clsHandInputReportQuery_Serv().m_lngGetPatientAppUnitInfo(p_strPatientID, p_strHjalririaID, out p_dtResult);
        }
    }
}

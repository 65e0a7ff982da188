using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 节点医嘱录入窗(088 frmNodeOrderGenerate_Dalvaria)"生成申请单": 检验申请写入检验系统的申请单(t_opr_lis_application, 项目
    /// t_opr_lis_app_check_item)及其病人标本(t_opr_lis_sample, t_opr_lis_app_sample_relation); 检查申请写入检查申请单(ar_common_apply)
    /// </summary>
    public partial class clsCpOprDalvariaRequired_Svc
    {
        /// <summary>
        /// 检验申请: 一张申请单(同一样本的项目), 病人、申请科室与诊断记在其标本上
        /// </summary>
        [AutoComplete]
        public long m_lngSaveLisReq(clsLabTestMaster_VO p_dtbResult, ArrayList m_objLabTestITem)
        {
            string strApplicationId = s_strNextId("seq_lis_applicationid");
            string strSampleId = s_strNextId("seq_lis_sampleid");
            if (strApplicationId == null || strSampleId == null)
            {
                return -1;
            }
            string strHjalririaId = "0000001";
            DataTable dtb;
            clsParameterSqlTool.s_lngQuery("select hjalririaid_chr, sample_type_id_chr from t_aid_lis_sampletype where sample_type_desc_vchr = ?", out dtb, p_dtbResult.m_strSPECIMEN);
            string strSampleType = null;
            if (dtb != null && dtb.Rows.Count > 0)
            {
                strHjalririaId = dtb.Rows[0]["hjalririaid_chr"].ToString();
                strSampleType = dtb.Rows[0]["sample_type_id_chr"].ToString();
            }
            List<string> lstName = new List<string>();
            foreach (clsClinic_Item_dict_VO objItem in m_objLabTestITem)
            {
                lstName.Add(objItem.m_strITEM_NAME);
            }
            string strContent = string.Join(",", lstName.ToArray());
            object objRequested = s_objDate(p_dtbResult.m_strREQUESTED_DATE_TIME);
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_application (application_id_chr, hjalririaid_chr, modify_dat, operator_id_chr, oringin_dat,
       emergency_int, check_content_vchr, sample_type_id_chr, summary_vchr, pstatus_int, execdeptid)
values (?, ?, sysdate, ?, ?, ?, ?, ?, ?, 1, ?)", strApplicationId, strHjalririaId, p_dtbResult.m_strORDERING_PROVIDER, objRequested, (int)p_dtbResult.m_decPRIORITY_INDICATOR,
                strContent, strSampleType, p_dtbResult.m_strTEST_CAUSE, p_dtbResult.m_strPERFORMED_BY);
            for (int i = 0; lngRes > 0 && i < m_objLabTestITem.Count; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_app_check_item (application_id_chr, apply_unit_id_chr, check_item_id_chr, hjalririaid_chr, item_print_seq_int)
values (?, '0', ?, ?, ?)", strApplicationId, ((clsClinic_Item_dict_VO)m_objLabTestITem[i]).m_strITEM_CODE, strHjalririaId, i + 1);
            }
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_sample (sample_id_chr, hjalririaid_chr, modify_dat, sample_type_id_chr, appl_dat, appl_deptid_chr,
       patientid_chr, patient_name_vchr, sex_chr, age_chr, diagnose_vchr, emergency_int, check_content_vchr, execdeptid)
values (?, ?, sysdate, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", strSampleId, strHjalririaId, strSampleType, objRequested, p_dtbResult.m_strORDERING_DEPT,
                    p_dtbResult.m_strPATIENT_ID, p_dtbResult.m_strNAME, p_dtbResult.m_strSEX, p_dtbResult.m_decAGE.ToString(), p_dtbResult.m_strRELEVANT_CLINIC_DIAG,
                    (int)p_dtbResult.m_decPRIORITY_INDICATOR, strContent, p_dtbResult.m_strPERFORMED_BY);
            }
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_opr_lis_app_sample_relation (sample_id_chr, hjalririaid_chr, application_id_chr) values (?, ?, ?)",
                    strSampleId, strHjalririaId, strApplicationId);
            }
            return lngRes;
        }

        /// <summary>
        /// 检查申请: 一张检查申请单(同一类别、子类的项目), 项目名称记为检查部位
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCheckReq(clsEXAM_MASTER_VO p_dtbResult, ArrayList m_objLabTestITem)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select to_char(nvl(max(to_number(applyid)), 0) + 1) applyid from ar_common_apply where applyid ~ '^[0-9]{1,18}$'", out dtb);
            if (lngRes <= 0 || dtb.Rows.Count == 0)
            {
                return -1;
            }
            List<string> lstName = new List<string>();
            foreach (clsClinic_Item_dict_VO objItem in m_objLabTestITem)
            {
                lstName.Add(objItem.m_strITEM_NAME);
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into ar_common_apply (applyid, applydate, name, sex, summary, diagnose, diagnosepart, diagnoseaim,
       doctorname, department, deptid_chr, applytitle, execdeptid, patientid_chr, deleted, submitted)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, 0)", dtb.Rows[0]["applyid"].ToString(), s_objDate(p_dtbResult.m_strREQ_DATE_TIME),
                p_dtbResult.m_strNAME, p_dtbResult.m_strSEX, p_dtbResult.m_strCLIN_SYMP, p_dtbResult.m_strCLIN_DIAG, string.Join(",", lstName.ToArray()),
                p_dtbResult.m_strEXAM_SUB_CLASS, p_dtbResult.m_strREQ_PHYSICIAN, p_dtbResult.m_strREQ_DEPT, p_dtbResult.m_strREQ_DEPT, p_dtbResult.m_strEXAM_CLASS,
                p_dtbResult.m_strPERFORMED_BY, p_dtbResult.m_strPATIENT_ID);
        }

        private static string s_strNextId(string p_strSequence)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nextval(?::regclass) id", out dtb, p_strSequence);
            return lngRes > 0 && dtb.Rows.Count > 0 ? dtb.Rows[0]["id"].ToString().PadLeft(18, '0') : null;
        }

        private static object s_objDate(string p_strDate)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strDate, out dtm) ? (object)dtm : DBNull.Value;
        }
    }
}

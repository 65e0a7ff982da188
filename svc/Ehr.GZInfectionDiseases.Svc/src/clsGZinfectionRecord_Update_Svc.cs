using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;

namespace jalmeDor.Ehr.GZInfectionDiseases.Svc
{
    /// <summary>
    /// 传染病报告卡(广州)保存: 新增/修改 t_gz_infectionreport (日期 DateTime.MinValue 存空)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsGZinfectionRecord_Update_Svc : jalmeDor.Valrilor.ElecHealthCode.Svc.clsSvc_ElecHealthCodeBase
    {
        /// <summary>
        /// 报卡列 -> 值
        /// </summary>
        private static List<KeyValuePair<string, object>> m_lstColumns(clsInfectionReport_Vo p)
        {
            List<KeyValuePair<string, object>> lst = new List<KeyValuePair<string, object>>();
            Action<string, object> add = (c, v) => lst.Add(new KeyValuePair<string, object>(c, v));
            add("activity_type_code_chr", p.m_str_activity_type_code);
            add("patientid_chr", p.m_strPatientID_chr);
            add("registerid_chr", p.m_str_RegisterID);
            add("deptid", p.m_strDeptID);
            add("deptname", p.m_strDeptName);
            add("modifyid_chr", p.m_strModifyID);
            add("modifyname_vchr", p.m_strModifyName);
            add("reporthaschecked_int", p.m_intReportHasChecked_int);
            add("status_int", p.m_intStatus_int);
            add("deseaseicd_vchr", p.m_strInfectionICD);
            add("illtype1_int", p.m_intIllType1_int);
            add("illtype2_int", p.m_intIllType2_int);
            add("birthdate_dat", m_objDate(p.m_dtmBirthday_dat));
            add("realage_chr", p.m_intRealAge);
            add("realageunit_chr", p.m_intRealAgeUnit.ToString());
            add("diedate_dat", m_objDate(p.m_dtmDieDate_dat));
            add("examinedate_dat", m_objDate(p.m_dtmExamineDate_dat));
            add("illdate_dat", m_objDate(p.m_dtmIllDate_dat));
            add("reportdate_dat", m_objDate(p.m_dtmReportdate_dat));
            add("infectiontype_int", p.m_intInfectionType_int);
            add("infectioncontent_int", p.m_intInfectioncontent_int);
            add("infectionnode_int", p.m_intInfectionNode_int);
            add("patientbeyond_int", p.m_intPatientBeyond_int);
            add("patientcareer_int", p.m_intPatientCareer_int);
            add("patientsex_int", p.m_intPatientSex_int);
            add("reporttype_int", p.m_intReportType_int);
            add("backcard_vchr", p.m_strBackCard_vchr);
            add("hosptiallinkphone_vchar", p.m_strHosptialLinkPhone_vchar);
            add("idcard_vchr", p.m_strIdCard_vchr);
            add("illname_vchr", p.m_strIllName_vchr);
            add("patientaddresscity_vchr", p.m_strPatientAddressCity_vchr);
            add("patientaddresscounty_vchr", p.m_strPatientAddressCounty_vchr);
            add("patientaddressprovice_vchr", p.m_strPatientAddressProvice_vchr);
            add("patientaddressroad_vchr", p.m_strPatientAddressRoad_vchr);
            add("patientaddresstown_vchr", p.m_strPatientAddressTown_vchr);
            add("patientaddressvillage_vchr", p.m_strPatientAddressVillage_vchr);
            add("patientlinkphone_vchr", p.m_strPatientLinkPhone_vchr);
            add("patientname_vchr", p.m_strPatientName_vchr);
            add("patientparentname_vchr", p.m_strPatientParentName_vchr);
            add("remark_vchr", p.m_strReMark_vchr);
            add("repordorganize_vchr", p.m_strRepordOrganize_vchr);
            add("infectionreportcode_chr", p.m_strReportCode_chr);
            add("reportdoctor_chr", p.m_strReportDoctor_chr);
            add("reportdoctorname_vchr", p.m_strReportDoctorName);
            add("workplace_vchr", p.m_strWorkPlace_vchr);
            add("ganrantujing_vchr", p.m_strGANRANTUJING);
            add("ganrantujingqt_vchr", p.m_strGANRANTUJINGQT);
            add("jiechufangshi_vchr", p.m_strJIECHUFANGSHI);
            add("jiechufangshiqt_vchr", p.m_strJIECHUFANGSHIQT);
            add("zss_zhushqirs_vchr", p.m_strZSS_ZHUSHQIRS);
            add("fhyx_feihunxxw_vchr", p.m_strFHYX_FEIHUNXXW);
            add("nn_tongxingxxw_vchr", p.m_strNN_TONGXINGXXW);
            add("shengzhidaoyyt_vchr", p.m_strSHENGZHIDAOYYT);
            add("xb_shiyanshijg_vchr", p.m_strXB_SHIYANSHIJG);
            add("hbsag_dat", p.m_strHBSAG_DAT);
            add("ygzhengzhuang_dat", m_objDate(p.m_strYGZHENGZHUANG_DAT));
            add("ygzhengzhuang_wu_vchr", p.m_strYGZHENGZHUANG_WU);
            add("ygalt_vchr", p.m_strYGALT);
            add("hgcigm1jg_vchr", p.m_strHGCIGM1JG);
            add("ganchuanjg_vchr", p.m_strGANCHUANJG);
            add("hbs_vchr", p.m_strHBS);
            add("qinmijiechuzz_vchr", p.m_strQINMIJIECHUZZ);
            add("shouzhizhuangtai_vchr", p.m_strSHOUZHIZHUANGTAI);
            add("shouzhijigou_vchr", p.m_strSHOUZHIJIGOU);
            add("xinguanbeizhu_vchr", p.m_strXINGUANBEIZHU);
            add("shurubinglilx_vchr", p.m_strSHURUBINGLILX);
            add("orflabct_vchr", p.m_strORFLABCT);
            add("nct_vchr", p.m_strNCT);
            add("shurulaiyuandi_vchr", p.m_strSHURULAIYUANDI);
            add("shurulaiyuandiqt_vchr", p.m_strSHURULAIYUANDIQT);
            add("education_vchr", p.m_strEducation);
            add("jcybly_vchr", p.m_strJCYBLY);
            add("jcyblyqt_vchr", p.m_strJCYBLYQT);
            add("linchuangyanzhongcd_vchr", p.m_strLINCHUANGYANZHONGCD);
            add("xingbingshi_vchr", p.m_strXINGBINGSHI);
            add("maritalstatus_vchr", p.m_strMaritalStatus);
            add("ethnicity_vchr", p.m_strEthnicity);
            add("ethnicityqt_vchr", p.m_strEthnicityQT);
            add("jcyxrq_vchr", p.m_strJCYXRQ.HasValue ? p.m_strJCYXRQ.Value.ToString("yyyy-MM-dd HH:mm:ss") : null);
            add("jcyxrqdw_vchr", p.m_strJCYXDW);
            add("szkbshiyanshijg_vchr", p.m_strSZKB_SHIYANSHIJG);
            add("qtchangdaobd_vchr", p.m_strSZKB_QITA);
            add("szkbzhongzheng_vchr", p.m_strSZKB_ZHONGZHENG);
            return lst;
        }

        private static object m_objDate(DateTime? p_dtm)
        {
            if (!p_dtm.HasValue || p_dtm.Value == DateTime.MinValue)
            {
                return null;
            }
            return p_dtm.Value;
        }

        /// <summary>
        /// 新增报卡, 返回新报卡ID
        /// </summary>
        [AutoComplete]
        public long m_mthSaveInfectionReport(clsInfectionReport_Vo p_objRecord, string p_strHjalririaId, out long p_lngSeqId)
        {
            p_lngSeqId = 0;
            DataTable dtbSeq = null;
            long lngRes = m_lngQuery("select seq_gz_infectionreport.nextval as seqid from dual", out dtbSeq);
            if (lngRes <= 0 || dtbSeq == null || dtbSeq.Rows.Count == 0)
            {
                return -1;
            }
            p_lngSeqId = Convert.ToInt64(dtbSeq.Rows[0][0]);

            List<KeyValuePair<string, object>> lst = m_lstColumns(p_objRecord);
            StringBuilder sbCols = new StringBuilder("seqid_int, hjalririaid_chr, infectionname_vchr, createdate_dat");
            StringBuilder sbVals = new StringBuilder("?, ?, (select max(icdname_vchr) from t_cs_infectionicd where icdcode_vchr = ?), sysdate");
            List<object> lstParam = new List<object>();
            lstParam.Add(p_lngSeqId);
            lstParam.Add(p_strHjalririaId);
            lstParam.Add(p_objRecord.m_strInfectionICD);
            foreach (KeyValuePair<string, object> kv in lst)
            {
                sbCols.Append(", ").Append(kv.Key);
                sbVals.Append(", ?");
                lstParam.Add(kv.Value);
            }
            return m_lngExecute("insert into t_gz_infectionreport (" + sbCols + ") values (" + sbVals + ")", lstParam.ToArray());
        }

        /// <summary>
        /// 修改报卡
        /// </summary>
        [AutoComplete]
        public long m_mthUpdateInfectionReport(clsInfectionReport_Vo p_objRecord, string p_strHjalririaId)
        {
            List<KeyValuePair<string, object>> lst = m_lstColumns(p_objRecord);
            StringBuilder sbSet = new StringBuilder("infectionname_vchr = (select max(icdname_vchr) from t_cs_infectionicd where icdcode_vchr = ?), modifydate_dat = sysdate");
            List<object> lstParam = new List<object>();
            lstParam.Add(p_objRecord.m_strInfectionICD);
            foreach (KeyValuePair<string, object> kv in lst)
            {
                sbSet.Append(", ").Append(kv.Key).Append(" = ?");
                lstParam.Add(kv.Value);
            }
            lstParam.Add(p_objRecord.m_lngSeqId_int);
            lstParam.Add(p_strHjalririaId);
            return m_lngExecute("update t_gz_infectionreport set " + sbSet + " where seqid_int = ? and hjalririaid_chr = ?", lstParam.ToArray());
        }
    }
}

using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.SampleRec.Svc
{
    /// <summary>
    /// 拆分条码的查询(254 frmSplitBarcode, Inf_clsSplitBarcodeQuerySvc): 条码所在申请单的申请单元
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSplitBarcodeQuerySvc : clsMiddleTierBase
    {
        private const string c_strByBarcode = @"
  join t_opr_lis_app_sample_relation r on r.application_id_chr = w.application_id_chr and r.hjalririaid_chr = w.hjalririaid_chr
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
 where s.barcode_vchr = ? and s.hjalririaid_chr = ? and s.status_int > 0";

        [AutoComplete]
        public long m_lngQueryAppUnitByBarcode(string p_strBarcode, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select w.apply_unit_id_chr, u.apply_unit_name_vchr
  from t_opr_lis_app_apply_unit w
  left join t_aid_lis_apply_unit u on u.apply_unit_id_chr = w.apply_unit_id_chr and u.hjalririaid_chr = w.hjalririaid_chr" + c_strByBarcode + " order by w.apply_unit_id_chr", out p_dtResult, p_strBarcode, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngQuerySampleStatus(string p_strBarcode, string p_strHjalririaID, out LisSampleStatus p_SampelStatus)
        {
            p_SampelStatus = LisSampleStatus.Invalid;
            DataTable dtbStatus;
            long lngRes = clsParameterSqlTool.s_lngQuery("select status_int from t_opr_lis_sample where barcode_vchr = ? and hjalririaid_chr = ? and status_int > 0", out dtbStatus, p_strBarcode, p_strHjalririaID);
            if (lngRes > 0 && dtbStatus.Rows.Count > 0)
            {
                p_SampelStatus = (LisSampleStatus)Convert.ToInt32(dtbStatus.Rows[0][0]);
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 拆分条码(254 Inf_clsSplitBarcodeSvc): 每组申请单元成为一张新申请单与新标本(条码为新标本号), 原申请单与标本作废
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsSplitBarcodeSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSplitBarcode(string p_strBarcode, string p_strOperatorID, string p_strHjalririaID, ref clsSplitBarcodeVO[] p_objSplitVoArr)
        {
            DataTable dtbOld;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.application_id_chr, r.sample_id_chr from t_opr_lis_app_sample_relation r
  join t_opr_lis_sample s on s.sample_id_chr = r.sample_id_chr and s.hjalririaid_chr = r.hjalririaid_chr
 where s.barcode_vchr = ? and s.hjalririaid_chr = ? and s.status_int > 0", out dtbOld, p_strBarcode, p_strHjalririaID);
            if (lngRes <= 0 || dtbOld.Rows.Count == 0)
            {
                return lngRes <= 0 ? lngRes : 0;
            }
            string strOldApp = dtbOld.Rows[0][0].ToString(), strOldSample = dtbOld.Rows[0][1].ToString();
            foreach (clsSplitBarcodeVO objSplit in p_objSplitVoArr)
            {
                DataTable dtbSeq;
                clsParameterSqlTool.s_lngQuery("select nextval('seq_lis_applicationid'), nextval('seq_lis_sampleid')", out dtbSeq);
                objSplit.m_strApplictionID = dtbSeq.Rows[0][0].ToString().PadLeft(18, '0');
                objSplit.m_strSampleID = dtbSeq.Rows[0][1].ToString().PadLeft(10, '0');
                objSplit.m_strBarcode = objSplit.m_strSampleID;
                string strUnits = string.Join(",", Array.ConvertAll(objSplit.m_strAppUnitIDArr, u => "?"));
                object[] objUnitArr = Array.ConvertAll(objSplit.m_strAppUnitIDArr, u => (object)u);
                string[] strSqlArr = {
                    @"insert into t_opr_lis_application (application_id_chr, hjalririaid_chr, modify_dat, operator_id_chr, oringin_dat, form_no_chr, emergency_int,
  check_content_vchr, charge_info_vchr, sample_type_id_chr, pstatus_int, execdeptid, charge_status_int)
select ?, hjalririaid_chr, localtimestamp, ?, oringin_dat, form_no_chr, emergency_int, ?, charge_info_vchr, sample_type_id_chr, pstatus_int, execdeptid, charge_status_int
  from t_opr_lis_application where application_id_chr = ? and hjalririaid_chr = ?",
                    @"insert into t_opr_lis_sample (sample_id_chr, hjalririaid_chr, modify_dat, operator_id_chr, barcode_vchr, sample_type_id_chr, appl_dat, appl_empid_chr,
  appl_deptid_chr, collector_id_chr, sampling_date_dat, acceptor_id_chr, accept_dat, patientid_chr, patientcardid_chr, inpatientid_chr, patient_name_vchr, sex_chr,
  age_chr, patient_type_chr, bedno_chr, diagnose_vchr, emergency_int, birthday_dat, check_content_vchr, charge_info_vchr, status_int, execdeptid)
select ?, hjalririaid_chr, localtimestamp, ?, ?, sample_type_id_chr, appl_dat, appl_empid_chr, appl_deptid_chr, collector_id_chr, sampling_date_dat, acceptor_id_chr,
  accept_dat, patientid_chr, patientcardid_chr, inpatientid_chr, patient_name_vchr, sex_chr, age_chr, patient_type_chr, bedno_chr, diagnose_vchr, emergency_int,
  birthday_dat, ?, charge_info_vchr, status_int, execdeptid
  from t_opr_lis_sample where sample_id_chr = ? and hjalririaid_chr = ?",
                    "insert into t_opr_lis_app_sample_relation (application_id_chr, sample_id_chr, hjalririaid_chr) values (?, ?, ?)",
                    "insert into t_opr_lis_app_report (application_id_chr, report_group_id_chr, hjalririaid_chr, operator_id_chr, status_int) values (?, '0', ?, ?, 1)" };
                object[][] objParmArr = {
                    new object[] { objSplit.m_strApplictionID, p_strOperatorID, objSplit.m_strCheckContent, strOldApp, p_strHjalririaID },
                    new object[] { objSplit.m_strSampleID, p_strOperatorID, objSplit.m_strBarcode, objSplit.m_strCheckContent, strOldSample, p_strHjalririaID },
                    new object[] { objSplit.m_strApplictionID, objSplit.m_strSampleID, p_strHjalririaID },
                    new object[] { objSplit.m_strApplictionID, p_strHjalririaID, p_strOperatorID } };
                for (int i = 0; i < strSqlArr.Length && lngRes > 0; i++)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(strSqlArr[i], objParmArr[i]);
                }
                foreach (string strTable in new[] { "t_opr_lis_app_apply_unit", "t_opr_lis_app_check_item" })
                {
                    object[] objParm = new object[objUnitArr.Length + 2];
                    objParm[0] = objSplit.m_strApplictionID;
                    objParm[1] = strOldApp;
                    objUnitArr.CopyTo(objParm, 2);
                    lngRes = lngRes <= 0 ? lngRes : clsParameterSqlTool.s_lngExecute("update " + strTable + " set application_id_chr = ? where application_id_chr = ? and apply_unit_id_chr in (" + strUnits + ")", objParm);
                }
                if (lngRes <= 0)
                {
                    throw new Exception("拆分条码失败: " + p_strBarcode);
                }
            }
            lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_lis_application set pstatus_int = 0, operator_id_chr = ? where application_id_chr = ? and hjalririaid_chr = ?", p_strOperatorID, strOldApp, p_strHjalririaID);
            return lngRes > 0 ? clsParameterSqlTool.s_lngExecute("update t_opr_lis_sample set status_int = 0, operator_id_chr = ? where sample_id_chr = ? and hjalririaid_chr = ?", p_strOperatorID, strOldSample, p_strHjalririaID) : lngRes;
        }
    }
}

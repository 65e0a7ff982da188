using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;

namespace jalmeDor.Ins.MutualAndRecognition.Svc
{
    /// <summary>
    /// 检查检验互认更新类: 迁移(上传)记录、查询到的检验检查记录、查看过的详情、互认结果
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsSvc_MutualAndRecognition_Update : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {

        /// <summary>
        /// 平台时间(缺省值时为空)
        /// </summary>
        private static object m_objDate(DateTime p_dtm)
        {
            return p_dtm == DateTime.MinValue ? (object)DBNull.Value : p_dtm;
        }

        #region 迁移功能
        /// <summary>
        /// 保存上传记录(同一记录ID与类型只留最后一次)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveUploadHis(string p_strHisID, string p_strType, string p_strEmpID, string p_strEmpName, string p_strHjalririaID, int p_intResult, string p_strResponse)
        {
            long lngRes = m_lngDeleteUploadHis(p_strHisID, p_strType, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            string strSQL = @"insert into t_ins_hr_uploadhis (hisid_vchr, type_chr, hjalririaid_chr, empid_chr, empname_vchr, result_int, response_vchr, upload_dat)
                              values (?, ?, ?, ?, ?, ?, ?, sysdate)";
            string strResponse = p_strResponse ?? string.Empty;
            if (strResponse.Length > 4000) strResponse = strResponse.Substring(0, 4000);
            return clsParameterSqlTool.s_lngExecute(strSQL, p_strHisID, p_strType, p_strHjalririaID, p_strEmpID, p_strEmpName, p_intResult, strResponse);
        }

        /// <summary>
        /// 删除上传记录(撤销上传后)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteUploadHis(string p_strHisID, string p_strType, string p_strHjalririaID)
        {
            string strSQL = @"delete from t_ins_hr_uploadhis where hisid_vchr = ? and type_chr = ? and hjalririaid_chr = ?";
            return clsParameterSqlTool.s_lngExecute(strSQL, p_strHisID, p_strType, p_strHjalririaID);
        }
        #endregion

        #region 检验检查记录
        /// <summary>
        /// 保存查询到的检验检查记录(同一记录与病人只留最后一次)
        /// </summary>
        private long m_lngSaveInspection(string p_strPatientID, string p_strPatientName, string p_strIDCard, string p_strCardID, string p_strRegisterID,
            string p_strDoctorID, List<Jcjylb> p_lstData, int p_intSource, string p_strHjalririaID)
        {
            long lngRes = 1;
            if (p_lstData == null || string.IsNullOrEmpty(p_strPatientID))
                return lngRes;
            foreach (Jcjylb item in p_lstData)
            {
                if (item == null || string.IsNullOrEmpty(item.JCJYJLID))
                    continue;
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ins_hr_inspection where jcjyjlid_vchr = ? and patientid_chr = ? and hjalririaid_chr = ?",
                    item.JCJYJLID, p_strPatientID, p_strHjalririaID);
                if (lngRes < 0)
                    return lngRes;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ins_hr_inspection (jcjyjlid_vchr, patientid_chr, hjalririaid_chr, source_int, jcjylx_chr, jcjyjg_dm_vchr, jbxx_vchr,
                                               jcsj_dat, jcjyxm_dm_vchr, jcjyxm_mc_vchr, bgrq_vchr, patientname_vchr, idcard_chr, patientcardid_chr, registerid_chr, doctorid_chr, record_dat)
                                        values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate)",
                    item.JCJYJLID, p_strPatientID, p_strHjalririaID, p_intSource, item.JCJYLX, item.JCJYJG_DM, item.JBXX,
                    m_objDate(item.JCSJ), item.JCJYXM_DM, item.JCJYXM_MC, item.BGRQ, p_strPatientName, p_strIDCard, p_strCardID, p_strRegisterID, p_strDoctorID);
                if (lngRes < 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 门诊医生工作站查询到的检验检查记录
        /// </summary>
        [AutoComplete]
        public long m_lngSaveMZInspection(clsPatientMZBaseInfo_VO p_objPatient, List<Jcjylb> dATA, int deptNum, string m_strHJALRIRIAID_CHR)
        {
            if (p_objPatient == null)
                return 0;
            return m_lngSaveInspection(p_objPatient.PatientID, p_objPatient.PatientName, p_objPatient.IDcard, p_objPatient.PatientCardID, p_objPatient.RegisterID,
                p_objPatient.CurrentDoctorID, dATA, deptNum, m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 住院医生工作站查询到的检验检查记录
        /// </summary>
        [AutoComplete]
        public long m_lngSaveZYInspection(clsPatientZYBaseInfo_VO patientInfo, List<Jcjylb> dATA, int departNum, string m_strHJALRIRIAID_CHR)
        {
            if (patientInfo == null)
                return 0;
            return m_lngSaveInspection(patientInfo.m_strPatientID, patientInfo.m_strPatientName, patientInfo.m_strIDCard, patientInfo.m_strPATIENTCARDID_CHR, patientInfo.m_strRegisterID,
                patientInfo.m_strDOCTORID_CHR, dATA, departNum, m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 保存查看过的详情(同一记录只留最后一次)
        /// </summary>
        private long m_lngSaveDetail(string p_strJLID, string p_strLX, string p_strXmDm, string p_strXmMc, string p_strBgyyBm, string p_strBgyyMc, string p_strBgrq,
            string p_strBgwj, string p_strJch, string p_strHjalririaID)
        {
            if (string.IsNullOrEmpty(p_strJLID))
                return 0;
            string strLX = p_strLX ?? string.Empty;
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ins_hr_inspectiondetail where jljd_vchr = ? and jcjylx_chr = ? and hjalririaid_chr = ?", p_strJLID, strLX, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ins_hr_inspectiondetail (jljd_vchr, jcjylx_chr, hjalririaid_chr, xm_dm_vchr, xm_mc_vchr, bgyy_bm_vchr, bgyy_mc_vchr,
                                         bgrq_vchr, bgwj_vchr, jch_vchr, record_dat)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate)",
                p_strJLID, strLX, p_strHjalririaID, p_strXmDm, p_strXmMc, p_strBgyyBm, p_strBgyyMc, p_strBgrq, p_strBgwj, p_strJch);
        }

        /// <summary>
        /// 检验详情
        /// </summary>
        [AutoComplete]
        public long m_lngSaveJYInspection(JYJLItem responseJyxq, string lxValue, string m_strHJALRIRIAID_CHR)
        {
            if (responseJyxq == null)
                return 0;
            return m_lngSaveDetail(responseJyxq.JYJLID, lxValue, responseJyxq.JYXM_DM, responseJyxq.JYXM_MC, responseJyxq.BGYY_BM, responseJyxq.BGYY_MC,
                responseJyxq.BGRQ, responseJyxq.BGWJ, null, m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 检查详情
        /// </summary>
        [AutoComplete]
        public long m_lngSaveJCInspection(JCJLItem responseJcxq, string lxValue, string m_strHJALRIRIAID_CHR)
        {
            if (responseJcxq == null)
                return 0;
            return m_lngSaveDetail(responseJcxq.JCJLID, lxValue, null, null, responseJcxq.YXJCBG == null ? null : responseJcxq.YXJCBG.JCJG_DM, null,
                responseJcxq.BGRQ, responseJcxq.BGWJ, responseJcxq.YXJCBG == null ? null : responseJcxq.YXJCBG.JCH, m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 互认结果
        /// <summary>
        /// 保存已上传的互认结果(每条检查/检验记录一行)
        /// </summary>
        private long m_lngSaveRecognition(string p_strPatientID, int p_intSource, RequestUploadRecognition_vo p_objUpload, string p_strIsRead, string p_strXmlb, string p_strHjalririaID)
        {
            if (p_objUpload == null || string.IsNullOrEmpty(p_strPatientID))
                return 0;
            List<string[]> lstRows = new List<string[]>();
            if (p_objUpload.JCJL != null)
                foreach (JCJLUplaodItem item in p_objUpload.JCJL)
                    lstRows.Add(new string[] { item.JCJLID, item.HRJG_DM, item.HRJG_MC, item.BHRYY_DM, item.BHRYY_MC });
            if (p_objUpload.JYJL != null)
                foreach (JYJLUplaodItem item in p_objUpload.JYJL)
                    lstRows.Add(new string[] { item.JYJLID, item.HRJG_DM, item.HRJG_MC, item.BHRYY_DM, item.BHRYY_MC });
            long lngRes = 1;
            foreach (string[] arrRow in lstRows)
            {
                if (string.IsNullOrEmpty(arrRow[0]))
                    continue;
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ins_hr_recognition where jljd_vchr = ? and patientid_chr = ? and hjalririaid_chr = ?", arrRow[0], p_strPatientID, p_strHjalririaID);
                if (lngRes < 0)
                    return lngRes;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ins_hr_recognition (jljd_vchr, patientid_chr, hjalririaid_chr, source_int, xmlb_chr, hrjg_dm_chr, hrjg_mc_vchr,
                                               bhryy_dm_vchr, bhryy_mc_vchr, isread_chr, cfdm_chr, doctorid_chr, doctorname_vchr, hrrq_vchr, record_dat)
                                        values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate)",
                    arrRow[0], p_strPatientID, p_strHjalririaID, p_intSource, p_strXmlb, arrRow[1], arrRow[2], arrRow[3], arrRow[4], p_strIsRead,
                    p_objUpload.CFDM, p_objUpload.YSGH, p_objUpload.YSXM, p_objUpload.HRRQ);
                if (lngRes < 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 住院互认结果
        /// </summary>
        [AutoComplete]
        public long m_lngSaveZYRecognitionInfo(clsPatientZYBaseInfo_VO ZYpatient, RequestUploadRecognition_vo uploadData, string isread, string xmlb, string m_strHJALRIRIAID_CHR)
        {
            return m_lngSaveRecognition(ZYpatient == null ? null : ZYpatient.m_strPatientID, 2, uploadData, isread, xmlb, m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 门诊互认结果
        /// </summary>
        [AutoComplete]
        public long m_lngSaveMZRecognitionInfo(clsPatientMZBaseInfo_VO MZpatient, RequestUploadRecognition_vo uploadData, string isread, string xmlb, string m_strHJALRIRIAID_CHR)
        {
            return m_lngSaveRecognition(MZpatient == null ? null : MZpatient.PatientID, 1, uploadData, isread, xmlb, m_strHJALRIRIAID_CHR);
        }
        #endregion
    }
}

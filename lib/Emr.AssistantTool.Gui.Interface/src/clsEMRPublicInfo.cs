using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.HRPService;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.AssistantTool.Gui.Interface
{
    /// <summary>
    /// 电子病历公共信息(供住院医生站/护士站调用):病人现病史、入院诊断,检查申请单
    /// </summary>
    public class clsEMRPublicInfo
    {
        #region 取现病史及入院诊断
        /// <summary>
        /// 取病人现病史(病情摘要)及入院诊断:取该病人最近一张检查申请单的病情摘要、入院诊断;
        /// 入院诊断为空时取入院登记的诊断。取不到的项保持调用方原值。
        /// </summary>
        /// <param name="p_strRegisterID">住院登记ID</param>
        /// <param name="p_strPresentIllness">现病史</param>
        /// <param name="p_strInDiagnosis">入院诊断</param>
        public void m_mthGetPresentIllnessAndInDiagnosis(string p_strRegisterID, ref string p_strPresentIllness, ref string p_strInDiagnosis)
        {
            if (string.IsNullOrEmpty(p_strRegisterID))
            {
                return;
            }
            try
            {
                DataTable dtResult = null;
                string strSQL = @"select a.casesummary_vchr, a.admissiondiagnosis_vchr
                                    from t_emr_his_checkrequisition a
                                   where a.registerid_chr = ?
                                   order by a.createdate_dat desc";
                clsParameterSqlTool.s_lngQuery(strSQL, out dtResult, p_strRegisterID);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    string strIllness = dtResult.Rows[0]["casesummary_vchr"].ToString().Trim();
                    string strDiagnosis = dtResult.Rows[0]["admissiondiagnosis_vchr"].ToString().Trim();
                    if (strIllness != string.Empty)
                    {
                        p_strPresentIllness = strIllness;
                    }
                    if (strDiagnosis != string.Empty)
                    {
                        p_strInDiagnosis = strDiagnosis;
                    }
                }
                if (string.IsNullOrEmpty(p_strInDiagnosis))
                {
                    strSQL = @"select r.diagnose_vchr from t_opr_bih_register r where r.registerid_chr = ?";
                    clsParameterSqlTool.s_lngQuery(strSQL, out dtResult, p_strRegisterID);
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        p_strInDiagnosis = dtResult.Rows[0]["diagnose_vchr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogDetailError(objEx);
            }
        }
        #endregion

        #region 检查申请单
        /// <summary>
        /// 取医嘱对应的检查申请单,无则返回null
        /// </summary>
        /// <param name="p_strRegisterID">住院登记ID</param>
        /// <param name="p_strOrderID">医嘱ID</param>
        public clsEMR_HIS_CheckRequisitionValue m_objGetCheckReqValue(string p_strRegisterID, string p_strOrderID)
        {
            clsEMR_HIS_CheckRequisitionValue objValue = null;
            try
            {
                DataTable dtResult = null;
                string strSQL = @"select a.status, a.registerid_chr, a.orderid_chr, a.casesummary_vchr, a.physexam_vchr,
                                         a.admissiondiagnosis_vchr, a.createdate_dat, a.recorddate_dat, a.deactiveddate,
                                         a.deactivedoperatorid, a.createuserid
                                    from t_emr_his_checkrequisition a
                                   where a.registerid_chr = ?
                                     and a.orderid_chr = ?
                                   order by a.createdate_dat desc";
                clsParameterSqlTool.s_lngQuery(strSQL, out dtResult, p_strRegisterID, p_strOrderID);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    DataRow drRow = dtResult.Rows[0];
                    objValue = new clsEMR_HIS_CheckRequisitionValue();
                    objValue.m_intSTATUS = drRow["status"] == DBNull.Value ? 0 : Convert.ToInt32(drRow["status"]);
                    objValue.m_strREGISTERID_CHR = drRow["registerid_chr"].ToString();
                    objValue.m_strORDERID_CHR = drRow["orderid_chr"].ToString();
                    objValue.m_strCASESUMMARY_VCHR = drRow["casesummary_vchr"].ToString();
                    objValue.m_strPHYSEXAM_VCHR = drRow["physexam_vchr"].ToString();
                    objValue.m_strADMISSIONDIAGNOSIS_VCHR = drRow["admissiondiagnosis_vchr"].ToString();
                    if (drRow["createdate_dat"] != DBNull.Value) objValue.m_dtmCREATEDATE_DAT = Convert.ToDateTime(drRow["createdate_dat"]);
                    if (drRow["recorddate_dat"] != DBNull.Value) objValue.m_dtmRECORDDATE_DAT = Convert.ToDateTime(drRow["recorddate_dat"]);
                    if (drRow["deactiveddate"] != DBNull.Value) objValue.m_dtmDEACTIVEDDATE = Convert.ToDateTime(drRow["deactiveddate"]);
                    objValue.m_strDEACTIVEDOPERATORID = drRow["deactivedoperatorid"].ToString();
                    objValue.m_strCREATEUSERID = drRow["createuserid"].ToString();
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogDetailError(objEx);
            }
            return objValue;
        }

        /// <summary>
        /// 修改医嘱对应的检查申请单(病情摘要、查体、入院诊断)。申请单不存在时返回false。
        /// </summary>
        /// <param name="p_strRegisterID">住院登记ID</param>
        /// <param name="p_strOrderID">医嘱ID</param>
        public bool m_lngModifyEMRCaseForCheckRequisition(string p_strRegisterID, string p_strOrderID)
        {
            clsEMR_HIS_CheckRequisitionValue objValue = m_objGetCheckReqValue(p_strRegisterID, p_strOrderID);
            if (objValue == null)
            {
                return false;
            }
            using (frmCheckRequisitionEdit frmEdit = new frmCheckRequisitionEdit(objValue))
            {
                if (frmEdit.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string strSQL = @"update t_emr_his_checkrequisition
                                             set casesummary_vchr = ?, physexam_vchr = ?, admissiondiagnosis_vchr = ?, recorddate_dat = ?
                                           where registerid_chr = ? and orderid_chr = ? and createdate_dat = ?";
                        using (clsHRPTableService objSvc = new clsHRPTableService())
                        {
                            IDataParameter[] objParams = null;
                            objSvc.CreateDatabaseParameter(7, out objParams);
                            objParams[0].Value = objValue.m_strCASESUMMARY_VCHR;
                            objParams[1].Value = objValue.m_strPHYSEXAM_VCHR;
                            objParams[2].Value = objValue.m_strADMISSIONDIAGNOSIS_VCHR;
                            objParams[3].Value = DateTime.Now;
                            objParams[4].Value = objValue.m_strREGISTERID_CHR;
                            objParams[5].Value = objValue.m_strORDERID_CHR;
                            objParams[6].Value = objValue.m_dtmCREATEDATE_DAT;
                            long lngAffected = 0;
                            objSvc.lngExecuteParameterSQL(strSQL, ref lngAffected, objParams);
                        }
                    }
                    catch (Exception objEx)
                    {
                        new clsLogText().LogDetailError(objEx);
                    }
                }
            }
            return true;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 医嘱录入的出院诊断与医保病种申报(228 Inf_clsBihLeaHosSvc): 出院诊断(t_opr_bih_outdiagnose), ICD-10 字典, 病种类别与病种字典
    /// (t_bse_bih_diseasetype, t_bse_bih_disease), 住院登记申报的病种(t_opr_bih_registerdisease), 高危病种(交 238)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBihLeaHosSvc : clsMiddleTierBase
    {
        #region 出院诊断
        /// <summary>
        /// 出院诊断文本(住院登记 outdiagnose_vchr); 出院证明另无记录, p_objOutHosVO 为空证明
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiagnoses(IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strDiag, out clsOutHosCertificateVO p_objOutHosVO, string p_strHjalririaID)
        {
            p_strDiag = "";
            p_objOutHosVO = new clsOutHosCertificateVO();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select outdiagnose_vchr from t_opr_bih_register where registerid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0) p_strDiag = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "outdiagnose_vchr");
            return lngRes;
        }

        /// <summary>
        /// 出院诊断(编码, 名称), 按录入顺序
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiagnosesList(IPrincipal p_objPrincipal, string p_strRegisterID, int p_intType, out List<KeyValuePair<string, string>> p_lstDiag, out clsOutHosCertificateVO p_objOutHosVO, string p_strHjalririaID)
        {
            p_lstDiag = new List<KeyValuePair<string, string>>();
            p_objOutHosVO = new clsOutHosCertificateVO();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select icdcode_chr, diagnose_vchr from t_opr_bih_outdiagnose where registerid_chr = ? and hjalririaid_chr = ? order by seq_int",
                out dtbResult, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    p_lstDiag.Add(new KeyValuePair<string, string>(clsIpdDoctorQuery.s_str(dr, "icdcode_chr"), clsIpdDoctorQuery.s_str(dr, "diagnose_vchr")));
                }
            }
            return lngRes;
        }

        /// <summary>
        /// ICD-10 字典(t_aid_icd10)
        /// </summary>
        [AutoComplete]
        public long m_lngGetICDDic(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return m_lngGetICDDic(p_objPrincipal, "", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// ICD-10 字典: 编码、拼音码、五笔码以 filter 开头或名称含 filter
        /// </summary>
        [AutoComplete]
        public long m_lngGetICDDic(IPrincipal p_objPrincipal, string filter, out DataTable p_dtResult, string p_strHjalririaID)
        {
            string strFind = (filter ?? "").Trim().ToUpper();
            return clsParameterSqlTool.s_lngQuery(@"select icdcode_chr, icdname_vchr, pycode_chr, wbcode_chr
  from t_aid_icd10
 where upper(icdcode_chr) like ? or upper(pycode_chr) like ? or upper(wbcode_chr) like ? or icdname_vchr like ?
 order by icdcode_chr", out p_dtResult, strFind + "%", strFind + "%", strFind + "%", "%" + strFind + "%");
        }

        /// <summary>
        /// 医保 ICD-10 对照(t_ins_sdjnyb_icdmatch)
        /// </summary>
        [AutoComplete]
        public long m_lngGetYiBaoICD10(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select code, name, ybcode, ybname from t_ins_sdjnyb_icdmatch where hjalririaid_chr = ? order by code", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 住院登记的医保 ICD-10 诊断
        /// </summary>
        [AutoComplete]
        public long m_lngSaveIcd10(IPrincipal p_objPrincipal, string strRegisterID, string strIcdID, string strIcdText, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_bih_register set icd10id_yibao = ?, icd10text_yibao = ? where registerid_chr = ? and hjalririaid_chr = ?",
                strIcdID, strIcdText, strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 高危病种字典: 交住院登记中间层(238 clsHISBeInHjalririaNoTransation_Svc)
        /// </summary>
        [AutoComplete]
        public long m_lngGetHighrisktype(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().m_lngGetHighrisktype(p_objPrincipal, out dtbResult, p_strHjalririaID);
        }
        #endregion

        #region 医保病种
        /// <summary>
        /// 病种类别(t_bse_bih_diseasetype): typeid_chr, type_int(序号), typename_vchr, type_mode(0 医保 1 农合 2 异地)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiseaseType(IPrincipal p_objPrincipal, out DataTable dtDiseaseType, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select typeid_chr, type_int, typename_vchr, type_mode from t_bse_bih_diseasetype where hjalririaid_chr = ? order by type_mode, type_int",
                out dtDiseaseType, p_strHjalririaID);
        }

        /// <summary>
        /// 住院登记申报的病种: 病种ID、名称、类别序号、类别ID、审核码(医保科审核后非空)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiseaseReg(IPrincipal p_objPrincipal, string strRegisterID, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select diseaseid_chr, diseasename_vchr, type_int, typeid_chr, checkcode_vchr, type_mode
  from t_opr_bih_registerdisease
 where registerid_chr = ?
   and hjalririaid_chr = ?", out dt, strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院登记申报的病种(ID、名称、类别序号); 未申报时类别序号为 -1
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiseaseReg(IPrincipal p_objPrincipal, string strRegisterID, out string strDiseaseID, out string strDiaseaseName, out int intFlag, string p_strHjalririaID)
        {
            strDiseaseID = "";
            strDiaseaseName = "";
            intFlag = -1;
            DataTable dtbResult;
            long lngRes = m_lngGetDiseaseReg(p_objPrincipal, strRegisterID, out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                strDiseaseID = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "diseaseid_chr");
                strDiaseaseName = clsIpdDoctorQuery.s_str(dtbResult.Rows[0], "diseasename_vchr");
                intFlag = clsIpdDoctorQuery.s_intGet(dtbResult.Rows[0]["type_int"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 病人是否已申报病种
        /// </summary>
        [AutoComplete]
        public bool m_blnShowDisease(IPrincipal p_objPrincipal, string strRegisterID, string p_strHjalririaID)
        {
            string strID, strName;
            int intFlag;
            return m_lngGetDiseaseReg(p_objPrincipal, strRegisterID, out strID, out strName, out intFlag, p_strHjalririaID) > 0 && strID != "";
        }

        /// <summary>
        /// 申报病种(intFlag 为类别序号)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDisease(IPrincipal p_objPrincipal, int intFlag, string strRegisterID, string strDiseaseID, string strDiseaseName, string strTypeid_chr, int type_mode, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_bih_registerdisease (registerid_chr, diseaseid_chr, diseasename_vchr, type_int, typeid_chr, type_mode, create_dat, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, sysdate, ?)", strRegisterID, strDiseaseID, strDiseaseName, intFlag, strTypeid_chr, type_mode, p_strHjalririaID);
        }

        /// <summary>
        /// 撤销住院登记申报的病种
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteDisease(IPrincipal p_objPrincipal, string strRegisterID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_registerdisease where registerid_chr = ? and hjalririaid_chr = ?", strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 病种字典(t_bse_bih_disease)新增
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDisease(IPrincipal p_objPrincipal, string strDiseaseNumber, string strDiseaseName, string strDiseaseBk, string strDiseasePYM, string strDiseaseWB, int intType_mode, string strTypeid_chr, int intLimitMoneyType, string strLimitMoney, int intSatus, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_bse_bih_disease
  (diseaseid_chr, diseasename_vchr, bk_vchr, pycode_vchr, wbcode_vchr, type_mode, typeid_chr, limitmoneytype_int, limitmoney_vchr, status_int, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", strDiseaseNumber, strDiseaseName, strDiseaseBk, strDiseasePYM, strDiseaseWB, intType_mode, strTypeid_chr,
                intLimitMoneyType, strLimitMoney, intSatus, p_strHjalririaID);
        }

        /// <summary>
        /// 病种字典删除
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteDisease(IPrincipal p_objPrincipal, string strDiseaseNumber, int intType_mode, string strTypeid_chr, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_bse_bih_disease where diseaseid_chr = ? and type_mode = ? and typeid_chr = ? and hjalririaid_chr = ?",
                strDiseaseNumber, intType_mode, strTypeid_chr, p_strHjalririaID);
        }
        #endregion
    }
}

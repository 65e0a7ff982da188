using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.MedicalRecord.Svc
{
    /// <summary>
    /// 术前检查(014 frmExamineBeforeOperation): t_ana_examinebeforeop, 每次住院每个打开时间一份(改时替换)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsExamineBeforOperationSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSaveExamineData(string strInPatientID, DateTime dtInPatientDate, DateTime dtOpenDate, DateTime dtModifyDate, string strGeneral, string strHeart, string strBreath,
            string strEntrails, string strIncretion, string strNerve, string strPhysics, string strTooth, string strOther, string strBiochemistry_New, string strVigour_New, string p_strHjalririaId)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ana_examinebeforeop where inpatientid_chr = ? and inpatientdate_dat = ? and opendate_dat = ? and hjalririaid_chr = ?",
                strInPatientID, dtInPatientDate, dtOpenDate, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_ana_examinebeforeop (inpatientid_chr, inpatientdate_dat, opendate_dat, hjalririaid_chr, modifydate_dat,
       general_vchr, heart_vchr, breath_vchr, entrails_vchr, incretion_vchr, nerve_vchr, physics_vchr, tooth_vchr, other_vchr, biochemistry_vchr, vigour_vchr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", strInPatientID, dtInPatientDate, dtOpenDate, p_strHjalririaId, dtModifyDate, strGeneral, strHeart, strBreath,
                strEntrails, strIncretion, strNerve, strPhysics, strTooth, strOther, strBiochemistry_New, strVigour_New);
        }
    }

    /// <summary>
    /// 读术前检查; 化验结果(p_strCheckout1/2)不在本表, 为空
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsExamineBeforOperationQuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetExamineData(string strInPatientID, DateTime dtInPatientDate, DateTime dtOpenDate, out string strGeneral, out string strHeart, out string strBreath,
            out string strEntrails, out string strIncretion, out string strNerve, out string strPhysics, out string strTooth, out string strOther, out string strBiochemistry_New,
            out string strVigour_New, out string p_strCheckout1, out string p_strCheckout2, string p_strHjalririaId)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select general_vchr, heart_vchr, breath_vchr, entrails_vchr, incretion_vchr, nerve_vchr, physics_vchr, tooth_vchr,
       other_vchr, biochemistry_vchr, vigour_vchr
  from t_ana_examinebeforeop where inpatientid_chr = ? and inpatientdate_dat = ? and opendate_dat = ? and hjalririaid_chr = ?", out dtbValue,
                strInPatientID, dtInPatientDate, dtOpenDate, p_strHjalririaId);
            string[] strValues = new string[11];
            for (int i = 0; i < strValues.Length; i++)
            {
                strValues[i] = dtbValue.Rows.Count > 0 ? dtbValue.Rows[0][i].ToString() : string.Empty;
            }
            strGeneral = strValues[0];
            strHeart = strValues[1];
            strBreath = strValues[2];
            strEntrails = strValues[3];
            strIncretion = strValues[4];
            strNerve = strValues[5];
            strPhysics = strValues[6];
            strTooth = strValues[7];
            strOther = strValues[8];
            strBiochemistry_New = strValues[9];
            strVigour_New = strValues[10];
            p_strCheckout1 = p_strCheckout2 = string.Empty;
            return lngRes;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Base.Utility.Svc
{
    /// <summary>
    /// 类名：clsRisUtilityQuerySvc
    /// 描述：RIS 公用查询，由 [ComImport("Ris.Base.Utility.Svc.dll", "jalmeDor.Ris.Base.Utility.Svc.clsRisUtilityQuerySvc")]
    /// (Ris.Base.Utility.Gui 的 Inf_clsRisUtilityQuerySvc) 调用：病人查找 (clsUcl_PatientInfoSearch)。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsRisUtilityQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 方法说明: 按卡号、姓名(模糊)、手机、住院号、身份证号(填了的条件同时满足)查病人；
        /// p_dtbResult 第一列为病人ID，p_dicResult 以病人ID为键给出病人资料。没有任何条件时不查。
        /// 返回值：大于0成功。
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string p_strPatientCardID, string p_strPatientName, string p_strPatientMobile, string p_strInPatientID,
            string p_strIDCard, out DataTable p_dtbResult, out Dictionary<string, clsPatientInfo_Value> p_dicResult, string p_strHjalririaID)
        {
            p_dtbResult = new DataTable();
            p_dicResult = new Dictionary<string, clsPatientInfo_Value>();
            StringBuilder strWhere = new StringBuilder();
            List<object> lstValues = new List<object>();
            lstValues.Add(p_strHjalririaID);
            lstValues.Add(p_strHjalririaID);
            if (!string.IsNullOrEmpty(p_strPatientCardID))
            {
                strWhere.Append(" and b.patientcardid_chr = ?");
                lstValues.Add(p_strPatientCardID.Trim());
            }
            if (!string.IsNullOrEmpty(p_strPatientName))
            {
                strWhere.Append(" and a.lastname_vchr like ?");
                lstValues.Add("%" + p_strPatientName.Trim() + "%");
            }
            if (!string.IsNullOrEmpty(p_strPatientMobile))
            {
                strWhere.Append(" and (a.mobile_chr = ? or a.homephone_vchr = ?)");
                lstValues.Add(p_strPatientMobile.Trim());
                lstValues.Add(p_strPatientMobile.Trim());
            }
            if (!string.IsNullOrEmpty(p_strInPatientID))
            {
                strWhere.Append(" and a.inpatientid_chr = ?");
                lstValues.Add(p_strInPatientID.Trim());
            }
            if (!string.IsNullOrEmpty(p_strIDCard))
            {
                strWhere.Append(" and a.idcard_chr = ?");
                lstValues.Add(p_strIDCard.Trim());
            }
            if (strWhere.Length == 0)
            {
                return 0;
            }
            string strSql = @"select a.patientid_chr as patientid, b.patientcardid_chr as patientcardid, a.lastname_vchr as patientname,
       a.sex_chr as sex, a.birth_dat as birth, a.idcard_chr as idcard, a.inpatientid_chr as inpatientid,
       a.mobile_chr as mobile, a.homephone_vchr as homephone, a.homeaddress_vchr as homeaddress
  from t_bse_patient a left join t_bse_patientcard b
    on a.patientid_chr = b.patientid_chr and b.status_int > 0 and b.hjalririaid_chr = ?
 where a.hjalririaid_chr = ?" + strWhere.ToString() + @"
 order by a.patientid_chr";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql, out dtbResult, lstValues.ToArray());
            if (lngRes <= 0)
            {
                return lngRes;
            }
            p_dtbResult = dtbResult;
            DateTime dtmNow = new clsHRPTableService().m_mthGetDateCurrentTimeByDataBase();
            foreach (DataRow objRow in dtbResult.Rows)
            {
                string strPatientID = objRow["patientid"].ToString();
                if (p_dicResult.ContainsKey(strPatientID))
                {
                    continue;
                }
                clsPatientInfo_Value objPatient = new clsPatientInfo_Value();
                objPatient.m_StrPatientID = strPatientID;
                objPatient.m_StrPatientCardID = objRow["patientcardid"].ToString();
                objPatient.m_StrInPatientID = objRow["inpatientid"].ToString();
                objPatient.m_ObjPeopleInfo = new clsPeopleInfo();
                objPatient.m_ObjPeopleInfo.m_StrFirstName = objRow["patientname"].ToString();
                objPatient.m_ObjPeopleInfo.m_StrLastName = objPatient.m_ObjPeopleInfo.m_StrFirstName;
                objPatient.m_ObjPeopleInfo.m_StrSex = objRow["sex"].ToString();
                objPatient.m_ObjPeopleInfo.m_StrIDCard = objRow["idcard"].ToString();
                objPatient.m_ObjPeopleInfo.m_StrMobile = objRow["mobile"].ToString();
                objPatient.m_ObjPeopleInfo.m_StrHomePhone = objRow["homephone"].ToString();
                objPatient.m_ObjPeopleInfo.m_StrHomeAddress = objRow["homeaddress"].ToString();
                if (objRow["birth"] != DBNull.Value)
                {
                    objPatient.m_ObjPeopleInfo.m_DtmBirth = Convert.ToDateTime(objRow["birth"]);
                    objPatient.m_ObjPeopleInfo.m_StrAge = clsCalculateAge.m_strCalAge(objRow["birth"].ToString(), dtmNow, default(enmHjalriria));
                }
                p_dicResult.Add(strPatientID, objPatient);
            }
            return 1;
        }
    }
}

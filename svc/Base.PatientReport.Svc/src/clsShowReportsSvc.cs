using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.PatientReport.Svc
{
    /// <summary>
    /// 患者报告查询中间件：患者查找（按卡号/姓名/住院号）及患者就诊过的医院。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public partial class clsShowReportsSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 查找患者。flag：1 按卡号，2 按姓名（前缀匹配）。
        /// 列 patientcardid_chr, patientid_chr, firstname_vchr, sex_chr, birth_dat, homephone_vchr, homeaddress_vchr,
        /// govcard_chr, difficulty_vchr, inpatientid_chr, idcard_chr
        /// </summary>
        [AutoComplete]
        public long m_mthFindPatientInfo(IPrincipal p_objPrincipal, int flag, string strID, string p_strHjalririaID, out DataTable dt)
        {
            dt = new DataTable();
            long lngRes = 0;
            try
            {
                string strSQL = @"select pc.patientcardid_chr, p.patientid_chr, p.lastname_vchr as firstname_vchr, p.sex_chr, p.birth_dat,
                                         p.homephone_vchr, p.homeaddress_vchr, p.govcard_chr, p.difficulty_vchr, p.inpatientid_chr, p.idcard_chr
                                    from t_bse_patient p, t_bse_patientcard pc
                                   where p.patientid_chr = pc.patientid_chr
                                     and p.hjalririaid_chr = pc.hjalririaid_chr
                                     and pc.status_int = 1
                                     and p.hjalririaid_chr = ? ";
                if (flag == 2)
                {
                    strSQL += " and p.lastname_vchr like ? || '%' order by p.lastname_vchr, pc.patientcardid_chr";
                }
                else
                {
                    strSQL += " and pc.patientcardid_chr = ? order by pc.patientcardid_chr";
                }
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(2, out objParamArr);
                objParamArr[0].Value = p_strHjalririaID;
                objParamArr[1].Value = strID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dt, objParamArr);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 按住院号取患者ID；查不到时返回空串
        /// </summary>
        [AutoComplete]
        public string m_mthFindPatientIDByInHjalririaNo(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID)
        {
            string strPatientID = "";
            try
            {
                string strSQL = "select patientid_chr from t_bse_patient where inpatientid_chr = ? and hjalririaid_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(2, out objParamArr);
                objParamArr[0].Value = ID;
                objParamArr[1].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                long lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dt, objParamArr);
                objHRPServ.Dispose();
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    strPatientID = dt.Rows[0]["patientid_chr"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
            }
            return strPatientID;
        }

        /// <summary>
        /// 持卡号 p_strCardNo 的患者在各医院的记录（列 patientid_chr, hjalririaid_chr, hjalriria_name_chr）
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllHjalriria(string p_strCardNo, out DataTable dt)
        {
            dt = new DataTable();
            long lngRes = 0;
            try
            {
                string strSQL = @"select pc.patientid_chr, pc.hjalririaid_chr, h.hjalriria_name_chr
                                    from t_bse_patientcard pc, t_bse_hjalririainfo h
                                   where pc.hjalririaid_chr = h.hjalririaid_chr
                                     and pc.status_int = 1
                                     and pc.patientcardid_chr = ?
                                order by pc.hjalririaid_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(1, out objParamArr);
                objParamArr[0].Value = p_strCardNo;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dt, objParamArr);
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据处方ID取患者ID与卡号（电子处方查询用）；卡号取患者在该院有效的卡
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientIDandCardID(IPrincipal p_objPrincipal, string p_strRecipeID, string p_strHjalririaID,
            out string strPatientID, out string strPatientCardID)
        {
            strPatientID = string.Empty;
            strPatientCardID = string.Empty;
            DataTable dt = new DataTable();
            long lngRes = 0;
            try
            {
                string strSQL = @"select r.patientid_chr, pc.patientcardid_chr
                                    from t_opr_outpatientrecipe r
                                    left join t_bse_patientcard pc
                                      on pc.patientid_chr = r.patientid_chr and pc.hjalririaid_chr = r.hjalririaid_chr and pc.status_int = 1
                                   where r.outpatrecipeid_chr = ? and r.hjalririaid_chr = ?
                                order by pc.patientcardid_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPServ.CreateDatabaseParameter(2, out objParamArr);
                objParamArr[0].Value = p_strRecipeID;
                objParamArr[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dt, objParamArr);
                objHRPServ.Dispose();
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    strPatientID = dt.Rows[0]["patientid_chr"].ToString();
                    strPatientCardID = dt.Rows[0]["patientcardid_chr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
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
    }
}

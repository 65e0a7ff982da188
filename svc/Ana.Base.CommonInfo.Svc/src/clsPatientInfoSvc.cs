using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 手术麻醉病人查询(Inf_clsPatientInfoSvc): 病人表 t_bse_patient (a), 诊疗卡 t_bse_patientcard (b), 住院登记 t_opr_bih_register (c)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPatientInfoSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 按列(可带别名 a/b/c, 如 c.inpatientid_chr)取病人, 列依 004 clsAnePatientManager 读取的顺序:
        /// 姓名、出生日期、性别、(3)、诊疗卡号、(5)、病人ID、病区ID、科室ID、住院号、入院日期、登记号、病区、科室、床位ID、床号、费别
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string p_strColumnName, string p_strValue, out DataTable p_dtValue, string p_strHospitlid_chr)
        {
            p_dtValue = null;
            // 列名只取字母、数字、下划线与点, 值以参数传入
            foreach (char ch in p_strColumnName ?? string.Empty)
            {
                if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != '.')
                {
                    return -1;
                }
            }
            return clsParameterSqlTool.s_lngQuery(@"select nvl(a.name_vchr, a.lastname_vchr) as lastname_vchr, a.birth_dat, a.sex_chr, a.idcard_chr,
       b.patientcardid_chr, a.homeaddress_vchr, a.patientid_chr, c.areaid_chr, c.deptid_chr, c.inpatientid_chr,
       c.inpatient_dat, c.registerid_chr, d1.deptname_vchr as areaname_vchr, d2.deptname_vchr, c.bedid_chr, e.code_chr,
       a.paytypeid_chr
  from t_bse_patient a
  left join t_bse_patientcard b on b.patientid_chr = a.patientid_chr and b.hjalririaid_chr = a.hjalririaid_chr and b.status_int = 1
  left join t_opr_bih_register c on c.patientid_chr = a.patientid_chr and c.hjalririaid_chr = a.hjalririaid_chr and c.status_int = 1
  left join t_bse_deptdesc d1 on d1.deptid_chr = c.areaid_chr and d1.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_deptdesc d2 on d2.deptid_chr = c.deptid_chr and d2.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_bed e on e.bedid_chr = c.bedid_chr and e.hjalririaid_chr = c.hjalririaid_chr
 where a.hjalririaid_chr = ? and " + p_strColumnName + @" = ?
 order by c.inpatient_dat desc", out p_dtValue, p_strHospitlid_chr, p_strValue);
        }

        /// <summary>
        /// 病人的在院登记(004 clsAnePatientManager 所读的列; 有多次住院时最近的在前)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSpecialMinPatinetInfo(string p_strPatientID, out DataTable p_dtValue, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.patientid_chr, c.inpatientid_chr, c.inpatient_dat, c.state_int, nvl(a.name_vchr, a.lastname_vchr) as lastname_vchr,
       a.sex_chr, a.birth_dat, c.registerid_chr, c.deptid_chr, c.areaid_chr as inbedareaid_chr, e.code_chr, c.bedid_chr, c.inpatientcount_int, c.pstatus_int
  from t_opr_bih_register c
  join t_bse_patient a on a.patientid_chr = c.patientid_chr and a.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_bed e on e.bedid_chr = c.bedid_chr and e.hjalririaid_chr = c.hjalririaid_chr
 where c.patientid_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1
 order by c.inpatient_dat desc", out p_dtValue, p_strPatientID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 病人各次住院的入院时间(最近的在前)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInPatientRecord(string p_strPatientID, out DateTime[] p_lstRecord, string p_strHospitlid_chr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select inpatient_dat from t_opr_bih_register
 where patientid_chr = ? and hjalririaid_chr = ? and status_int = 1 and inpatient_dat is not null order by inpatient_dat desc", out dtbValue, p_strPatientID, p_strHospitlid_chr);
            p_lstRecord = new DateTime[lngRes > 0 ? dtbValue.Rows.Count : 0];
            for (int i = 0; i < p_lstRecord.Length; i++)
            {
                p_lstRecord[i] = Convert.ToDateTime(dtbValue.Rows[i][0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 病人的基本信息与最近一次住院(无此病人时为 null)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPatientInfo(string p_strPateintID, out clsPatientBaseInfo p_objPateintInfo, string p_strHospitlid_chr)
        {
            p_objPateintInfo = null;
            DataTable dtbValue;
            long lngRes = m_lngGetPatientInfo("a.patientid_chr", p_strPateintID, out dtbValue, p_strHospitlid_chr);
            if (lngRes <= 0 || dtbValue.Rows.Count == 0)
            {
                return lngRes;
            }
            DataRow dr = dtbValue.Rows[0];
            p_objPateintInfo = new clsPatientBaseInfo();
            p_objPateintInfo.m_strPatientID = dr["patientid_chr"].ToString();
            p_objPateintInfo.m_strPatientCardID = dr["patientcardid_chr"].ToString();
            p_objPateintInfo.m_strName = dr["name_vchr"].ToString();
            p_objPateintInfo.m_strSex = dr["sex_chr"].ToString();
            p_objPateintInfo.m_dtmBirthDate = dr["birth_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["birth_dat"]);
            p_objPateintInfo.m_strAddress = dr["homeaddress_vchr"].ToString();
            p_objPateintInfo.m_strInPatientID = dr["inpatientid_chr"].ToString();
            p_objPateintInfo.m_dtmInPatientDate = dr["inpatient_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["inpatient_dat"]);
            p_objPateintInfo.m_strRegisterID = dr["registerid_chr"].ToString();
            p_objPateintInfo.m_strDeptID = dr["deptid_chr"].ToString();
            p_objPateintInfo.m_strDeptName = dr["deptname_vchr"].ToString();
            p_objPateintInfo.m_strAreaID = dr["areaid_chr"].ToString();
            p_objPateintInfo.m_strAreaName = dr["areaname_vchr"].ToString();
            p_objPateintInfo.m_strBedNO = dr["code_chr"].ToString();
            return lngRes;
        }
    }
}

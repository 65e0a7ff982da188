using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Svc
{
    /// <summary>
    /// 员工管理 › 扩展信息 (027 frmEmrExtendInfo): the employee's practice details, one row per employee in t_bse_employee_emrextend
    /// (the columns its controller reads; dates as yyyyMMdd), and its drop-down lists in t_bse_empextend_dict (type, key, value).
    /// </summary>
    public partial class clsEmployeeManageSvc
    {
        private const string c_strExtendColumns = @"empcardtypecode_chr, empcardcode_chr, empmajorname_chr, empnationcode_chr, empstartworkdate_chr,
            empprofesional_chr, empqualificationcert_chr, empteachcert_chr, empscope_chr, empchieflevel_chr, empteachlevel_chr,
            empprininsdoctorcode_chr, empmultiworkflag_chr, empinsservicestatus_chr, empmonitorlevel_chr, empdrugdoctortype_chr,
            empdrugtype_chr, empdrugscope_chr, empdrugdoctorcode_chr, empiswork_chr, empbigdiseaseflag_chr, empbigdesease_chr,
            empstartinwork_chr, empeducation_chr";

        /// <summary>
        /// 一组下拉项: 列 type (哪个下拉), key, value
        /// </summary>
        [AutoComplete]
        public long m_lngInitComboxData(string strGroupId, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select type_chr as type, key_chr as ""key"", value_vchr as ""value""
                  from t_bse_empextend_dict where groupid_chr = ? order by type_chr, sort_int, key_chr", out dt, strGroupId);
        }

        /// <summary>
        /// 员工的扩展信息(没有时无行)
        /// </summary>
        [AutoComplete]
        public long m_lngSelectEmpExtendById(string strEmpId, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery("select empid_chr, " + c_strExtendColumns + " from t_bse_employee_emrextend where empid_chr = ?", out dt, strEmpId);
        }

        /// <summary>
        /// 保存员工的扩展信息: 已有则改, 没有则增
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrInsert(string strEmpId, clsEmployee_VO objEmp)
        {
            if (string.IsNullOrEmpty(strEmpId) || objEmp == null)
            {
                return -1;
            }
            object[] arrValues = new object[]
            {
                objEmp.m_strCardType, objEmp.m_strCardCode, objEmp.m_strMajorName, objEmp.m_strNation, s_strDay(objEmp.m_strStartWorkDat),
                objEmp.m_strLearnMajor, objEmp.m_strDoctorCredNum, objEmp.m_strDoctorQualNum, objEmp.m_strCredAreaCode, objEmp.m_strDoctorCredLevel,
                objEmp.m_strDoctorCredType, objEmp.m_strDocCode, objEmp.m_strMulitWorkFlag, objEmp.m_strDocInsSatus, objEmp.m_strMonitorLevel,
                objEmp.m_strDrugDocType, objEmp.m_strDrugDocCredType, objEmp.m_strDrugDocCredArea, objEmp.m_strDurgDocRegCode, objEmp.m_strIsJob,
                objEmp.m_strIsOutHjalririaLargeDisease, objEmp.m_strLargeDisease, s_strDay(objEmp.m_strEmpstartinwork), objEmp.m_strEmpEducation,
                strEmpId
            };
            string[] arrColumns = c_strExtendColumns.Split(',');
            string strSet = string.Empty;
            foreach (string strColumn in arrColumns)
            {
                strSet += (strSet.Length > 0 ? ", " : string.Empty) + strColumn.Trim() + " = ?";
            }
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_bse_employee_emrextend set " + strSet + ", modify_dat = sysdate where empid_chr = ?", out lngAffected, arrValues);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_bse_employee_emrextend (" + c_strExtendColumns + ", empid_chr, modify_dat) values ("
                    + string.Join(", ", Array.ConvertAll(arrValues, o => "?")) + ", sysdate)", arrValues);
            }
            return lngRes;
        }

        /// <summary>
        /// The screen sends DateTime.ToString() of the picked day; stored as yyyyMMdd, which is how it reads it back.
        /// </summary>
        private static string s_strDay(string p_strDate)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strDate, out dtm) ? dtm.ToString("yyyyMMdd") : DateTime.Now.ToString("yyyyMMdd");
        }
    }
}

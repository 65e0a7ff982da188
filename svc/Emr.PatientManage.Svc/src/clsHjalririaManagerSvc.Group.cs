using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Emr.PatientManage.Svc
{
    /// <summary>
    /// 医疗组 (t_bse_groupdesc, 组员 t_bse_groupemp): 医生所在的组, 组内医生所管病人的床位
    /// </summary>
    public partial class clsHjalririaManagerSvc
    {
        /// <summary>
        /// 医生 (未到期) 所在的医疗组, 以 107 选择框的科室列名 (DEPTID_CHR 为组号, DEPTNAME_VCHR 为组名, code_vchr, pycode_chr, ATTRIBUTEID)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDocGroupInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbGroup)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select g.groupid_chr deptid_chr, g.groupname_vchr deptname_vchr, g.usercode_chr code_vchr, '' pycode_chr, '' attributeid
  from t_bse_groupdesc g
  join t_bse_groupemp ge on ge.groupid_chr = g.groupid_chr and ge.hjalririaid_chr = g.hjalririaid_chr
 where ge.empid_chr = ? and g.hjalririaid_chr = ? and (ge.end_dat is null or ge.end_dat > current_timestamp)
 order by g.sort_int, g.groupid_chr", out p_dtbGroup, p_strEmpID, p_strHjalririaID);
            if (lngRes > 0)
            {
                foreach (DataColumn dc in p_dtbGroup.Columns)
                    if (dc.ColumnName == "deptid_chr" || dc.ColumnName == "deptname_vchr" || dc.ColumnName == "attributeid")
                        dc.ColumnName = dc.ColumnName.ToUpper();
            }
            return lngRes;
        }

        /// <summary>
        /// 医疗组 (未到期的组员) 作为经治医生所管病人所在的床位
        /// </summary>
        [AutoComplete]
        public long m_lngGetInBedInfoByGroupID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strGroupID, out DataTable p_dtbBeds)
        {
            return clsParameterSqlTool.s_lngQuery(c_strBedSql + @"and r.casedoctor_chr in (select ge.empid_chr from t_bse_groupemp ge
   where ge.groupid_chr = ? and ge.hjalririaid_chr = r.hjalririaid_chr and (ge.end_dat is null or ge.end_dat > current_timestamp))
 order by b.areaid_chr, b.bed_no, b.code_chr", out p_dtbBeds, p_strHjalririaID, p_strGroupID);
        }
    }
}

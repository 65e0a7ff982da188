using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// 护理单元与科室对照(232 Inf_clsNurseunitDeptRelSvc, t_bse_nurseunit_dept_ref): 科室树、参数给出的科室编码、对照的增删、摆药机
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsNurseunitDeptRelSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetAllDept(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, code_vchr, deptname_vchr, parentid, attributeid
  from t_bse_deptdesc
 where hjalririaid_chr = ? and nvl(status_int, 1) = 1
 order by code_vchr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 系统参数(t_bse_sysparm)给出的科室编码, 以分号或逗号分隔; p_sysCode 不另作条件
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptCode(IPrincipal p_objPrincipal, string p_sysCode, string p_parmCode, out string[] strRst, string p_strHjalririaID)
        {
            strRst = new string[0];
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select parmvalue_vchr from t_bse_sysparm where parmcode_chr = ? and hjalririaid_chr = ?", out dt, p_parmCode, p_strHjalririaID);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                strRst = dt.Rows[0]["parmvalue_vchr"].ToString().Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
            }
            return lngRes;
        }

        /// <summary>
        /// 全部对照: 科室编码与名称、护理单元、科室、序号、时间(timestamp)、摆药机(mflage)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllNurseunitDeptMaping(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select d.code_vchr as strDeptCode, d.deptname_vchr as strDeptName, f.nurseunitid_chr as strNurseunitId, f.deptid_chr as strDeptId,
       f.nurseunitdept_chr as intSeq, to_char(f.modify_dat, 'yyyy-mm-dd hh24:mi:ss') as timestamp, f.mflage
  from t_bse_nurseunit_dept_ref f
  left join t_bse_deptdesc d on d.deptid_chr = f.deptid_chr and d.hjalririaid_chr = f.hjalririaid_chr
 where f.hjalririaid_chr = ?
 order by f.nurseunitid_chr, d.code_vchr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 一条记录的时间戳: 表与键列只接受本类管理的对照表
        /// </summary>
        [AutoComplete]
        public long m_lngGetOneRecordTimestampByX(IPrincipal p_objPrincipal, string p_tableName, string p_fieldName, string p_findId, out DataTable p_dtResult, string p_strHjalririaID)
        {
            p_dtResult = null;
            if (!string.Equals(p_tableName, "t_bse_nurseunit_dept_ref", StringComparison.OrdinalIgnoreCase)
                || !string.Equals(p_fieldName, "nurseunitdept_chr", StringComparison.OrdinalIgnoreCase))
            {
                return -1;
            }
            return clsParameterSqlTool.s_lngQuery(@"select to_char(modify_dat, 'yyyy-mm-dd hh24:mi:ss') as timestamp
  from t_bse_nurseunit_dept_ref where nurseunitdept_chr = ? and hjalririaid_chr = ?", out p_dtResult, p_findId, p_strHjalririaID);
        }

        /// <summary>
        /// 新对照(序号取自序列)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNurseunitDeptMaping(IPrincipal p_objPrincipal, out string p_strSeq, string p_strNurseunitId, string p_strDeptId, string p_strOperatorId, string p_strMachine, string p_strHjalririaID)
        {
            p_strSeq = null;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select to_char(seq_nurseunitdept.nextval) as seq from dual", out dt);
            if (lngRes <= 0 || dt.Rows.Count == 0) return -1;
            string strSeq = dt.Rows[0]["seq"].ToString();
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_bse_nurseunit_dept_ref (nurseunitid_chr, deptid_chr, hjalririaid_chr, nurseunitdept_chr, operatorid_chr, modify_dat, mflage)
values (?, ?, ?, ?, ?, sysdate, ?)", p_strNurseunitId, p_strDeptId, p_strHjalririaID, strSeq, p_strOperatorId, p_strMachine);
            if (lngRes > 0) p_strSeq = strSeq;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngRemoveNurseunitDeptMaping(IPrincipal p_objPrincipal, string p_strSeq, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_bse_nurseunit_dept_ref where nurseunitdept_chr = ? and hjalririaid_chr = ?", p_strSeq, p_strHjalririaID);
        }

        /// <summary>
        /// 按序号删除; 无序号的旧对照按科室与护理单元删
        /// </summary>
        [AutoComplete]
        public long m_lngRemoveNurseunitDeptMaping(IPrincipal p_objPrincipal, string p_strSeq, string p_strDeptId, string p_strNurseunitId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_bse_nurseunit_dept_ref where (nurseunitdept_chr = ? or (deptid_chr = ? and nurseunitid_chr = ?)) and hjalririaid_chr = ?",
                p_strSeq, p_strDeptId, p_strNurseunitId, p_strHjalririaID);
        }

        /// <summary>
        /// 护理单元各对照所用的摆药机
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateMachine(IPrincipal p_objPrincipal, string p_strUnitID, string p_strMachine, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_bse_nurseunit_dept_ref set mflage = ?, modify_dat = sysdate where nurseunitid_chr = ? and hjalririaid_chr = ?", p_strMachine, p_strUnitID, p_strHjalririaID);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using Emr.CheckRoom.VO;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace Emr.CheckRoom.Svc
{
    /// <summary>
    /// 组员查询 (t_emr_reviewgrouprel)；员工所在科室、科室的员工 (t_bse_deptemp)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsGroupRelationSvc : clsMiddleTierBase
    {
        /// <summary>组员：p_strGroupId、p_strEmpId 为 null 时不按它过滤。</summary>
        [AutoComplete]
        public long m_lngGetGroupRelation(string p_strHjalririaID, out clsGroupRelation_VO[] p_objGroupRelArr, string p_strGroupId, string p_strEmpId)
        {
            p_objGroupRelArr = null;
            long lngRes = 0;
            try
            {
                string strSql = @"select r.relid_chr, r.groupid_chr, r.empid_chr, e.empno_chr, e.lastname_vchr, g.name_vchr
  from t_emr_reviewgrouprel r
  join t_emr_reviewgroup g on g.groupid_chr = r.groupid_chr and g.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = r.empid_chr and e.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ?";
                List<object> lstValue = new List<object>() { p_strHjalririaID };
                if (p_strGroupId != null)
                {
                    strSql += " and r.groupid_chr = ?";
                    lstValue.Add(p_strGroupId);
                }
                if (p_strEmpId != null)
                {
                    strSql += " and r.empid_chr = ?";
                    lstValue.Add(p_strEmpId);
                }
                strSql += " order by g.level_int, g.name_vchr, e.empno_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(lstValue.Count, out aprmParms);
                for (int i = 0; i < lstValue.Count; i++)
                    aprmParms[i].Value = lstValue[i];
                DataTable dtbValue = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                if (lngRes > 0 && dtbValue != null)
                {
                    List<clsGroupRelation_VO> lstRel = new List<clsGroupRelation_VO>();
                    foreach (DataRow dr in dtbValue.Rows)
                    {
                        clsGroupRelation_VO objRel = new clsGroupRelation_VO();
                        objRel.m_strRelID = dr["relid_chr"].ToString();
                        objRel.m_strGroupID = dr["groupid_chr"].ToString();
                        objRel.m_strEmpID = dr["empid_chr"].ToString();
                        objRel.m_strEmpNO = dr["empno_chr"].ToString();
                        objRel.m_strEmpName = dr["lastname_vchr"].ToString();
                        objRel.m_strGroupName = dr["name_vchr"].ToString();
                        lstRel.Add(objRel);
                    }
                    p_objGroupRelArr = lstRel.ToArray();
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>员工所在的科室（deptid_chr, deptname_vchr, code_vchr）；p_blnJustInPatient 时只取住院科室。</summary>
        [AutoComplete]
        public long m_lngGetDeptByEmp(string p_strHjalririaID, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue)
        {
            p_dtbValue = null;
            long lngRes = 0;
            try
            {
                string strSql = @"select d.deptid_chr, d.deptname_vchr, d.code_vchr
  from t_bse_deptemp de
  join t_bse_deptdesc d on d.deptid_chr = de.deptid_chr and d.hjalririaid_chr = de.hjalririaid_chr
 where de.empid_chr = ? and de.hjalririaid_chr = ?
";
                if (p_blnJustInPatient)
                    strSql += " and d.inpatientoroutpatient_int = 1";
                strSql += " order by d.code_vchr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strEmpID;
                aprmParms[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtbValue, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>科室的员工（empid_chr, empno_chr, lastname_vchr）。</summary>
        [AutoComplete]
        public long m_lngGetEmpByDept(string p_strHjalririaID, string p_strDeptID, out DataTable p_dtbEmp)
        {
            p_dtbEmp = null;
            long lngRes = 0;
            try
            {
                string strSql = @"select e.empid_chr, e.empno_chr, e.lastname_vchr
  from t_bse_deptemp de
  join t_bse_employee e on e.empid_chr = de.empid_chr and e.hjalririaid_chr = de.hjalririaid_chr
 where de.deptid_chr = ? and de.hjalririaid_chr = ?
 order by e.empno_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strDeptID;
                aprmParms[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtbEmp, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 组员维护 (t_emr_reviewgrouprel)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsGroupRelationSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddGroupRel(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strGroupId, string p_strEmpId)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                long lngRelID = 0;
                lngRes = objHRPServ.m_lngGetSequences("seq_emr_reviewgrouprel", out lngRelID);
                if (lngRes <= 0 || lngRelID <= 0)
                    return -1;
                string strSql = @"insert into t_emr_reviewgrouprel (relid_chr, hjalririaid_chr, groupid_chr, empid_chr)
values (?, ?, ?, ?)";
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(4, out aprmParms);
                aprmParms[0].Value = lngRelID.ToString();
                aprmParms[1].Value = p_strHjalririaID;
                aprmParms[2].Value = p_strGroupId;
                aprmParms[3].Value = p_strEmpId;
                long lngAffected = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffected, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModifyGroupRel(string p_strHjalririaID, IPrincipal p_objPrincipal, clsGroupRelation_VO p_objGroupRel)
        {
            if (p_objGroupRel == null)
                return -1;
            long lngRes = 0;
            try
            {
                string strSql = @"update t_emr_reviewgrouprel
   set groupid_chr = ?, empid_chr = ?
 where relid_chr = ? and hjalririaid_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(4, out aprmParms);
                aprmParms[0].Value = p_objGroupRel.m_strGroupID;
                aprmParms[1].Value = p_objGroupRel.m_strEmpID;
                aprmParms[2].Value = p_objGroupRel.m_strRelID;
                aprmParms[3].Value = p_strHjalririaID;
                long lngAffected = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffected, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngRemoveGroupRel(string p_strHjalririaID, IPrincipal p_objPrincipal, List<string> p_strGroupRelIdsArr)
        {
            if (p_strGroupRelIdsArr == null || p_strGroupRelIdsArr.Count == 0)
                return 0;
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                foreach (string strRelID in p_strGroupRelIdsArr)
                {
                    IDataParameter[] aprmParms = null;
                    objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                    aprmParms[0].Value = strRelID;
                    aprmParms[1].Value = p_strHjalririaID;
                    long lngAffected = 0;
                    lngRes = objHRPServ.lngExecuteParameterSQL("delete from t_emr_reviewgrouprel where relid_chr = ? and hjalririaid_chr = ?", ref lngAffected, aprmParms);
                    if (lngRes <= 0)
                        return lngRes;
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }
}

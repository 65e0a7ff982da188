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
    /// 审核流程查询 (t_emr_reviewflow：每个科室一套，一、二、三级审核组)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEmrReviewFlowService : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetReviewFlowList(string p_strHjalririaID, out clsEmrReviewFlow_VO[] p_objReviewFlowArr)
        {
            p_objReviewFlowArr = null;
            long lngRes = 0;
            try
            {
                string strSql = @"select f.reviewflowid_chr, f.deptid_chr, d.deptname_vchr, f.remark_vchr,
       f.fstgroupid_chr, g1.name_vchr fstgroupname, f.secgroupid_chr, g2.name_vchr secgroupname,
       f.thdgroupid_chr, g3.name_vchr thdgroupname
  from t_emr_reviewflow f
  left join t_bse_deptdesc d on d.deptid_chr = f.deptid_chr and d.hjalririaid_chr = f.hjalririaid_chr
  left join t_emr_reviewgroup g1 on g1.groupid_chr = f.fstgroupid_chr and g1.hjalririaid_chr = f.hjalririaid_chr
  left join t_emr_reviewgroup g2 on g2.groupid_chr = f.secgroupid_chr and g2.hjalririaid_chr = f.hjalririaid_chr
  left join t_emr_reviewgroup g3 on g3.groupid_chr = f.thdgroupid_chr and g3.hjalririaid_chr = f.hjalririaid_chr
 where f.hjalririaid_chr = ?
 order by d.code_vchr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                aprmParms[0].Value = p_strHjalririaID;
                DataTable dtbValue = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                if (lngRes > 0 && dtbValue != null)
                {
                    List<clsEmrReviewFlow_VO> lstFlow = new List<clsEmrReviewFlow_VO>();
                    foreach (DataRow dr in dtbValue.Rows)
                    {
                        clsEmrReviewFlow_VO objFlow = new clsEmrReviewFlow_VO();
                        objFlow.m_strReviewFlowID = dr["reviewflowid_chr"].ToString();
                        objFlow.m_strDeptID = dr["deptid_chr"].ToString();
                        objFlow.m_strDeptName = dr["deptname_vchr"].ToString();
                        objFlow.m_strRemark = dr["remark_vchr"].ToString();
                        objFlow.m_strFstGroupID = dr["fstgroupid_chr"].ToString();
                        objFlow.m_strFstGroupName = dr["fstgroupname"].ToString();
                        objFlow.m_strSecGroupID = dr["secgroupid_chr"].ToString();
                        objFlow.m_strSecGroupName = dr["secgroupname"].ToString();
                        objFlow.m_strThdstGroupID = dr["thdgroupid_chr"].ToString();
                        objFlow.m_strThdGroupName = dr["thdgroupname"].ToString();
                        lstFlow.Add(objFlow);
                    }
                    p_objReviewFlowArr = lstFlow.ToArray();
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>p_blnResult: 科室还没有审核流程时为 true（可以新建）。</summary>
        [AutoComplete]
        public long m_lngIsConReviewFlowList(string p_strHjalririaID, string p_strDeptID, out bool p_blnResult)
        {
            p_blnResult = false;
            long lngRes = 0;
            try
            {
                string strSql = @"select count(*) from t_emr_reviewflow where deptid_chr = ? and hjalririaid_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strDeptID;
                aprmParms[1].Value = p_strHjalririaID;
                DataTable dtbValue = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                if (lngRes > 0 && dtbValue != null && dtbValue.Rows.Count == 1)
                    p_blnResult = Convert.ToInt64(dtbValue.Rows[0][0]) == 0;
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
    /// 审核流程维护 (t_emr_reviewflow)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsEmrReviewFlowService_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddReviewFlow(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewFlow_VO p_objReviewFlow)
        {
            if (p_objReviewFlow == null)
                return -1;
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                long lngFlowID = 0;
                lngRes = objHRPServ.m_lngGetSequences("seq_emr_reviewflow", out lngFlowID);
                if (lngRes <= 0 || lngFlowID <= 0)
                    return -1;
                string strSql = @"insert into t_emr_reviewflow
    (reviewflowid_chr, hjalririaid_chr, deptid_chr, fstgroupid_chr, secgroupid_chr, thdgroupid_chr, remark_vchr)
values (?, ?, ?, ?, ?, ?, ?)";
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(7, out aprmParms);
                aprmParms[0].Value = lngFlowID.ToString();
                aprmParms[1].Value = p_strHjalririaID;
                aprmParms[2].Value = p_objReviewFlow.m_strDeptID;
                aprmParms[3].Value = p_objReviewFlow.m_strFstGroupID;
                aprmParms[4].Value = p_objReviewFlow.m_strSecGroupID;
                aprmParms[5].Value = p_objReviewFlow.m_strThdstGroupID;
                aprmParms[6].Value = p_objReviewFlow.m_strRemark;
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
        public long m_lngModifyReviewFlow(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewFlow_VO p_objReviewFlow)
        {
            if (p_objReviewFlow == null)
                return -1;
            long lngRes = 0;
            try
            {
                string strSql = @"update t_emr_reviewflow
   set deptid_chr = ?, fstgroupid_chr = ?, secgroupid_chr = ?, thdgroupid_chr = ?, remark_vchr = ?
 where reviewflowid_chr = ? and hjalririaid_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(7, out aprmParms);
                aprmParms[0].Value = p_objReviewFlow.m_strDeptID;
                aprmParms[1].Value = p_objReviewFlow.m_strFstGroupID;
                aprmParms[2].Value = p_objReviewFlow.m_strSecGroupID;
                aprmParms[3].Value = p_objReviewFlow.m_strThdstGroupID;
                aprmParms[4].Value = p_objReviewFlow.m_strRemark;
                aprmParms[5].Value = p_objReviewFlow.m_strReviewFlowID;
                aprmParms[6].Value = p_strHjalririaID;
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
        public long m_lngRemoveReviewFlow(string p_strHjalririaID, IPrincipal p_objPrincipal, List<string> p_strReviewFlowIdsArr)
        {
            if (p_strReviewFlowIdsArr == null || p_strReviewFlowIdsArr.Count == 0)
                return 0;
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                foreach (string strFlowID in p_strReviewFlowIdsArr)
                {
                    IDataParameter[] aprmParms = null;
                    objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                    aprmParms[0].Value = strFlowID;
                    aprmParms[1].Value = p_strHjalririaID;
                    long lngAffected = 0;
                    lngRes = objHRPServ.lngExecuteParameterSQL("delete from t_emr_reviewflow where reviewflowid_chr = ? and hjalririaid_chr = ?", ref lngAffected, aprmParms);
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

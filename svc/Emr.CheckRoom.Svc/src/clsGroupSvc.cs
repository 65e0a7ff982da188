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
    /// 医师组查询 (t_emr_reviewgroup)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsGroupSvc : clsMiddleTierBase
    {
        /// <summary>本院全部医师组，按级别、名称排序。</summary>
        [AutoComplete]
        public long m_lngGetGroups(string p_strHjalririaID, out clsGroup_VO[] p_objGroupArr)
        {
            p_objGroupArr = null;
            long lngRes = 0;
            try
            {
                string strSql = @"select t.groupid_chr, t.name_vchr, t.remark_vchr, t.level_int
  from t_emr_reviewgroup t
 where t.hjalririaid_chr = ?
 order by t.level_int, t.name_vchr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                aprmParms[0].Value = p_strHjalririaID;
                DataTable dtbValue = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                if (lngRes > 0 && dtbValue != null)
                {
                    List<clsGroup_VO> lstGroup = new List<clsGroup_VO>();
                    foreach (DataRow dr in dtbValue.Rows)
                    {
                        clsGroup_VO objGroup = new clsGroup_VO();
                        objGroup.m_strGroupID = dr["groupid_chr"].ToString();
                        objGroup.m_strName = dr["name_vchr"].ToString();
                        objGroup.m_strRemark = dr["remark_vchr"].ToString();
                        objGroup.m_intLevel = dr.IsNull("level_int") ? 0 : Convert.ToInt32(dr["level_int"]);
                        lstGroup.Add(objGroup);
                    }
                    p_objGroupArr = lstGroup.ToArray();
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

    /// <summary>
    /// 医师组维护 (t_emr_reviewgroup；删除组时一并删除其组员 t_emr_reviewgrouprel)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsGroupSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddGroup(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strName, string p_strRemark, int p_intLevel)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                long lngGroupID = 0;
                lngRes = objHRPServ.m_lngGetSequences("seq_emr_reviewgroup", out lngGroupID);
                if (lngRes <= 0 || lngGroupID <= 0)
                    return -1;
                string strSql = @"insert into t_emr_reviewgroup (groupid_chr, hjalririaid_chr, name_vchr, remark_vchr, level_int)
values (?, ?, ?, ?, ?)";
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(5, out aprmParms);
                aprmParms[0].Value = lngGroupID.ToString();
                aprmParms[1].Value = p_strHjalririaID;
                aprmParms[2].Value = p_strName;
                aprmParms[3].Value = p_strRemark;
                aprmParms[4].Value = p_intLevel;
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
        public long m_lngModifyGroup(string p_strHjalririaID, IPrincipal p_objPrincipal, clsGroup_VO p_objGroup)
        {
            if (p_objGroup == null)
                return -1;
            long lngRes = 0;
            try
            {
                string strSql = @"update t_emr_reviewgroup
   set name_vchr = ?, remark_vchr = ?, level_int = ?
 where groupid_chr = ? and hjalririaid_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(5, out aprmParms);
                aprmParms[0].Value = p_objGroup.m_strName;
                aprmParms[1].Value = p_objGroup.m_strRemark;
                aprmParms[2].Value = p_objGroup.m_intLevel;
                aprmParms[3].Value = p_objGroup.m_strGroupID;
                aprmParms[4].Value = p_strHjalririaID;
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
        public long m_lngRemoveGroup(string p_strHjalririaID, IPrincipal p_objPrincipal, List<string> p_strGroupIdsArr)
        {
            if (p_strGroupIdsArr == null || p_strGroupIdsArr.Count == 0)
                return 0;
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                foreach (string strGroupID in p_strGroupIdsArr)
                {
                    foreach (string strSql in new string[] {
                        "delete from t_emr_reviewgrouprel where groupid_chr = ? and hjalririaid_chr = ?",
                        "delete from t_emr_reviewgroup where groupid_chr = ? and hjalririaid_chr = ?" })
                    {
                        IDataParameter[] aprmParms = null;
                        objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                        aprmParms[0].Value = strGroupID;
                        aprmParms[1].Value = p_strHjalririaID;
                        long lngAffected = 0;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffected, aprmParms);
                        if (lngRes <= 0)
                            return lngRes;
                    }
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

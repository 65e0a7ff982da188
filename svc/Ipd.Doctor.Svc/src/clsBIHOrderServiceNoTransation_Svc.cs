using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务(无事务, 228 Inf_clsBIHOrderServiceNoTransation_Svc): 医嘱录入装入时调用的方法
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public partial class clsBIHOrderServiceNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 获取用户药房设置(t_bse_bih_storageusersetting); 用户未设置时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserSetting(IPrincipal p_objPrincipal, string p_strEmpID, out clsStorageUserSettingVO p_objUserSetting, string p_strHjalririaID)
        {
            p_objUserSetting = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select empid_chr, wmstorageid_chr, cmstorageid_chr, ivdstorageid_chr, clstorageid_chr
  from t_bse_bih_storageusersetting
 where empid_chr = ?
   and hjalririaid_chr = ?", out dtbResult, p_strEmpID, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                p_objUserSetting = new clsStorageUserSettingVO();
                p_objUserSetting.m_strEmpID = dr["empid_chr"].ToString().Trim();
                p_objUserSetting.m_strWMStorageID = dr["wmstorageid_chr"].ToString().Trim();
                p_objUserSetting.m_strCMStorageID = dr["cmstorageid_chr"].ToString().Trim();
                p_objUserSetting.m_strIvdStorageID = dr["ivdstorageid_chr"].ToString().Trim();
                p_objUserSetting.m_strCLStorageID = dr["clstorageid_chr"].ToString().Trim();
            }
            return lngRes;
        }
    

        /// <summary>
        /// 住院医嘱可用药房配置(各病区通用的行)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysStorageConfig(IPrincipal p_objPrincipal, out Dictionary<int, List<string>> p_dtnConfig, out Dictionary<string, string> p_dtnStorageName, out Dictionary<string, int> p_dtnStorageDefTypes, out Dictionary<string, string> p_dtnStorageDefDept)
        {
            return m_lngGetSysStorageConfig(p_objPrincipal, out p_dtnConfig, out p_dtnStorageName, out p_dtnStorageDefTypes, out p_dtnStorageDefDept, null);
        }

        /// <summary>
        /// 住院医嘱可用药房配置(t_bse_bih_storagelistconfig, 病区 p_strAreaId 的行与各病区通用的行):
        /// 类型(1 西药 2 中药 3 输液 4 材料) -> 药房ID表, 药房ID -> 名称, 药房ID -> 类型, 药房ID -> 所属科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysStorageConfig(IPrincipal p_objPrincipal, out Dictionary<int, List<string>> p_dtnConfig, out Dictionary<string, string> p_dtnStorageName, out Dictionary<string, int> p_dtnStorageDefTypes, out Dictionary<string, string> p_dtnStorageDefDept, string p_strAreaId)
        {
            p_dtnConfig = new Dictionary<int, List<string>>();
            p_dtnStorageName = new Dictionary<string, string>();
            p_dtnStorageDefTypes = new Dictionary<string, int>();
            p_dtnStorageDefDept = new Dictionary<string, string>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.bihstoragetype_int, a.medstorageid_chr, b.medstorename_vchr, b.deptid_chr
  from t_bse_bih_storagelistconfig a
  left join t_bse_medstore b on b.medstoreid_chr = a.medstorageid_chr
 where (a.areaid_chr is null or a.areaid_chr = ?)
 order by a.bihstoragetype_int, a.seq_int", out dtbResult, p_strAreaId == null ? "" : p_strAreaId);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    int intType = clsIpdDoctorQuery.s_intGet(dr["bihstoragetype_int"]);
                    string strId = dr["medstorageid_chr"].ToString().Trim();
                    if (!p_dtnConfig.ContainsKey(intType)) p_dtnConfig.Add(intType, new List<string>());
                    if (!p_dtnConfig[intType].Contains(strId)) p_dtnConfig[intType].Add(strId);
                    p_dtnStorageName[strId] = dr["medstorename_vchr"] == DBNull.Value ? strId : dr["medstorename_vchr"].ToString().Trim();
                    p_dtnStorageDefTypes[strId] = intType;
                    p_dtnStorageDefDept[strId] = dr["deptid_chr"].ToString().Trim();
                }
            }
            return lngRes;
        }
    }
}

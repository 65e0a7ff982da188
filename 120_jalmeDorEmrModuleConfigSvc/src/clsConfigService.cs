using System;

namespace jalmeDor.Emr.ModuleConfig.Svc
{
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Base.HRPService;
    using System.Collections.Generic;
    using System.EnterpriseServices;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Base.ValueObject.SystemModule;

    /// <summary>
    /// 电子病历模块配置服务(Inf_clsConfigService): 表 t_emr_module, 根模块 parentid_chr 为空或 '0'
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsConfigService : clsMiddleTierBase
    {
        /// <summary>
        /// 取全部启用(status_int = 1)的模块树(各病区通用), 返回虚根节点, 一级模块在其 m_ArlChilds 中
        /// </summary>
        [AutoComplete]
        public long m_lngGetModuleInfo_AllUse(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsEmrModuleNode_VO p_objModuleNode)
        {
            long lngRes = 0;
            p_objModuleNode = null;
            try
            {
                string strSql = @"select moduleid_chr, modulename_vchr, description_vchr, displaytype_int, imageindex_int,
       parentid_chr, powercode_int, formid_chr, status_int, index_int, ismenuitem_int
  from t_emr_module
 where hjalririaid_chr = ? and status_int = 1
 order by index_int, moduleid_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                aprmParms[0].Value = p_strHjalririaID;
                DataTable dtbValue = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                if (lngRes > 0)
                {
                    p_objModuleNode = s_objBuildTree(dtbValue);
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        private static clsEmrModuleNode_VO s_objBuildTree(DataTable p_dtbModule)
        {
            clsEmrModuleNode_VO objRoot = new clsEmrModuleNode_VO();
            objRoot.m_ObjCurrentModuleNode = new clsEmrModule_VO();
            if (p_dtbModule == null)
            {
                return objRoot;
            }
            Dictionary<string, clsEmrModuleNode_VO> dicNode = new Dictionary<string, clsEmrModuleNode_VO>();
            List<clsEmrModuleNode_VO> lstNode = new List<clsEmrModuleNode_VO>();
            foreach (DataRow dr in p_dtbModule.Rows)
            {
                clsEmrModule_VO objModule = new clsEmrModule_VO();
                objModule.m_StrModuleId = dr["moduleid_chr"].ToString().Trim();
                objModule.m_StrModuleName = dr["modulename_vchr"].ToString();
                objModule.m_StrDescription = dr["description_vchr"].ToString();
                objModule.m_StrDisplayType = dr["displaytype_int"].ToString();
                objModule.m_StrImageindex = dr["imageindex_int"].ToString();
                objModule.m_StrParentId = dr["parentid_chr"].ToString().Trim();
                objModule.m_StrPowerCode = dr["powercode_int"].ToString();
                objModule.m_StrFormId = dr["formid_chr"].ToString();
                objModule.m_StrTstatus = dr["status_int"].ToString();
                objModule.m_StrIndex = dr["index_int"].ToString();
                objModule.m_IntIsMenuitem = dr["ismenuitem_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ismenuitem_int"]);
                clsEmrModuleNode_VO objNode = new clsEmrModuleNode_VO();
                objNode.m_ObjCurrentModuleNode = objModule;
                dicNode[objModule.m_StrModuleId] = objNode;
                lstNode.Add(objNode);
            }
            foreach (clsEmrModuleNode_VO objNode in lstNode)
            {
                clsEmrModuleNode_VO objParent;
                string strParentId = objNode.m_ObjCurrentModuleNode.m_StrParentId;
                if (!string.IsNullOrEmpty(strParentId) && strParentId != "0" && dicNode.TryGetValue(strParentId, out objParent))
                {
                    objParent.m_ArlChilds.Add(objNode);
                }
                else
                {
                    objRoot.m_ArlChilds.Add(objNode);
                }
            }
            return objRoot;
        }
    }
}

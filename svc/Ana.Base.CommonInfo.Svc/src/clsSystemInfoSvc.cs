using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 手术麻醉系统模块(导航菜单)信息查询: 表 t_ana_module, 一级模块(parentid_int = 0)为导航按钮, 二级为其下的菜单项
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSystemInfoSvc : clsMiddleTierBase
    {
        private const string c_strSelect = @"select moduleid_int, parentid_int, captionname_vchr, classname_vchr, iconindex_int,
       status_int, type_int, method_vchr, displaytype_int, assembly_vchr
  from t_ana_module
 where hjalririaid_chr = ?";

        private const string c_strOrder = " order by parentid_int, ordernum_int, moduleid_int";

        /// <summary>
        /// 取某模块下的有效子模块
        /// </summary>
        [AutoComplete]
        public long m_lngGetModuleInfo(int p_intID, ref clsAnaModuleInfo[] p_objModules, string p_strHospitlid_chr)
        {
            long lngRes = 0;
            try
            {
                List<clsAnaModuleInfo> lstModule = s_lstQuery(c_strSelect + " and status_int = 1 and parentid_int = ?" + c_strOrder, p_strHospitlid_chr, p_intID);
                p_objModules = lstModule.ToArray();
                lngRes = 1;
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取全部有效模块(一级、二级同在一个数组中, 一级在前)
        /// </summary>
        [AutoComplete]
        public long m_lngGetModuleInfo(ref clsAnaModuleInfo[] p_objModules, string p_strHospitlid_chr)
        {
            long lngRes = 0;
            try
            {
                List<clsAnaModuleInfo> lstModule = s_lstQuery(c_strSelect + " and status_int = 1" + c_strOrder, p_strHospitlid_chr);
                p_objModules = lstModule.ToArray();
                lngRes = 1;
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取有效模块树: 一级模块, 其子模块在 m_lstChildModule 中
        /// </summary>
        [AutoComplete]
        public long m_lngGetModuleInfo(ref List<clsAnaModuleInfo> p_lstModule, string p_strHospitlid_chr)
        {
            long lngRes = 0;
            try
            {
                p_lstModule = s_lstBuildTree(s_lstQuery(c_strSelect + " and status_int = 1" + c_strOrder, p_strHospitlid_chr));
                lngRes = 1;
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取全部模块树(含无效模块)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllModuleInfo(ref List<clsAnaModuleInfo> p_lstModule, string p_strHospitlid_chr)
        {
            long lngRes = 0;
            try
            {
                p_lstModule = s_lstBuildTree(s_lstQuery(c_strSelect + c_strOrder, p_strHospitlid_chr));
                lngRes = 1;
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        private static List<clsAnaModuleInfo> s_lstBuildTree(List<clsAnaModuleInfo> p_lstFlat)
        {
            List<clsAnaModuleInfo> lstRoot = new List<clsAnaModuleInfo>();
            Dictionary<int, clsAnaModuleInfo> dicModule = new Dictionary<int, clsAnaModuleInfo>();
            foreach (clsAnaModuleInfo objModule in p_lstFlat)
            {
                dicModule[objModule.m_intModuleID] = objModule;
            }
            foreach (clsAnaModuleInfo objModule in p_lstFlat)
            {
                clsAnaModuleInfo objParent;
                if (objModule.m_intParentID != 0 && dicModule.TryGetValue(objModule.m_intParentID, out objParent))
                {
                    objParent.m_lstChildModule.Add(objModule);
                }
                else if (objModule.m_intParentID == 0)
                {
                    lstRoot.Add(objModule);
                }
            }
            return lstRoot;
        }

        private static List<clsAnaModuleInfo> s_lstQuery(string p_strSql, string p_strHospitlid_chr, params object[] p_objValues)
        {
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] aprmParms = null;
            objHRPServ.CreateDatabaseParameter(1 + p_objValues.Length, out aprmParms);
            aprmParms[0].Value = p_strHospitlid_chr;
            for (int i = 0; i < p_objValues.Length; i++)
            {
                aprmParms[i + 1].Value = p_objValues[i];
            }
            DataTable dtbValue = null;
            long lngRes = objHRPServ.lngGetDataTableWithParameters(p_strSql, ref dtbValue, aprmParms);
            if (lngRes <= 0)
            {
                throw new Exception("t_ana_module 查询失败");
            }
            List<clsAnaModuleInfo> lstModule = new List<clsAnaModuleInfo>();
            if (dtbValue == null)
            {
                return lstModule;
            }
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsAnaModuleInfo objModule = new clsAnaModuleInfo();
                objModule.m_intModuleID = s_intValue(dr["moduleid_int"]);
                objModule.m_intParentID = s_intValue(dr["parentid_int"]);
                objModule.m_strCaptionName = dr["captionname_vchr"].ToString();
                objModule.m_strClassName = dr["classname_vchr"].ToString();
                objModule.m_intIconIndex = dr["iconindex_int"] == DBNull.Value ? -1 : s_intValue(dr["iconindex_int"]);
                objModule.m_intStatus = s_intValue(dr["status_int"]);
                objModule.m_intType = s_intValue(dr["type_int"]);
                objModule.m_strMethod = dr["method_vchr"].ToString();
                objModule.m_intDisplayType = s_intValue(dr["displaytype_int"]);
                objModule.m_strAssembly = dr["assembly_vchr"].ToString();
                lstModule.Add(objModule);
            }
            return lstModule;
        }

        private static int s_intValue(object p_objValue)
        {
            return p_objValue == null || p_objValue == DBNull.Value ? 0 : Convert.ToInt32(p_objValue);
        }
    }
}

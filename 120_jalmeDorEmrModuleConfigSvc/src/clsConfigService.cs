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

        private const string c_strModuleColumns = @"m.moduleid_chr, m.modulename_vchr, m.description_vchr, m.displaytype_int, m.imageindex_int,
       m.parentid_chr, m.powercode_int, m.formid_chr, m.status_int, m.index_int, m.ismenuitem_int,
       f.formid_int, f.formnamespace_vchr, f.formname_vchr, f.dllname_vchr, f.formdesc_vchr, f.opraclassname_vchr, f.opramethodname_vchr";

        /// <summary>
        /// 模块配置界面的模块表: 列名按界面所读 (moduleid_int, parent_int, tstatus_int ...), 根模块 parent_int 为 '0'
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllModuleTable(string p_strHjalririaID, IPrincipal p_objPrincipal, out DataTable p_dtbModule)
        {
            return clsParameterSqlTool.s_lngQuery(@"select m.moduleid_chr moduleid_int, m.modulename_vchr, m.description_vchr, m.displaytype_int,
       m.imageindex_int, nvl(m.parentid_chr, '0') parent_int, m.powercode_int, m.formid_chr formid_int, f.formdesc_vchr,
       m.status_int tstatus_int, m.index_int, m.ismenuitem_int
  from t_emr_module m
  left join t_aid_emr_form f on to_char(f.formid_int) = m.formid_chr and f.hjalririaid_chr = m.hjalririaid_chr
 where m.hjalririaid_chr = ?
 order by m.index_int, m.moduleid_chr", out p_dtbModule, p_strHjalririaID);
        }

        /// <summary>
        /// 全部模块的树 (预览), 各节点带其表单
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllModule(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsEmrModuleNode_VO p_objModuleNode)
        {
            p_objModuleNode = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + c_strModuleColumns + @"
  from t_emr_module m
  left join t_aid_emr_form f on to_char(f.formid_int) = m.formid_chr and f.hjalririaid_chr = m.hjalririaid_chr
 where m.hjalririaid_chr = ?
 order by m.index_int, m.moduleid_chr", out dtbValue, p_strHjalririaID);
            if (lngRes > 0)
                p_objModuleNode = s_objBuildTree(dtbValue);
            return lngRes;
        }

        /// <summary>
        /// 员工可用的模块树: 权限码 0、1 (不限、全部) 的模块, 及按科室 (2)、角色 (3)、个人 (4) 授权给他的模块
        /// </summary>
        [AutoComplete]
        public long m_lngGetModuleInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, out clsEmrModuleNode_VO p_objModuleNode)
        {
            p_objModuleNode = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + c_strModuleColumns + @"
  from t_emr_module m
  left join t_aid_emr_form f on to_char(f.formid_int) = m.formid_chr and f.hjalririaid_chr = m.hjalririaid_chr
 where m.hjalririaid_chr = ?
   and (nvl(m.powercode_int, 0) in (0, 1)
        or exists (select 1 from t_emr_modulescope s
                    where s.moduleid_chr = m.moduleid_chr and s.hjalririaid_chr = m.hjalririaid_chr and s.scopetype_int = m.powercode_int
                      and ((s.scopetype_int = 2 and s.scopeid_chr in (select deptid_chr from t_bse_deptemp where empid_chr = ?))
                        or (s.scopetype_int = 3 and s.scopeid_chr in (select roleid_chr from t_sys_emprolemap where empid_chr = ?))
                        or (s.scopetype_int = 4 and s.scopeid_chr = ?))))
 order by m.index_int, m.moduleid_chr", out dtbValue, p_strHjalririaID, p_strEmpID, p_strEmpID, p_strEmpID);
            if (lngRes > 0)
                p_objModuleNode = s_objBuildTree(dtbValue);
            return lngRes;
        }

        /// <summary>
        /// 新增模块, 带回新模块ID; p_strArr 为其权限码所指的科室、角色或员工
        /// </summary>
        [AutoComplete]
        public long m_lngAddModuleItem(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrModule_VO p_objModule, out int p_intModuleId, string[] p_strArr)
        {
            p_intModuleId = -1;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl(max(to_number(moduleid_chr)), 0) + 1 from t_emr_module
 where hjalririaid_chr = ?", out dtbValue, p_strHjalririaID);
            if (lngRes <= 0 || dtbValue.Rows.Count == 0)
                return -1;
            int intModuleId = Convert.ToInt32(dtbValue.Rows[0][0]);
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_module
    (moduleid_chr, hjalririaid_chr, modulename_vchr, description_vchr, displaytype_int, imageindex_int, parentid_chr, powercode_int,
     formid_chr, status_int, index_int, ismenuitem_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", intModuleId.ToString(), p_strHjalririaID, p_objModule.m_StrModuleName, p_objModule.m_StrDescription,
                p_objModule.m_IntDisplayType, p_objModule.m_IntImageindex, p_objModule.m_StrParentId, p_objModule.m_IntPowerCode,
                p_objModule.m_StrFormId, p_objModule.m_IntTstatus, p_objModule.m_IntIndex, p_objModule.m_IntIsMenuitem);
            if (lngRes > 0)
                lngRes = s_lngSaveScope(p_strHjalririaID, intModuleId.ToString(), p_objModule.m_IntPowerCode, p_strArr);
            if (lngRes > 0)
                p_intModuleId = intModuleId;
            return lngRes;
        }

        /// <summary>
        /// 修改模块及其授权范围
        /// </summary>
        [AutoComplete]
        public long m_lngModifyModuleItem(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrModule_VO p_objModule, string[] p_strArr)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_module
   set modulename_vchr = ?, description_vchr = ?, displaytype_int = ?, imageindex_int = ?, parentid_chr = ?, powercode_int = ?,
       formid_chr = ?, status_int = ?, index_int = ?, ismenuitem_int = ?
 where moduleid_chr = ? and hjalririaid_chr = ?", p_objModule.m_StrModuleName, p_objModule.m_StrDescription, p_objModule.m_IntDisplayType,
                p_objModule.m_IntImageindex, p_objModule.m_StrParentId, p_objModule.m_IntPowerCode, p_objModule.m_StrFormId,
                p_objModule.m_IntTstatus, p_objModule.m_IntIndex, p_objModule.m_IntIsMenuitem, p_objModule.m_StrModuleId, p_strHjalririaID);
            if (lngRes > 0)
                lngRes = s_lngSaveScope(p_strHjalririaID, p_objModule.m_StrModuleId, p_objModule.m_IntPowerCode, p_strArr);
            return lngRes;
        }

        /// <summary>
        /// 删除模块 (连同其下级模块) 与其授权范围
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteModuleItem(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strModuleId)
        {
            List<string> lstModuleId = new List<string>();
            lstModuleId.Add(p_strModuleId);
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && i < lstModuleId.Count; i++)
            {
                DataTable dtbChild;
                lngRes = clsParameterSqlTool.s_lngQuery("select moduleid_chr from t_emr_module where parentid_chr = ? and hjalririaid_chr = ?",
                    out dtbChild, lstModuleId[i], p_strHjalririaID);
                foreach (DataRow dr in dtbChild.Rows)
                    lstModuleId.Add(dr[0].ToString());
            }
            foreach (string strModuleId in lstModuleId)
            {
                if (lngRes < 0)
                    break;
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_modulescope where moduleid_chr = ? and hjalririaid_chr = ?", strModuleId, p_strHjalririaID);
                if (lngRes >= 0)
                    lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_module where moduleid_chr = ? and hjalririaid_chr = ?", strModuleId, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 交换两个模块的排序号
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateIndex(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strModuleId1, int p_intIndex1, string p_strModuleId2, int p_intIndex2)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_module set index_int = ? where moduleid_chr = ? and hjalririaid_chr = ?",
                p_intIndex2, p_strModuleId1, p_strHjalririaID);
            if (lngRes > 0)
                lngRes = clsParameterSqlTool.s_lngExecute("update t_emr_module set index_int = ? where moduleid_chr = ? and hjalririaid_chr = ?",
                    p_intIndex1, p_strModuleId2, p_strHjalririaID);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDeptByModuleId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strModuleId, out string[] p_strDeptArr)
        {
            return s_lngGetScope(p_strHjalririaID, p_strModuleId, 2, out p_strDeptArr);
        }

        [AutoComplete]
        public long m_lngGetRoleByModuleId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strModuleId, out string[] p_strRoleArr)
        {
            return s_lngGetScope(p_strHjalririaID, p_strModuleId, 3, out p_strRoleArr);
        }

        [AutoComplete]
        public long m_lngGetEmpByModuleId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strModuleId, out string[] p_strEmpArr)
        {
            return s_lngGetScope(p_strHjalririaID, p_strModuleId, 4, out p_strEmpArr);
        }

        private static long s_lngGetScope(string p_strHjalririaID, string p_strModuleId, int p_intScopeType, out string[] p_strIdArr)
        {
            p_strIdArr = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select scopeid_chr from t_emr_modulescope
 where moduleid_chr = ? and hjalririaid_chr = ? and scopetype_int = ? order by scopeid_chr", out dtbValue, p_strModuleId, p_strHjalririaID, p_intScopeType);
            if (lngRes > 0)
            {
                p_strIdArr = new string[dtbValue.Rows.Count];
                for (int i = 0; i < p_strIdArr.Length; i++)
                    p_strIdArr[i] = dtbValue.Rows[i][0].ToString();
            }
            return lngRes;
        }

        private static long s_lngSaveScope(string p_strHjalririaID, string p_strModuleId, int p_intPowerCode, string[] p_strArr)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_modulescope where moduleid_chr = ? and hjalririaid_chr = ?",
                p_strModuleId, p_strHjalririaID);
            for (int i = 0; lngRes >= 0 && p_intPowerCode >= 2 && p_strArr != null && i < p_strArr.Length; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_modulescope (moduleid_chr, hjalririaid_chr, scopetype_int, scopeid_chr)
values (?, ?, ?, ?)", p_strModuleId, p_strHjalririaID, p_intPowerCode, p_strArr[i]);
            }
            return lngRes < 0 ? lngRes : 1;
        }

        private const string c_strFormColumns = @"formid_int, formnamespace_vchr, formname_vchr, dllname_vchr, usageflag_int, formdesc_vchr, signflag_int,
       opraclassname_vchr, opramethodname_vchr, issubform, deactivestate_int, formstate_int, printstate_int, printroles_vchr";

        /// <summary>
        /// 全部表单
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllFormInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, out clsEmrFormInfo_VO[] p_objFormInfoArr)
        {
            p_objFormInfoArr = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + c_strFormColumns + " from t_aid_emr_form where hjalririaid_chr = ? order by formid_int",
                out dtbValue, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_objFormInfoArr = new clsEmrFormInfo_VO[dtbValue.Rows.Count];
                for (int i = 0; i < p_objFormInfoArr.Length; i++)
                    p_objFormInfoArr[i] = s_objFormInfo(dtbValue.Rows[i]);
            }
            return lngRes;
        }

        /// <summary>
        /// 新增表单, 带回新表单ID
        /// </summary>
        [AutoComplete]
        public long m_lngAddFormInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrFormInfo_VO p_objFormInfo, out int p_intFormId)
        {
            p_intFormId = -1;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nvl(max(formid_int), 0) + 1 from t_aid_emr_form where hjalririaid_chr = ?", out dtbValue, p_strHjalririaID);
            if (lngRes <= 0 || dtbValue.Rows.Count == 0)
                return -1;
            int intFormId = Convert.ToInt32(dtbValue.Rows[0][0]);
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_aid_emr_form
    (formid_int, hjalririaid_chr, formnamespace_vchr, formname_vchr, dllname_vchr, usageflag_int, formdesc_vchr, signflag_int, opraclassname_vchr,
     opramethodname_vchr, issubform, deactivestate_int, formstate_int, printstate_int, printroles_vchr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", intFormId, p_strHjalririaID, p_objFormInfo.m_StrFormnameSpace, p_objFormInfo.m_StrFormClassName,
                p_objFormInfo.m_StrDLLName, p_objFormInfo.m_IntUsageFlag, p_objFormInfo.m_StrFormDesc, p_objFormInfo.m_IntSignFlag,
                p_objFormInfo.m_StrOpraClassName, p_objFormInfo.m_StrOpraMethodName, p_objFormInfo.m_IntIsSubForm, p_objFormInfo.m_IntIsDeactive,
                p_objFormInfo.m_IntFormState, p_objFormInfo.m_IntPrintState, p_objFormInfo.m_StrPrintRoles);
            if (lngRes > 0)
                p_intFormId = intFormId;
            return lngRes;
        }

        /// <summary>
        /// 修改表单
        /// </summary>
        [AutoComplete]
        public long m_lngModifyFormInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrFormInfo_VO p_objFormInfo)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_aid_emr_form
   set formnamespace_vchr = ?, formname_vchr = ?, dllname_vchr = ?, usageflag_int = ?, formdesc_vchr = ?, signflag_int = ?, opraclassname_vchr = ?,
       opramethodname_vchr = ?, issubform = ?, deactivestate_int = ?, formstate_int = ?, printstate_int = ?, printroles_vchr = ?
 where formid_int = ? and hjalririaid_chr = ?", p_objFormInfo.m_StrFormnameSpace, p_objFormInfo.m_StrFormClassName, p_objFormInfo.m_StrDLLName,
                p_objFormInfo.m_IntUsageFlag, p_objFormInfo.m_StrFormDesc, p_objFormInfo.m_IntSignFlag, p_objFormInfo.m_StrOpraClassName,
                p_objFormInfo.m_StrOpraMethodName, p_objFormInfo.m_IntIsSubForm, p_objFormInfo.m_IntIsDeactive, p_objFormInfo.m_IntFormState,
                p_objFormInfo.m_IntPrintState, p_objFormInfo.m_StrPrintRoles, Convert.ToInt32(p_objFormInfo.m_StrFormId), p_strHjalririaID);
        }

        /// <summary>
        /// 删除表单
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteFormInfo(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strFormId)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_aid_emr_form where formid_int = ? and hjalririaid_chr = ?", Convert.ToInt32(p_strFormId), p_strHjalririaID);
        }

        /// <summary>
        /// 表单可否打印: 未配置的表单可打印; 打印状态 0 不可、1 可、2 持有其打印角色之一者可
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckCanPrint(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strNameSpace, string p_strClassName, string[] p_strRoles)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select printstate_int, printroles_vchr from t_aid_emr_form
 where formnamespace_vchr = ? and formname_vchr = ? and hjalririaid_chr = ?", out dtbValue, p_strNameSpace, p_strClassName, p_strHjalririaID);
            if (lngRes <= 0 || dtbValue.Rows.Count == 0)
                return true;
            int intState = dtbValue.Rows[0]["printstate_int"] == DBNull.Value ? 1 : Convert.ToInt32(dtbValue.Rows[0]["printstate_int"]);
            if (intState != 2)
                return intState == 1;
            List<string> lstRoles = new List<string>(dtbValue.Rows[0]["printroles_vchr"].ToString().Split(','));
            foreach (string strRole in p_strRoles ?? new string[0])
            {
                if (lstRoles.Contains(strRole))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 保存病种科室的列表 (整份替换)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDiseaseDept(string p_strHjalririaID, IPrincipal p_objPrincipal, string[] p_strDeptArr)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_diseasedept where hjalririaid_chr = ?", p_strHjalririaID);
            for (int i = 0; lngRes >= 0 && p_strDeptArr != null && i < p_strDeptArr.Length; i++)
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_emr_diseasedept (hjalririaid_chr, deptid_chr) values (?, ?)", p_strHjalririaID, p_strDeptArr[i]);
            return lngRes < 0 ? lngRes : 1;
        }

        [AutoComplete]
        public long m_lngGetDiseaseDept(string p_strHjalririaID, IPrincipal p_objPrincipal, out string[] p_strDeptArr)
        {
            p_strDeptArr = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select deptid_chr from t_emr_diseasedept where hjalririaid_chr = ? order by deptid_chr", out dtbValue, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_strDeptArr = new string[dtbValue.Rows.Count];
                for (int i = 0; i < p_strDeptArr.Length; i++)
                    p_strDeptArr[i] = dtbValue.Rows[i][0].ToString();
            }
            return lngRes;
        }

        private static clsEmrFormInfo_VO s_objFormInfo(DataRow dr)
        {
            clsEmrFormInfo_VO objForm = new clsEmrFormInfo_VO();
            objForm.m_StrFormId = dr["formid_int"].ToString();
            objForm.m_StrFormnameSpace = dr["formnamespace_vchr"].ToString();
            objForm.m_StrFormClassName = dr["formname_vchr"].ToString();
            objForm.m_StrDLLName = dr["dllname_vchr"].ToString();
            objForm.m_StrFormDesc = dr["formdesc_vchr"].ToString();
            objForm.m_StrOpraClassName = dr["opraclassname_vchr"].ToString();
            objForm.m_StrOpraMethodName = dr["opramethodname_vchr"].ToString();
            if (dr.Table.Columns.Contains("usageflag_int"))
            {
                objForm.m_StrUsageFlag = dr["usageflag_int"].ToString();
                objForm.m_StrSignFlag = dr["signflag_int"].ToString();
                objForm.m_StrIsSubForm = dr["issubform"].ToString();
                objForm.m_IntIsDeactive = dr["deactivestate_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["deactivestate_int"]);
                objForm.m_IntFormState = dr["formstate_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["formstate_int"]);
                objForm.m_IntPrintState = dr["printstate_int"] == DBNull.Value ? 1 : Convert.ToInt32(dr["printstate_int"]);
                objForm.m_StrPrintRoles = dr["printroles_vchr"].ToString();
            }
            return objForm;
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
                if (p_dtbModule.Columns.Contains("formid_int") && dr["formid_int"] != DBNull.Value)
                    objModule.m_ObjFormInfo = s_objFormInfo(dr);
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

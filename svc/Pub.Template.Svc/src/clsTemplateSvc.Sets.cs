using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.Template.Svc
{
    /// <summary>
    /// 模板集(templateset, 可见级别 0 本人 1 公用 2 科室 templateset_dept; end_date 过后为暂停), 其模板(template_item),
    /// 模板目录(template_path: 关键词按 "&gt;&gt;" 分级的各级全路径; 模板集属于与其关键词相同的目录)
    /// </summary>
    public partial class clsTemplateSvc
    {
        private const string c_strSetSql = @"select ts.set_id, ts.set_name, ts.form_id, ts.employee_id, ts.visiblity_level, ts.start_date, ts.end_date,
       ts.keyword, ts.keyword_type, ts.keyword_py, ts.order_no, case when ts.end_date > sysdate then 1 else 0 end valid_int
  from templateset ts
 where ts.form_id = ? and ts.hjalririaid_chr = ?";
        private const string c_strVisibleSql = @"
   and ((ts.visiblity_level = 0 and ts.employee_id = ?) or ts.visiblity_level = 1
        or (ts.visiblity_level = 2 and exists (select 1 from templateset_dept d where d.set_id = ts.set_id and d.department_id = ?)))";
        private const string c_strOwnSql = @"
   and ts.visiblity_level = 0 and ts.employee_id = ?";
        private const string c_strControlSql = @"
   and ts.end_date > sysdate
   and exists (select 1 from template_item i where i.templateset_id = ts.set_id and i.control_id = ?)";
        private const string c_strConst = "常用值--";

        /// <summary>
        /// 表单的全部模板集(模板维护权限)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllTemplateSetList(string p_strFormID, string p_strHjalririaID, out clsTemplateSet[] p_arrSet)
        {
            return m_lngGetSets(c_strSetSql, out p_arrSet, p_strFormID, p_strHjalririaID);
        }

        /// <summary>
        /// 员工可用的模板集: p_blnIsPublic 时含公用及本科室的, 否则只本人的; p_blnFlag 时含已暂停的
        /// </summary>
        [AutoComplete]
        public long m_lngGetTemplateSetList(string p_strFormID, string p_strEmployeeID, string p_strDeptID, bool p_blnFlag, string p_strHjalririaID, out clsTemplateSet[] p_arrSet, bool p_blnIsPublic)
        {
            List<object> lstValue = m_lstVisibleValues(p_strFormID, p_strHjalririaID, p_strEmployeeID, p_strDeptID, p_blnIsPublic);
            return m_lngGetSets(c_strSetSql + (p_blnIsPublic ? c_strVisibleSql : c_strOwnSql) + (p_blnFlag ? "" : " and ts.end_date > sysdate"), out p_arrSet, lstValue.ToArray());
        }

        /// <summary>
        /// 员工可用的、含该控件模板的模板集(常用值模板除外, 见 m_lngGetTemplateSetList_Const)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTemplateSetList(string p_strFormID, string p_strControlID, string p_strEmployeeID, string p_strDeptID, string p_strHjalririaID, out clsTemplateSet[] p_arrSet, bool p_blnIsPublic)
        {
            List<object> lstValue = m_lstVisibleValues(p_strFormID, p_strHjalririaID, p_strEmployeeID, p_strDeptID, p_blnIsPublic);
            lstValue.Add(p_strControlID);
            lstValue.Add(c_strConst + "%");
            return m_lngGetSets(c_strSetSql + (p_blnIsPublic ? c_strVisibleSql : c_strOwnSql) + c_strControlSql + " and ts.keyword not like ?", out p_arrSet, lstValue.ToArray());
        }

        /// <summary>
        /// 员工可用的、含该控件模板的常用值模板集(关键词以 "常用值--" 开头)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTemplateSetList_Const(string p_strFormID, string p_strControlID, string p_strEmployeeID, string p_strDeptID, string p_strHjalririaID, out clsTemplateSet[] p_arrSet)
        {
            return m_lngGetSets(c_strSetSql + c_strVisibleSql + c_strControlSql + " and ts.keyword like ?", out p_arrSet,
                p_strFormID, p_strHjalririaID, p_strEmployeeID, p_strDeptID, p_strControlID, c_strConst + "%");
        }

        [AutoComplete]
        public long m_lngGetAllTemplatePath(string p_strFormID, string p_strHjalririaID, out clsTemplatePath[] p_arrPath)
        {
            clsTemplateSet[] arrSet;
            return m_lngGetPaths(m_lngGetAllTemplateSetList(p_strFormID, p_strHjalririaID, out arrSet), arrSet, out p_arrPath);
        }

        [AutoComplete]
        public long m_lngGetTemplatePath(string p_strFormID, string p_strEmployeeID, string p_strDeptID, bool p_blnFlag, string p_strHjalririaID, out clsTemplatePath[] p_arrPath, bool p_blnIsPublic)
        {
            clsTemplateSet[] arrSet;
            return m_lngGetPaths(m_lngGetTemplateSetList(p_strFormID, p_strEmployeeID, p_strDeptID, p_blnFlag, p_strHjalririaID, out arrSet, p_blnIsPublic), arrSet, out p_arrPath);
        }

        [AutoComplete]
        public long m_lngGetTemplatePath(string p_strFormID, string p_strControlID, string p_strEmployeeID, string p_strDeptID, string p_strHjalririaID, out clsTemplatePath[] p_arrPath)
        {
            clsTemplateSet[] arrSet;
            return m_lngGetPaths(m_lngGetTemplateSetList(p_strFormID, p_strControlID, p_strEmployeeID, p_strDeptID, p_strHjalririaID, out arrSet, true), arrSet, out p_arrPath);
        }

        [AutoComplete]
        public long m_lngGetTemplatePath_Const(string p_strFormID, string p_strControlID, string p_strEmployeeID, string p_strDeptID, string p_strHjalririaID, out clsTemplatePath[] p_arrPath)
        {
            clsTemplateSet[] arrSet;
            return m_lngGetPaths(m_lngGetTemplateSetList_Const(p_strFormID, p_strControlID, p_strEmployeeID, p_strDeptID, p_strHjalririaID, out arrSet), arrSet, out p_arrPath);
        }

        /// <summary>
        /// 模板集的模板(控件说明取自 gui_control)
        /// </summary>
        [AutoComplete]
        public long m_lngGetTemplateArr(string p_strSetID, string p_strHjalririaID, out clsTemplate[] p_arrTemplate)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select   a.template_id, a.content, a.contentxml, a.templateset_id, a.form_id,
         a.control_id, a.order_no, b.control_desc
    from template_item a left join gui_control b on a.form_id = b.form_id
                                               and a.control_id = b.control_id and b.hjalririaid_chr = ?
   where templateset_id = ? and a.hjalririaid_chr = ?
   order by order_no, template_id", out dtbValue, p_strHjalririaID, p_strSetID, p_strHjalririaID);
            List<clsTemplate> lstTemplate = new List<clsTemplate>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsTemplate objTemplate = new clsTemplate();
                objTemplate.m_strTemplateID = dr["template_id"].ToString();
                objTemplate.m_strContent = dr["content"].ToString();
                objTemplate.m_strContentXml = dr["contentxml"].ToString();
                objTemplate.m_strTemplateSetID = dr["templateset_id"].ToString();
                objTemplate.m_strFormID = dr["form_id"].ToString();
                objTemplate.m_strControlID = dr["control_id"].ToString();
                objTemplate.m_strControlDesc = dr["control_desc"].ToString();
                objTemplate.m_intOrderNo = dr["order_no"] == DBNull.Value ? 0 : Convert.ToInt32(dr["order_no"]);
                lstTemplate.Add(objTemplate);
            }
            p_arrTemplate = lstTemplate.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 科室级模板集的科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetTemplateSetDepartment(string p_strSetID, string p_strHjalririaID, out clsDepartment[] p_arrDept)
        {
            return m_lngGetDepts(@"select t.deptid_chr, t.deptname_vchr, t.pycode_chr
  from templateset_dept d join t_bse_deptdesc t on t.deptid_chr = d.department_id
 where d.set_id = ? and t.hjalririaid_chr = ?
 order by t.code_vchr", out p_arrDept, p_strSetID, p_strHjalririaID);
        }

        /// <summary>
        /// 本院在用科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDepartmentList(string p_strHjalririaID, out clsDepartment[] p_arrDept)
        {
            return m_lngGetDepts(@"select t.deptid_chr, t.deptname_vchr, t.pycode_chr from t_bse_deptdesc t
 where t.hjalririaid_chr = ? and t.status_int = 1 order by t.code_vchr", out p_arrDept, p_strHjalririaID);
        }

        /// <summary>
        /// 员工在该表单最常用的模板集(名称)及其使用次数
        /// </summary>
        [AutoComplete]
        public long m_lngTemplateGetPoint(string p_strFormID, string p_strEmployeeID, string p_strHjalririaID, out string p_strSetID, out int p_intCount)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ts.set_name, p.point_int
  from templateset_point p join templateset ts on ts.set_id = p.set_id
 where ts.form_id = ? and p.employee_id = ? and p.hjalririaid_chr = ?
 order by p.point_int desc, p.lastuse_dat desc", out dtbValue, p_strFormID, p_strEmployeeID, p_strHjalririaID);
            p_strSetID = dtbValue.Rows.Count > 0 ? dtbValue.Rows[0]["set_name"].ToString() : string.Empty;
            p_intCount = dtbValue.Rows.Count > 0 ? Convert.ToInt32(dtbValue.Rows[0]["point_int"]) : 0;
            return lngRes;
        }

        private static List<object> m_lstVisibleValues(string p_strFormID, string p_strHjalririaID, string p_strEmployeeID, string p_strDeptID, bool p_blnIsPublic)
        {
            List<object> lstValue = new List<object> { p_strFormID, p_strHjalririaID, p_strEmployeeID };
            if (p_blnIsPublic)
            {
                lstValue.Add(p_strDeptID);
            }
            return lstValue;
        }

        private long m_lngGetSets(string p_strSql, out clsTemplateSet[] p_arrSet, params object[] p_objValues)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql + " order by ts.order_no, ts.set_id", out dtbValue, p_objValues);
            List<clsTemplateSet> lstSet = new List<clsTemplateSet>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsTemplateSet objSet = new clsTemplateSet();
                objSet.m_strSetID = dr["set_id"].ToString();
                objSet.m_strSetName = dr["set_name"].ToString();
                objSet.m_strFormID = dr["form_id"].ToString();
                objSet.m_strEmployeeID = dr["employee_id"].ToString();
                objSet.m_intVisiblityLevel = dr["visiblity_level"] == DBNull.Value ? 0 : Convert.ToInt32(dr["visiblity_level"]);
                objSet.m_dtStartDate = dr["start_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["start_date"]);
                objSet.m_dtEndDate = dr["end_date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["end_date"]);
                objSet.m_strKeyword = dr["keyword"].ToString();
                int intKeywordType;
                objSet.m_intKeywordType = int.TryParse(dr["keyword_type"].ToString(), out intKeywordType) ? intKeywordType : 1;
                objSet.m_strKeywordPY = dr["keyword_py"].ToString();
                objSet.m_intOrderNo = dr["order_no"] == DBNull.Value ? 0 : Convert.ToInt32(dr["order_no"]);
                objSet.m_blnIsValid = Convert.ToInt32(dr["valid_int"]) == 1;
                lstSet.Add(objSet);
            }
            p_arrSet = lstSet.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 模板集所在的各级目录: 目录名为全路径的末级, 上级为去掉末级的全路径; 只含本人模板集的目录可见级别为 0
        /// </summary>
        private long m_lngGetPaths(long p_lngSetRes, clsTemplateSet[] p_arrSet, out clsTemplatePath[] p_arrPath)
        {
            p_arrPath = new clsTemplatePath[0];
            if (p_lngSetRes < 0)
            {
                return p_lngSetRes;
            }
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select path_id, fullpath, order_no from template_path order by order_no, fullpath", out dtbValue);
            Dictionary<string, clsTemplatePath> dicPath = new Dictionary<string, clsTemplatePath>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                string strFullPath = dr["fullpath"].ToString();
                int intVisiblity = -1;
                foreach (clsTemplateSet objSet in p_arrSet)
                {
                    if (objSet.m_strKeyword == strFullPath || objSet.m_strKeyword.StartsWith(strFullPath + ">>"))
                    {
                        intVisiblity = Math.Max(intVisiblity, objSet.m_intVisiblityLevel == 0 ? 0 : 1);
                    }
                }
                if (intVisiblity < 0)
                {
                    continue;
                }
                clsTemplatePath objPath = new clsTemplatePath();
                objPath.m_intPathID = Convert.ToInt32(dr["path_id"]);
                objPath.m_intOrderNo = dr["order_no"] == DBNull.Value ? 0 : Convert.ToInt32(dr["order_no"]);
                objPath.m_intVisiblityLevel = intVisiblity;
                objPath.m_strFullPath = strFullPath;
                int intLast = strFullPath.LastIndexOf(">>");
                objPath.m_strPathName = intLast < 0 ? strFullPath : strFullPath.Substring(intLast + 2);
                dicPath[strFullPath] = objPath;
            }
            foreach (clsTemplatePath objPath in dicPath.Values)
            {
                int intLast = objPath.m_strFullPath.LastIndexOf(">>");
                clsTemplatePath objParent;
                if (intLast > 0 && dicPath.TryGetValue(objPath.m_strFullPath.Substring(0, intLast), out objParent))
                {
                    objPath.m_intParentID = objParent.m_intPathID;
                }
            }
            p_arrPath = new List<clsTemplatePath>(dicPath.Values).ToArray();
            return lngRes;
        }

        private long m_lngGetDepts(string p_strSql, out clsDepartment[] p_arrDept, params object[] p_objValues)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue, p_objValues);
            List<clsDepartment> lstDept = new List<clsDepartment>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                lstDept.Add(new clsDepartment(dr["deptid_chr"].ToString().Trim(), dr["deptname_vchr"].ToString().Trim(), dr["pycode_chr"].ToString().Trim()));
            }
            p_arrDept = lstDept.ToArray();
            return lngRes;
        }
    }
}

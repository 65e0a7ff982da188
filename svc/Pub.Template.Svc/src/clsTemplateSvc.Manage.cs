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
    /// 模板维护(frmManageTemplate)打开时用到的查询: 员工/科室名称, 病区及其科室, 表单树(gui_info)
    /// </summary>
    public partial class clsTemplateSvc
    {
        /// <summary>
        /// 取员工姓名
        /// </summary>
        [AutoComplete]
        public string m_strGetEmployeeName(string p_strEmployeeID, string p_strHjalririaID)
        {
            return m_strGetValue(@"select t.lastname_vchr from t_bse_employee t where t.empid_chr = ? and t.hjalririaid_chr = ?",
                p_strEmployeeID, p_strHjalririaID);
        }

        /// <summary>
        /// 取科室名称
        /// </summary>
        [AutoComplete]
        public string m_strGetDeparementName(string p_strDeptID, string p_strHjalririaID)
        {
            return m_strGetValue(@"select t.deptname_vchr from t_bse_deptdesc t where t.deptid_chr = ? and t.hjalririaid_chr = ?",
                p_strDeptID, p_strHjalririaID);
        }

        /// <summary>
        /// 取科室所在病区: 科室本身为病区(属性 0000003)时为其本身, 否则为其上级部门
        /// </summary>
        [AutoComplete]
        public long m_lngGetWardAttribute(string p_strDeptID, string p_strHjalririaID, out string p_strWardID)
        {
            long lngRes = 0;
            p_strWardID = string.Empty;
            try
            {
                string strSql = @"select case when t.attributeid = '0000003' then t.deptid_chr else t.parentid end wardid
  from t_bse_deptdesc t
 where t.deptid_chr = ? and t.hjalririaid_chr = ?";
                DataTable dtbValue = null;
                lngRes = clsParameterSqlTool.s_lngQuery(strSql, out dtbValue, p_strDeptID, p_strHjalririaID);
                if (lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0)
                {
                    p_strWardID = dtbValue.Rows[0]["wardid"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取病区及其下属科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllInWardlist(string p_strWardID, string p_strHjalririaID, out clsDepartment[] p_arrDept)
        {
            long lngRes = 0;
            p_arrDept = new clsDepartment[0];
            try
            {
                string strSql = @"select t.deptid_chr, t.deptname_vchr, t.pycode_chr
  from t_bse_deptdesc t
 where (t.deptid_chr = ? or t.parentid = ?)
   and t.hjalririaid_chr = ?
   and t.status_int = 1
 order by t.code_vchr";
                DataTable dtbValue = null;
                lngRes = clsParameterSqlTool.s_lngQuery(strSql, out dtbValue, p_strWardID, p_strWardID, p_strHjalririaID);
                if (lngRes > 0 && dtbValue != null)
                {
                    List<clsDepartment> lstDept = new List<clsDepartment>();
                    foreach (DataRow dr in dtbValue.Rows)
                    {
                        lstDept.Add(new clsDepartment(dr["deptid_chr"].ToString().Trim(), dr["deptname_vchr"].ToString().Trim(), dr["pycode_chr"].ToString().Trim()));
                    }
                    p_arrDept = lstDept.ToArray();
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 取本院全部表单(gui_info, 以 id_int/parentid_int 成树)
        /// </summary>
        [AutoComplete]
        public long m_lngGetFormList(string p_strHjalririaID, out clsForm[] p_arrForm)
        {
            string strSql = @"select t.id_int, t.parentid_int, t.form_id, t.form_desc
  from gui_info t
 where t.hjalririaid_chr = ?
 order by t.id_int";
            return m_lngGetForms(strSql, out p_arrForm, p_strHjalririaID);
        }

        /// <summary>
        /// 取员工有模板(templateset.employee_id)的表单
        /// </summary>
        [AutoComplete]
        public long m_lngGetFormListByEmployee(string p_strEmployeeID, string p_strHjalririaID, out clsForm[] p_arrForm)
        {
            string strSql = @"select t.id_int, t.parentid_int, t.form_id, t.form_desc
  from gui_info t
 where t.hjalririaid_chr = ?
   and exists (select 1
          from templateset s
         where s.form_id = t.form_id
           and s.hjalririaid_chr = t.hjalririaid_chr
           and s.employee_id = ?)
 order by t.id_int";
            return m_lngGetForms(strSql, out p_arrForm, p_strHjalririaID, p_strEmployeeID);
        }

        private long m_lngGetForms(string p_strSql, out clsForm[] p_arrForm, params object[] p_objValues)
        {
            long lngRes = 0;
            p_arrForm = new clsForm[0];
            try
            {
                DataTable dtbValue = null;
                lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue, p_objValues);
                if (lngRes > 0 && dtbValue != null)
                {
                    List<clsForm> lstForm = new List<clsForm>();
                    foreach (DataRow dr in dtbValue.Rows)
                    {
                        clsForm objForm = new clsForm();
                        objForm.m_intID = dr["id_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["id_int"]);
                        objForm.m_intParentID = dr["parentid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["parentid_int"]);
                        objForm.m_strFormID = dr["form_id"].ToString().Trim();
                        objForm.m_strFormDesc = dr["form_desc"].ToString();
                        lstForm.Add(objForm);
                    }
                    p_arrForm = lstForm.ToArray();
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        private string m_strGetValue(string p_strSql, params object[] p_objValues)
        {
            string strRes = string.Empty;
            try
            {
                DataTable dtbValue = null;
                long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue, p_objValues);
                if (lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0)
                {
                    strRes = dtbValue.Rows[0][0].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
            }
            return strRes;
        }
    }
}

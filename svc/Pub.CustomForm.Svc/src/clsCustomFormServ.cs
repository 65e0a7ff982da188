using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pub.CustomForm.Svc
{
    /// <summary>
    /// 自定义表单(331 界面设计器): 表单 t_custom_form (submit_int 0 为保存未提交的表单, 1 为已提交), 各页配置 t_custom_formpage,
    /// 科室可见的科室 t_custom_formdept, 表单类别 t_custom_formtype
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsCustomFormServ : clsMiddleTierBase
    {
        /// <summary>
        /// 保存新表单(未提交): 取新的表单号并写入各页
        /// </summary>
        [AutoComplete]
        public long m_lngAddUnSubmitForm(ref clsCustom_UnSubmitValue p_objContent, string p_hjalririaID)
        {
            int intFormID = s_intNewID("formid_int", "t_custom_form");
            long lngRes = clsParameterSqlTool.s_lngExecute("insert into t_custom_form (formid_int, hjalririaid_chr, formname_vchr, empid_chr, submit_int) values (?, ?, ?, ?, 0)",
                intFormID, p_hjalririaID, p_objContent.m_strFormName, p_objContent.m_strEmployeeID);
            if (lngRes > 0)
            {
                p_objContent.m_intFormID = intFormID;
                lngRes = s_lngSavePages(intFormID, p_objContent.m_objPagesArr, p_hjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 按名称更新本人保存的未提交表单的各页
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateForm(clsCustom_UnSubmitValue p_objContent, string p_hjalririaID)
        {
            DataTable dtbForm;
            clsParameterSqlTool.s_lngQuery("select formid_int from t_custom_form where formname_vchr = ? and empid_chr = ? and submit_int = 0 and hjalririaid_chr = ?",
                out dtbForm, p_objContent.m_strFormName, p_objContent.m_strEmployeeID, p_hjalririaID);
            if (dtbForm.Rows.Count == 0)
            {
                return -1;
            }
            return s_lngSavePages(Convert.ToInt32(dtbForm.Rows[0][0]), p_objContent.m_objPagesArr, p_hjalririaID);
        }

        /// <summary>
        /// 员工保存的未提交表单(不含页)
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnSubmitForm(string p_strEmployeeID, out clsCustom_UnSubmitValue[] p_objContent, string p_hjalririaID)
        {
            DataTable dtbForm;
            long lngRes = clsParameterSqlTool.s_lngQuery("select formid_int, formname_vchr, empid_chr from t_custom_form where empid_chr = ? and submit_int = 0 and hjalririaid_chr = ? order by formid_int",
                out dtbForm, p_strEmployeeID, p_hjalririaID);
            p_objContent = new clsCustom_UnSubmitValue[dtbForm.Rows.Count];
            for (int i = 0; i < p_objContent.Length; i++)
            {
                p_objContent[i] = new clsCustom_UnSubmitValue();
                p_objContent[i].m_intFormID = Convert.ToInt32(dtbForm.Rows[i]["formid_int"]);
                p_objContent[i].m_strFormName = dtbForm.Rows[i]["formname_vchr"].ToString();
                p_objContent[i].m_strEmployeeID = dtbForm.Rows[i]["empid_chr"].ToString();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetUnSubmitPageAndConfig(int p_intFormID, out clsCustom_PagesValue[] Custom_PagesValue, string HjalririaID)
        {
            return s_lngGetPages(p_intFormID, 0, out Custom_PagesValue, HjalririaID);
        }

        [AutoComplete]
        public long m_lngGetSubmitPageAndConfig(int p_intFormID, out clsCustom_PagesValue[] p_objPages, string HjalririaID)
        {
            return s_lngGetPages(p_intFormID, 1, out p_objPages, HjalririaID);
        }

        /// <summary>
        /// 删除员工保存的一个未提交表单及其页
        /// </summary>
        [AutoComplete]
        public long m_lngDelUnSubmitForm(string p_strEmployeeID, int p_intFormID, string HjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_custom_form where formid_int = ? and empid_chr = ? and submit_int = 0 and hjalririaid_chr = ?",
                p_intFormID, p_strEmployeeID, HjalririaID);
            if (lngRes > 0)
            {
                clsParameterSqlTool.s_lngExecute("delete from t_custom_formpage where formid_int = ? and hjalririaid_chr = ?", p_intFormID, HjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 提交表单: 新的表单号, 可见范围(0 个人, 1 公共, 2 科室及其科室), 类别(新类别先建), 各页
        /// </summary>
        [AutoComplete]
        public long m_lngSubmitNewForm(ref clsCustom_SubmitValue p_objContent, string p_hjalririaID)
        {
            object objTypeID = null;
            if (p_objContent.m_objType != null && p_objContent.m_objType.m_intTypeID == 0)
            {
                p_objContent.m_objType.m_intTypeID = s_intNewID("typeid_int", "t_custom_formtype");
                clsParameterSqlTool.s_lngExecute("insert into t_custom_formtype (typeid_int, hjalririaid_chr, parentid_int, typename_vchr, createid_chr) values (?, ?, ?, ?, ?)",
                    p_objContent.m_objType.m_intTypeID, p_hjalririaID, p_objContent.m_objType.m_intParentID, p_objContent.m_objType.m_strTypeName, p_objContent.m_objType.m_strCreateID);
            }
            if (p_objContent.m_objType != null)
            {
                objTypeID = p_objContent.m_objType.m_intTypeID;
            }
            int intFormID = s_intNewID("formid_int", "t_custom_form");
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_custom_form (formid_int, hjalririaid_chr, formname_vchr, empid_chr, submit_int, visible_level_int, status_int, position_int, typeid_int)
values (?, ?, ?, ?, 1, ?, ?, ?, ?)", intFormID, p_hjalririaID, p_objContent.m_strFormName, p_objContent.m_strEmployeeID, p_objContent.m_intVisible_Level,
                p_objContent.m_intStatus, p_objContent.m_intPosition, objTypeID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            p_objContent.m_intFormID = intFormID;
            for (int i = 0; p_objContent.m_strDepts != null && i < p_objContent.m_strDepts.Length; i++)
            {
                clsParameterSqlTool.s_lngExecute("insert into t_custom_formdept (formid_int, hjalririaid_chr, deptid_chr) values (?, ?, ?)", intFormID, p_hjalririaID, p_objContent.m_strDepts[i]);
            }
            return s_lngSavePages(intFormID, p_objContent.m_objPagesArr, p_hjalririaID);
        }

        /// <summary>
        /// 更新已提交表单的各页
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSubmitForm(clsCustom_SubmitValue p_objContent, string p_hjalririaID)
        {
            return s_lngSavePages(p_objContent.m_intFormID, p_objContent.m_objPagesArr, p_hjalririaID);
        }

        /// <summary>
        /// 员工提交的表单
        /// </summary>
        [AutoComplete]
        public long m_lngGetSubmitForms(string p_strEmployeeID, out clsCustom_SubmitValue[] p_objContents, string p_hjalririaID)
        {
            return s_lngGetSubmitForms("f.empid_chr = ?", out p_objContents, p_hjalririaID, p_strEmployeeID);
        }

        /// <summary>
        /// 已提交表单, 按条件(f 为 t_custom_form, 条件的参数在医院之后)
        /// </summary>
        private static long s_lngGetSubmitForms(string p_strCondition, out clsCustom_SubmitValue[] p_objContents, string p_hjalririaID, params object[] p_objMore)
        {
            object[] objValues = new object[1 + p_objMore.Length];
            objValues[0] = p_hjalririaID;
            p_objMore.CopyTo(objValues, 1);
            DataTable dtbForm;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select f.formid_int, f.formname_vchr, f.empid_chr, f.visible_level_int, f.status_int, f.position_int,
       f.typeid_int, t.parentid_int, t.typename_vchr, f.deactivedid_chr, f.deactived_dat
  from t_custom_form f
  left join t_custom_formtype t on t.typeid_int = f.typeid_int and t.hjalririaid_chr = f.hjalririaid_chr
 where f.submit_int = 1 and f.hjalririaid_chr = ? and " + p_strCondition + @"
 order by f.position_int, f.formid_int", out dtbForm, objValues);
            p_objContents = new clsCustom_SubmitValue[dtbForm.Rows.Count];
            for (int i = 0; i < p_objContents.Length; i++)
            {
                DataRow dr = dtbForm.Rows[i];
                clsCustom_SubmitValue objForm = new clsCustom_SubmitValue();
                objForm.m_intFormID = Convert.ToInt32(dr["formid_int"]);
                objForm.m_strFormName = dr["formname_vchr"].ToString();
                objForm.m_strEmployeeID = dr["empid_chr"].ToString();
                objForm.m_intVisible_Level = Convert.ToInt32(dr["visible_level_int"]);
                objForm.m_intStatus = Convert.ToInt32(dr["status_int"]);
                objForm.m_intPosition = Convert.ToInt32(dr["position_int"]);
                if (dr["typeid_int"] != DBNull.Value)
                {
                    objForm.m_objType = new clsCustom_Type();
                    objForm.m_objType.m_intTypeID = Convert.ToInt32(dr["typeid_int"]);
                    objForm.m_objType.m_intParentID = dr["parentid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["parentid_int"]);
                    objForm.m_objType.m_strTypeName = dr["typename_vchr"].ToString();
                }
                objForm.m_strDeActivedName = dr["deactivedid_chr"].ToString();
                if (dr["deactived_dat"] != DBNull.Value)
                {
                    objForm.m_strDeActivedDate = Convert.ToDateTime(dr["deactived_dat"]);
                }
                DataTable dtbDept;
                clsParameterSqlTool.s_lngQuery("select deptid_chr from t_custom_formdept where formid_int = ? and hjalririaid_chr = ?", out dtbDept, objForm.m_intFormID, p_hjalririaID);
                List<string> lstDept = new List<string>();
                foreach (DataRow drDept in dtbDept.Rows)
                {
                    lstDept.Add(drDept[0].ToString());
                }
                objForm.m_strDepts = lstDept.ToArray();
                p_objContents[i] = objForm;
            }
            return lngRes;
        }

        /// <summary>
        /// 本院在用的科室, 供提交时选可见科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeptInfo(IPrincipal p_objPrincipal, out clsDepart_VO[] objDeptVOList, string hjalririaid_chr)
        {
            DataTable dtbDept;
            long lngRes = clsParameterSqlTool.s_lngQuery("select deptid_chr, deptname_vchr, code_vchr, pycode_chr from t_bse_deptdesc where status_int = 1 and hjalririaid_chr = ? order by code_vchr",
                out dtbDept, hjalririaid_chr);
            objDeptVOList = new clsDepart_VO[dtbDept.Rows.Count];
            for (int i = 0; i < objDeptVOList.Length; i++)
            {
                objDeptVOList[i] = new clsDepart_VO();
                objDeptVOList[i].m_strDEPTID_CHR = dtbDept.Rows[i]["deptid_chr"].ToString();
                objDeptVOList[i].m_strDEPTNAME_VCHR = dtbDept.Rows[i]["deptname_vchr"].ToString();
                objDeptVOList[i].m_strCODE_VCHR = dtbDept.Rows[i]["code_vchr"].ToString();
                objDeptVOList[i].m_strPYCODE_CHR = dtbDept.Rows[i]["pycode_chr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 本院已有同名的保存(未提交)表单
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckUnSubmitName(string p_strName, string p_strhjalririaid)
        {
            return s_blnNameUsed("submit_int = 0", p_strName, p_strhjalririaid);
        }

        /// <summary>
        /// 本院除该表单外已有同名的保存(未提交)表单
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckUnSubmitName(string p_strName, int p_intFormId, string p_strhjalririaid)
        {
            return s_blnNameUsed("submit_int = 0 and formid_int <> ?", p_strName, p_strhjalririaid, p_intFormId);
        }

        /// <summary>
        /// 本院已有同名的已提交表单
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckSubmitName(string p_strName, string p_strHjalririaid)
        {
            return s_blnNameUsed("submit_int = 1", p_strName, p_strHjalririaid);
        }

        /// <summary>
        /// 该类别的上级类别下已有同名的已提交表单
        /// </summary>
        [AutoComplete]
        public bool m_blnCheckSubmitName(int p_intParentID, string p_strName, string p_strhjalririaid)
        {
            return s_blnNameUsed("submit_int = 1 and typeid_int in (select typeid_int from t_custom_formtype where parentid_int = ? and hjalririaid_chr = t_custom_form.hjalririaid_chr)",
                p_strName, p_strhjalririaid, p_intParentID);
        }

        private static bool s_blnNameUsed(string p_strCondition, string p_strName, string p_strHjalririaID, params object[] p_objMore)
        {
            object[] objValues = new object[2 + p_objMore.Length];
            objValues[0] = p_strName;
            objValues[1] = p_strHjalririaID;
            p_objMore.CopyTo(objValues, 2);
            DataTable dtbForm;
            clsParameterSqlTool.s_lngQuery("select formid_int from t_custom_form where formname_vchr = ? and hjalririaid_chr = ? and " + p_strCondition, out dtbForm, objValues);
            return dtbForm.Rows.Count > 0;
        }

        /// <summary>
        /// 表单的各页换成给出的页
        /// </summary>
        private static long s_lngSavePages(int p_intFormID, clsCustom_PagesValue[] p_objPages, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_custom_formpage where formid_int = ? and hjalririaid_chr = ?", p_intFormID, p_strHjalririaID);
            for (int i = 0; lngRes > 0 && p_objPages != null && i < p_objPages.Length; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_custom_formpage (formid_int, hjalririaid_chr, page_int, configuration_vchr) values (?, ?, ?, ?)",
                    p_intFormID, p_strHjalririaID, p_objPages[i].m_intPages, p_objPages[i].m_strConfiguration);
            }
            return lngRes;
        }

        private static long s_lngGetPages(int p_intFormID, int p_intSubmit, out clsCustom_PagesValue[] p_objPages, string p_strHjalririaID)
        {
            p_objPages = null;
            DataTable dtbPage;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select p.page_int, p.configuration_vchr
  from t_custom_formpage p
  join t_custom_form f on f.formid_int = p.formid_int and f.hjalririaid_chr = p.hjalririaid_chr
 where p.formid_int = ? and f.submit_int = ? and p.hjalririaid_chr = ?
 order by p.page_int", out dtbPage, p_intFormID, p_intSubmit, p_strHjalririaID);
            if (lngRes > 0 && dtbPage.Rows.Count > 0)
            {
                p_objPages = new clsCustom_PagesValue[dtbPage.Rows.Count];
                for (int i = 0; i < p_objPages.Length; i++)
                {
                    p_objPages[i] = new clsCustom_PagesValue();
                    p_objPages[i].m_intPages = Convert.ToInt32(dtbPage.Rows[i]["page_int"]);
                    p_objPages[i].m_strConfiguration = dtbPage.Rows[i]["configuration_vchr"].ToString();
                }
            }
            return lngRes;
        }

        private static int s_intNewID(string p_strColumn, string p_strTable)
        {
            DataTable dtbID;
            clsParameterSqlTool.s_lngQuery("select nvl(max(" + p_strColumn + "), 0) + 1 from " + p_strTable, out dtbID);
            return dtbID.Rows.Count > 0 ? Convert.ToInt32(dtbID.Rows[0][0]) : 1;
        }
    }
}

namespace jalmeDor.Pub.CustomForm.Svc
{
    /// <summary>
    /// 提交表单时的打印设置(331 frmPrintSet): 每个表单(键 "frmCustomForm_" + 表单号)一个打印文件及参数, t_custom_printset
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCustomPrintSetServ : clsMiddleTierBase
    {
        /// <summary>
        /// 表单的打印设置; 没有时 p_objData 为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetCustomPrintSet(string m_strAppForm_ID, out clsCustom_Print_Set p_objData)
        {
            p_objData = null;
            DataTable dtbSet;
            long lngRes = clsParameterSqlTool.s_lngQuery("select appform_id, filename_vchr, parameterxml_vchr from t_custom_printset where appform_id = ?", out dtbSet, m_strAppForm_ID);
            if (dtbSet.Rows.Count > 0)
            {
                p_objData = new clsCustom_Print_Set();
                p_objData.m_strAppForm_ID = dtbSet.Rows[0]["appform_id"].ToString();
                p_objData.m_strFileName = dtbSet.Rows[0]["filename_vchr"].ToString();
                p_objData.m_strParameterXML = dtbSet.Rows[0]["parameterxml_vchr"].ToString();
            }
            return lngRes;
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCustomPrintSetServ_modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddCustomPrintSet(clsCustom_Print_Set p_objData)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_custom_printset (appform_id, filename_vchr, parameterxml_vchr) values (?, ?, ?)",
                p_objData.m_strAppForm_ID, p_objData.m_strFileName, p_objData.m_strParameterXML);
        }

        [AutoComplete]
        public long m_lngUpdateCustomPrintSet(clsCustom_Print_Set p_objData)
        {
            return clsParameterSqlTool.s_lngExecute("update t_custom_printset set filename_vchr = ?, parameterxml_vchr = ? where appform_id = ?",
                p_objData.m_strFileName, p_objData.m_strParameterXML, p_objData.m_strAppForm_ID);
        }
    }
}

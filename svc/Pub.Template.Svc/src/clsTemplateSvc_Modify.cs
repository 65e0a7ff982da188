using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pub.Template.Svc
{
    /// <summary>
    /// 模板维护(Inf_clsTemplateSvc_Modify): 模板目录、模板集及其科室、模板内容、排序、暂停与使用次数(templateset_point)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsTemplateSvc_Modify : clsMiddleTierBase
    {
        /// <summary>
        /// 为关键词的各级全路径(以 "&gt;&gt;" 分级)建目录, 已有的不再建
        /// </summary>
        [AutoComplete]
        public long m_lngCreateTemplatePath(string p_strKeyword, string p_strHjalririaID)
        {
            long lngRes = 1;
            string strPath = string.Empty;
            foreach (string strLevel in p_strKeyword.Split(new string[] { ">>" }, StringSplitOptions.None))
            {
                strPath = strPath.Length == 0 ? strLevel : strPath + ">>" + strLevel;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into template_path (fullpath, path_id, order_no)
select ?, seq_template_path.nextval, 0 from dual where not exists (select 1 from template_path where fullpath = ?)", strPath, strPath);
                if (lngRes < 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngCreateTemplateSet(clsTemplateSet p_objSet, string p_strHjalririaID, out string p_strSetID)
        {
            p_strSetID = s_strNextID("seq_templateset");
            if (p_strSetID.Length == 0)
            {
                return -1;
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into templateset
       (set_id, set_name, form_id, employee_id, visiblity_level, start_date, end_date, keyword, keyword_type, keyword_py, order_no, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p_strSetID, p_objSet.m_strSetName, p_objSet.m_strFormID, p_objSet.m_strEmployeeID, p_objSet.m_intVisiblityLevel,
                p_objSet.m_dtStartDate, p_objSet.m_dtEndDate, p_objSet.m_strKeyword, p_objSet.m_intKeywordType.ToString(), p_objSet.m_strKeywordPY, p_objSet.m_intOrderNo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngModifyTemplateSet(clsTemplateSet p_objSet, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update templateset set set_name = ?, visiblity_level = ?, keyword = ?, keyword_py = ?, order_no = ?
 where set_id = ? and hjalririaid_chr = ?", p_objSet.m_strSetName, p_objSet.m_intVisiblityLevel, p_objSet.m_strKeyword, p_objSet.m_strKeywordPY,
                p_objSet.m_intOrderNo, p_objSet.m_strSetID, p_strHjalririaID);
        }

        /// <summary>
        /// 模板集的科室换为所给科室(null 为清除)
        /// </summary>
        [AutoComplete]
        public long m_lngSetTemplateSetDepartment(string p_strSetID, clsDepartment[] p_arrDept, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from templateset_dept where set_id = ?", p_strSetID);
            for (int i = 0; p_arrDept != null && i < p_arrDept.Length && lngRes > 0; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into templateset_dept (set_id, department_id) values (?, ?)", p_strSetID, p_arrDept[i].m_strDeptID);
            }
            return lngRes;
        }

        /// <summary>
        /// 模板集有效至今天起 p_intDays 天后(0 即暂停)
        /// </summary>
        [AutoComplete]
        public long m_lngSetTemplateSetValidDate(string p_strSetID, int p_intDays, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update templateset set end_date = ? where set_id = ? and hjalririaid_chr = ?",
                DateTime.Now.AddDays(p_intDays), p_strSetID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddTemplate(clsTemplate p_objTemplate, string p_strHjalririaID)
        {
            string strID = s_strNextID("seq_template_item");
            if (strID.Length == 0)
            {
                return -1;
            }
            p_objTemplate.m_strTemplateID = strID;
            return clsParameterSqlTool.s_lngExecute(@"insert into template_item (template_id, content, contentxml, templateset_id, form_id, control_id, order_no, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?, ?)", strID, p_objTemplate.m_strContent, p_objTemplate.m_strContentXml, p_objTemplate.m_strTemplateSetID, p_objTemplate.m_strFormID,
                p_objTemplate.m_strControlID, p_objTemplate.m_intOrderNo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngModifyTemplate(clsTemplate p_objTemplate, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update template_item set content = ?, contentxml = ? where template_id = ? and hjalririaid_chr = ?",
                p_objTemplate.m_strContent, p_objTemplate.m_strContentXml, p_objTemplate.m_strTemplateID, p_strHjalririaID);
        }

        /// <summary>
        /// 删除模板集的全部模板
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteTemplate(string p_strSetID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from template_item where templateset_id = ? and hjalririaid_chr = ?", p_strSetID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteTemplateSet(string p_strSetID, string p_strHjalririaID)
        {
            clsParameterSqlTool.s_lngExecute("delete from templateset_point where set_id = ? and hjalririaid_chr = ?", p_strSetID, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("delete from templateset where set_id = ? and hjalririaid_chr = ?", p_strSetID, p_strHjalririaID);
        }

        /// <summary>
        /// 删除目录; 目录(或其下级)仍有模板集时保留
        /// </summary>
        [AutoComplete]
        public long m_lngDeletePath(int p_intPathID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"delete from template_path p where p.path_id = ?
   and not exists (select 1 from templateset ts where ts.keyword = p.fullpath or ts.keyword like p.fullpath || '>>%')", p_intPathID);
        }

        /// <summary>
        /// 模板集移到目录下(关键词改为目录的全路径)
        /// </summary>
        [AutoComplete]
        public long m_lngMoveTemplateSet(string p_strSetID, int p_intPathID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update templateset set keyword = (select p.fullpath from template_path p where p.path_id = ?)
 where set_id = ? and hjalririaid_chr = ? and exists (select 1 from template_path p where p.path_id = ?)", p_intPathID, p_strSetID, p_strHjalririaID, p_intPathID);
        }

        [AutoComplete]
        public long m_lngSetPathOrderNo(int p_intPathID, int p_intOrderNo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update template_path set order_no = ? where path_id = ?", p_intOrderNo, p_intPathID);
        }

        [AutoComplete]
        public long m_lngSetTemplateSetOrderNo(string p_strSetID, int p_intOrderNo, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update templateset set order_no = ? where set_id = ? and hjalririaid_chr = ?", p_intOrderNo, p_strSetID, p_strHjalririaID);
        }

        /// <summary>
        /// 记员工选用模板集一次
        /// </summary>
        [AutoComplete]
        public long m_lngTemplateSetPoint(clsTemplateSet p_objSet, string p_strEmployeeID, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update templateset_point set point_int = point_int + 1, lastuse_dat = ?
 where set_id = ? and employee_id = ? and hjalririaid_chr = ?", out lngAffected, DateTime.Now, p_objSet.m_strSetID, p_strEmployeeID, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into templateset_point (set_id, employee_id, hjalririaid_chr, point_int, lastuse_dat)
values (?, ?, ?, 1, ?)", p_objSet.m_strSetID, p_strEmployeeID, p_strHjalririaID, DateTime.Now);
            }
            return lngRes;
        }

        private static string s_strNextID(string p_strSequence)
        {
            DataTable dtbSeq;
            clsParameterSqlTool.s_lngQuery("select " + p_strSequence + ".nextval as id from dual", out dtbSeq);
            return dtbSeq.Rows.Count > 0 ? dtbSeq.Rows[0]["id"].ToString() : string.Empty;
        }
    }
}

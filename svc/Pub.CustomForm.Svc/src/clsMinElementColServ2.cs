using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pub.CustomForm.Svc
{
    /// <summary>
    /// 自定义表单的模板(331 Inf_clsMinElementColServ2, frmCustomFormDesign 的保存): 模板 t_custom_tpl(可见级别, 可见科室 t_custom_tpldept),
    /// 模板申请 t_custom_tplapply(表单、控件、医生), 联动数据说明 t_custom_tpldesc(控件、值、说明), 元素数据 t_custom_elementvalue(clsCFPublicMethod.m_lngSaveTemplateData)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMinElementColServ2 : clsMiddleTierBase
    {
        /// <summary>
        /// 新模板: strID 为新模板号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveTemplate(clsTemplateInfo objTIVO, int p_intVisbleLevel, string[] p_strDeptArr, out string strID, String p_hjalririaID)
        {
            DataTable dtb;
            clsParameterSqlTool.s_lngQuery("select lpad(cast(nextval('seq_custom_tpl') as varchar), 10, '0')", out dtb);
            strID = dtb.Rows[0][0].ToString();
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_custom_tpl (template_id_chr, template_name_vchr, template_xml, doctor_id_chr, visblelevel_int, status_int, create_dat, hjalririaid_chr)
 values (?, ?, ?, ?, ?, 0, sysdate, ?)", strID, objTIVO.m_strTEMPLATE_NAME, objTIVO.m_strTEMPLATE_XML, objTIVO.m_strDoctor_ID, p_intVisbleLevel, p_hjalririaID);
            if (lngRes > 0)
            {
                lngRes = s_lngSaveDepts(strID, p_strDeptArr, p_hjalririaID);
            }
            if (lngRes <= 0)
            {
                strID = string.Empty;
            }
            return lngRes;
        }

        /// <summary>
        /// 改模板的名称与内容; p_intVisbleLevel 为 -1 时可见级别与科室不变
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateTemplate(clsTemplateInfo objTIVO, int p_intVisbleLevel, string[] p_strDeptArr, String p_hjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_custom_tpl set template_name_vchr = ?, template_xml = ? where template_id_chr = ? and hjalririaid_chr = ?",
                out lngAffected, objTIVO.m_strTEMPLATE_NAME, objTIVO.m_strTEMPLATE_XML, objTIVO.m_strTEMPLATE_ID, p_hjalririaID);
            if (lngRes <= 0 || lngAffected == 0)
            {
                return -1;
            }
            if (p_intVisbleLevel != -1)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_custom_tpl set visblelevel_int = ? where template_id_chr = ? and hjalririaid_chr = ?", p_intVisbleLevel, objTIVO.m_strTEMPLATE_ID, p_hjalririaID);
                if (lngRes > 0)
                {
                    lngRes = s_lngSaveDepts(objTIVO.m_strTEMPLATE_ID, p_strDeptArr, p_hjalririaID);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 模板用于哪个表单的哪个控件(申请人)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveApplyInfo(clsTextTemplate p_objTextTemplate, String p_hjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_custom_tplapply (template_id_chr, form_id_vchr, control_id_vchr, doctor_id_chr, apply_dat, hjalririaid_chr) values (?, ?, ?, ?, sysdate, ?)",
                p_objTextTemplate.m_strGUI_ID, p_objTextTemplate.m_strFORM_ID, p_objTextTemplate.m_strCONTROL_ID, p_objTextTemplate.m_strDoctor_ID, p_hjalririaID);
        }

        /// <summary>
        /// 模板的联动数据(各控件的值与说明), 原有的被替换
        /// </summary>
        [AutoComplete]
        public long m_lngSaveTemplateDesc(clsTextTemplate p_objTextTemplate, String p_hjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_custom_tpldesc where template_id_chr = ? and hjalririaid_chr = ?", p_objTextTemplate.m_strGUI_ID, p_hjalririaID);
            foreach (clsTemplateControlValue objValue in p_objTextTemplate.m_objTmpCtlValueArr ?? new clsTemplateControlValue[0])
            {
                if (lngRes <= 0)
                {
                    break;
                }
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_custom_tpldesc (template_id_chr, control_id_vchr, control_value_vchr, control_desc_vchr, hjalririaid_chr) values (?, ?, ?, ?, ?)",
                    p_objTextTemplate.m_strGUI_ID, objValue.m_strCONTROL_ID, objValue.m_strCONTROL_VALUE, objValue.m_strCONTROL_DESC, p_hjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 保存元素与模板数据: 一组元素值(新的一组取新号), 同号的原有值被替换; 返回该组号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveTemplateData(clsMinElementValues p_objElementValue, String p_hjalririaID)
        {
            if (p_objElementValue.m_intValuesId <= 0)
            {
                DataTable dtb;
                clsParameterSqlTool.s_lngQuery("select nextval('seq_custom_elementvalue')", out dtb);
                p_objElementValue.m_intValuesId = Convert.ToInt32(dtb.Rows[0][0]);
            }
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_custom_elementvalue where valuesid_int = ? and hjalririaid_chr = ?", p_objElementValue.m_intValuesId, p_hjalririaID);
            foreach (clsElementValue objValue in p_objElementValue.m_objElementValueArr ?? new clsElementValue[0])
            {
                if (lngRes <= 0)
                {
                    return -1;
                }
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_custom_elementvalue (valuesid_int, formclsname_vchr, sourcecontrol_vchr, registerid_chr, template_id_chr, status_int, create_dat,
 control_id_vchr, control_value_vchr, control_desc_vchr, hjalririaid_chr) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    p_objElementValue.m_intValuesId, p_objElementValue.m_strFormClsName, p_objElementValue.m_strSourceControlName, p_objElementValue.m_strRegisterId, p_objElementValue.m_strTemplateId,
                    p_objElementValue.m_intStatus, p_objElementValue.m_dtmCreatedDate == DateTime.MinValue ? DateTime.Now : p_objElementValue.m_dtmCreatedDate,
                    objValue.m_strCONTROL_ID, objValue.m_strCONTROL_VALUE, objValue.m_strCONTROL_DESC, p_hjalririaID);
            }
            return lngRes > 0 ? p_objElementValue.m_intValuesId : -1;
        }

        private static long s_lngSaveDepts(string p_strTemplateID, string[] p_strDeptArr, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_custom_tpldept where template_id_chr = ? and hjalririaid_chr = ?", p_strTemplateID, p_strHjalririaID);
            foreach (string strDept in p_strDeptArr ?? new string[0])
            {
                if (lngRes <= 0)
                {
                    break;
                }
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_custom_tpldept (template_id_chr, deptid_chr, hjalririaid_chr) values (?, ?, ?)", p_strTemplateID, strDept, p_strHjalririaID);
            }
            return lngRes;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pub.CustomForm.Svc
{
    /// <summary>
    /// 自定义表单的使用: 病人的表单记录 t_custom_data (内容为表单的 XML; status_int 1 为已删除), 表单类别的维护,
    /// 已提交表单的查找、停用(status_int 2)与启用
    /// </summary>
    public partial class clsCustomFormServ
    {
        private const string c_strDataColumns = @"d.record_id, d.formid_int, d.status_int, d.patientid_chr, d.registerid_chr, d.patientcardid_chr,
       d.inpatientid_chr, d.inpatient_dat, d.createuserid_chr, d.open_dat, d.create_dat";

        /// <summary>
        /// 新记录: 取新记录号并写入病人与内容
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewRecordNew(ref clsCustom_Data p_objDataValue, string p_hjalririaID)
        {
            int intRecordID = s_intNewID("record_id", "t_custom_data");
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_custom_data
       (record_id, hjalririaid_chr, formid_int, status_int, patientid_chr, registerid_chr, patientcardid_chr, inpatientid_chr, inpatient_dat,
        createuserid_chr, open_dat, create_dat, content_txt)
values (?, ?, ?, 0, ?, ?, ?, ?, ?, ?, ?, ?, ?)", intRecordID, p_hjalririaID, p_objDataValue.m_intForm_ID, p_objDataValue.m_strPatientID, p_objDataValue.m_strRegisterId,
                p_objDataValue.m_strPatientCardID, p_objDataValue.m_strInPatientID, s_objDate(p_objDataValue.m_dtmInPatientDate), p_objDataValue.m_strCreateUserID,
                s_objDate(p_objDataValue.m_dtmOpenDate), s_objDate(p_objDataValue.m_dtmCreateDate), p_objDataValue.m_strContent);
            if (lngRes > 0)
            {
                p_objDataValue.m_intRecord_ID = intRecordID;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModifyRecordNew(string p_strEmpid, clsCustom_Data p_objDataValue, string hjalririaid_chr)
        {
            return clsParameterSqlTool.s_lngExecute("update t_custom_data set content_txt = ?, modifyuserid_chr = ?, modify_dat = sysdate where record_id = ? and hjalririaid_chr = ? and status_int = 0",
                p_objDataValue.m_strContent, p_strEmpid, p_objDataValue.m_intRecord_ID, hjalririaid_chr);
        }

        /// <summary>
        /// 删除记录(标为已删除, 记删除人与时间)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteRecord(string p_strEmpid, int p_intRecordID, string p_strOperatorID, string p_hjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_custom_data set status_int = 1, deactiveoperatorid_chr = ?, deactived_dat = sysdate where record_id = ? and hjalririaid_chr = ?",
                p_strOperatorID, p_intRecordID, p_hjalririaID);
        }

        /// <summary>
        /// 住院登记(入院号)下该表单的记录, 按创建时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecByInPatientInfo(string p_strRegisterID, string p_strAppFormID, out clsCustom_Data[] p_objDataArr, string hjalririaid_chr)
        {
            return s_lngGetRecords("d.registerid_chr = ? and d.formid_int = ?", out p_objDataArr, hjalririaid_chr, p_strRegisterID, Convert.ToInt32(p_strAppFormID));
        }

        /// <summary>
        /// 病人该表单的记录, 按创建时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecByPatientID(string p_strPatientID, string p_strAppFormID, out clsCustom_Data[] p_objDataArr, string hjalririaid_chr)
        {
            return s_lngGetRecords("d.patientid_chr = ? and d.formid_int = ?", out p_objDataArr, hjalririaid_chr, p_strPatientID, Convert.ToInt32(p_strAppFormID));
        }

        /// <summary>
        /// 本院全部记录(不带内容), 供查找
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllForSeachRecords(out clsCustom_Data[] p_objDataArr, string hjalririaid_chr)
        {
            return s_lngGetRecords("1 = 1", out p_objDataArr, hjalririaid_chr);
        }

        /// <summary>
        /// 记录的内容
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllRecordContent(string p_strRecordid, string p_strformid, out string p_ostrDataArr, string hjalririaid_chr)
        {
            DataTable dtbData;
            long lngRes = clsParameterSqlTool.s_lngQuery("select content_txt from t_custom_data where record_id = ? and formid_int = ? and hjalririaid_chr = ?",
                out dtbData, Convert.ToInt32(p_strRecordid), Convert.ToInt32(p_strformid), hjalririaid_chr);
            p_ostrDataArr = dtbData.Rows.Count > 0 ? dtbData.Rows[0][0].ToString() : string.Empty;
            return lngRes;
        }

        private static long s_lngGetRecords(string p_strCondition, out clsCustom_Data[] p_objDataArr, string p_strHjalririaID, params object[] p_objMore)
        {
            object[] objValues = new object[1 + p_objMore.Length];
            objValues[0] = p_strHjalririaID;
            p_objMore.CopyTo(objValues, 1);
            DataTable dtbData;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + c_strDataColumns + @"
  from t_custom_data d
 where d.status_int = 0 and d.hjalririaid_chr = ? and " + p_strCondition + @"
 order by d.create_dat, d.record_id", out dtbData, objValues);
            p_objDataArr = new clsCustom_Data[dtbData.Rows.Count];
            for (int i = 0; i < p_objDataArr.Length; i++)
            {
                DataRow dr = dtbData.Rows[i];
                clsCustom_Data objData = new clsCustom_Data();
                objData.m_intRecord_ID = Convert.ToInt32(dr["record_id"]);
                objData.m_intForm_ID = Convert.ToInt32(dr["formid_int"]);
                objData.m_strAppForm_ID = objData.m_intForm_ID.ToString();
                objData.m_intStatus = Convert.ToInt32(dr["status_int"]);
                objData.m_strPatientID = dr["patientid_chr"].ToString();
                objData.m_strRegisterId = dr["registerid_chr"].ToString();
                objData.m_strPatientCardID = dr["patientcardid_chr"].ToString();
                objData.m_strInPatientID = dr["inpatientid_chr"].ToString();
                objData.m_dtmInPatientDate = s_dtmDate(dr["inpatient_dat"]);
                objData.m_strCreateUserID = dr["createuserid_chr"].ToString();
                objData.m_dtmOpenDate = s_dtmDate(dr["open_dat"]);
                objData.m_dtmCreateDate = s_dtmDate(dr["create_dat"]);
                p_objDataArr[i] = objData;
            }
            return lngRes;
        }

        /// <summary>
        /// 本院的表单类别
        /// </summary>
        [AutoComplete]
        public long m_lngLoadAllType(out clsCustom_Type[] p_objTypeArr, string p_hjalririaID)
        {
            DataTable dtbType;
            long lngRes = clsParameterSqlTool.s_lngQuery("select typeid_int, parentid_int, typename_vchr, createid_chr from t_custom_formtype where hjalririaid_chr = ? order by typeid_int",
                out dtbType, p_hjalririaID);
            p_objTypeArr = new clsCustom_Type[dtbType.Rows.Count];
            for (int i = 0; i < p_objTypeArr.Length; i++)
            {
                p_objTypeArr[i] = new clsCustom_Type();
                p_objTypeArr[i].m_intTypeID = Convert.ToInt32(dtbType.Rows[i]["typeid_int"]);
                p_objTypeArr[i].m_intParentID = dtbType.Rows[i]["parentid_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtbType.Rows[i]["parentid_int"]);
                p_objTypeArr[i].m_strTypeName = dtbType.Rows[i]["typename_vchr"].ToString();
                p_objTypeArr[i].m_strCreateID = dtbType.Rows[i]["createid_chr"].ToString();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddType(ref clsCustom_Type p_objType, string p_hjalririaID)
        {
            int intTypeID = s_intNewID("typeid_int", "t_custom_formtype");
            long lngRes = clsParameterSqlTool.s_lngExecute("insert into t_custom_formtype (typeid_int, hjalririaid_chr, parentid_int, typename_vchr, createid_chr) values (?, ?, ?, ?, ?)",
                intTypeID, p_hjalririaID, p_objType.m_intParentID, p_objType.m_strTypeName, p_objType.m_strCreateID);
            if (lngRes > 0)
            {
                p_objType.m_intTypeID = intTypeID;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateType(clsCustom_Type p_objType, string p_hjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_custom_formtype set typename_vchr = ? where typeid_int = ? and hjalririaid_chr = ?",
                p_objType.m_strTypeName, p_objType.m_intTypeID, p_hjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteType(int p_intType_ID, string p_hjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_custom_formtype where typeid_int = ? and hjalririaid_chr = ?", p_intType_ID, p_hjalririaID);
        }

        /// <summary>
        /// 类别下的子类别数及已提交表单数
        /// </summary>
        [AutoComplete]
        public long m_lngCheckChildType(int p_intType_ID, out int p_intTypeAmount, out int p_intSubmitAmount, string p_strHjalririaid)
        {
            DataTable dtbCount;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select (select count(*) from t_custom_formtype where parentid_int = ? and hjalririaid_chr = ?) type_count,
       (select count(*) from t_custom_form where typeid_int = ? and submit_int = 1 and hjalririaid_chr = ?) form_count from dual",
                out dtbCount, p_intType_ID, p_strHjalririaid, p_intType_ID, p_strHjalririaid);
            p_intTypeAmount = dtbCount.Rows.Count > 0 ? Convert.ToInt32(dtbCount.Rows[0]["type_count"]) : 0;
            p_intSubmitAmount = dtbCount.Rows.Count > 0 ? Convert.ToInt32(dtbCount.Rows[0]["form_count"]) : 0;
            return lngRes;
        }

        /// <summary>
        /// 员工(工号)可用的已提交表单: 本人的、公共的、所在科室可见的, 停用的除外
        /// </summary>
        [AutoComplete]
        public long m_lngGetSubmitFormsEmpCanSee(string p_strEmployeeID, out clsCustom_SubmitValue[] p_objContents, string p_hjalririaID)
        {
            return s_lngGetSubmitForms(@"f.status_int <> 2
   and (f.visible_level_int = 1 or (f.visible_level_int = 0 and f.empid_chr = ?)
        or (f.visible_level_int = 2 and exists (select 1 from t_custom_formdept fd, t_bse_deptemp de, t_bse_employee e
                                                  where fd.formid_int = f.formid_int and fd.hjalririaid_chr = f.hjalririaid_chr and de.deptid_chr = fd.deptid_chr
                                                    and de.empid_chr = e.empid_chr and e.empno_chr = ? and e.hjalririaid_chr = f.hjalririaid_chr)))",
                out p_objContents, p_hjalririaID, p_strEmployeeID, p_strEmployeeID);
        }

        /// <summary>
        /// 员工(工号)在所给科室下可用的已提交表单(带各页, 同步字段时读其字段): 本人的、公共的、这些科室可见的, 停用的除外
        /// </summary>
        [AutoComplete]
        public long m_lngGetSubmitForms(string p_strEmployeeID, string[] p_strDeptIDArr, out clsCustom_SubmitValue[] p_objContents, string p_hjalririaID)
        {
            List<object> lstValue = new List<object>();
            lstValue.Add(p_strEmployeeID);
            string strDept = "";
            if (p_strDeptIDArr != null && p_strDeptIDArr.Length > 0)
            {
                strDept = @"
        or (f.visible_level_int = 2 and exists (select 1 from t_custom_formdept fd where fd.formid_int = f.formid_int and fd.hjalririaid_chr = f.hjalririaid_chr
                                                    and fd.deptid_chr in (" + string.Join(", ", Array.ConvertAll(p_strDeptIDArr, s => "?")) + ")))";
                lstValue.AddRange(p_strDeptIDArr);
            }
            long lngRes = s_lngGetSubmitForms("f.status_int <> 2 and (f.visible_level_int = 1 or (f.visible_level_int = 0 and f.empid_chr = ?)" + strDept + ")",
                out p_objContents, p_hjalririaID, lstValue.ToArray());
            foreach (clsCustom_SubmitValue objForm in p_objContents)
            {
                s_lngGetPages(objForm.m_intFormID, 1, out objForm.m_objPagesArr, p_hjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 按名称取已提交表单(带各页); 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetSubmitForm(string p_strFormName, out clsCustom_SubmitValue p_objContent, string p_hjalririaID)
        {
            return s_lngGetSubmitForm("f.formname_vchr = ?", p_strFormName, out p_objContent, p_hjalririaID);
        }

        /// <summary>
        /// 按表单号取已提交表单(带各页); 没有时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetSubmitFormByID(string p_strFormId, out clsCustom_SubmitValue p_objContent, string p_hjalririaID)
        {
            return s_lngGetSubmitForm("f.formid_int = ?", Convert.ToInt32(p_strFormId), out p_objContent, p_hjalririaID);
        }

        private static long s_lngGetSubmitForm(string p_strCondition, object p_objValue, out clsCustom_SubmitValue p_objContent, string p_hjalririaID)
        {
            clsCustom_SubmitValue[] objForms;
            long lngRes = s_lngGetSubmitForms(p_strCondition, out objForms, p_hjalririaID, p_objValue);
            p_objContent = objForms.Length > 0 ? objForms[0] : null;
            if (p_objContent != null)
            {
                s_lngGetPages(p_objContent.m_intFormID, 1, out p_objContent.m_objPagesArr, p_hjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 停用已提交表单(status_int 2), 记停用人与时间
        /// </summary>
        [AutoComplete]
        public long m_lngHaltSubmitForm(int p_intFormID, string p_strDeactivedid, DateTime p_dtmDeactivedTime, string HjalririaID)
        {
            return s_lngSetSubmitStatus(2, p_intFormID, p_strDeactivedid, p_dtmDeactivedTime, HjalririaID);
        }

        /// <summary>
        /// 启用已停用的表单, 记操作人与时间
        /// </summary>
        [AutoComplete]
        public long m_lngEnableSubmitForm(int p_intFormID, string p_strDeactivedid, DateTime p_dtmDeactivedTime, string HjalririaID)
        {
            return s_lngSetSubmitStatus(0, p_intFormID, p_strDeactivedid, p_dtmDeactivedTime, HjalririaID);
        }

        private static long s_lngSetSubmitStatus(int p_intStatus, int p_intFormID, string p_strOperatorID, DateTime p_dtmTime, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_custom_form set status_int = ?, deactivedid_chr = ?, deactived_dat = ? where formid_int = ? and submit_int = 1 and hjalririaid_chr = ?",
                p_intStatus, p_strOperatorID, p_dtmTime, p_intFormID, p_strHjalririaID);
        }

        private static object s_objDate(DateTime p_dtmValue)
        {
            return p_dtmValue == DateTime.MinValue ? (object)null : p_dtmValue;
        }

        private static DateTime s_dtmDate(object p_objValue)
        {
            return p_objValue == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(p_objValue);
        }
    }
}

using System;
using System.Collections.Generic;


namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 批量记录更新对象
    /// </summary>
    [Serializable]
    public class clsBatchUpdateInfo
    {
        /// <summary>
        /// A new update starts as not new, with row index -1 and an empty data list.
        /// </summary>
        public bool m_bnlIsNew = false;
        public int m_intRowIndex=-1;
        public List<clsBatchData> m_lstBatchDatas=new List<clsBatchData>();
        public string m_strContentXml=string.Empty;
        /// <summary>
        /// The patient fields below are all strings, including the date and status fields, so
        /// callers must parse them.
        /// </summary>
        public string m_strBatchId = string.Empty;
        
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string lastname_vchr = string.Empty;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string deptname_vchr = string.Empty;
        /// <summary>
        /// 床号
        /// </summary>
        public string bedid_chr = string.Empty;
        /// <summary>
        /// 就诊号
        /// </summary>
        public string registerid_chr = string.Empty;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string patientid_chr = string.Empty;
        /// <summary>
        /// 住院号
        /// </summary>
        public string inpatientid_chr = string.Empty;
        /// <summary>
        /// 病区ID
        /// </summary>
        public string areaid_chr = string.Empty;
        /// <summary>
        /// 开始日期
        /// </summary>
        public string inpatient_dat = string.Empty;
        /// <summary>
        /// 在院状态
        /// </summary>
        public string pstatus_int = string.Empty;
        /// <summary>
        /// 记录ID
        /// </summary>
        public string record_id = string.Empty;
        /// <summary>
        /// 表单ID
        /// </summary>
        public string form_id = string.Empty;
    }
    /// <summary>
    /// The row and column fields are strings. Sorting them as text puts "10" before "2", so convert
    /// them to int before ordering.
    /// </summary>
    [Serializable]
    public class clsBatchData
    {
        /// <summary>
        /// batch_id
        /// </summary>
        public string batch_id = string.Empty;
        /// <summary>
        /// record_id
        /// </summary>
        public string record_id = string.Empty;
        /// <summary>
        /// 列索引
        /// </summary>
        public string ColumnNum = string.Empty;
        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnIndex = string.Empty;
        /// <summary>
        /// 行索引
        /// </summary>
        public string RowIndex = string.Empty;
        /// <summary>
        /// 住院号
        /// </summary>
        public string inpatientid_chr = string.Empty;
        /// <summary>
        /// 内容
        /// </summary>
        public string content = string.Empty;
        /// <summary>
        /// 创建用户
        /// </summary>
        public string CREATEUSERID = string.Empty;
        /// <summary>
        /// 医院编码
        /// </summary>
        public string hjalririaid_chr = string.Empty;
        /// <summary>
        /// 来源表单
        /// </summary>
        public string from_id = string.Empty;
        /// <summary>
        /// 病区
        /// </summary>
        public string areaid_chr = string.Empty;
    }
}

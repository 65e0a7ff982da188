/*
 * Holds a template rule set: its name, start and end dates, visibility, owner, keyword with its PY
 * code and type, form id, order and validity. It also holds the templates and departments the set
 * covers, and Clone copies every field into a new instance.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsTemplateSet 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsTemplateSet : ICloneable
    {
        /// <summary>
        /// The copy is shallow for the two arrays: the new set refers to the same clsTemplate and
        /// clsDepartment arrays, so replacing an element or changing a template through one set
        /// shows up in the other. Only assigning a new array on one side separates them.
        /// </summary>
        public object Clone()
        {
            //定义一个类进行对象的值复制操作
            clsTemplateSet objNewTemplateSet = new clsTemplateSet();
            objNewTemplateSet.m_strSetID = this.m_strSetID;
            objNewTemplateSet.m_strSetName = this.m_strSetName;
            objNewTemplateSet.m_dtStartDate = this.m_dtStartDate;
            objNewTemplateSet.m_dtEndDate = this.m_dtEndDate;
            objNewTemplateSet.m_intVisiblityLevel = this.m_intVisiblityLevel;
            objNewTemplateSet.m_strEmployeeID = this.m_strEmployeeID;
            objNewTemplateSet.m_strKeyword = this.m_strKeyword;
            objNewTemplateSet.m_strKeywordPY = this.m_strKeywordPY;
            objNewTemplateSet.m_intKeywordType = this.m_intKeywordType;
            objNewTemplateSet.m_strFormID = this.m_strFormID;
            objNewTemplateSet.m_intOrderNo = this.m_intOrderNo;
            objNewTemplateSet.m_blnIsValid = this.m_blnIsValid;
            objNewTemplateSet.m_arrTemplate = this.m_arrTemplate;
            objNewTemplateSet.m_arrDepartment = this.m_arrDepartment;
            return objNewTemplateSet;
        }
        public string m_strSetID = "";              // 规则集编号
        public string m_strSetName = "";            // 规则集名称
        /// <summary>
        /// Has no initializer, so both dates start at DateTime.MinValue until set.
        /// </summary>
        public DateTime m_dtStartDate;              // 生效日
        public DateTime m_dtEndDate;                // 失效日
        public int m_intVisiblityLevel = 0;         // 共享水平(0：共享，1：自己-科室，2：自己-个人)
        public string m_strEmployeeID = "";         // 操作员编号
        public string m_strKeyword = "";            // 模板关键字
        public string m_strKeywordPY = "";          // 模板关键字拼音码
        public int m_intKeywordType = 1;   // 关键字类型(1：常用，2：门诊，3：住院，4：体检，5：康复, 6：病历文书模板)
        public string m_strFormID = "";             // 单据编号    (辅助编号)
        public int m_intOrderNo = 0;                // 排列顺序号
        public bool m_blnIsValid = true;            // 有效性
        public clsTemplate[] m_arrTemplate = null;  // 模板列表
        public clsDepartment[] m_arrDepartment = null; // 模板科室列表
	}
}

namespace jalmeDor.Ipd.ValueObject
{
    using System;
    using jalmeDor.Base.ValueObject;

    /// <summary>
    /// ChargeDepartmentVO 的描述：科室值对象类
    /// </summary>
    [Serializable]
    public class clsDepartmentVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 科室id
        /// </summary>
        public string strDeptID;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string strDeptName;
        /// <summary>
        /// 科室类别
        /// </summary>
        public int intCategory;
        /// <summary>
        /// 科室类型
        /// </summary>
        public int intInPatientOrOutPatient;
        /// <summary>
        /// 科室地址
        /// </summary>
        public string strAddress;
        /// <summary>
        /// 科室简写
        /// </summary>
        public string strShortNo;
        /// <summary>
        /// 科室拼音码
        /// </summary>
        public string strPYCode;
        /// <summary>
        /// 科室状态
        /// </summary>
        public int intStatus = 1;
        /// <summary>
        /// 修改日期
        /// </summary>
        public string strModify_Date;
        /// <summary>
        /// 创建日期
        /// </summary>
        public string strCreateDate;
        /// <summary>
        /// 注销日期
        /// </summary>
        public string strDeactivate_Date;
        /// <summary>
        /// 操作员
        /// </summary>
        public string strOperatorID;
        /// <summary>
        /// 部门的SID
        /// </summary>
        public string strATTRIBUTEID;

        /// <summary>
        /// The constructor sets this to empty, as it does strATTRIBUTEID.
        /// </summary>
        public string strPARENTID;
        /// <summary>
        /// clsDepartmentVO 的构造函数：用来初始化clsDepartmentVO对象.
        /// </summary>
        public clsDepartmentVO()
        {
            // Only these two strings get empty defaults. intStatus starts at 1 from its
            // initializer, and the other strings stay null.
            this.strATTRIBUTEID = "";
            this.strPARENTID = "";
        }
        /// <summary>
        /// Override ToString() funtion.When use DropDownList or ListBox and so on,the function should be overrided.Or the method only return the Class Name: clsDepartmentVO .
        /// </summary>
        /// <returns>return the value of its property「strDeptName」</returns>
        public override string ToString()
        {
            string strResult = "";

            // Trimming shows a name of "ICU   " as "ICU". A null name gives an empty string
            // instead of throwing.
            if (strDeptName != null) strResult = strDeptName.Trim();
            return strResult;
        }
    }
}

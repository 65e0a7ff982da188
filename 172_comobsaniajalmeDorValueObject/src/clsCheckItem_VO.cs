using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 检验项目VO
    /// </summary>
    [Serializable()]
    public class clsCheckItem_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public string m_strCheck_Item_ID = null;
        /// <summary>
        /// 		RPTNO	Char	报表编码	Not Null		 
        /// </summary>
        public string m_strRPTNO = null;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPycode = null;
        /// <summary>
        /// 单位
        /// </summary>
        public string m_strUnit = null;
        /// <summary>
        /// 中文名称
        /// </summary>
        public string m_strCheck_Item_Name = null;
        /// <summary>
        /// 性别相关
        /// </summary>
        public string m_strIs_Sex_Related = null;
        /// <summary>
        /// 英文名称
        /// </summary>
        public string m_strCheck_Item_English_Name = null;
        /// <summary>
        /// 年龄相关
        /// </summary>
        public string m_strIs_Age_Related = null;
        /// <summary>
        /// 标本相关
        /// </summary>
        public string m_strIs_Sample_Related = null;
        /// <summary>
        /// 经期相关
        /// </summary>
        public string m_strIs_Menses_Related = null;
        /// <summary>
        /// 计算公式
        /// </summary>
        public string m_strFormula = null;
        /// <summary>
        /// 检测方法
        /// </summary>
        public string m_strTest_Method = null;
        /// <summary>
        /// 临床意义
        /// </summary>
        public string m_strClinic_meaning = null;
        /// <summary>
        /// 简称
        /// </summary>
        public string m_strShortName = null;
        /// <summary>
        /// 识别检验是否必须做质控
        /// </summary>
        public string m_strIs_Qc_Required = null;
        /// <summary>
        /// 是否计算项目
        /// </summary>
        public string m_strIs_Calculated = null;
        /// <summary>
        /// 结果类型
        /// </summary>
        public string m_strResultType = null;
        /// <summary>
        /// 参考范围下限
        /// </summary>
        public string m_strRef_Value_Min = null;
        /// <summary>
        /// 参考范围上限
        /// </summary>
        public string m_strRef_Value_Max = null;
        /// <summary>
        /// 自然范围
        /// </summary>
        public string m_strRef_Value_Range = null;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWbcode = null;
        /// <summary>
        /// 助记符1
        /// </summary>
        public string m_strAssist_Code01 = null;
        /// <summary>
        /// 助记符2
        /// </summary>
        public string m_strAssist_Code02 = null;
        /// <summary>
        /// 是否空腹
        /// </summary>
        public string m_strIs_No_Food_Required = null;
        /// <summary>
        /// 是否采用体格检查
        /// </summary>
        public string m_strIs_Physical_Exam_Required = null;
        /// <summary>
        /// 是否预约
        /// </summary>
        public string m_strIs_Reservation_Required = null;
        /// <summary>
        /// 标本有效时间
        /// </summary>
        public string m_strSample_Valid_Time = null;
        /// <summary>
        /// 标本有效时间单位
        /// </summary>
        public string m_strSample_Valid_Time_Unit = null;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string m_strModify_Dat = null;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string m_strOperator_ID = null;
        /// <summary>
        /// 检验设备
        /// </summary>
        public string m_strCheck_Category_ID = null;
        /// <summary>
        /// Fields declared here are also inherited by clsCheckItemAndDeviceItem_VO. Adding,
        /// renaming or removing one changes both classes and their serialized field names. Unlike
        /// m_strCheck_Item_ID and the fields above, it has no explicit "= null", but the effect is
        /// the same.
        /// </summary>
        public string m_strSampleTypeID;

        /// <summary>
        /// This is kept apart from m_strFormula, so the two formula strings can hold different text
        /// for one item. Code that edits one does not update the other.
        /// </summary>
        public string m_strFormula_User_VCHR;
        /// <summary>
        /// Like the reference bounds above, alarm limits are carried as strings. Callers must parse
        /// them and decide what an empty or null value means before comparing a result.
        /// </summary>
        public string m_strALARM_LOW_VAL_VCHR;
        /// <summary>
        /// This is the upper alarm limit, stored as text, and it starts null. Nothing in this class
        /// checks that it is above the lower limit.
        /// </summary>
        public string m_strALARM_UP_VAL_VCHR;
        /// <summary>
        /// This holds an alert range as a single string, separate from the two alarm limit fields.
        /// Nothing here keeps the range and the limits in agreement.
        /// </summary>
        public string m_strALERT_VALUE_RANGE_VCHR;
    }
}

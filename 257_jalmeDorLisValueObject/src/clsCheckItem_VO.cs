using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	///检验项目VO
	/// </summary>
    [Serializable]
    public class clsCheckItem_VO : clsJALMEDOR_BaseVO
    {
	    #region 私有变量
        /// <summary>
        /// 检验项目编码
        /// </summary>
        public string m_strCheck_Item_ID;
        /// <summary>
        /// 检验报表序号
        /// </summary>
        public string m_strRPTNO;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPycode;
        /// <summary>
        /// 单位
        /// </summary>
        public string m_strUnit;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strCheck_Item_Name;
        /// <summary>
        /// 与性别相关
        /// </summary>
        public string m_strIs_Sex_Related;
        /// <summary>
        /// 项目英(，分隔)文名称
        /// </summary>
        public string m_strCheck_Item_English_Name;
        /// <summary>
        /// 与年龄相关
        /// </summary>
        public string m_strIs_Age_Related;
        /// <summary>
        /// 与方法相关
        /// </summary>
        public string m_strIs_Sample_Related;
        /// <summary>
        /// 与月经/妊娠相关
        /// </summary>
        public string m_strIs_Menses_Related;
        /// <summary>
        /// 查询项目的计算公式
        /// </summary>
        public string m_strFormula;
        /// <summary>
        /// 检验项目的试验方法
        /// </summary>
        public string m_strTest_Method;
        /// <summary>
        /// 检验项目的临床意义
        /// </summary>
        public string m_strClinic_meaning;
        /// <summary>
        /// 项目短名
        /// </summary>
        public string m_strShortName;
        /// <summary>
        /// 质控是否需要
        /// </summary>
        public string m_strIs_Qc_Required;
        /// <summary>
        /// 是否时从公式计算来的
        /// </summary>
        public string m_strIs_Calculated;
        /// <summary>
        /// 检验项目的结果类型
        /// </summary>
        public string m_strResultType;
        /// <summary>
        /// 检测范围的最小值
        /// </summary>
        public string m_strRef_Value_Min;
        /// <summary>
        /// 检查范围的最大值
        /// </summary>
        public string m_strRef_Value_Max;
        /// <summary>
        /// 检验值范围
        /// </summary>
        public string m_strRef_Value_Range;
        /// <summary>
        /// 五笔码 
        /// </summary>
        public string m_strWbcode;
        /// <summary>
        /// 助记码1
        /// </summary>
        public string m_strAssist_Code01;
        /// <summary>
        /// 助记码2
        /// </summary>
        public string m_strAssist_Code02;
        /// <summary>
        /// 无需饮食禁忌
        /// </summary>
        public string m_strIs_No_Food_Required;
        /// <summary>
        /// 无需体检
        /// </summary>
        public string m_strIs_Physical_Exam_Required;
        /// <summary>
        /// 无需预约
        /// </summary>
        public string m_strIs_Reservation_Required;
        /// <summary>
        /// 样本的有效时间
        /// </summary>
        public string m_strSample_Valid_Time;
        /// <summary>
        /// 样本有效时间的单位
        /// </summary>
        public string m_strSample_Valid_Time_Unit;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string m_strModify_Dat;
        /// <summary>
        /// 创建人
        /// </summary>
        public string m_strOperator_ID;
        /// <summary>
        /// 检验大类编码
        /// </summary>
        public string m_strCheck_Category_ID;
        /// <summary>
        /// 样本种类编码
        /// </summary>
        public string m_strSampleTypeID;

        /// <summary>
        /// clsCheckItemAndDeviceItem_VO derives from this class. Adding, renaming or retyping
        /// fields here changes that type and its serialized form as well.
        /// </summary>
        public string m_strFormula_User_VCHR;
        /// <summary>
        /// The alarm bounds are text. Compare them only after parsing, since a string comparison
        /// ranks "10" below "9".
        /// </summary>
        public string m_strALARM_LOW_VAL_VCHR;
        /// <summary>
        /// Nothing here checks that the upper alarm bound is not below the lower one.
        /// </summary>
        public string m_strALARM_UP_VAL_VCHR;
        /// <summary>
        /// The alert range is kept apart from the alarm bounds and is not derived from them.
        /// </summary>
        public string m_strALERT_VALUE_RANGE_VCHR;
        /// <summary>
        /// 收费项目ID
        /// </summary>
        public string m_strChargeItemID;
        /// <summary>
        /// 收费项目名称
        /// </summary>
        public string m_strChargeItemName;
        /// <summary>
        /// 收费项目编码
        /// </summary>
        public string m_strChargeItemCode;
        /// <summary>
        /// 收费项目价格
        /// </summary>
        public double m_dblITEMPRICE_MNY;
        #endregion
    }
}

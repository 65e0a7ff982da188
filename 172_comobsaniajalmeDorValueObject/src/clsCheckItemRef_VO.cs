using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 检验项目参考范围VO
    /// </summary>
    [Serializable()]
    public class clsCheckItemRef_VO : clsJALMEDOR_BaseVO
    {
        //临床意义
        public string m_strClinic_Meaning ;
        //最大年龄
        public string m_strTo_Age;
        //年龄最小值
        public string m_strFrom_Age;
        //性别
        public string m_strSex;
       //列表ID
        public  string m_strSeq_Int;
       //检验ID
        public string m_strCheck_Item_ID;
        //经期标志
       public string m_strMenses_ID;
       //最小值
       public string m_strMin_Val;
       //最大值
       public string m_strMax_Val;
       //参考值
       public string m_strRef_Val;
       //标本类型

        public string m_strSampleType;
    }
}

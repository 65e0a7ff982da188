using System;


namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 展示库参数VO
    /// </summary>
    [Serializable]
    public class clsEquipmentParameterValue
    {

        public string m_strParam_ID;           //编号
        public string m_strParamChineseDesc;    //参数名称
        public string m_strParamEnglishDesc;    //英文名
        /// <summary>
        /// A colour name, turned into a Color by clsEquipmentParamInfo with Color.FromName; the RGB
        /// text below travels separately.
        /// </summary>
        public string m_strParamColor;          //颜色
        public string m_strShortDesc;          //英文缩略名
        public float m_fltMaxScale;        //最大值
        public float m_fltMinScale;		//最小值
        public string m_strRGBvalue;       // RGB
    }
}

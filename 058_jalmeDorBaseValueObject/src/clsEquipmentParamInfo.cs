/*
 * Display settings for one equipment parameter, filled from a clsEquipmentParameterValue by
 * m_mthConvertObj. That method copies the ID, names, short description, scales and RGB text, and
 * turns the color name into a System.Drawing.Color.
 */
using System;
using System.Drawing;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 展示库设置参数
    /// </summary>
    [Serializable]
    public class clsEquipmentParamInfo : clsJALMEDOR_BaseVO
    {
        public string strParameterID;                //编号
        public string strParameterName_Chinese;      //参数名称
        public string strParameterName_English;      //英文名
        public string strShortDesc;                  //英文缩略名
        public float fltVaule;                       //参数值
        public Color clrColor;                       //显示颜色
        public string strRGBvalue;               //颜色值
        public DateTime m_dtmParamTime;              //参数时间
        public DateTime m_dtmOperateTime;            //查询时间
        public int intParamType;                    //参数类型
        public float m_fltMaxScale;        //最大值
        public float m_fltMinScale;		//最小值

        /// <summary>
        /// Leaves fltVaule, intParamType and both timestamps untouched, so they keep whatever was
        /// set before. A null argument throws NullReferenceException.
        /// </summary>
        public void m_mthConvertObj(clsEquipmentParameterValue p_objColParam)
        {
            strParameterID = p_objColParam.m_strParam_ID;
            strParameterName_Chinese = p_objColParam.m_strParamChineseDesc;
            strParameterName_English = p_objColParam.m_strParamEnglishDesc;
            strShortDesc = p_objColParam.m_strShortDesc;
            // Color.FromName does not fail on an unknown name; it returns a color whose ARGB value
            // is 0. strRGBvalue is copied unchanged beside it, and nothing reconciles the two.
            clrColor = Color.FromName(p_objColParam.m_strParamColor);
            m_fltMaxScale = p_objColParam.m_fltMaxScale;
            m_fltMinScale = p_objColParam.m_fltMinScale;
            strRGBvalue = p_objColParam.m_strRGBvalue;
        }
    }
}

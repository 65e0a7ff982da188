using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 工作量统计_申请单位VO
    /// </summary>
    [Serializable]
    public class clsUnitProperty_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单位类型编码
        /// </summary>
        public String m_strPROPERTY_ID_CHR;
        /// <summary>
        /// 申请单位类型名称
        /// </summary>
        public String m_strPROPERTY_NAME_VCHR;
        /// <summary>
        /// 描述
        /// </summary>
        public String m_strSUMMARY_VCHR;
        /// <summary>
        /// 顺序
        /// </summary>
        public int m_intPROPERTY_PRIORITY_NUM;
        /// <summary>
        /// 启用标志
        /// </summary>
        public int m_intINUSE_FLAG_NUM;
        /// <summary>
        /// 重写控件显示文字为申请单类型名称
        /// </summary>
        public override string ToString()
        {
            // Returns the type name so a list control shows it; it is null while the name is
            // unset.
            return m_strPROPERTY_NAME_VCHR;
        }
    }
    /// <summary>
    /// Links an apply unit to one property type and one value id, with a priority for ordering.
    /// </summary>
    [Serializable]
    public class clsUnitPropertyRelate_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单位编码
        /// </summary>
        public String m_strAPPLY_UNIT_ID_CHR;
        /// <summary>
        /// 申请单位类型编码
        /// </summary>
        public String m_strUNIT_PROPERTY_ID_CHR;
        /// <summary>
        /// 属性值编码
        /// </summary>
        public String m_strVALUE_ID_CHR;
        /// <summary>
        /// 顺序
        /// </summary>
        public int m_intPRIORITY_NUM;
    }
    /// <summary>
    /// 申请单类型值VO
    /// </summary>
    [Serializable]
    public class clsUnitPropertyValue_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单位类别编码
        /// </summary>
        public String m_strPROPERTY_ID_CHR;
        /// <summary>
        /// 申请单位类型值
        /// </summary>
        public String m_strVLAUE_VCHR;
        /// <summary>
        /// 是否启用
        /// </summary>
        public int m_intINUSE_FLAG_NUM;
        /// <summary>
        /// 属性值编码
        /// </summary>
        public String m_strVALUE_ID_CHR;
        /// <summary>
        /// 重写控件显示文字为属性值名称
        /// </summary>
        public override string ToString()
        {
            // Returns the value text so a list shows it; it is null while unset.
            return m_strVLAUE_VCHR;
        }
    }
    /// <summary>
    /// 一单位类型对应多值的申请单类型
    /// </summary>
    [Serializable]
    public class clsApplyUnitPropertyDoc : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单属性集:类型为clsApplyUnitProperty
        /// </summary>
        public System.Collections.ArrayList Properties = new System.Collections.ArrayList();
    }
    /// <summary>
    /// 申请单类型信息
    /// </summary>
    [Serializable]
    public class clsApplyUnitProperty : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// :类型为clsUnitProperty_VO
        /// </summary>
        public clsUnitProperty_VO PropertyVO;
        /// <summary>
        /// 记录操作类型
        /// </summary>
        public enmRecordState State;
        /// <summary>
        /// 属性对应值集:类型为clsPropertyValue
        /// </summary>
        public System.Collections.ArrayList Values = new System.Collections.ArrayList();
        /// <summary>
        /// 重写控件显示文本为申请单名称
        /// </summary>
        public override string ToString()
        {
            // PropertyVO is dereferenced with no check, so it must be assigned before anything
            // calls ToString, for example by adding this object to a list control.
            return PropertyVO.m_strPROPERTY_NAME_VCHR;
        }
    }
    /// <summary>
    /// 申请单类型对应的值信息
    /// </summary>
    [Serializable]
    public class clsPropertyValue : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 类型为clsUnitPropertyValue_VO
        /// </summary>
        public clsUnitPropertyValue_VO ValueVO;
        /// <summary>
        /// 记录操作类型
        /// </summary>
        public enmRecordState State;
        /// <summary>
        /// 重写控件显示文本为申请单属性值名称
        /// </summary>
        public override string ToString()
        {
            // ValueVO is dereferenced with no check, so it must be assigned before anything calls
            // ToString.
            return ValueVO.m_strVLAUE_VCHR;
        }
    }
}

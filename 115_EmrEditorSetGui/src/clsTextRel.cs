using System;
using System.ComponentModel;
using System.Reflection;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 语句块关系/行为选项：值与显示名 (ListTextBlockCompmth、ListTextBlockBehavior 的项)
    /// </summary>
    public class clsTextRel
    {
        public int m_intRel { get; set; }
        public string m_RelName { get; set; }
    }

    /// <summary>
    /// 语句块约束条件 (约束组中的一个条件语句块及其比较方式、取值)
    /// </summary>
    public class clsTextBlockRelCondition
    {
        public string m_strConditionId { get; set; }
        public string m_strContrGroupId { get; set; }
        public string m_strBlockId { get; set; }
        public string m_strBlockName { get; set; }
        public string m_strBlockValue { get; set; }
        public int m_intTextBlockType { get; set; }
        public int m_intConditionType { get; set; }
        public int m_intCompmth { get; set; }
        public double m_dblValueA { get; set; }
        public double m_dblValueB { get; set; }
        public string m_strValueA { get; set; }
        public string m_strValueB { get; set; }
    }

    /// <summary>
    /// 被约束语句块的动态行为 (ListTextBlockBehavior 的 m_intRel 值)
    /// </summary>
    public enum emTextRel
    {
        DYNAMIC_NONE = 0,       //显示
        DYNAMIC_HIDDEN = 1,     //不显示
        DYNAMIC_UNFILLABLE = 2, //不允许填写
        DYNAMIC_SKIP = 3,       //跳转至
        DYNAMIC_FORMAT = 4,     //提示超过范围
        DYNAMIC_CONDITION = 5   //语句块值相等
    }

    /// <summary>
    /// 病历元素的显示方式 (clsTextBlockVO.m_intCaseElementDspMode)
    /// </summary>
    public enum CaseElementDspMode
    {
        Default = 0,    //默认
        Hori = 1,       //横排
        Vert = 2        //竖排
    }

    /// <summary>
    /// 取枚举值的 Description 文字 (TextBlockExtTypeArr、EmrSignTypeArr 共用)
    /// </summary>
    public class clsEnumDescptArr
    {
        /// <summary>
        /// 值在枚举中没有定义或成员没有 Description 时返回空串
        /// </summary>
        public static string m_strGetEnumDescpt<T>(int p_intValue)
        {
            Type objType = typeof(T);
            string strName = Enum.GetName(objType, p_intValue);
            if (string.IsNullOrEmpty(strName)) return "";
            FieldInfo objField = objType.GetField(strName);
            DescriptionAttribute[] objAttrs = (DescriptionAttribute[])objField.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return objAttrs.Length > 0 ? objAttrs[0].Description : "";
        }
    }

    /// <summary>语句块扩展类型的说明文字</summary>
    public class TextBlockExtTypeArr : clsEnumDescptArr
    {
    }

    /// <summary>签名类型的说明文字</summary>
    public class EmrSignTypeArr : clsEnumDescptArr
    {
    }
}

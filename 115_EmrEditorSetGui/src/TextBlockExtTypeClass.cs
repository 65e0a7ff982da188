using System;
using System.Collections.Generic;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 语句块类型下拉框的一项：类型值 (TextBlockExtType) 与说明
    /// </summary>
    public class TextBlockExtTypeClass
    {
        public int m_intTypeId { get; set; }
        public string m_strTypeName { get; set; }
    }

    /// <summary>
    /// 语句块类型下拉框的选项 (TextBlockExtType 的各个值，按值排列，别名只列一次)，
    /// 及类型值到下拉框序号的对照
    /// </summary>
    public static class TextBlockExtTypeDict
    {
        public static readonly List<TextBlockExtTypeClass> TextBlockTypeList = new List<TextBlockExtTypeClass>();
        public static readonly Dictionary<int, int> TextBlockType2ComboBoxSelectIndexDict = new Dictionary<int, int>();

        static TextBlockExtTypeDict()
        {
            foreach (int intValue in Enum.GetValues(typeof(TextBlockExtType)))
            {
                if (TextBlockType2ComboBoxSelectIndexDict.ContainsKey(intValue)) continue;
                TextBlockType2ComboBoxSelectIndexDict.Add(intValue, TextBlockTypeList.Count);
                TextBlockTypeList.Add(new TextBlockExtTypeClass
                {
                    m_intTypeId = intValue,
                    m_strTypeName = TextBlockExtTypeArr.m_strGetEnumDescpt<TextBlockExtType>(intValue)
                });
            }
        }
    }
}

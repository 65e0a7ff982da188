// 病历文档 (t_emr 的 casexaml) 中各文本块的取值: Api4101ADataUpload 从手术记录里按块 ID 取手术起止时间等.
using System;
using System.Collections.Generic;
using System.Xml;
using jalmeDor.Pub.TempCharTool.ValueObject;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// 病历文本块: 块 ID (m_strTextBlockId) 与其文本.
    /// </summary>
    public class EmrBlockDataItem
    {
        public string BlockId { get; set; }
        public string Value { get; set; }
    }

    public static class CompressionHelper
    {
        /// <summary>
        /// 解析病历 XAML (压缩存放时先解压), 按文档顺序列出带 m_strTextBlockId 的文本块及其文本.
        /// 解析不了的文档给空表.
        /// </summary>
        public static List<EmrBlockDataItem> ParseBlocks(string p_strXaml)
        {
            List<EmrBlockDataItem> lst = new List<EmrBlockDataItem>();
            if (string.IsNullOrWhiteSpace(p_strXaml))
            {
                return lst;
            }
            try
            {
                string strXaml = p_strXaml.TrimStart().StartsWith("<") ? p_strXaml : Compression.DecompressString(p_strXaml);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(strXaml);
                foreach (XmlElement element in doc.GetElementsByTagName("*"))
                {
                    foreach (XmlAttribute attr in element.Attributes)
                    {
                        if (attr.LocalName == "m_strTextBlockId" && !string.IsNullOrEmpty(attr.Value))
                        {
                            lst.Add(new EmrBlockDataItem() { BlockId = attr.Value, Value = element.InnerText.Trim() });
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                lst.Clear();
            }
            return lst;
        }
    }
}

/*
 * Serializable models for batch-entered records plus a sort helper. clsBatchCusBaseVo holds a form
 * DataRow, cell contents, XML strings and a list of clsBatchData. clsTempRowInfo groups XmlNodes
 * under an index, which ComparableIndex orders by.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 批量记录基本信息对象模型
    /// </summary>
    [Serializable]
    public class clsBatchCusBaseVo
    {
        public DataRow m_drFormInfo;
        public clsBatchCusCell[] m_arrRowInfo;
        public string m_strContentXml = string.Empty;
        public string m_strSourceGridXml = string.Empty;
        /// <summary>
        /// -1 is the starting value until a caller sets an index.
        /// </summary>
        public int m_intNewIndex = -1;
        public string m_strLastXML = string.Empty;
        public List<clsBatchData> m_lstBatchDatas = new List<clsBatchData>();

    }
    [Serializable]
    public class clsBatchCusCell
    {
        public string m_strContent;
        public DataRow m_drColumnInfo;
    }
    /// <summary>
    /// This class is not marked [Serializable], unlike the other types here.
    /// </summary>
    public class clsTempRowInfo
    {
        /// <summary>
        /// 小索引
        /// </summary>
        public int m_intIndex = -1;
        /// <summary>
        /// 改行的数据集合
        /// </summary>
        public List<XmlNode> InfoList = new List<XmlNode>();
    }
    public class ComparableIndex : IComparer<clsTempRowInfo>
    {

        /// <summary>
        /// Orders by m_intIndex ascending. Comparing indexes 2 and 5 returns a negative value, so 2
        /// sorts first. A null b1 or b2 throws NullReferenceException.
        /// </summary>
        public int Compare(clsTempRowInfo b1, clsTempRowInfo b2)
        {

            return b1.m_intIndex.CompareTo(b2.m_intIndex);

        }
    }
}

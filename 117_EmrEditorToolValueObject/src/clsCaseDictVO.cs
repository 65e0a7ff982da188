/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历辞典数据传送时所用的类
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Serializable dictionary entry made only of public string fields. Every field starts as null,
    /// and nothing here checks the code fields against m_strDictName.
    /// </summary>
    [Serializable]
    public class clsCaseDictVO
    {
        public string m_JxCode;
        public string m_WbCode;
        public string m_strPyCode;
        public string m_strDictName;
        public string m_strDicTid;
        public string m_strDicTkind;
        public string m_strDictseqId;
        public string m_strDictDefineCode;
        public string m_strHjalririaID;
    }
}

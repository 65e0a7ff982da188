/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历权限表数据传送时所用的类
 ****************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Serializable permission row held in auto-properties. The int members default to 0 and
    /// m_dtmModifyDate defaults to DateTime.MinValue until they are set.
    /// </summary>
    [Serializable]
    public class clsCasePermissionVO
    {
        public string m_strSeq { get; set; }
        public string m_strCaseId { get; set; }
        public string m_strRelType { get; set; }
        public string m_strRelId { get; set; }
        public string m_strRelName { get; set; }
        public DateTime m_dtmModifyDate { get; set; }
        public string m_strModifyUserId { get; set; }
        /// <summary>
        /// The permission flags are plain ints rather than bools, so any value can be stored;
        /// nothing here limits them to 0 or 1.
        /// </summary>
        public int m_intIsWriteable { get; set; }
        public int m_intIsReadable { get; set; }
        public int m_intIsDeleteable { get; set; }
        public int m_intIsAddable { get; set; }
        public int m_intNodeType { get; set; }
        public int m_intPrivacy { get; set; }
        public string m_strParaOrBlockId { get; set; }
    }
}

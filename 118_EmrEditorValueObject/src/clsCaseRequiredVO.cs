using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// 病历文书关系病历要素必填项
    /// </summary>
    [Serializable()]
    public class clsCaseRequiredVO
    {
        //病历文书-病历文书关系ID,GUID
        public string m_strCaseRelationID;
        //病历文书ID，GUID
        public string m_strCaseID;
        //病历要素GUID
        public string m_strParagraphID;
        //病历要素名称
        public string m_strParagraphName;
        //是否与上级同级
        public int m_iIsSyn;

        //是否必填项
        public int m_iIsRequried;
    }
}

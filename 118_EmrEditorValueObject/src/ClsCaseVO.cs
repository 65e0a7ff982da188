using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// 病历文书VO
    /// </summary>
   [Serializable()]
   public class clsCaseVO
   {
       //业务活动ID
        public string m_strBusinessActivityCode;
        //病历文书ID
        public string m_strCaseID;
        //病历文书名称
        public string m_strCaseName;
        // 病历XAML
        public string m_strCaseXaml;
        //时限ID
        public string m_strTimeLimitID;
        //时限名称
        public string m_strTimeLimitName;
    }
}

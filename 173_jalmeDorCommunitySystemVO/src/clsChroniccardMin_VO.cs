/*
 * A reduced card record with a long id and patient, report and entity fields, all public and
 * serializable; the long entity value and its string companion are set independently.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO{
    /// <summary>
    /// ChroniccardMin_VO实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public  class  clsChroniccardMin_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
      
		#region 私有变量及属性
        public long m_lngSEQID_INT;

        public string m_strCLASS_CHR;
		
        public string m_strPatientId;

        public string m_strDIAGNOSISDATE_DAT;

        public string m_strREPORTDOC_CHR;
		
        public string m_strReportDocName;

        public string m_strREPORTDATE_DAT;

        public long m_lngENTITY_INT;	
		
        public string m_strEntity_int;

		#endregion
    }
}

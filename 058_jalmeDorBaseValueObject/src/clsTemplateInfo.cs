/*
 * Plain data holder for a doctor's template: four public strings, each starting empty, with no
 * logic.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 类名:电子病历模板
    /// </summary>
    [Serializable]
    public class clsTemplateInfo
    {
        public string m_strDoctor_ID = string.Empty;
        public string m_strTEMPLATE_ID = string.Empty;
        public string m_strTEMPLATE_NAME = string.Empty;
        public string m_strTEMPLATE_XML = string.Empty;
    }
}

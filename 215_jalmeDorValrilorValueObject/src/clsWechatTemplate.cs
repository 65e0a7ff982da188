namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    /// <summary>
    /// Ties one message template to a hjalriria through the inherited fields.
    /// </summary>
    [Serializable]
    public class clsWechatTemplate : clsHjalririaInfoVO
    {
        public string m_strTemplateSign = "";
        public string m_strTemplateDescription = "";
        public string m_strTemplateKey = "";
    }
}

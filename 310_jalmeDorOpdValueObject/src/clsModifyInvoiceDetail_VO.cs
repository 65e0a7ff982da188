using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 描述
    /// </summary>
    [Serializable]
    public class clsModifyInvoiceDetail_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        ///<summary>原发票号</summary>
        public string m_strOldInvoiceNO = "";

        ///<summary>新发票号</summary>
        public string m_strNewInvoiceNO = "";

    }
}

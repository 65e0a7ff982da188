using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 描述
    /// </summary>
    [Serializable]
    public class clsChargeVsOrder_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        ///<summary>ID</summary>
      public int  m_intSEQ_INT; 
      
      ///<summary>项目分类ID</summary>
      public string m_strItemCatID_chr="";
       
      ///<summary>医嘱ID</summary>
      public string m_strOrderCardID_chr="";

      
      ///<summary>收费名称</summary>
      public string m_strItemName ="";

      ///<summary>医嘱名称</summary>
      public string m_strOrderName="";

    }
}

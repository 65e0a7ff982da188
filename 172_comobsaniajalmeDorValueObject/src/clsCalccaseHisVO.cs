using System;
namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 病案首页费用数据来源VO
    /// </summary>
   [Serializable]
    public class clsCalccaseHisVO
    {
       /// <summary>
       /// 序列号
       /// </summary>
       public int m_intSeq = 0;
       /// <summary>
       /// 病案首页项目大类编码
       /// </summary>
       public string m_strCasehisccateId = null;
       /// <summary>
       /// 原始费用大类编码简码对应项
       /// </summary>
       public string m_strCalccateId = null;
   }
}

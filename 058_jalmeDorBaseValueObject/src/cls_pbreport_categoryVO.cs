/*
 * Category record for pbreport entries, holding a sequence number, a name and a parent sequence
 * number. The integers start at 0 and the name starts null.
 */
using System; 
namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// pbreport分类的实体类
	/// </summary>
	[Serializable] 
	public class cls_pbreport_categoryVO : clsJALMEDOR_BaseVO 
	{
		#region 属性
        
									        #region intSEQ_INT
		public int m_intSEQ_INT;
        #endregion
                        
									        #region strCATENAME_VCHR
		public string m_strCATENAME_VCHR;
        #endregion
                        
									        #region intPARENTSEQ_INT
		public int m_intPARENTSEQ_INT;
        #endregion
                        
								
		#endregion
	}
}

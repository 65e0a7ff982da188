/*
 * Flat record of one control on a report form, held as public fields: two sequence-style integers,
 * a control order, a class name, a control name, location, size, text and value. Location and size
 * are plain strings, so any parsing into coordinates happens outside this class. clsReportFormVO
 * holds an array of these beside its report object.
 */
using System; 
namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// pbreport的实体类
	/// </summary>
	[Serializable] 
	public class clsPbreport_ctlVO : clsJALMEDOR_BaseVO 
	{
		#region 属性
        
									        #region intSEQ_INT
		public int m_intSEQ_INT;
        #endregion
                        
									        #region intREPORT_INT
		public int m_intREPORT_INT;
        #endregion
                        
									        #region intCTLORDER_INT
		public int m_intCTLORDER_INT;
        #endregion
                        
									        #region strCTLCLASSNAME_VCHR
		/// <summary>
		/// The string fields have no initializer, so they are null until set, while the integers
		/// start at 0.
		/// </summary>
		public string m_strCTLCLASSNAME_VCHR;
        #endregion
                        
									        #region strCTLNAME_VCHR
		public string m_strCTLNAME_VCHR;
        #endregion
                        
									        #region strLOCATION_VCHR
		public string m_strLOCATION_VCHR;
        #endregion
                        
									        #region strSIZE_VCHR
		public string m_strSIZE_VCHR;
        #endregion
                        
									        #region strTEXT_VCHR
		public string m_strTEXT_VCHR;
        #endregion
                        
									        #region strVALUE_VCHR
		public string m_strVALUE_VCHR;
        #endregion
                        
								
		#endregion
	}
}

/*
 * Serializable department dictionary record, derived from clsJALMEDOR_BaseVO, that holds a
 * department's code, names, input code and integer attributes as public fields for callers to
 * fill.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDept_Dict_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsDept_Dict_VO :clsJALMEDOR_BaseVO
	{
		#region 数据成员
		public int			m_intSERIAL_NO;         // 编号		
		public string		m_strDEPT_CODE;           	// 科室代码
		public string		m_strDEPT_NAME;           // 科室名称
		public string		m_strDEPT_ALIAS;             	// 科室别名
		public int		    m_intCLINIC_ATTR;	        // 科室性质
	    public int		    m_intOUTP_OR_INP;	        //类别
		public int		    m_intINTERNAL_OR_SERGERY;	// 内外科标记
		public string		m_strINPUT_CODE;	        // 输入代码
		#endregion
		#region 构造函数
		/// <summary>
		/// The empty constructor sets nothing, so strings start null and integers start zero until
		/// a caller assigns them.
		/// </summary>
		public clsDept_Dict_VO()
		{
		}
		#endregion
	}
}

using System; 

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// pbreport的实体类
	/// </summary>
	[Serializable] 
	public class clsReportFormVO : clsJALMEDOR_BaseVO 
	{
	    #region 属性
        /// <summary>
        /// pbreport的值对象
        /// </summary>
        public clsPbreportVO m_objReportVO;

        /// <summary>
        /// 报表窗口控件值对象
        /// </summary>
        public clsPbreport_ctlVO[] m_objReprotColtrolVO;

        #endregion
	}
}

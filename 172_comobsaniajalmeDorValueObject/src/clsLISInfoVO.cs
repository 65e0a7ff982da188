using System;
using System.Collections;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// lis检验申请相关信息
	/// </summary>
	[Serializable]
	public class clsLISInfoVO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// lis检验申请相关信息
		/// </summary>
		public clsLISInfoVO()
		{
		}
		/// <summary>
		/// 申请主记录
		/// </summary>
		public clsLisApplMainVO m_objAppMainVO;
		/// <summary>
		/// 报告主记录及是否留样信息
		/// </summary>
		public clsT_OPR_LIS_APP_REPORT_VO m_objReportVO;
		/// <summary>
		/// 样本标本信息主记录
		/// </summary>
		public clsT_OPR_LIS_SAMPLE_VO m_objSampleVO;
		/// <summary>
		/// 申请明细列表
		/// </summary>
		public ArrayList m_objDRVOArr;
		/// <summary>
		/// 选择送检单位数组
		/// </summary>
		public string[] m_strApplyUnitArr;
	}
}

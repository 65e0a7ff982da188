using System;
using System.Data;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_InnerWithdrawVO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMS_InnerWithdrawVO : clsJALMEDOR_BaseVO
	{
		//使用仓库名称
		public string storagename_chr;
		//申请单号
		public string instorageid_vchr;
		//申请日期
		public string exam_dat;
		//退库科室
		public string returndept_chr;
		//申请人
		public string makername_chr;
		//审核人
		public string inaccountername_chr;
		//备注
		public string commnet_vchr;
		//入库明细表
		public DataTable Dtb;
	}
}

using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Inv.Manage.Gui
{
	/// <summary>接口：服务接口类(Inv.Manage.Gui)</summary>
	[ComImport("Inv.Manage.Svc.dll", "jalmeDor.Inv.Manage.Svc.clsSvc_ModifyOprInvoPayment_Query")]
	public interface Inf_clsSvc_ModifyOprInvoPayment_Query
	{
		/// <summary>
		/// 功能描述：获取患者及费用信息
		/// 参数：p_strInvoNo 发票号；p_strHjalririaID院区编码
		/// 返回值：患者信息；费用信息；费用是否摆药退药状态，
		///         -1查询结果异常，0都已退药，1都没退药，2未知状态 
		/// 说明：更改发票内容，方法如下1：得到发票号对应的发票类别,2：得到对应发票类别下所有的分类（如中药、西药、检验、检查等等）。
		/// </summary>
		long m_lngGetOpInvoPayment(string p_strInvoNo, string p_strHjalririaID, out DataTable p_dtbPatInfo, out List<clsBihPayment_VO> p_lstPaymentVO, out int p_intStatus);
	}


	/// <summary>接口：服务接口类(Inv.Manage.Gui)</summary>
	[ComImport("Inv.Manage.Svc.dll", "jalmeDor.Inv.Manage.Svc.clsSvc_ModifyOprInvoPayment_Update")]
	public interface Inf_clsSvc_ModifyOprInvoPayment_Update
	{
		/// <summary>
		/// 功能描述：修改发票内容
		/// 说明：更改发票内容，方法如下：
		///       1：得到发票号对应的发票类别；
		///       2：得到对应发票类别下所有的分类（如中药、西药、检验、检查等等）。
		/// </summary>
		/// <param name="p_lstPaymentVO">费用信息</param>
		/// <param name="p_strInvo">发票号码</param>
		/// <param name="p_strOldPaymentDesc">修改前发票类型，如1:门诊费用;2:住院费用</param>
		/// <param name="p_strNewPaymentDesc">修改后发票类型，如1:门诊费用;2:住院费用</param>
		/// <param name="p_strOperEmpId">操作员ID</param>
		/// <param name="p_strAllowEmpId">授权人ID</param>
		/// <param name="p_strReason">修改原因</param>
		/// <param name="p_strHjalririaID">院区编码</param>
		long m_lngModifyOpInvoPayment(List<clsBihPayment_VO> p_lstPaymentVO, string p_strInvo, string p_strOldPaymentDesc, string p_strNewPaymentDesc, string p_strOperEmpId, string p_strAllowEmpId, string p_strReason, string p_strHjalririaID);
	}
}

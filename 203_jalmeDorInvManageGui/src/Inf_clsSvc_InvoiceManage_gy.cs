using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Inv.Manage.Gui
{
	/// <summary>接口：查询业务逻辑接口</summary>
	[ComImport("Inv.Manage.Svc.dll", "jalmeDor.Inv.Manage.Svc.clsSvc_InvoiceManage_Query")]
	public interface Inf_clsSvc_InvoiceManage_Query
	{
		/// <summary>
		/// 查询发票领发表数据
		/// </summary>
		long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, string p_strStartapply_dat, string p_strEndapply_dat, string p_strAppuserid_chr, string p_strHjalririaID, out clsT_opr_opinvoiceman_VO[] p_objResultArr);

		/// <summary>
		/// 增加发表类型查询
		/// </summary>
		long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, string p_strStartapply_dat, string p_strEndapply_dat, string p_strAppuserid_chr, int p_intInvType, string p_strHjalririaID, out clsT_opr_opinvoiceman_VO[] p_objResultArr);

		/// <summary>
		/// 按员工号查询员工姓名
		/// </summary>
		long m_lngGetEmployeeByNO(IPrincipal p_objPrincipal, string p_strEmpNo, string p_strHjalririaID, out string p_strEmpId, out string p_strEmpName);

		/// <summary>
		/// 按员工编号查询员工姓名
		/// </summary>
		/// <param name="p_strEmpId">员工编号</param>
		long m_lngGetEmployeeByID(IPrincipal p_objPrincipal, string p_strEmpId, string p_strHjalririaID, out string p_strEmpName);

		/// <summary>
		/// 在T_OPR_OPInvoice表中按invoiceno没有找到发过发票时,
		/// 才能算在可以使用的范围内
		/// </summary>
		/// <param name="p_strMinInvoiceNo">最小发票号</param>
		/// <param name="p_strMaxInvoiceNo">最大发票号</param>
		/// <param name="p_strHjalririaID">院区编码</param>
		/// <param name="p_blnIsUsed">是否已经使用</param>
		long m_lngCheckInvoiceNOIsUsed(IPrincipal p_objPrincipal, string p_strMinInvoiceNo, string p_strMaxInvoiceNo, string p_strHjalririaID, out bool p_blnIsUsed);

		/// <summary>
		/// 检查发票是不是有作废的
		/// </summary>
		/// <param name="p_strAppid_chr">申请ID</param>
		/// <param name="p_strHjalririaID">院区编码</param>
		/// <param name="p_blnIsUsed">是否有作废的</param>
		long m_lngCheckInvoiceNOIsCancel(IPrincipal p_objPrincipal, string p_strAppid_chr, string p_strHjalririaID, out bool p_blnIsUsed);
	}


	/// <summary>接口：查询业务逻辑接口</summary>
	[ComImport("Inv.Manage.Svc.dll", "jalmeDor.Inv.Manage.Svc.clsSvc_InvoiceManage_Query_gy")]
	public interface Inf_clsSvc_InvoiceManage_Query_gy
	{
		/// <summary>
		/// 查询员工领用信息
		/// </summary>
		long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, string p_strClass, string p_strEmpId, string p_strHjalririaID, out DataTable p_dtRecord);

		/// <summary>
		/// 按员工号查询员工姓名
		/// </summary>
		long m_lngGetEmployeeByNO(IPrincipal p_objPrincipal, string p_strEmpNo, string p_strHjalririaID, out string p_strEmpId, out string p_strEmpName);

		/// <summary>
		/// 按员工号查询员工姓名(查询外部系统)
		/// </summary>
		long m_lngGetEmployeeNameByNO(IPrincipal p_objPrincipal, string p_strEmpNo, string p_strHjalririaID, out string p_strEmpId, out string p_strEmpName);

		/// <summary>
		/// 功能描述：在T_OPR_OPInvoice表中按invoiceno没有找到发过发票时,才能算在可以使用的范围内
		/// 参数: p_strMinInvoiceNo 最小发票号,p_strMaxInvoiceNo 最大发票号,p_strHjalririaID  院区编码
		/// 返回值: p_blnIsUsed 是否已经使用
		/// </summary>
		long m_lngCheckInvoiceNOIsUsed(IPrincipal p_objPrincipal, string p_strEmpID, string strType, string p_strMinInvoiceNo, string p_strMaxInvoiceNo, string p_strHjalririaID, out bool p_blnIsUsed);
	}


	/// <summary>接口：数据更新业务逻辑接口</summary>
	[ComImport("Inv.Manage.Svc.dll", "jalmeDor.Inv.Manage.Svc.clsSvc_InvoiceManage_Update")]
	public interface Inf_clsSvc_InvoiceManage_Update
	{
		/// <summary>
		/// 存入发票领发表
		/// </summary>
		/// <param name="p_objRecord">记录</param>
		/// <param name="p_strHjalririaID">院区编码</param>
		long m_lngDoAddNewT_opr_opinvoiceman(IPrincipal p_objPrincipal, clsT_opr_opinvoiceman_VO p_objRecord, string p_strHjalririaID, out string p_strRecordID);

		/// <summary>
		/// 更新发票领发表
		/// </summary>
		/// <param name="p_objRecord">记录</param>
		/// <param name="p_strHjalririaID">院区编码</param>
		long m_lngModifyT_opr_opinvoiceman(IPrincipal p_objPrincipal, clsT_opr_opinvoiceman_VO p_objRecord, string p_strHjalririaID);
	}


	/// <summary>接口：数据更新业务逻辑接口</summary>
	[ComImport("Inv.Manage.Svc.dll", "jalmeDor.Inv.Manage.Svc.clsSvc_InvoiceManage_Update_gy")]
	public interface Inf_clsSvc_InvoiceManage_Update_gy
	{
		/// <summary>
		/// 存入发票领发表
		/// </summary>
		long m_lngDoAddNewT_opr_opinvoiceman(IPrincipal p_objPrincipal, string p_strEmpNo, string p_strEmpID, string p_strEmpName, string p_strMinNo, string p_strMaxNo, int p_intTypeId, string p_strHjalririaid);
	}
}

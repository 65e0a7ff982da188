using System.Security.Principal;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
	/// <summary>
	/// The attribute ties this contract to its implementing type by DLL file name and full type
	/// name, so both strings must change with that class.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Doctor.Svc.dll", "jalmeDor.Ipd.Doctor.Svc.clsTransfusion_svc")]
	public interface Inf_clsTransfusion_svc
	{
		/// <summary>
		/// Takes no hjalriria ID, unlike the other members here. p_intExists and the apply unit IDs
		/// come back alongside the main record and results.
		/// </summary>
		long m_lngGetTransfusion(IPrincipal p_objPrincipal,
			string p_strOrderID, 
			string p_strInpatientID, 
			string[] p_strApplyUnitID,
			out clsTranfusionMain_VO p_objMain,
			out clsTranfusionResult_VO[] p_objResultArr,
			out string[] p_strAppUnitIDArr, out int p_intExists);

		long m_lngGetItemResult(IPrincipal p_objPrincipal, 
			string p_strOrderID, 
			out clsTranfusionResult_VO[] p_objResultArr, string p_strHjalririaID);


		long m_lngRecItemResult(IPrincipal p_objPrincipal, 
			string p_strInpatientID, 
			string p_strOrderID, 
			string[] p_strUint, string p_strHjalririaID);


		long m_lngUpdateTransfusion(IPrincipal p_objPrincipal,
			clsTranfusionMain_VO p_objMian, string p_strHjalririaID);


		/// <summary>
		/// The result rows and the main record are sent in one call.
		/// </summary>
		long m_lngAddTransfusionApp(IPrincipal p_objPrincipal,
			clsTranfusionResult_VO[] p_objResultArr,
			clsTranfusionMain_VO p_objMian, string p_strHjalririaID);


		long m_lngDeleteApp(IPrincipal p_objPrincipal,
			List<string> p_glsDeleteApp, string p_strHjalririaID);

		/// <summary>
		/// 检查输血申请医嘱打印
		/// </summary>
		/// <param name="p_glsOrderID">输血申请医嘱ID</param>
		/// <param name="m_intPrintFlag">0.可输血都不可打印(全部检查结果产生或全部检查结果不产生) 1.可输血可打印；2可输血不可打印（部分产生部分不产生）3 不允许输血 可打印</param>
		long m_lngCheckTranfusionPrintFlag(IPrincipal p_objPrincipal,
			List<string> p_glsOrderID, out int m_intPrintFlag, string p_strHjalririaID);
	}
}

/*
 * Declares the query side of nurse order confirmation for inpatient areas. Its calls fetch orders
 * and charges for an area, patient status, stop signs, usage and put-medicine data, and order
 * category lookups. Each method returns a long status and passes its results back through out
 * parameters, either as DataTables or as lists and dictionaries of value objects. Nearly every
 * call takes an IPrincipal first and the hjalriria ID string last. The one input map, the TimeSpan
 * dictionary that m_lngGetOrderAndChargeByAreaConfirm takes, has the same type that
 * m_lngGetTimeSpan fills, so that call can run first.
 */
#region
	using System;using System.Collections.Generic;using System.Text;
	using System.Data;
	using System.Security.Principal;using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Ipd.ValueObject;
	using jalmeDor.Base.Global.Data;
#endregion
namespace jalmeDor.Ipd.Nurse.Svc
{
	/// <summary>
	/// The attribute pairs this interface with a dll name and a full class name, both given as
	/// plain strings. The sibling interfaces below name the same dll with different classes.
	/// </summary>
	[ComImport("Ipd.Nurse.Svc.dll","jalmeDor.Ipd.Nurse.Svc.clsOrderNurseConfirmSvc")]
	public interface Inf_clsOrderNurseConfirmSvc
	{
		/// <summary>
		/// Returns three linked results from one call: the executable orders, a string-keyed map to
		/// lists of order ID strings, and a string-keyed map to charge lists. The department
		/// TimeSpan map is an input here, not an out parameter.
		/// </summary>
		long m_lngGetOrderAndChargeByAreaConfirm(IPrincipal p_objPrincipal, string p_strAreaid, int p_intState, int p_intTempPOTimeLimit ,out List<clsBIHCanExecOrder> p_glsBIHOrder ,out Dictionary<string , List<string>> p_gDicRegIDRefOrderID ,out Dictionary<string , List<clsChargeForDisplay>> p_gDicChargeList , Dictionary<string , TimeSpan> p_gdicDeptDefTS, string p_strHjalririaID);
		/// <summary>
		/// Takes the same area and state inputs as the typed call above, but returns two DataTables
		/// instead. It takes no time limit and no department TimeSpan map.
		/// </summary>
		long m_lngGetOrderByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intState ,out DataTable m_dtExecOrder ,out DataTable m_dtChargeList , string p_strHjalririaID);
		/// <summary>
		/// Looks up a single register ID and returns the patient rows as a DataTable.
		/// </summary>
		long m_lngGetPatientInfoVo(IPrincipal p_objPrincipal, string registerid_chr ,out DataTable m_dtPatients , string p_strHjalririaID);
		/// <summary>
		/// Takes the current put-medicine base records as input and returns the matching detail
		/// records as a string-keyed dictionary.
		/// </summary>
		long m_lngGetStopPutInfo(IPrincipal p_objPrincipal, List<clsCurrentPutMedBase_VO> p_glsPutMedBase ,out Dictionary<string , clsCurrentPutMed_VO> p_glsPutMedDetial , string p_strHjalririaID);
		/// <summary>
		/// Fills the department default TimeSpan map. m_lngGetOrderAndChargeByAreaConfirm takes a
		/// map of exactly this type as input.
		/// </summary>
		long m_lngGetTimeSpan(IPrincipal p_objPrincipal ,out Dictionary<string , TimeSpan> p_gDicDeptDefTS , string p_strHjalririaID);
		/// <summary>
		/// 新增的核实执行时校验病人是否已经出院
		/// 获取病人状态
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_glsRegisterID">病人注册ID列表</param>
		/// <param name="p_glstResult">返回结果序列{病人ID,病人状态}，病人状态取值参照enmrecstate</param>
		/// <returns>返回1表示成功，返回-1表示失败，返回0表示返回结果为空或通讯异常</returns>
		long m_lngCheckPatientStatus(IPrincipal p_objPrincipal, List<string> p_glsRegisterID ,out Dictionary<string , string> p_glstResult , string p_strHjalririaID);
		/// <summary>
		/// 临嘱核实执行。
		/// </summary>
		/// <param name="m_glstORDERID"></param>
		/// <returns></returns>
		long m_lngConfirmCurrentOrder(IPrincipal p_objPrincipal, List<string> m_glstORDERID ,out DataTable m_dtOrder , string p_strHjalririaID);
		/// <summary>
		/// This overload adds a bool flag and returns a list of order ID strings named for
		/// non-executable orders, rather than a DataTable or status map.
		/// </summary>
		long m_lngConfirmCurrentOrder(IPrincipal p_objPrincipal, List<string> m_glstORDERID , bool blnCheck ,out List<string> m_glstNonExcutableOrder , string p_strHjalririaID);
		/// <summary>
		/// 临嘱核实执行状态，并传回执行状态。InitState=准备状态，TerminatedState=医嘱终止，Confirmable=确认状态。
		/// </summary>
		/// <param name="m_glstORDERID"></param>
		/// <param name="p_dtnOrderStatus"></param>
		/// <returns></returns>
		long m_lngConfirmCurrentOrder(IPrincipal p_objPrincipal, List<string> m_glstORDERID ,out Dictionary<string , clsOrderStatusVO> p_dtnOrderStatus , string p_strHjalririaID);
		/// <summary>
		/// Returns the charge records as an array, alongside a jagged string array.
		/// </summary>
		long m_lngGetUsageInfo(IPrincipal p_objPrincipal, List<string> p_glst3062Info ,out clsBihPatientCharge_VO[] p_objPatientChargeVoArr ,out string[][] p_strParmArr , string p_strHjalririaID);
		/// <summary>
		/// Takes the same input as the overload above, but returns the charge records keyed by
		/// string instead of as an array. The jagged string array output is unchanged.
		/// </summary>
		long m_lngGetUsageInfo(IPrincipal p_objPrincipal, List<string> p_glst3062Info ,out Dictionary<string , clsBihPatientCharge_VO> p_dtnPatientChargeVo ,out string[][] p_strParmArr , string p_strHjalririaID);
		/// <summary>
		/// Works on one order ID, its order type and its execution time. It returns
		/// clsOrgPChargeAmount values, the same type that m_lngUpdatePutMed and
		/// m_lngStopBihOrderConfirmer in the update interface take as lists.
		/// </summary>
		long m_lngGetPChargeID(IPrincipal p_objPrincipal, int m_intOrderType , DateTime dtmExecTime , string strOrderID ,out Dictionary<string , clsOrgPChargeAmount> m_gDicPchargeAmount , string p_strHjalririaID);
		/// <summary>
		/// 取得某个病区所有病人所有创建时间小于当前时间的所有医嘱与费用
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="m_strAreaid_chr"></param>
		/// <param name="p_gDicChargeList"></param>
		/// <param name="p_strHjalririaID"></param>
		/// <returns></returns>
		long m_lngrefreshTheChargeDate(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intState , bool m_blPutMedicineFormDic ,out Dictionary<string , List<clsChargeForDisplay>> p_gDicChargeList , string p_strHjalririaID);
		/// <summary>
		/// Takes only an area ID and returns one charge DataTable.
		/// </summary>
		long m_lngGetChargeByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr ,out DataTable m_dtChargeList , string p_strHjalririaID);
		/// <summary>
		/// Has the same parameters and output as m_lngGetChargeByArea above and differs only in
		/// name.
		/// </summary>
		long m_lngAutoGetChargeByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr ,out DataTable m_dtChargeList , string p_strHjalririaID);
		/// <summary>
		/// 新医嘱核实，病区病人费用信息：
		/// 1：查询病区中，指定医嘱状态的所有病人的费用金额（医嘱项），
		/// 2：计价模式检测；取医保类型
		/// 3：取医嘱关联的医嘱ID列表；
		/// 4：按医嘱状态查询：医嘱ID，医嘱状态，医嘱名称，单价，数量，总价，单位，频率，执行时间，病人数量，病人金额；
		/// 5：总价
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="m_strAreaid_chr"></param>
		/// <param name="m_intState"></param>
		/// <param name="m_dtChargeList"></param>
		/// <param name="p_strHjalririaID"></param>
		/// <returns></returns>
		long m_lngGetChargeByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intState ,out DataTable m_dtChargeList , string p_strHjalririaID);
		/// <summary>
		/// Narrows the area query to a list of register IDs. It returns three tables: the charge
		/// list, the money totals and the prepay rows.
		/// </summary>
		long m_lngGetChargeByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, List<string> m_glstRegisterid_chr ,out DataTable m_dtChargeList ,out DataTable m_dtChargeMoney ,out DataTable m_dtPrepay , string p_strHjalririaID);
		/// <summary>
		/// Takes register IDs with no area and returns only the money and prepay tables, without
		/// the charge list.
		/// </summary>
		long m_lngGetChargeByArea(IPrincipal p_objPrincipal, List<string> m_glstRegisterid_chr ,out DataTable m_dtChargeMoney ,out DataTable m_dtPrepay , string p_strHjalririaID);
		/// <summary>
		/// 医嘱分类信息。
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="OrderCateID"></param>
		/// <param name="intIncluded">是否包含，未设置1，包含2，排除3</param>
		/// <returns></returns>
		long m_lngGetOrderCateVO(IPrincipal p_objPrincipal, List<string> OrderCateID , int intIncluded ,out clsT_aid_bih_ordercate_VO[] p_objVOArr , string p_strHjalririaID);
		/// <summary>
		/// 获取口服药是否需要备药
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="m_strOrderdicid_chr">医嘱str_id</param>
		/// <returns></returns>
		long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr ,out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE , string p_strHjalririaID);
		/// <summary>
		/// 由医嘱ID取得患者医嘱感受表中的“否定信息”和“是否否定反馈成功标志”数据
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_strOrderID"></param>
		/// <returns></returns>
		long m_lngGetOrderFeelByOrderID(IPrincipal p_objPrincipal, string p_strOrderID ,out clsT_Opr_Bih_OrderFeel_VO p_objResult , string p_strHjalririaID);
		/// <summary>
		/// 确认医嘱停止单
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_glsOrderList">病区病人医嘱ID列表</param>
		/// <param name="m_blStopControl">医嘱停止时间超时检查标记，true：检查，false：不检查</param>
		/// <param name="m_blDeableMedControl">停止单超时：true，正常：false</param>
		/// <param name="p_glsStopOrderIDs">已停止执行医嘱列表</param>
		/// <param name="p_strHjalririaID"></param>
		/// <returns></returns>
		long m_lngGetOrderStopSign(IPrincipal p_objPrincipal, List<string> p_glsOrderList , bool m_blStopControl , bool m_blDeableMedControl ,out List<string> p_glsStopOrderIDs , string p_strHjalririaID);
		/// <summary>
		/// This overload takes a plain array of order IDs and returns a DataTable of sign rows,
		/// where the list overload returns filtered order IDs.
		/// </summary>
		long m_lngGetOrderStopSign(IPrincipal p_objPrincipal, string[] m_arrOrders ,out DataTable m_dtOrderSign , string p_strHjalririaID);
		/// <summary>
		/// Takes an area ID and returns a DataTable of execution orders; it has no state or time
		/// inputs.
		/// </summary>
		long m_lngGetOrderMessageByTimer(IPrincipal p_objPrincipal, string m_strAreaid_chr ,out DataTable m_dtExecOrder , string p_strHjalririaID);
		/// <summary>
		/// Takes a put-medicine TimeSpan plus two separate string lists, one of order IDs and one
		/// of parameter values. It returns stop records as a list.
		/// </summary>
		long m_lngGetStopOrder(IPrincipal p_objPrincipal, TimeSpan m_tsPutMedTime, List<string> m_glsOrderID, List<string> m_glsParamValue ,out List<clsStopOrder_VO> p_objStopVo , string p_strHjalririaID);
		/// <summary>
		/// Looks up one area ID and returns the result as a DataTable.
		/// </summary>
		long m_lngFindSendArea(IPrincipal p_objPrincipal, string m_strAreaID ,out DataTable objDT , string p_strHjalririaID);
		long m_lngGetMedStdIDbyOrderDicID(IPrincipal p_objPrincipal, string strOrderDicId ,out string strMedStdID , string p_strHjalririaID);
		long m_lngGetOrderCateIdByOrderId(IPrincipal p_objPrincipal, string strOrderID ,out string p_strOrderCateId , string p_strHjalririaID);
		/// <summary>
		/// Returns three values for one order: a category ID, a category name and an integer rate.
		/// </summary>
		long m_lngGetOrderRateByOrderId(IPrincipal p_objPrincipal, string strOrderID ,out string p_strCateId ,out string p_strCateName ,out int p_intRate , string p_strHjalririaID);
	}
}

using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Odbc;
using jalmeDor;
using System.Security.Principal;
using System.Security.Permissions;
using com.obsania.Utility;
using System.Runtime.InteropServices;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{

	/// <summary>
	/// 药学部收费记录统计服务层类库
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_RptOpChargePayInStat_Sollavio")]
	public interface Inf_clsSvc_RptOpChargePayInStat_Sollavio
	{
		/// <summary>
		/// 获取药学部收费记录统计列表
		/// </summary>
		/// <param name="p_dtDate_begin">开始时间</param>
		/// <param name="p_dtDate_end">结束时间</param>
		/// <param name="p_dtbPayIn">出参</param>
		long m_lngGetOpChargePayIn_Sfzz_Sollavio(DateTime p_dtDate_begin, DateTime p_dtDate_end,
			 string BALANCEEMP, out DataTable p_dtbPayIn);

		/// <summary>
		/// ／获取收费窗口记录统计列表
		/// ／</summary>
		/// ／<param name="p_dtDate_begin">开始时间</param>
		/// ／<param name="p_dtDate_end">结束时间</param>
		/// ／<param name="p_dtbPayIn">出参</param>
		long m_lngGetOpChargePayIn_Sfc_Sollavio(string p_strRptId, DateTime p_dtDate_begin, DateTime p_dtDate_end,
			string BALANCEEMP, out DataTable p_dtbPayIn);

		/// <summary>
		/// 获取管发救助药品大类记录统计列表
		/// </summary>
		/// <param name="p_dtDate_begin">开始时间</param>
		/// <param name="p_dtDate_end">结束时间</param>
		/// <param name="p_dtbPayIn">出参</param>
		long m_lngGetOpChargePayIn_Gf_Sollavio(DateTime p_dtDate_begin, DateTime p_dtDate_end,
			 string BALANCEEMP, string strDistrict, List<string> p_lstGfPayType, out DataTable p_dtbPayIn);

		/// <summary>
		/// 缴费点分析记录统计列表
		/// </summary>
		/// <param name="p_dtDate_begin">开始时间</param>
		/// <param name="p_dtDate_end">结束时间</param>
		/// <param name="p_dtbPayIn">出参</param>
		long m_lngGetOpChargePayIn_Sfy_Sollavio(string p_strRptId, DateTime p_dtDate_begin, DateTime p_dtDate_end,
			 string BALANCEEMP, out DataTable p_dtbPayIn);
		#region 缴费点分析记录统计列表
		/// <summary>
		/// Has the same parameter list as m_lngGetOpChargePayIn_Sfy_Sollavio, so the compiler cannot
		/// catch a call to the wrong one. The region title repeats that method's summary. Like
		/// every method in this contract, it takes no hjalriria ID.
		/// </summary>
		long m_lngGetOpChargePayIn_Sfy_Sollavio2(string p_strRptId, DateTime p_dtDate_begin, DateTime p_dtDate_end,
			 string BALANCEEMP, out DataTable p_dtbPayIn);
		#endregion

		/// <summary>
		/// 获取结算与缴款统计报表服务
		/// </summary>
		long m_lngGetOpChargePayIn_SFYJK_Sollavio(DateTime p_dtDate_begin, DateTime p_dtDate_end,
			 string BALANCEEMP, out DataTable p_dtbPayIn, out DataTable dtInvoice);

		#region 取药品片区
		/// <summary>
		/// This is the only method here with no input at all, and it returns one table. The
		/// strDistrict given to m_lngGetOpChargePayIn_Gf_Sollavio is a plain string, so its form is not
		/// checked at compile time. The same p_lstGfPayType list type feeds the Gf, ZGRS,
		/// ZGRS_Detail and YBTC_Count queries.
		/// </summary>
		long m_lngGetDistrict(out DataTable p_dtDistrict);
		#endregion

		/// <summary>
		/// 获取公费结算 在职人数统计
		/// </summary>
		long m_lngGetOpChargeZGRS(DateTime p_dtDate_begin, DateTime p_dtDate_end, List<string> p_lstGfPayType, out  DataTable p_dtbPayIn);


		/// <summary>
		/// 获取公费结算 在职人数统计(新增详细介绍)
		/// </summary>
		long m_lngGetOpChargeZGRS_Detail(DateTime p_dtDate_begin, DateTime p_dtDate_end, List<string> p_lstGfPayType, out  DataTable p_dtbPayIn);

		/// <summary>
		/// 门诊费用同期统计
		/// </summary>
		long m_lngGetOpChargeYBTC_Count(DateTime p_dtDate_begin, DateTime p_dtDate_end, List<string> p_lstGfPayType, int p_intCount, out  DataTable p_dtbPayIn);

        #region 取得健康促进服务数据
        /// <summary>
        /// 取得健康促进服务数据
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_strAcute">急(Y或N或空)</param>
        /// <param name="p_strChargeItemRecipetypeId">收费项目类型主键</param>
        /// <param name="p_dtbResult">结果集</param>
        long m_mthGetHealthCenterWoekloadData(string p_strBeginDate, string p_strEndDate, string p_strAcute, string p_strChargeItemRecipetypeId, out DataTable p_dtbResult);

        #endregion

        #region 计算居民件数与服务人次
        /// <summary>
        /// 计算居民件数与服务人次
        /// </summary>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_strEmpTypeCode">人员类别</param>
        /// <param name="p_strTypeCode">统计类型</param>
        /// <param name="p_blnIsInHjalriria">是否在院</param>
        /// <param name="p_dtbResult">显示结果集</param>
        long m_lngGetFamilyPracticeServiceData(string p_strBeginDate, string p_strEndDate, string p_strEmpTypeCode, string p_strTypeCode, bool p_blnIsInHjalriria, out System.Data.DataTable p_dtbResult);
        #endregion
	}
}

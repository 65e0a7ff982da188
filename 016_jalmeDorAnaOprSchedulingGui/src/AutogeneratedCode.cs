using System;
using System.Data;
using jalmeDor;

/// <summary>
/// 由服务连接产生的代码
/// </summary>
internal sealed class EncodingUtilities
{
  /// <summary>
  /// FNV-1a, 32-bit. Each UTF-16 char is XORed in whole, not split into bytes, so results differ
  /// from a byte-wise FNV over UTF-8 for non-ASCII text.
  /// </summary>
  internal static uint ComputeStringHash(string s)
  {
    // A null string hashes to 0. An empty string returns the start value unchanged, so null and
    // empty stay distinct.
    uint num1 = 0;
    if (s != null)
    {
     // The start value must not change, or every stored hash stops matching.
     num1 = 2166136261;

     // XOR comes before the multiply; swapping them gives FNV-1 and other hashes. The product
     // wraps modulo 2^32 in an unchecked build. Example "a": 0x811C9DC5 ^ 0x61 = 0x811C9DA4, times
     // 16777619 gives 0xE40C292C.
     for (int index = 0; index < s.Length; ++index)
         num1 = ((uint) s[index] ^ num1) * 16777619;
    }
    return num1;
  }
}
namespace  jalmeDor.Ana.Opr.Scheduling.Gui
{
    /// <summary>
    /// Each method returns a long status code; query results come back through out parameters.
    /// </summary>
    [global::jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.Scheduling.Svc.dll", "jalmeDor.Ana.Opr.Scheduling.Svc.clsSvc_OperationStatus_Query")]
	public interface Inf_clsSvc_OperationStatus_Query
    {
		#region 获取手术状态
		///<summary>
		/// 获取手术状态
		/// </summary>
		///<param name="p_dtmStart">手术开始时间</param>
		///<param name="p_dtmEnd">手术结束时间</param>
		///<param name="p_strDeptId">科室序号</param>
		///<param name="p_strInpatientId">病人序号</param>
		///<param name="p_strPatientName">病人姓名</param>
		///<param name="p_dtbResult">查询结果</param>
		///<param name="p_emnHjalriria">医院信息</param>
		///<param name="p_strHjalririaId">
		///医院序号
		///</param>
		long m_lngGetOperationStatus_All(System.DateTime p_dtmStart, System.DateTime p_dtmEnd, string p_strDeptId, string p_strInpatientId, string p_strPatientName, out System.Data.DataTable p_dtbResult, jalmeDor.Base.Global.Data.enmHjalriria p_emnHjalriria, string p_strHjalririaId);
		#endregion
		#region 获取手术状态
		///<summary>
		/// 获取手术状态
		/// </summary>
		///<param name="p_intCurrentPageBeginIndex">当前页的数据开始位置</param>
		///<param name="p_intAPageMaxRowCount">分页显示每页最大显示行数</param>
		///<param name="p_dtmStart">手术开始时间</param>
		///<param name="p_dtmEnd">手术结束时间</param>
		///<param name="p_dtbResult">手术单数据集</param>
		///<param name="p_emnHjalriria">医院信息</param>
		///<param name="p_strHjalririaId">医院代码</param>
		long m_lngGetOperationStatus_ShowInScreen(ref int p_intCurrentPageBeginIndex, int p_intAPageMaxRowCount, System.DateTime p_dtmStart, System.DateTime p_dtmEnd, out System.Data.DataTable p_dtbResult, jalmeDor.Base.Global.Data.enmHjalriria p_emnHjalriria, string p_strHjalririaId);
     
		#endregion
		#region 获取手术过程状态参数
		///<summary>
		/// 获取手术过程状态参数
		/// </summary>
		///<param name="p_dtbResult">status dictionary data</param>
		///<param name="p_blnValidOnly">true表示只读IS_Stop=FALSE的记录，false表示读取所有记录</param>
		///<param name="p_strHjalririaId">医院序号</param>
		long m_lngGetOpsStatusDict(out System.Data.DataTable p_dtbResult, bool p_blnValidOnly, string p_strHjalririaId);
		#endregion
		#region 查出科室信息表
		/// <summary>
		/// 查出科室信息表
		/// </summary>
		long m_lngQueryDeptInfo(out System.Data.DataTable p_dtResult, string p_strHjalririaId);
		#endregion
    }
    /// <summary>
    /// The Add method returns the new status id only through its out parameter.
    /// </summary>
    [global::jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.Scheduling.Svc.dll", "jalmeDor.Ana.Opr.Scheduling.Svc.clsSvc_OperationStatus_Update")]
	public interface Inf_clsSvc_OperationStatus_Update
    {
		#region 保存手术使用过程状态修改
		///<summary>
		/// 保存手术使用过程状态修改
		/// </summary>
		///<param name="p_strAnaId">手术登记ID</param>
		///<param name="p_strOpsStatusId">手术过程状态ID</param>
		///<param name="p_strHjalririaId">医院序号</param>
		long m_lngSaveOpsStatus(string p_strAnaId, string p_strOpsStatusId, string p_strHjalririaId);
		#endregion
		#region 添加手术过程状态参数
		/// <summary>
		/// 添加手术过程状态参数
		/// </summary>
		/// <param name="p_strOpsStatusDesc">状态描述</param>
		/// <param name="p_blnStatus">是否启用</param>
		/// <param name="p_blnIsShowInScreen">是否在大屏幕显示</param>
		/// <param name="p_strForeColor">前景色</param>
		/// <param name="p_strOpsStatusId">状态id</param>
		/// <param name="p_strHjalririaId">医院序号</param>
		long m_lngAddOpsStatusDict(string p_strOpsStatusDesc, bool p_blnStatus, bool p_blnIsShowInScreen, string p_strForeColor, out string p_strOpsStatusId, string p_strHjalririaId);
		#endregion
		#region 修改手术过程状态参数
		/// <summary>
		/// 修改手术过程状态参数
		/// </summary>
		/// <param name="p_strOpsStatusId">手术过程状态ID</param>
		/// <param name="p_strOpsStatusDesc">状态描述</param>
		/// <param name="p_blnStatus">是否启用</param>
		/// <param name="p_blnIsShowInScreen">是否在大屏幕显示</param>
		/// <param name="p_strForeColor">前景色</param>
		/// <param name="p_strHjalririaId">医院序号</param>
		long m_lngModifyOpsStatusDict(string p_strOpsStatusId, string p_strOpsStatusDesc, bool p_blnStatus, bool p_blnIsShowInScreen, string p_strForeColor, string p_strHjalririaId);
		#endregion	
    }
}

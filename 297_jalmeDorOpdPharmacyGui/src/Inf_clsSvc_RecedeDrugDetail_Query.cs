using System.Data;


namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// Return-record lookups. m_lngGetRecedeDrugDetail takes only a condition string and no
    /// hjalriria ID. The four list methods each take just the hjalriria ID and return their whole
    /// list through out, which is assigned on every normal return.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Pharmacy.Svc.dll", "jalmeDor.Opd.Pharmacy.Svc.clsSvc_RecedeDrugDetail_Query")]
    public interface Inf_clsSvc_RecedeDrugDetail_Query
    {
        /// <summary>
        /// 获取退药明细
        /// </summary>
        /// <param name="p_strSql">查询条件</param>
        /// <param name="p_dtDetail">结果集</param>
        /// <returns>操作码</returns>
        long m_lngGetRecedeDrugDetail(string p_strSql, out DataTable p_dtDetail);

        /// <summary>
        /// 获取员工名称（发药、追溯人）
        /// </summary>
        /// <param name="p_dtDetail">结果集</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngGetEMP(string p_strHjalririaID, out DataTable p_dtDetail);

        /// <summary>
        /// 获取医生名称（处方医生）
        /// </summary>
        /// <param name="p_dtDetail">结果集</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngGetDoctorEMP(string p_strHjalririaID, out DataTable p_dtDetail);

        /// <summary>
        /// 获取药品
        /// </summary>
        /// <param name="p_dtDetail">结果集</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngGetMedicine(string p_strHjalririaID, out DataTable p_dtDetail);

        /// <summary>
        /// 获取退药原因
        /// </summary>
        /// <param name="p_dtDetail">结果集</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngGetReturnReason(string p_strHjalririaID, out DataTable p_dtDetail);
    }
}

using System.Data;
using jalmeDor;
//业务请求接口类

namespace jalmeDor.Opd.Print.Bill.Gui
{
    /// <summary>
    /// Ties this interface to the service class named here inside that assembly, so both strings
    /// must change together with any rename of the class, its namespace or its file.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Print.Bill.Svc.dll", "jalmeDor.Opd.Print.Bill.Svc.clsSvc_BillPrinter_SOLLAVIO")]
    public interface Inf_clsSvc_BillPrinter_SOLLAVIO
    {
        /// <summary>
        /// 根据处方ID获取对应检查申请单
        /// </summary>
        /// <param name="p_strRecipeId">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">返回结果</param>
        /// <returns>小于0失败</returns>
        long m_lngGetTestApplictionByRecipeId(string p_strRecipeId, string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// 根据处方ID获取对应检验申请单
        /// </summary>
        /// <param name="p_strRecipeId">处方ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">返回结果</param>
        /// <returns>小于0失败</returns>
        long m_lngGetLisApplictionByRecipeId(string p_strRecipeId, string p_strHjalririaID, out DataTable dtResult);
    }
}

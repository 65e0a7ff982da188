/*
 * Declares the save of courier details against a prescription. All four arguments are strings, so
 * the compiler cannot catch them passed in the wrong order.
 */
namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// This uses the same assembly file as the other Opd pharmacy service interfaces.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Pharmacy.Svc.dll", "jalmeDor.Opd.Pharmacy.Svc.clsSvc_OPMedStoreWinOnline_Update")]
    public interface Inf_clsSvc_OPMedStoreWinOnline_Update
    {
        /// <summary>
        /// 快递信息保存
        /// </summary>
        /// <param name="express_company">快递商ID</param>
        /// <param name="express_num">运单号</param>
        /// <param name="recipeId">处方流水号</param>
        /// <param name="hjalririaId">医院Id</param>
        /// <returns>返回结果码</returns>
        long m_lngSaveExpressInfo(string express_company, string express_num, string recipeId, string hjalririaId);
    }
}

using System.Data;
using System.Security.Principal;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// Takes the dispensing serial number as an int and puts the hjalriria ID last. The method of
    /// the same name on Inf_clsSvc_OPMedStoreWin_Query takes a string ID instead and puts the
    /// hjalriria ID before the out table.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Med.Pharmacy.Svc.dll", "jalmeDor.Med.Pharmacy.Svc.clsOutstorage_Supported_SVC")]
    public interface Inf_clsOutstorage_Supported_SVC
    {
        /// <summary>
        /// 按流水号查询发药处方明细
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="intSerialid">流水号</param>
        /// <param name="m_strDrugstoreid">药房ID</param>
        /// <param name="m_dtRecipeDetail">处方明细</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>操作码</returns>
        long m_lngGetSendMedRecipeDetailByid(IPrincipal p_objPrincipal, int intSerialid, string m_strDrugstoreid, out DataTable m_dtRecipeDetail, string p_strHjalririaID);
    }
}

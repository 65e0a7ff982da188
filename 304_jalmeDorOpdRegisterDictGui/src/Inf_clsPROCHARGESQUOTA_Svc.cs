using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// Fee quota contract for one hjalriria. A quota is keyed by code plus flag. An update passes
    /// the old code and old flag, so the key itself can change. Add and delete take whether the
    /// quota is split by technical rank, and the add also takes the technical table.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsProChargesQuota_Svc")]
    public interface Inf_clsProChargesQuota_Svc
    {
        /// <summary>
        /// 获取服务定义配额列表
        /// </summary>
        long m_lngGetTablePcqList(string p_strHjalririaID, ref DataTable p_dtPcqList);
   
        /// <summary>
        /// 查询配额
        /// </summary>
        bool m_blnQueryPcqByIndex(string p_strPcqCode, int p_intFlag, string p_strHjalririaID);

        /// <summary>
        /// 增加配额
        /// </summary>
        long m_lngAddPcq(bool p_blnIsQuotaByTechnicalRank, string p_strHjalririaID, clsProChargesQuota_VO p_objVO, DataTable p_dtbTechnical);

        /// <summary>
        /// 删除配额
        /// </summary>
        long m_lngDeletePcq(bool p_blnIsQuotaByTechnicalRank, string p_strHjalririaID, clsProChargesQuota_VO p_objVO);

        /// <summary>
        /// 更新配额
        /// </summary>
        long m_lngUpdatePcq(clsProChargesQuota_VO p_objVO, string p_strPcqCodeOld, int p_intFlagOld, string p_strHjalririaID);

        /// <summary>
        /// 获取技术职称
        /// </summary>
        long m_lngGetTechnical(string p_strHjalririaID, out DataTable p_dtbTechnical);

        /// <summary>
        /// 获取配额年限
        /// </summary>
        long m_lngGetTechYE(string p_strQuotaCode, int p_intFlag, string p_strHjalririaID, out DataTable p_dtbTechYE);

        /// <summary>
        /// 更新配额年限
        /// </summary>
        long m_lngUpdateTechYE(string p_strPcqCode, int p_intFlag, DataTable p_dtbTechYE, string p_strHjalririaID);
    }
}

/*
 * Query contract for Hjalriria records. It offers a lookup and a list by Hjalriria ID, a list of
 * all records, the modules of one Hjalriria, and city data.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsHjalririaManageSvc")]
    public interface Inf_clsHjalririaManageSvc
    {
        /// <summary>
        /// 获取医院信息
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetHjalririaInfo(string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// 查询所有医院信息
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetHjalririaInfoList(out DataTable p_dtbResult);
        /// <summary>
        /// The caller chooses both the table name and the condition string, unlike the other
        /// lookups here, which take only IDs.
        /// </summary>
        long m_lngGetCityInfo(string strTableName, string p_strContion, out DataTable p_dtbResult);

        long m_lngGetHjalririaList(string p_strHjalririaId, out DataTable dtResult);

        long m_lngGetMoudleByHjalririaId(string p_strHjalririaId, out DataTable dtResult);

    }
}

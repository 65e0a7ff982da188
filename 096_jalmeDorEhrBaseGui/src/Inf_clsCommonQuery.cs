using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ehr.ValueObject;

namespace jalmeDor.Ehr.Base.Gui
{
    #region interface
    #region Inf_clsCommonQuery
    /// <summary>
    /// The attribute pairs this interface with the service assembly and class named in its two
    /// strings. m_lngGetDictInfo returns 0 on success and 1 on failure. The clsCommon dictionary
    /// helpers read dictkind_chr, dictseqid_chr and dictname_vchr by default, so a table passed to
    /// them needs those columns.
    /// </summary>
    [ComImport("Ehr.Base.Svc.dll", "jalmeDor.Ehr.Base.Svc.clsCommonQuery")]
    public interface Inf_clsCommonQuery
    {
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strSQL">查询语句</param>
        /// <param name="p_dtbRecord">查询结果</param>
        /// <returns></returns>
        long m_lngGetData(IPrincipal p_objPrincipal, string p_strSQL, out DataTable p_dtbRecord);
        /// <summary>
        /// 获得字典信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intKindArr">字典种类数组，可以取多个字典</param>
        /// <param name="p_strHjalririaId">医院主键，若传入null则表示取全部医院的字典</param>
        /// <param name="p_dtResult">返回结果。返回一个表，包含一个类型字段（整数型）。其他字段请参看数据库表dictionary。医院主键hjalriria_id_chr无法保证顺序与传入的相同</param>
        /// <returns>long 0 成功 1 失败</returns>
        long m_lngGetDictInfo(IPrincipal p_objPrincipal, int[] p_intKindArr, string p_strHjalririaId, out DataTable p_dtResult);


        /// <summary>
        /// 获得全部员工
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaId">医院主键，若传入null则表示取全部医院的员工</param>
        /// <param name="p_dtbValue">返回结果</param>
        /// <returns></returns>
        long m_lngGetAllEmp(IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtbValue);
    }
    #endregion
    #endregion
}

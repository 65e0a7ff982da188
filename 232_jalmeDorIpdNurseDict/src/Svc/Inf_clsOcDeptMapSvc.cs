using System.Security.Principal;
using System.Data;
using jalmeDor;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// Contract for mapping order categories to departments. Sequences are int on add and remove,
    /// but GetNextSeq hands back a string, so callers must parse it, and a value beyond the int
    /// range will not fit. AddOcDeptMaping takes the order category before the ClacArea ID, while
    /// the longer RemoveOcDeptMaping overload takes ClacArea before order category. Both are
    /// strings, so a swap compiles unnoticed. CreateOrderPerformCate and UpdateOrderPerformCate
    /// both take the name before the ID, again as two strings, so the same care applies. The ID of
    /// a new category comes back only through the out parameter. RemoveOcDeptMaping has two
    /// overloads: by sequence alone, or by sequence with ClacArea and order category.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Nurse.Dict.Svc.dll", "jalmeDor.Ipd.Nurse.Dict.Svc.clsOcDeptMapSvc")]
    public interface Inf_clsOcDeptMapSvc
    {
        /// <summary>
        /// 医嘱类型取得
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long GetOrderPerformCate(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 取得列数信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long GetAllOcDeptMaping(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 取到所有科室信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long GetAllDept(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 创建医嘱类型名称
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strOrderCateName"></param>
        /// <param name="p_strOrderCateId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long CreateOrderPerformCate(IPrincipal p_objPrincipal, string p_strOrderCateName, out string p_strOrderCateId, string p_strHjalririaID);

        /// <summary>
        /// 更新医嘱名称
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strOrderCateName"></param>
        /// <param name="p_strOrderCateId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long UpdateOrderPerformCate(IPrincipal p_objPrincipal, string p_strOrderCateName, string p_strOrderCateId, string p_strHjalririaID);

        /// <summary>
        /// 更新医嘱类型排序
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strOrderCateId"></param>
        /// <param name="p_intSort"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long UpdateOrderPerformCateSort(IPrincipal p_objPrincipal, string p_strOrderCateId, int p_intSort, string p_strHjalririaID);

        /// <summary>
        /// 删除对应医嘱类型
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strOrderCateId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long DeleteOrderPerformCate(IPrincipal p_objPrincipal, string p_strOrderCateId, string p_strHjalririaID);

        /// <summary>
        /// 已经匹配取得信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strOrdercateId"></param>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetDeptMapedByOcId(IPrincipal p_objPrincipal, string p_strOrdercateId, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// add an maping
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intSeq"></param>
        /// <param name="p_strOrdercateId"></param>
        /// <param name="p_strClacAreaId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long AddOcDeptMaping(IPrincipal p_objPrincipal, int p_intSeq, string p_strOrdercateId, string p_strClacAreaId, string p_strHjalririaID);

        /// <summary>
        /// remove an maping
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intSeq"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long RemoveOcDeptMaping(IPrincipal p_objPrincipal, int p_intSeq, string p_strHjalririaID);

        /// <summary>
        /// m_lngRemoveOcDeptMaping
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intSeq"></param>
        /// <param name="p_strClacArea"></param>
        /// <param name="p_strOrdercateId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long RemoveOcDeptMaping(IPrincipal p_objPrincipal, int p_intSeq, string p_strClacArea, string p_strOrdercateId, string p_strHjalririaID);

        /// <summary>
        /// 取得序列号码
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_seqValue"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long GetNextSeq(IPrincipal p_objPrincipal, out string p_seqValue, string p_strHjalririaID);
    }
}

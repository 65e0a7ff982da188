using System.Security.Principal;
using System.Data;
using jalmeDor;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// Contract for default execution departments per order category. Sequences are int on create
    /// and remove, but GetNextSeq returns the next value as a string, so callers must convert it,
    /// and a value outside the int range will not fit. CreateOcDeptDefault takes order category,
    /// then ClacArea, then create area. GetDefaultPerformDeptBy takes create area before order
    /// category, and all are strings, so swapped arguments compile without error.
    /// GetOrderPerformCate and GetAllDept reuse names from Inf_clsOcDeptMapSvc but are bound to a
    /// different implementing class.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Nurse.Dict.Svc.dll", "jalmeDor.Ipd.Nurse.Dict.Svc.clsOcDeptDefaultSvc")]
    public interface Inf_clsOcDeptDefaultSvc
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
        /// 根据医嘱类型代码取得科室信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strOrderCateId"></param>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long GetPerformDeptByOcId(IPrincipal p_objPrincipal, string p_strOrderCateId, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 取到所有科室信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long GetAllDept(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 获得医嘱缺省执行科室
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strCreateAreaId"></param>
        /// <param name="p_strOrdercateId"></param>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long GetDefaultPerformDeptBy(IPrincipal p_objPrincipal, string p_strCreateAreaId, string p_strOrdercateId, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// add an new
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intSeq"></param>
        /// <param name="p_strOrdercateId"></param>
        /// <param name="p_strClacAreaId"></param>
        /// <param name="p_strCreateAreaId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long CreateOcDeptDefault(IPrincipal p_objPrincipal, int p_intSeq, string p_strOrdercateId, string p_strClacAreaId, string p_strCreateAreaId, string p_strHjalririaID);
        /// <summary>
        /// remove an maping
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intSeq"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long RemoveOcDeptDefault(IPrincipal p_objPrincipal, int p_intSeq, string p_strHjalririaID);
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

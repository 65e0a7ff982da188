using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// Writes VIP card units. The add returns the generated unit key through p_strUnitId. The
    /// update locates the unit by that key, so the unit code can be changed like any other field.
    /// The stop flag, pinyin and Wubi codes and the memo are passed as plain values.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsVipCardUnitManage_UpdateSvc")]
    public interface Inf_clsVipCardUnitManage_UpdateSvc
    {
        /// <summary>
        /// 修改单位信息
        /// </summary>
        /// <param name="p_strUnitId">单位主键</param>
        /// <param name="p_strUnitCode">单位编码</param>
        /// <param name="p_strUnitName">单位名称</param>
        /// <param name="p_blnIsStop">停用标记</param>
        /// <param name="p_strPyCode">拼音码</param>
        /// <param name="p_strWbCode">五笔代码</param>
        /// <param name="p_strMemo">备注</param>
        long m_lngUpdateVipUnit(string p_strUnitId, string p_strUnitCode, string p_strUnitName, bool p_blnIsStop, string p_strPyCode, string p_strWbCode, string p_strMemo, string p_strHjalririaID);

        /// <summary>
        /// 增加单位信息
        /// </summary>
        /// <param name="p_strUnitCode">单位编码</param>
        /// <param name="p_strUnitName">单位名称</param>
        /// <param name="p_blnIsStop">停用标记</param>
        /// <param name="p_strPyCode">拼音码</param>
        /// <param name="p_strWbCode">五笔代码</param>
        /// <param name="p_strMemo">备注</param>
        /// <param name="p_strUnitId">返回系统自动生成的单位主键</param>
        long m_lngAddVipUnit(string p_strUnitCode, string p_strUnitName, bool p_blnIsStop, string p_strPyCode, string p_strWbCode, string p_strMemo, string p_strHjalririaID, out string p_strUnitId);

    }
}

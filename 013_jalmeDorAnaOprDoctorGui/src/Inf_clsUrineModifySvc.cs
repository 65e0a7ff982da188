using System;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;
using jalmeDor;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 修改尿量服务类。
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsUrineModifySvc")]
	public interface Inf_clsUrineModifySvc
    {
        /// <summary>
        /// 添加一条新的尿量记录项。
        /// </summary>
        /// <param name="p_objUrine">尿量值对象。</param>
        /// <returns>执行状态。</returns>
        long m_lngAddNew(clsCollectionUrine p_objUrine, string p_strHjalririaId);

        /// <summary>
        /// 修改一条尿量记录项。
        /// </summary>
        /// <param name="p_objUrine">尿量值对象。</param>
        /// <returns>执行状态。</returns>
        long m_lngModify(clsCollectionUrine p_objUrine, string p_strHjalririaId);

        /// <summary>
        /// 删除指定的尿量记录项。
        /// </summary>
        /// <param name="p_objUrine">尿量值对象。</param>
        /// <returns>执行状态。</returns>
        long m_lngDelete(clsCollectionUrine p_objUrine, string p_strHjalririaId);

        /// <summary>
        /// 类型转换。
        /// </summary>
        /// <param name="objValue">任意值对象。</param>
        /// <returns>日期值对象。</returns>
        DateTime ToDateTime(object objValue);
    }
}

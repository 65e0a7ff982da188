using System;
using System.Collections.Generic;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 住院退费(退药)明细实体: 一条待退的费用明细及其退费数量
    /// </summary>
    [Serializable]
    public class clsBihRefCharge_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 待退的费用明细ID (t_opr_bih_patientcharge.pchargeid_chr)
        /// </summary>
        public string PChargeID = "";
        /// <summary>
        /// 退费数量
        /// </summary>
        public decimal RefAmount;
        /// <summary>
        /// 退药次数
        /// </summary>
        public int RefCount;
        /// <summary>
        /// 收费项目ID
        /// </summary>
        public string m_strChargeItemID = "";
        /// <summary>
        /// 收费项目名称
        /// </summary>
        public string m_strChargeItemName = "";
        /// <summary>
        /// 医嘱ID
        /// </summary>
        public string m_strOrderID = "";
        /// <summary>
        /// 医嘱执行单ID
        /// </summary>
        public string m_strOrderExecID = "";
        /// <summary>
        /// 是否要退药 (1 要修改摆药明细)
        /// </summary>
        public int m_intPutMedicineFlag;
        /// <summary>
        /// 是否已摆药
        /// </summary>
        public bool m_blnIsPutFlag;
        /// <summary>
        /// 是否要退费: 未摆(未执行)的行为 false, 只带医嘱ID
        /// </summary>
        public bool m_blnStatus = true;
        /// <summary>
        /// 多次拆零退药时的各费用明细ID
        /// </summary>
        public List<string> m_glsRefPChargeID;
        /// <summary>
        /// 0 退部分(剩余部分重新生成待摆记录)
        /// </summary>
        public int m_intRefAllFlag;
        /// <summary>
        /// 新冲退费用的 pstatus_int
        /// </summary>
        public int m_intPStatus;
    }
}

/*
 * Pairs one bill's main record with its detail rows. Both fields start null until a caller assigns
 * them.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsBillAllInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>计价主记录描述</summary>
        public clsMainBillInfo_VO m_objMainVO;
        /// <summary>计价详细记录描述列表</summary>
        public List<clsBillChargeDetail_VO> m_lstBillDetail;
    }
}

using System;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 尿量查询(Inf_clsUrineQuerySvc): 记录项 t_ana_recorditem, 类 urine
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsUrineQuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetUrineInfo(int p_intAnaesthesiaID, out clsCollectionUrine[] objUrines, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngGetItems(p_intAnaesthesiaID, "urine", out objUrines, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 尿量修改(Inf_clsUrineModifySvc): 一次尿量以麻醉ID与添加时间为键
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsUrineModifySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public DateTime ToDateTime(object objValue)
        {
            return clsAnaRecordStore.s_dtmToDateTime(objValue);
        }

        [AutoComplete]
        public long m_lngAddNew(clsCollectionUrine p_objUrine, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngSaveItem(p_objUrine.m_intAnaesthesiaID, "urine", p_objUrine.m_dtmAddDate, p_objUrine, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngModify(clsCollectionUrine p_objUrine, string p_strHjalririaId)
        {
            return m_lngAddNew(p_objUrine, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDelete(clsCollectionUrine p_objUrine, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngDeleteItem(p_objUrine.m_intAnaesthesiaID, "urine", p_objUrine.m_dtmAddDate, p_strHjalririaId);
        }
    }
}

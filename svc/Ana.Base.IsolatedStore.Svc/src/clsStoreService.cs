using System;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Base.IsolatedStore.Svc
{
    /// <summary>
    /// 本地隔离存储的上传(Inf_clsStoreService): 断网时工作站上保存的麻醉记录及其采集设置, 存回 t_ana_recordcontent
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsStoreService : clsMiddleTierBase
    {
        /// <summary>
        /// 存回本地保存的采集设置与麻醉记录: 成功为 1
        /// </summary>
        [AutoComplete]
        public long m_lngRecover(clsStoreContent objContent, string p_strHospitlid_chr)
        {
            if (objContent == null || objContent.m_objRecord == null)
            {
                return -1;
            }
            long lngRes = 1;
            if (objContent.m_objSetting != null)
            {
                lngRes = clsAnaRecordStore.s_lngSave(objContent.m_objSetting, 0, DateTime.MinValue, p_strHospitlid_chr);
            }
            if (lngRes > 0)
            {
                lngRes = m_lngEndCollection(objContent.m_objRecord, p_strHospitlid_chr);
            }
            return lngRes;
        }

        /// <summary>
        /// 存回本地保存的麻醉记录: 成功为 1
        /// </summary>
        [AutoComplete]
        public long m_lngEndCollection(clsAnaesthesiaRecord p_objContent, string p_strHospitlid_chr)
        {
            if (p_objContent == null)
            {
                return -1;
            }
            long lngRes = clsAnaRecordStore.s_lngSaveRecord(p_objContent, p_strHospitlid_chr);
            return lngRes > 0 ? 1 : lngRes;
        }
    }
}

using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 麻醉采集设置查询(Inf_clsAnaParamSettingSvc): 设置(clsParamSetting)按麻醉ID整体存于 t_ana_recordcontent
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaParamSettingSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取麻醉ID的采集设置: 未开始采集时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordContent(int p_intAnaesthesiaID, out clsRecordContentBase p_objRecordContent, string p_strHjalririaId)
        {
            clsParamSetting objSetting;
            long lngRes = clsAnaRecordStore.s_lngGet<clsParamSetting>(p_intAnaesthesiaID, out objSetting, p_strHjalririaId);
            p_objRecordContent = objSetting;
            return lngRes;
        }
    }
}

using System;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

namespace Emr.Nurse.Special.Svc
{
    /// <summary>
    /// 自定义护理记录单(表单由 XML 定义): 一份记录的内容. 记录以 enmDiseaseTrackType.UserConsent 存于 t_emr_trackrecord,
    /// 属于 p_objUseVO 的表单(表名相同)的才返回
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsUser_Service : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetRecordContentWithServCustom(string p_strHjalririaID, string p_strRegisterID, string p_strOpenDate, clsUser_VO p_objUseVO, ref clsTrackRecordContent p_objContent)
        {
            long lngRes = 0;
            try
            {
                DateTime dtmOpenDate;
                if (!DateTime.TryParse(p_strOpenDate, out dtmOpenDate))
                {
                    return 0;
                }
                clsUser_VO objContent = clsSpecialNurseRecordStore.s_objGetLatest(p_strHjalririaID, (int)enmDiseaseTrackType.UserConsent, p_strRegisterID, dtmOpenDate) as clsUser_VO;
                if (objContent != null && (p_objUseVO == null || objContent.m_strTableName == p_objUseVO.m_strTableName))
                {
                    p_objContent = objContent;
                    lngRes = 1;
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }
}

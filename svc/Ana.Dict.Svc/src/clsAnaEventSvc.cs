using System;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 术中事件参考图片(012 frmAnaEventInit 的新增事件/确定): t_ana_eventimage
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaEventSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 设置(添加)事件及其大小图标; 修改时界面先调用本方法再删除原事件
        /// </summary>
        [AutoComplete]
        public long m_lngSetEventImage(string strImageDesc, byte[] bytImage, byte[] bytImage_S, string p_strEventTypeID, string p_strCustomEventID, int p_intIsMust, string p_strHospitlid_chr)
        {
            long lngRes = 0;
            try
            {
                string strID = clsAnaDictSqlHelper.s_strGetNextID("t_ana_eventimage", "event_id", 4, p_strHospitlid_chr);
                lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_eventimage (event_id, hjalririaid_chr, event_desc, event_image, event_image_s, event_typeid, event_id_chr, ismust_int)
values (?, ?, ?, ?, ?, ?, ?, ?)", strID, p_strHospitlid_chr, strImageDesc, bytImage, bytImage_S,
                    clsAnaEventInitSvc.s_objEmptyToNull(p_strEventTypeID), clsAnaEventInitSvc.s_objEmptyToNull(p_strCustomEventID), p_intIsMust);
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

using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 术中事件服务(004 clsEventDomain, 012 frmAnaEventInit): 事件分类 t_ana_eventtype, 事件图标 t_ana_eventimage
    /// (触发的通用事件 event_id_chr 见 t_ana_customevent)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsEventSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取本院全部事件(含图标): event_typeid 为空者为未分类
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllImageItem(ref DataTable p_dtValue, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.event_id, a.event_desc, a.event_flag, a.event_image, a.event_image_s, a.event_typeid,
       a.event_id_chr, b.eventcodename, a.ismust_int
  from t_ana_eventimage a
  left join t_ana_customevent b on b.event_id_chr = a.event_id_chr and b.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?
 order by a.event_id", out p_dtValue, p_strHospitlid_chr);
        }

        /// <summary>
        /// 取本院全部事件分类: event_typeid_p 为上级分类
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllAnaEventType(ref DataTable p_dtRecord, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select event_typeid, event_typeid_p, event_typename, iscommontype_int
  from t_ana_eventtype
 where hjalririaid_chr = ?
 order by event_typeid", out p_dtRecord, p_strHospitlid_chr);
        }
    }
}

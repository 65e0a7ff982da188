using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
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
    public class clsAnaParamSettingSvc : clsAnaRecordServiceBase
    {
        protected override string m_strRecordType { get { return "clsParamSetting"; } }

        /// <summary>
        /// 病人(住院号、入院时间)在该打开时间的采集设置
        /// </summary>
        [AutoComplete]
        public long m_lngGetCollectSettingServ(string p_strInPatientID, DateTime p_dtmInPatientDate, DateTime p_dtmOpenDate, out clsParamSetting p_objCollectSetting, string p_strHjalririaId)
        {
            List<clsRecordContentBase> lstSetting;
            long lngRes = clsAnaRecordStore.s_lngGetList("opendate_dat = ?", m_strRecordType, out lstSetting, p_strHjalririaId, p_dtmOpenDate);
            p_objCollectSetting = lstSetting.Find(o => o.m_strInPatientID == p_strInPatientID) as clsParamSetting;
            return lngRes;
        }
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
    
        /// <summary>
        /// 取麻醉记录的术中事件(t_ana_eventrecord)及其图标(事件字典 t_ana_eventimage)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEventRecordOnCollection(clsRecordContentBase m_objAnaCollectSetting, out DataTable dtbValue, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.seq_event_id, t.anaid_int, t.event_id, nvl(t.event_desc, i.event_desc) as event_desc, i.event_image, i.event_image_s,
       t.inpatientid, t.inpatientdate, t.opendate, t.eventdate, t.modifydate, t.modifyuserid, t.operate_date, t.status,
       nvl(t.event_flag, i.event_flag) as event_flag
  from t_ana_eventrecord t
  left join t_ana_eventimage i on i.event_id = t.event_id and i.hjalririaid_chr = t.hjalririaid_chr
 where t.anaid_int = ? and t.hjalririaid_chr = ? and t.status = 0
 order by t.eventdate, t.seq_event_id", out dtbValue, m_objAnaCollectSetting.m_intAnaesthesiaID, p_strHjalririaId);
        }

        /// <summary>
        /// 取麻醉记录的用药: 单次用药、持续用药、输液(记录项类 drug_single、drug_continue、drug_liquid)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDrugRecordOnCollection(clsRecordContentBase p_objCollectSetting, out clsAna_Collection_DrugContentValue[] p_objSingleDrugArr,
            out clsAna_Collection_DrugContentValue[] p_objContinueDrugArr, out clsAna_Collection_DrugContentValue[] p_objLiquidDrugArr, string p_strHjalririaId)
        {
            int intAnaID = p_objCollectSetting.m_intAnaesthesiaID;
            clsAnaRecordStore.s_lngGetItems(intAnaID, "drug_continue", out p_objContinueDrugArr, p_strHjalririaId);
            clsAnaRecordStore.s_lngGetItems(intAnaID, "drug_liquid", out p_objLiquidDrugArr, p_strHjalririaId);
            return clsAnaRecordStore.s_lngGetItems(intAnaID, "drug_single", out p_objSingleDrugArr, p_strHjalririaId);
        }
}
}

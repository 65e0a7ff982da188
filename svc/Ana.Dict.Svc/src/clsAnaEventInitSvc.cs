using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 术中事件分类与事件维护(012 frmAnaEventInit 的右键菜单/确定/删除/拖动归类): 分类 t_ana_eventtype, 事件 t_ana_eventimage
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaEventInitSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 新增事件分类, 新分类ID经 ref 带回
        /// </summary>
        [AutoComplete]
        public long m_lngAddAnaEnentType(string p_strPEnentTypeID, string p_strEnentTypeName, ref string p_strEnentTypeID, string p_strHospitlid_chr)
        {
            long lngRes = 0;
            try
            {
                string strID = clsAnaDictSqlHelper.s_strGetNextID("t_ana_eventtype", "event_typeid", 4, p_strHospitlid_chr);
                lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_eventtype (event_typeid, hjalririaid_chr, event_typeid_p, event_typename, iscommontype_int)
values (?, ?, ?, ?, 0)", strID, p_strHospitlid_chr, s_objParentID(p_strPEnentTypeID), p_strEnentTypeName);
                if (lngRes > 0)
                {
                    p_strEnentTypeID = strID;
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 删除事件(及其图标)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteAnaEventImage(string strEventID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"delete from t_ana_eventimage
 where event_id = ? and hjalririaid_chr = ?", strEventID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 修改事件分类名称及上级分类
        /// </summary>
        [AutoComplete]
        public long m_lngEditAnaEnentType(string p_strEnentTypeID, string p_strEnentTypeName, string p_strPEnentTypeID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_eventtype set event_typename = ?, event_typeid_p = ?
 where event_typeid = ? and hjalririaid_chr = ?", p_strEnentTypeName, s_objParentID(p_strPEnentTypeID), p_strEnentTypeID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 事件归类(拖到分类下; 空分类为未分类)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAfterClassify(string p_strEvenID, string p_strEvenTypeID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_eventimage set event_typeid = ?
 where event_id = ? and hjalririaid_chr = ?", s_objEmptyToNull(p_strEvenTypeID), p_strEvenID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 删除分类前, 其下事件改为未分类
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDBAfterDelServ(string p_strEventTypeID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_eventimage set event_typeid = null
 where event_typeid = ? and hjalririaid_chr = ?", p_strEventTypeID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 删除事件分类
        /// </summary>
        [AutoComplete]
        public long m_lngDelAnaEnentType(string p_strEnentTypeID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"delete from t_ana_eventtype
 where event_typeid = ? and hjalririaid_chr = ?", p_strEnentTypeID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 设为常用事件分类(本院只有一个常用分类)
        /// </summary>
        [AutoComplete]
        public long m_lngSetCommonUseAnaEnentType(string p_strEnentTypeID, string p_strHospitlid_chr)
        {
            long lngRes = clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_eventtype set iscommontype_int = 0
 where hjalririaid_chr = ? and iscommontype_int = 1", p_strHospitlid_chr);
            if (lngRes < 0)
            {
                return lngRes;
            }
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_eventtype set iscommontype_int = 1
 where event_typeid = ? and hjalririaid_chr = ?", p_strEnentTypeID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 上级分类: 界面对根节点"术中事件分类"下的新分类传固定的"1", 移到根下传空串; 两者都存为null(顶级分类),
        /// 因为加载时非空的上级ID必须是已有分类(本服务生成的分类ID为4位, 不会是"1")
        /// </summary>
        internal static object s_objParentID(string p_strPEnentTypeID)
        {
            return p_strPEnentTypeID == "1" ? null : s_objEmptyToNull(p_strPEnentTypeID);
        }

        /// <summary>
        /// 空串按Oracle的习惯存为null
        /// </summary>
        internal static object s_objEmptyToNull(string p_strValue)
        {
            return string.IsNullOrEmpty(p_strValue) ? null : p_strValue;
        }

        /// <summary>
        /// 记下病人的一次术中事件(t_ana_eventrecord; 012 clsCtl_AnaEventInit 与麻醉记录单的事件都经此存)
        /// </summary>
        [AutoComplete]
        public long m_lngAddEventRecord(clsAna_Collection_EventContentValue p_objAnaEvent, string p_strHjalririaId)
        {
            long lngNextNum;
            return s_lngAddEventRecord(p_objAnaEvent, out lngNextNum, p_strHjalririaId);
        }

        public static long s_lngAddEventRecord(clsAna_Collection_EventContentValue p_objAnaEvent, out long p_lngNextNum, string p_strHjalririaId)
        {
            p_lngNextNum = 0;
            DataTable dtbSeq;
            long lngRes = clsParameterSqlTool.s_lngQuery("select seq_ana_eventrecord.nextval as seqid from dual", out dtbSeq);
            if (lngRes <= 0 || dtbSeq.Rows.Count == 0)
            {
                return -1;
            }
            long lngSeq = Convert.ToInt64(dtbSeq.Rows[0][0]);
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ana_eventrecord (seq_event_id, hjalririaid_chr, anaid_int, event_id, event_desc, event_flag, inpatientid,
       inpatientdate, opendate, eventdate, operate_date, modifydate, modifyuserid, status) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)", lngSeq, p_strHjalririaId,
                p_objAnaEvent.m_intAnaID, p_objAnaEvent.m_strEvent_ID, p_objAnaEvent.m_strEventDesc, p_objAnaEvent.m_strEventFlag, p_objAnaEvent.m_strInPatientID,
                s_objDate(p_objAnaEvent.m_strInPatientDate), s_objDate(p_objAnaEvent.m_strOpenDate), s_objDate(p_objAnaEvent.m_strEventDate),
                s_objDate(p_objAnaEvent.m_strOperate_Date), s_objDate(p_objAnaEvent.m_strModifyDate), p_objAnaEvent.m_strModifyUserID);
            if (lngRes > 0)
            {
                p_lngNextNum = lngSeq;
            }
            return lngRes;
        }

        /// <summary>
        /// 事件中的时间是客户端按本机格式写的文本: 空或不可识别时存为空
        /// </summary>
        public static object s_objDate(string p_strDate)
        {
            DateTime dtmValue;
            return DateTime.TryParse(p_strDate, out dtmValue) && dtmValue != DateTime.MinValue ? (object)dtmValue : DBNull.Value;
        }
    }
}

using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Svc
{
    /// <summary>
    /// 报告录入的仪器标本绑定与删除申请(253 Inf_clsLIS_Svc): 申请单与仪器样本 t_opr_lis_device_relation(278 的表),
    /// 绑定时取该仪器样本已收到的最后一条结果的序号(lis_device_test_result.idx_int)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsLIS_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 绑定申请单与一个仪器样本; p_intBindStatus 为 1(已绑定), p_lngImportSeq 为已收到结果的序号(没有时为 0)
        /// </summary>
        [AutoComplete]
        public long m_lngAddAppDevRelationInfo(string p_strApplicationID, string p_strHjalririaID, clsLISAppDeviceRelation_VO p_objAppDevRelation, out int p_intBindStatus, out long p_lngImportSeq)
        {
            p_intBindStatus = 1;
            p_lngImportSeq = 0;
            DataTable dtbSeq;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nvl(max(idx_int), 0) from lis_device_test_result where device_id_chr = ? and device_sample_id_chr = ?",
                out dtbSeq, p_objAppDevRelation.m_strDEVICEID_CHR, p_objAppDevRelation.m_strDEVICE_SAMPLEID_CHR);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            p_lngImportSeq = Convert.ToInt64(dtbSeq.Rows[0][0]);
            DateTime dtmCheck;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_device_relation
  (application_id_chr, deviceid_chr, device_sampleid_chr, hjalririaid_chr, check_dat, import_req_int, status_int)
values (?, ?, ?, ?, ?, ?, 1)
on conflict (application_id_chr, deviceid_chr, device_sampleid_chr) do update set check_dat = excluded.check_dat, import_req_int = excluded.import_req_int, status_int = 1",
                p_strApplicationID, p_objAppDevRelation.m_strDEVICEID_CHR, p_objAppDevRelation.m_strDEVICE_SAMPLEID_CHR, p_strHjalririaID,
                DateTime.TryParse(p_objAppDevRelation.m_strCHECK_DAT, out dtmCheck) ? dtmCheck : DateTime.Now, p_lngImportSeq > 0 ? (object)p_lngImportSeq : null);
        }

        /// <summary>
        /// 申请单的绑定换为所给的绑定
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAppDevRelationInfo(string p_strApplicationID, string p_strHjalririaID, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_device_relation where application_id_chr = ? and hjalririaid_chr = ?", p_strApplicationID, p_strHjalririaID);
            foreach (clsLISAppDeviceRelation_VO objRelation in p_objAppDevRelationArr ?? new clsLISAppDeviceRelation_VO[0])
            {
                int intBind;
                long lngSeq;
                lngRes = lngRes <= 0 ? lngRes : m_lngAddAppDevRelationInfo(p_strApplicationID, p_strHjalririaID, objRelation, out intBind, out lngSeq);
            }
            return lngRes;
        }

        /// <summary>
        /// 改一个绑定(换仪器样本)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAppDevRelationInfo(string p_strApplicationID, string p_strHjalririaID, clsLISAppDeviceRelation_VO p_objDevRelation_Old, clsLISAppDeviceRelation_VO p_objDevRelation_New, out int p_intBindStatus, out long p_lngImportSeq)
        {
            p_intBindStatus = 0;
            p_lngImportSeq = 0;
            long lngRes = m_lngDeleteDeviceRelation(p_strApplicationID, p_objDevRelation_Old.m_strDEVICEID_CHR, p_objDevRelation_Old.m_strDEVICE_SAMPLEID_CHR, p_objDevRelation_Old.m_strCHECK_DAT, p_strHjalririaID);
            return lngRes <= 0 ? lngRes : m_lngAddAppDevRelationInfo(p_strApplicationID, p_strHjalririaID, p_objDevRelation_New, out p_intBindStatus, out p_lngImportSeq);
        }

        /// <summary>
        /// 作废一个绑定; p_strCheckDate 不参与
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteDeviceRelation(string p_strApplicationID, string p_strDeviceID, string p_strDevSampleID, string p_strCheckDate, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_opr_lis_device_relation where application_id_chr = ? and deviceid_chr = ? and device_sampleid_chr = ? and hjalririaid_chr = ?",
                p_strApplicationID, p_strDeviceID, p_strDevSampleID, p_strHjalririaID);
        }

        /// <summary>
        /// 删除申请单(置为无效), 连同其标本
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteApp(string p_strAppID, string p_strOpID, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_lis_application set pstatus_int = 0, operator_id_chr = ?, modify_dat = localtimestamp where application_id_chr = ? and hjalririaid_chr = ?",
                p_strOpID, p_strAppID, p_strHjalririaID);
            return lngRes <= 0 ? lngRes : clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample set status_int = 0, operator_id_chr = ?
 where sample_id_chr in (select sample_id_chr from t_opr_lis_app_sample_relation where application_id_chr = ? and hjalririaid_chr = ?) and hjalririaid_chr = ?",
                p_strOpID, p_strAppID, p_strHjalririaID, p_strHjalririaID);
        }
    }
}

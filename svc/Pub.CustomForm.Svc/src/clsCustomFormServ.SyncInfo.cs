using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using PacsVO = jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pub.CustomForm.Svc
{
    /// <summary>
    /// 待同步的表单记录(318 影像检查预约 的电子申请单): 期间内建立、未删除的病人表单记录(t_custom_data), 其表单有同步目标(t_custom_sync
    /// direction_int 0)时, 每个目标一条: 目标系统表单(gui_info)、对应字段的 XML 与记录内容的 XML
    /// </summary>
    public partial class clsCustomFormServ
    {
        [AutoComplete]
        public long m_lngGetAllSyncInfoByDate(DateTime p_dtmBeginDate, DateTime p_dtmEndDate, out PacsVO.clsCustom_SyncInfo[] p_objSyncInfoArr, string hjalririaid_chr)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.record_id, d.patientid_chr, d.patientcardid_chr, d.inpatientid_chr, d.create_dat, d.content_txt,
       s.other_form_id, g.form_desc, s.syncfield_txt
  from t_custom_data d
  join t_custom_sync s on s.formid_int = d.formid_int and s.direction_int = 0 and s.hjalririaid_chr = d.hjalririaid_chr
  left join gui_info g on g.form_id = s.other_form_id and g.hjalririaid_chr = s.hjalririaid_chr
 where d.hjalririaid_chr = ? and d.status_int = 0 and d.create_dat >= ? and d.create_dat < ?
 order by d.create_dat, d.record_id", out dtb, hjalririaid_chr, p_dtmBeginDate, p_dtmEndDate);
            List<PacsVO.clsCustom_SyncInfo> lstInfo = new List<PacsVO.clsCustom_SyncInfo>();
            foreach (DataRow dr in dtb.Rows)
            {
                lstInfo.Add(new PacsVO.clsCustom_SyncInfo
                {
                    m_intRecordID = Convert.ToInt32(dr["record_id"]),
                    m_objTarget_GUI = new PacsVO.clsCustom_Target_GUI { m_strTarget_Form_ID = dr["other_form_id"].ToString(), m_strTarget_Form_Desc = dr["form_desc"].ToString() },
                    m_strPatientID = dr["patientid_chr"].ToString(),
                    m_strPatientCardID = dr["patientcardid_chr"].ToString(),
                    m_strInPatientID = dr["inpatientid_chr"].ToString(),
                    m_dtmCreatedDate = dr["create_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["create_dat"]),
                    m_strSyncField = dr["syncfield_txt"].ToString(),
                    m_strSyncData = dr["content_txt"].ToString()
                });
            }
            p_objSyncInfoArr = lstInfo.ToArray();
            return lngRes;
        }
    }
}

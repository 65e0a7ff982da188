using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Svc
{
    /// <summary>
    /// 会诊申请 (查询): 就诊或诊疗单的各份申请, 一份申请, 科室未答复的申请, 作废的申请
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsConsultationCPService : clsMiddleTierBase
    {
        internal const string c_strDateFormat = "yyyy-MM-dd HH:mm:ss";

        internal static string s_strSerialize(clsConsultationCPRecordContent p_objContent)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, p_objContent);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        private static List<clsConsultationCPRecordContent> s_lstRead(DataTable p_dtbValue)
        {
            List<clsConsultationCPRecordContent> lstContent = new List<clsConsultationCPRecordContent>();
            foreach (DataRow dr in p_dtbValue.Rows)
            {
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(dr["content_txt"].ToString())))
                {
                    clsConsultationCPRecordContent objContent = new BinaryFormatter().Deserialize(ms) as clsConsultationCPRecordContent;
                    if (objContent == null)
                        continue;
                    objContent.m_dtmFirstPrintDate = dr["firstprintdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["firstprintdate_dat"]);
                    lstContent.Add(objContent);
                }
            }
            return lstContent;
        }

        /// <summary>
        /// 这些科室收到而未答复的会诊申请, 按会诊时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnSignContent(string p_strHjalririaID, string[] p_strDeptIDArr, out clsConsultationCPRecordContent[] p_objRecordContentArr)
        {
            List<clsConsultationCPRecordContent> lstContent = new List<clsConsultationCPRecordContent>();
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_strDeptIDArr != null && i < p_strDeptIDArr.Length; i++)
            {
                DataTable dtbValue;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select content_txt, firstprintdate_dat from t_emr_consultationcp
 where hjalririaid_chr = ? and consultationdeptid_chr = ? and hasreplied_int = 0 and status_int = 0 order by consultationdate_dat, opendate_dat",
                    out dtbValue, p_strHjalririaID, p_strDeptIDArr[i]);
                lstContent.AddRange(s_lstRead(dtbValue));
            }
            p_objRecordContentArr = lstContent.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 就诊的各份申请的建立时间与记录时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordTimeList(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out string[] p_strCreateDateArr, out string[] p_strOpenDateArr)
        {
            return s_lngGetTimes("registerid_chr", p_strHjalririaID, p_strRegisterID, out p_strCreateDateArr, out p_strOpenDateArr);
        }

        /// <summary>
        /// 诊疗单的各份申请的建立时间与记录时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordTimeListByZL(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strTREATID, out string[] p_strCreateDateArr, out string[] p_strOpenDateArr)
        {
            return s_lngGetTimes("treatid_chr", p_strHjalririaID, p_strTREATID, out p_strCreateDateArr, out p_strOpenDateArr);
        }

        private static long s_lngGetTimes(string p_strKeyColumn, string p_strHjalririaID, string p_strKey, out string[] p_strCreateDateArr, out string[] p_strOpenDateArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select createdate_dat, opendate_dat from t_emr_consultationcp where hjalririaid_chr = ? and "
                + p_strKeyColumn + " = ? and status_int = 0 order by opendate_dat", out dtbValue, p_strHjalririaID, p_strKey);
            p_strCreateDateArr = new string[dtbValue.Rows.Count];
            p_strOpenDateArr = new string[dtbValue.Rows.Count];
            for (int i = 0; i < dtbValue.Rows.Count; i++)
            {
                p_strCreateDateArr[i] = dtbValue.Rows[i]["createdate_dat"] == DBNull.Value ? null : Convert.ToDateTime(dtbValue.Rows[i]["createdate_dat"]).ToString(c_strDateFormat);
                p_strOpenDateArr[i] = Convert.ToDateTime(dtbValue.Rows[i]["opendate_dat"]).ToString(c_strDateFormat);
            }
            return lngRes;
        }

        /// <summary>
        /// 诊疗单某记录时间的申请
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordContentWithServ(string p_strHjalririaID, string p_strTREATID, string p_strOpenDate, out clsConsultationCPRecordContent p_objRecordContent)
        {
            p_objRecordContent = null;
            DateTime dtmOpenDate;
            if (!DateTime.TryParse(p_strOpenDate, out dtmOpenDate))
                return -1;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select content_txt, firstprintdate_dat from t_emr_consultationcp
 where hjalririaid_chr = ? and treatid_chr = ? and opendate_dat = ? and status_int = 0", out dtbValue, p_strHjalririaID, p_strTREATID, dtmOpenDate);
            List<clsConsultationCPRecordContent> lstContent = s_lstRead(dtbValue);
            if (lstContent.Count > 0)
                p_objRecordContent = lstContent[0];
            return lngRes;
        }

        /// <summary>
        /// 就诊作废的申请 (作废查询)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllInactiveInfo(string p_strHjalririaID, string p_strRegisterID, out clsInactiveRecordInfo_VO[] p_objInactiveRecordInfoArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select c.registerid_chr, r.inpatientid_chr, r.inpatient_dat, c.opendate_dat, c.createdate_dat,
       c.deactiveddate_dat, c.deactivedoperatorid_chr, c.createuserid_chr
  from t_emr_consultationcp c
  left join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
 where c.hjalririaid_chr = ? and c.registerid_chr = ? and c.status_int = 1 order by c.deactiveddate_dat", out dtbValue, p_strHjalririaID, p_strRegisterID);
            List<clsInactiveRecordInfo_VO> lstInfo = new List<clsInactiveRecordInfo_VO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsInactiveRecordInfo_VO objInfo = new clsInactiveRecordInfo_VO();
                objInfo.m_StrRegisterId = dr["registerid_chr"].ToString();
                objInfo.m_StrInpatientId = dr["inpatientid_chr"].ToString();
                objInfo.m_DtmInpatientDate = dr["inpatient_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["inpatient_dat"]);
                objInfo.m_DtmOpenDate = Convert.ToDateTime(dr["opendate_dat"]);
                objInfo.m_DtmCreatedDate = dr["createdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["createdate_dat"]);
                objInfo.m_DtmDeactiveDate = dr["deactiveddate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["deactiveddate_dat"]);
                objInfo.m_StrDeactiveUser = dr["deactivedoperatorid_chr"].ToString();
                objInfo.m_StrCreatedUser = dr["createuserid_chr"].ToString();
                lstInfo.Add(objInfo);
            }
            p_objInactiveRecordInfoArr = lstInfo.ToArray();
            return lngRes;
        }
        /// <summary>
        /// 指定科室的会诊情况: 时间段内(按会诊时间)该科室发出(p_intSendOrReceive 0)或收到(其他)的有效申请, 科室名称与是否已答复
        /// </summary>
        [AutoComplete]
        public long m_lngSearchSpesifyDeptConsultationSituation(string p_strHjalririaID, string p_strDeptID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, int p_intSendOrReceive, out DataTable p_dtbResult)
        {
            string strDeptColumn = p_intSendOrReceive == 0 ? "c.applydeptid_chr" : "c.consultationdeptid_chr";
            return clsParameterSqlTool.s_lngQuery(@"select c.registerid_chr, r.inpatientid_chr, c.opendate_dat, c.consultationdate_dat, c.applydeptid_chr, a.deptname_vchr as applydeptname_vchr,
       c.consultationdeptid_chr, d.deptname_vchr as consultationdeptname_vchr, c.hasreplied_int
  from t_emr_consultationcp c
  left join t_opr_bih_register r on r.registerid_chr = c.registerid_chr and r.hjalririaid_chr = c.hjalririaid_chr
  left join t_bse_deptdesc a on a.deptid_chr = c.applydeptid_chr
  left join t_bse_deptdesc d on d.deptid_chr = c.consultationdeptid_chr
 where c.hjalririaid_chr = ? and " + strDeptColumn + @" = ? and c.status_int = 0 and c.consultationdate_dat between ? and ?
 order by c.consultationdate_dat", out p_dtbResult, p_strHjalririaID, p_strDeptID, p_dtmStartTime, p_dtmEndTime);
        }

        /// <summary>
        /// 全科室的会诊情况: 时间段内(按会诊时间)各科室发出、收到、已答复的有效申请数
        /// </summary>
        [AutoComplete]
        public long m_lngSearchAllDeptConsultationSituation(string p_strHjalririaID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.deptid_chr, d.deptname_vchr, sum(t.sendcount_int) as sendcount_int, sum(t.receivecount_int) as receivecount_int,
       sum(t.repliedcount_int) as repliedcount_int
  from (select applydeptid_chr as deptid_chr, 1 as sendcount_int, 0 as receivecount_int, 0 as repliedcount_int
          from t_emr_consultationcp where hjalririaid_chr = ? and status_int = 0 and consultationdate_dat between ? and ?
        union all
        select consultationdeptid_chr, 0, 1, hasreplied_int
          from t_emr_consultationcp where hjalririaid_chr = ? and status_int = 0 and consultationdate_dat between ? and ?) t
  left join t_bse_deptdesc d on d.deptid_chr = t.deptid_chr
 group by t.deptid_chr, d.deptname_vchr order by t.deptid_chr", out p_dtbResult, p_strHjalririaID, p_dtmStartTime, p_dtmEndTime, p_strHjalririaID, p_dtmStartTime, p_dtmEndTime);
        }
    }

    /// <summary>
    /// 会诊申请 (修改): 新增, 修改, 会诊科室答复, 作废, 首次打印时间。申请以 就诊 + 记录时间 为键。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsConsultationCPService_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddNewRecord2DB(string p_strHjalririaID, clsConsultationCPRecordContent p_objRecordContent)
        {
            if (p_objRecordContent == null || p_objRecordContent.m_dtmOpenDate == DateTime.MinValue)
                return -1;
            if (p_objRecordContent.m_dtmCreateDate == DateTime.MinValue)
                p_objRecordContent.m_dtmCreateDate = DateTime.Now;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_consultationcp
    (registerid_chr, hjalririaid_chr, opendate_dat, treatid_chr, createdate_dat, createuserid_chr, applydeptid_chr, consultationdeptid_chr,
     consultationdate_dat, hasreplied_int, status_int, content_txt)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?)", p_objRecordContent.m_strRegisterID, p_strHjalririaID, p_objRecordContent.m_dtmOpenDate,
                p_objRecordContent.m_strTREATID, p_objRecordContent.m_dtmCreateDate, p_objRecordContent.m_strCreateUserID,
                p_objRecordContent.m_strApplyConsultationDeptID, p_objRecordContent.m_strConsultationDeptID,
                p_objRecordContent.m_dtmConsultationDate == DateTime.MinValue ? (object)null : p_objRecordContent.m_dtmConsultationDate,
                p_objRecordContent.m_intHASREPLIED, clsConsultationCPService.s_strSerialize(p_objRecordContent));
        }

        [AutoComplete]
        public long m_lngModifyRecord2DB(string p_strHjalririaID, clsConsultationCPRecordContent p_objRecordContent)
        {
            if (p_objRecordContent == null)
                return -1;
            p_objRecordContent.m_dtmModifyDate = DateTime.Now;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_emr_consultationcp
   set treatid_chr = ?, applydeptid_chr = ?, consultationdeptid_chr = ?, consultationdate_dat = ?, hasreplied_int = ?, content_txt = ?
 where registerid_chr = ? and hjalririaid_chr = ? and opendate_dat = ? and status_int = 0", out lngAffected,
                p_objRecordContent.m_strTREATID, p_objRecordContent.m_strApplyConsultationDeptID, p_objRecordContent.m_strConsultationDeptID,
                p_objRecordContent.m_dtmConsultationDate == DateTime.MinValue ? (object)null : p_objRecordContent.m_dtmConsultationDate,
                p_objRecordContent.m_intHASREPLIED, clsConsultationCPService.s_strSerialize(p_objRecordContent),
                p_objRecordContent.m_strRegisterID, p_strHjalririaID, p_objRecordContent.m_dtmOpenDate);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }

        /// <summary>
        /// 会诊科室 (p_strDeptID) 答复申请: 记下答复内容, 申请不再列为未答复
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateRecord(string p_strHjalririaID, clsConsultationCPRecordContent p_objRecordContent, string p_strDeptID)
        {
            if (p_objRecordContent == null)
                return -1;
            p_objRecordContent.m_intHASREPLIED = 1;
            if (string.IsNullOrEmpty(p_objRecordContent.m_strConsultationDeptID))
                p_objRecordContent.m_strConsultationDeptID = p_strDeptID;
            return m_lngModifyRecord2DB(p_strHjalririaID, p_objRecordContent);
        }

        [AutoComplete]
        public long m_lngDeleteRecord2DB(string p_strHjalririaID, clsConsultationCPRecordContent p_objRecordContent)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_consultationcp set status_int = 1, deactiveddate_dat = ?, deactivedoperatorid_chr = ?
 where registerid_chr = ? and hjalririaid_chr = ? and opendate_dat = ? and status_int = 0", DateTime.Now, p_objRecordContent.m_strDeActivedOperatorID,
                p_objRecordContent.m_strRegisterID, p_strHjalririaID, p_objRecordContent.m_dtmOpenDate);
        }

        [AutoComplete]
        public long m_lngUpdateFirstPrintDate(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, DateTime p_dtmFirstPrintDate)
        {
            DateTime dtmOpenDate;
            if (!DateTime.TryParse(p_strOpenDate, out dtmOpenDate))
                return -1;
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_consultationcp set firstprintdate_dat = ?
 where registerid_chr = ? and hjalririaid_chr = ? and opendate_dat = ? and status_int = 0 and firstprintdate_dat is null",
                p_dtmFirstPrintDate, p_strRegisterID, p_strHjalririaID, dtmOpenDate);
        }
    }

    /// <summary>
    /// 会诊记录: 科室名称, 科室待处理的会诊通知
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsConsultationService : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetDeptNameById(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptId, ref string p_strDeptName)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select deptname_vchr from t_bse_deptdesc where deptid_chr = ? and hjalririaid_chr = ?",
                out dtbValue, p_strDeptId, p_strHjalririaID);
            if (dtbValue.Rows.Count > 0)
                p_strDeptName = dtbValue.Rows[0][0].ToString();
            return lngRes;
        }

        /// <summary>
        /// 这些科室收到而未答复的会诊 (会诊申请单所存的申请, 同名字段照抄到会诊记录对象), 按会诊时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnSignContent(string p_strHjalririaID, string[] p_strDeptIDArr, ref clsConsultationRecordContent[] p_objRecordContentArr)
        {
            clsConsultationCPRecordContent[] objRequestArr;
            long lngRes = new clsConsultationCPService().m_lngGetUnSignContent(p_strHjalririaID, p_strDeptIDArr, out objRequestArr);
            p_objRecordContentArr = new clsConsultationRecordContent[objRequestArr.Length];
            for (int i = 0; i < objRequestArr.Length; i++)
            {
                p_objRecordContentArr[i] = new clsConsultationRecordContent();
                foreach (System.Reflection.FieldInfo fldRequest in typeof(clsConsultationCPRecordContent).GetFields())
                {
                    System.Reflection.FieldInfo fld = typeof(clsConsultationRecordContent).GetField(fldRequest.Name);
                    if (fld != null && fld.FieldType == fldRequest.FieldType && !fld.IsInitOnly)
                        fld.SetValue(p_objRecordContentArr[i], fldRequest.GetValue(objRequestArr[i]));
                }
            }
            return lngRes;
        }
    }
}

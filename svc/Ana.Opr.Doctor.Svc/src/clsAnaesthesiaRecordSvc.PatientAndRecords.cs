using System;
using System.Data;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.Control.Svc;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 麻醉记录单设置页的病人: 按诊疗卡号取(Ana.Control.Svc 的病人查找)
    /// </summary>
    public partial class clsAnaesthesiaRecordSvc
    {
        /// <summary>
        /// 诊疗卡号为所给值的病人(设置页的诊疗卡框回车); 无此卡时为 null
        /// </summary>
        [AutoComplete]
        public long m_lngQueyPatintInfo(string p_strPatientCard, out clsPatient_VO p_objPatientVO, string p_strHjalririaId)
        {
            p_objPatientVO = null;
            clsPatient_VO[] objPatientArr;
            long lngRes = clsPatientListQuerySvc.s_lngGetPatients("b.patientcardid_chr = ?", p_strPatientCard, p_strHjalririaId, out objPatientArr);
            if (lngRes > 0 && objPatientArr != null && objPatientArr.Length > 0)
            {
                p_objPatientVO = objPatientArr[0];
            }
            return lngRes;
        }

        /// <summary>
        /// 手术日期在时间段内的麻醉记录(未开始采集的不列); p_strSqlCase 为调用方所加的条件(别名 r 即手术申请), 其值在 p_lstParam
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnaesthesiaRecordList(out clsAnaesthesiaRecord[] p_lstRecord, string p_strSqlCase, List<object> p_lstParam, DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaId)
        {
            List<object> lstValue = new List<object> { p_strHjalririaId, p_dtmStart, p_dtmEnd };
            if (p_lstParam != null)
            {
                lstValue.AddRange(p_lstParam);
            }
            DataTable dtbAnaID;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.anaesthesiaid_int from t_ana_requisition r
 where r.hjalririaid_chr = ? and r.operationdate_dat between ? and ? and r.anaesthesiaid_int is not null " + p_strSqlCase + @"
 order by r.operationdate_dat", out dtbAnaID, lstValue.ToArray());
            List<clsAnaesthesiaRecord> lstRecord = new List<clsAnaesthesiaRecord>();
            for (int i = 0; lngRes > 0 && i < dtbAnaID.Rows.Count; i++)
            {
                clsAnaesthesiaRecord objRecord;
                lngRes = clsAnaRecordStore.s_lngGet(Convert.ToInt32(dtbAnaID.Rows[i][0]), out objRecord, p_strHjalririaId);
                if (objRecord != null)
                {
                    lstRecord.Add(objRecord);
                }
            }
            p_lstRecord = lstRecord.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 记录单药量折算参数(t_ana_rptparm): RptTitle, RptField, RptSpec, SysName
        /// </summary>
        [AutoComplete]
        public long m_lngQueryRptParm(out DataTable p_dtResult, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngQuery("select rpttitle, rptfield, rptspec, sysname from t_ana_rptparm where hjalririaid_chr = ? order by rpttitle", out p_dtResult, p_strHjalririaId);
        }

        /// <summary>
        /// 该麻醉ID的手术申请是否已签收(确认接收, receive_int = 1): 已签收时返回其一行, 否则空表
        /// </summary>
        [AutoComplete]
        public long m_lngQueryApplInfoIsHas(string p_objQueryVO, out DataTable p_dtResult, string p_strHjalririaId)
        {
            long lngAnaID;
            p_dtResult = null;
            if (!long.TryParse(p_objQueryVO, out lngAnaID))
            {
                return -1;
            }
            return clsParameterSqlTool.s_lngQuery(@"select anaesthesiaid_int, registerid_chr, opendate_dat, receive_int from t_ana_requisition
 where anaesthesiaid_int = ? and hjalririaid_chr = ? and receive_int = 1", out p_dtResult, lngAnaID, p_strHjalririaId);
        }

        /// <summary>
        /// 一台手术(麻醉ID)的病历信息: 其病人(申请单查询的列), 及为它所写的未删病历(类别、状态、打开/创建/结束时间、创建人, 按创建时间)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryMedicalInfo(int p_intAnaID, out DataTable p_dtbPatientInfo, out DataTable p_dtResult, string p_strHjalririaId)
        {
            p_dtResult = null;
            long lngRes = s_lngQueryApplication(s_strApplicationSql + " where t1.anaesthesiaid_int = ? and t1.hjalririaid_chr = ?", out p_dtbPatientInfo, p_intAnaID, p_strHjalririaId);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select recordtype_vchr, status_int, opendate_dat, createdate_dat, enddate_dat, createuserid_chr from t_ana_recordcontent
 where anaesthesiaid_int = ? and hjalririaid_chr = ? and status_int <> 2 order by createdate_dat, recordtype_vchr", out p_dtResult, p_intAnaID, p_strHjalririaId);
            }
            return lngRes;
        }
    }
}

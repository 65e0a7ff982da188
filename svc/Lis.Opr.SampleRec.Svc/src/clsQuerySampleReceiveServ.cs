using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.Opr.Collect.Svc;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.SampleRec.Svc
{
    /// <summary>
    /// 标本核收查询(254 Inf_clsQuerySampleReceiveServ): 标本(采集查询的 t_opr_lis_sample 连接)、检验类别 t_bse_lis_check_category、
    /// 标本类型 t_aid_lis_sampletype、仪器 t_bse_lis_device 及其结果 lis_device_test_result
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsQuerySampleReceiveServ : clsMiddleTierBase
    {
        /// <summary>
        /// 已采集而未核收的急诊标本
        /// </summary>
        [AutoComplete]
        public long m_lngAppEmergency(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(clsQuerySampleCollection_Serv.c_strSampleSelect + " and s.emergency_int = 1 and s.status_int = 2", out p_dtResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetAllCheckCategory(string p_strHjalririaID, out DataTable p_dtbCheckCategory)
        {
            return clsParameterSqlTool.s_lngQuery(@"select check_category_id_chr, check_category_desc_vchr from t_bse_lis_check_category
 where hjalririaid_chr = ? order by check_category_id_chr", out p_dtbCheckCategory, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetAllSampleType(string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select sample_type_id_chr, sample_type_desc_vchr, pycode_chr from t_aid_lis_sampletype
 where hjalririaid_chr = ? and nvl(status_int, 0) = 0 order by sample_type_id_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 按核收日期查已核收的标本;卡号、姓名、条码、核收人、检验类别、标本类型为空时不限
        /// </summary>
        [AutoComplete]
        public long m_lngQueryAcceptSampleInfo(string p_strHjalririaID, clsLISApplicationSchVO p_objQuerySampleInfoVo, out clsSampleInfo[] p_objSampleInfoArr)
        {
            p_objSampleInfoArr = null;
            clsLISApplicationSchVO q = p_objQuerySampleInfoVo;
            List<object> lstParm = new List<object> { p_strHjalririaID, Convert.ToDateTime(q.m_strConfirmedDateBegin), Convert.ToDateTime(q.m_strConfirmedDateEnd) };
            StringBuilder sbSql = new StringBuilder(clsQuerySampleCollection_Serv.c_strSampleSelect + " and s.status_int >= 3 and s.accept_dat between ? and ?");
            string[,] strFilterArr = { { q.m_strPatientCardNO, " and s.patientcardid_chr = ?" }, { q.m_strPatientName, " and s.patient_name_vchr like ?" },
                { q.m_strPatientCheckNO, " and s.barcode_vchr = ?" }, { q.m_strAcceptDoctorID, " and s.acceptor_id_chr = ?" },
                { q.m_strSampleTypeID, " and s.sample_type_id_chr = ?" },
                { q.m_strAppCategory, @" and exists (select 1 from t_opr_lis_app_check_item i
   join t_bse_lis_check_item c on c.check_item_id_chr = i.check_item_id_chr and c.hjalririaid_chr = i.hjalririaid_chr
  where i.application_id_chr = a.application_id_chr and i.hjalririaid_chr = a.hjalririaid_chr and c.check_category_id_chr = ?)" } };
            for (int i = 0; i < strFilterArr.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(strFilterArr[i, 0]))
                {
                    sbSql.Append(strFilterArr[i, 1]);
                    lstParm.Add(i == 1 ? "%" + strFilterArr[i, 0] + "%" : strFilterArr[i, 0]);
                }
            }
            DataTable dtbSample;
            long lngRes = clsParameterSqlTool.s_lngQuery(sbSql.ToString() + " order by s.accept_dat", out dtbSample, lstParm.ToArray());
            if (lngRes > 0)
            {
                List<clsSampleInfo> lstSample = new List<clsSampleInfo>();
                foreach (DataRow dr in dtbSample.Rows)
                {
                    lstSample.Add(clsQuerySampleCollection_Serv.s_objSampleInfo(dr));
                }
                p_objSampleInfoArr = lstSample.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 检验号的仪器编号(t_bse_lis_device.device_code_vchr)对应的仪器ID,及该仪器样本号已收到的最后一条结果的序号
        /// </summary>
        [AutoComplete]
        public long m_lngQueryAppID(string p_strDevID, string p_strDevSamleID, string p_strHjalririaID, out string p_strDeviceID, out string p_strInsertSeq)
        {
            p_strDeviceID = null;
            p_strInsertSeq = null;
            DataTable dtbDevice;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deviceid_chr from t_bse_lis_device where device_code_vchr = ? and hjalririaid_chr = ?", out dtbDevice, p_strDevID, p_strHjalririaID);
            if (lngRes > 0 && dtbDevice.Rows.Count > 0)
            {
                p_strDeviceID = dtbDevice.Rows[0][0].ToString().Trim();
                lngRes = m_lngQueryInsertSeq(p_strDeviceID, p_strDevSamleID, p_strHjalririaID, out p_strInsertSeq);
            }
            return lngRes;
        }

        /// <summary>
        /// 仪器某样本号最后一条结果的序号(lis_device_test_result.idx_int);没有结果时为空
        /// </summary>
        [AutoComplete]
        public long m_lngQueryInsertSeq(string p_strDevID, string p_strDevSamleID, string p_strHjalririaID, out string p_strSeq)
        {
            p_strSeq = null;
            DataTable dtbSeq;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select max(idx_int) from lis_device_test_result where device_id_chr = ? and device_sample_id_chr = ?", out dtbSeq, p_strDevID, p_strDevSamleID);
            if (lngRes > 0 && dtbSeq.Rows.Count > 0)
            {
                p_strSeq = dtbSeq.Rows[0][0].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 标本的检验号;没有时为空串
        /// </summary>
        [AutoComplete]
        public long m_lngQueryChekNo(string p_strSampleID, string p_strHjalririaID, out string p_strCheckNO)
        {
            p_strCheckNO = "";
            DataTable dtbNo;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select check_no_chr from t_opr_lis_sample where sample_id_chr = ? and hjalririaid_chr = ?", out dtbNo, p_strSampleID, p_strHjalririaID);
            if (lngRes > 0 && dtbNo.Rows.Count > 0)
            {
                p_strCheckNO = dtbNo.Rows[0][0].ToString().Trim();
            }
            return lngRes;
        }

        /// <summary>
        /// 标本所属申请单的收费状态: "0" 未收费, "1" 已收费, "2" 已退费
        /// </summary>
        [AutoComplete]
        public long m_lngQueryCharge(string p_strSampleID, string p_strHjalririaID, out string p_strPyStatus)
        {
            LisSampleStatus enuSample;
            LisReportStatus enuReport;
            bool blnCharge;
            string strAppID;
            return m_lngQuerySampleStatus(p_strSampleID, p_strHjalririaID, out enuSample, out enuReport, out blnCharge, out strAppID, out p_strPyStatus);
        }

        /// <summary>
        /// 入库批次中的标本(批量核收)
        /// </summary>
        [AutoComplete]
        public long m_lngQueyInventoryBarcodeInfo(string p_strBarcode, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return new clsLisSampleInventoryQuerySvc().m_lngQueyInventoryBarcodeInfo(p_strBarcode, p_strHjalririaID, out p_dtResult);
        }

        /// <summary>
        /// 条码对应的有效标本
        /// </summary>
        [AutoComplete]
        public long m_lngQuerySampleInfoByBarcode(string p_strBarCode, string p_strHjalririaID, out List<clsSampleInfo> p_objSampleInfoVO, int p_intMode)
        {
            p_objSampleInfoVO = new List<clsSampleInfo>();
            DataTable dtbSample;
            long lngRes = clsParameterSqlTool.s_lngQuery(clsQuerySampleCollection_Serv.c_strSampleSelect + " and s.barcode_vchr = ? and s.status_int > 0", out dtbSample, p_strHjalririaID, p_strBarCode);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbSample.Rows)
                {
                    p_objSampleInfoVO.Add(clsQuerySampleCollection_Serv.s_objSampleInfo(dr));
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_QuerySampleStatus(string p_strSampleID, string p_strHjalririaID, out LisSampleStatus p_SampleStatus, out LisReportStatus p_ReportStatus, out bool p_blnCharge)
        {
            string strAppID;
            return m_QuerySampleStatus(p_strSampleID, p_strHjalririaID, out p_SampleStatus, out p_ReportStatus, out p_blnCharge, out strAppID);
        }

        /// <summary>
        /// 标本状态、报告状态、是否已收费及其申请单ID
        /// </summary>
        [AutoComplete]
        public long m_QuerySampleStatus(string p_strSampleID, string p_strHjalririaID, out LisSampleStatus p_SampleStatus, out LisReportStatus p_ReportStatus, out bool p_blnCharge, out string p_strAppID)
        {
            string strPayStatus;
            return m_lngQuerySampleStatus(p_strSampleID, p_strHjalririaID, out p_SampleStatus, out p_ReportStatus, out p_blnCharge, out p_strAppID, out strPayStatus);
        }

        private long m_lngQuerySampleStatus(string p_strSampleID, string p_strHjalririaID, out LisSampleStatus p_SampleStatus, out LisReportStatus p_ReportStatus, out bool p_blnCharge, out string p_strAppID, out string p_strPayStatus)
        {
            p_SampleStatus = LisSampleStatus.Invalid;
            p_ReportStatus = LisReportStatus.Invalid;
            p_blnCharge = false;
            p_strAppID = null;
            p_strPayStatus = null;
            DataTable dtbStatus;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select s.status_int, a.application_id_chr, a.charge_status_int,
       (select max(p.status_int) from t_opr_lis_app_report p where p.application_id_chr = a.application_id_chr and p.hjalririaid_chr = a.hjalririaid_chr) as report_status
  from t_opr_lis_sample s
  join t_opr_lis_app_sample_relation r on r.sample_id_chr = s.sample_id_chr and r.hjalririaid_chr = s.hjalririaid_chr
  join t_opr_lis_application a on a.application_id_chr = r.application_id_chr and a.hjalririaid_chr = r.hjalririaid_chr
 where s.sample_id_chr = ? and s.hjalririaid_chr = ?", out dtbStatus, p_strSampleID, p_strHjalririaID);
            if (lngRes > 0 && dtbStatus.Rows.Count > 0)
            {
                DataRow dr = dtbStatus.Rows[0];
                p_SampleStatus = (LisSampleStatus)Convert.ToInt32(dr["status_int"]);
                p_ReportStatus = dr["report_status"] == DBNull.Value ? LisReportStatus.InitialStatus : (LisReportStatus)Convert.ToInt32(dr["report_status"]);
                p_strAppID = dr["application_id_chr"].ToString().Trim();
                p_strPayStatus = dr["charge_status_int"] == DBNull.Value ? "0" : dr["charge_status_int"].ToString();
                p_blnCharge = p_strPayStatus == "1";
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 标本核收(254 Inf_clsSampleReceive_Serv): 核收、回退,检验号与仪器样本对应(t_opr_lis_device_relation)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsSampleReceive_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 核收一个已采集的标本
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAccept(string p_strSampleID, string p_strAcceptDate, string p_strAcceptID, string[] p_strSourceItemIDArr, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample set status_int = ?, accept_dat = ?, acceptor_id_chr = ?, modify_dat = localtimestamp
 where sample_id_chr = ? and hjalririaid_chr = ? and status_int = ?", out lngAffected, (int)LisSampleStatus.Acceptance, Convert.ToDateTime(p_strAcceptDate),
                p_strAcceptID, p_strSampleID, p_strHjalririaID, (int)LisSampleStatus.Collected);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }

        /// <summary>
        /// 批量核收: 入库批次中的标本记为已核收
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateStatus(string p_strSampleBarcode, string p_strInvenBarcode, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_lis_sample_inventory_detail set status_int = 1 where sample_barcode_vchr = ? and inven_barcode_vchr = ? and hjalririaid_chr = ?",
                p_strSampleBarcode, p_strInvenBarcode, p_strHjalririaID);
        }

        /// <summary>
        /// 回退标本
        /// </summary>
        [AutoComplete]
        public long m_lngSampleBack(string p_strSampleID, string p_strAcceptID, string[] p_strSourceItemIDArr, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample set status_int = ?, sampleback_empid_chr = ?, sampleback_dat = localtimestamp, modify_dat = localtimestamp
 where sample_id_chr = ? and hjalririaid_chr = ?", (int)LisSampleStatus.SampleRollBack, p_strAcceptID, p_strSampleID, p_strHjalririaID);
        }

        /// <summary>
        /// 记下标本的检验号(仪器编号+仪器样本号),并把申请单对应到该仪器样本,仪器结果由此归到申请单
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCheckNO(string p_strAppID, string p_strDeviceID, string p_strSampleID, string p_strInserSeq, string p_strCheckNo, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample set check_no_chr = ?
 where sample_id_chr in (select sample_id_chr from t_opr_lis_app_sample_relation where application_id_chr = ? and hjalririaid_chr = ?) and hjalririaid_chr = ?",
                p_strCheckNo, p_strAppID, p_strHjalririaID, p_strHjalririaID);
            if (lngRes <= 0 || string.IsNullOrEmpty(p_strDeviceID))
            {
                return lngRes;
            }
            long lngSeq;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_device_relation
  (application_id_chr, deviceid_chr, device_sampleid_chr, hjalririaid_chr, check_dat, import_req_int, status_int)
values (?, ?, ?, ?, localtimestamp, ?, 1)
on conflict (application_id_chr, deviceid_chr, device_sampleid_chr) do update set import_req_int = excluded.import_req_int, status_int = 1",
                p_strAppID, p_strDeviceID, p_strSampleID, p_strHjalririaID, long.TryParse(p_strInserSeq, out lngSeq) ? (object)lngSeq : null);
        }
    }
}

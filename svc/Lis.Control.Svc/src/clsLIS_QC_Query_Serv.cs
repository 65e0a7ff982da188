using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Control.Svc
{
    /// <summary>
    /// 质控数据查询(250 Inf_clsLIS_QC_Query_Serv, ctlQCData): 批次项目 t_opr_lis_qc_batch_set, 质控数据 t_opr_lis_qc_data,
    /// 质控报告 t_opr_lis_qc_report, 仪器的质控样本结果 lis_device_test_result
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLIS_QC_Query_Serv : clsMiddleTierBase
    {
        private const string c_strDetailSelect = @"select s.qcbatch_seq_int, s.deviceid_chr, s.device_check_item_id_chr, d.device_check_item_name_vchr, s.avg_num, s.sd_num, s.cv_num,
       s.resultunit_vchr, s.checkmethod_name_vchr, s.wavelength_vchr, s.qcrules_vchr, s.sort_num_int, to_char(s.modify_dat, 'yyyy-mm-dd hh24:mi:ss') as modify_dat,
       s.status_int, s.concentration_seq_int, c.concentration_vchr
  from t_opr_lis_qc_batch_set s
  left join t_bse_lis_device_check_item d on d.deviceid_chr = s.deviceid_chr and d.check_item_id_chr = s.device_check_item_id_chr and d.hjalririaid_chr = s.hjalririaid_chr
  left join t_bse_lis_qc_concentration c on c.concentration_seq_int = s.concentration_seq_int and c.hjalririaid_chr = s.hjalririaid_chr
 where s.qcbatch_seq_int = ? and s.hjalririaid_chr = ? and s.status_int = 1";

        private const string c_strReportSelect = @"select r.qcreport_seq_int, r.qcbatch_seq_int, r.deviceid_chr, r.device_check_item_id_chr, d.device_check_item_name_vchr,
       r.qcstatus_int, r.unmatchedrule_vchr, r.reason_vchr, r.process_vchr, r.summary_vchr, to_char(r.report_dat, 'yyyy-mm-dd') as report_dat,
       r.reportor_id_chr, e.lastname_vchr as reportor_name, r.status_int, to_char(r.modify_dat, 'yyyy-mm-dd hh24:mi:ss') as modify_dat, r.report_stats_int, r.qc_result_num
  from t_opr_lis_qc_report r
  left join t_bse_lis_device_check_item d on d.deviceid_chr = r.deviceid_chr and d.check_item_id_chr = r.device_check_item_id_chr and d.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = r.reportor_id_chr and e.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? and r.qcbatch_seq_int = ? and r.deviceid_chr = ? and r.status_int = 1";

        /// <summary>
        /// 批次的项目; p_strDeviceQCItemID 为空时取全部项目
        /// </summary>
        [AutoComplete]
        public long m_lngQueryQCBatchDetialInfo(IPrincipal p_objPrincipal, long p_lngQCBatchSeq, string p_strDeviceQCItemID, string p_strHjalririaID, out clsQC_BatchDetial[] p_objQCBatchDetialArr)
        {
            p_objQCBatchDetialArr = null;
            DataTable dtbDetail;
            long lngRes;
            if (string.IsNullOrEmpty(p_strDeviceQCItemID))
            {
                lngRes = clsParameterSqlTool.s_lngQuery(c_strDetailSelect + " order by s.sort_num_int", out dtbDetail, p_lngQCBatchSeq, p_strHjalririaID);
            }
            else
            {
                lngRes = clsParameterSqlTool.s_lngQuery(c_strDetailSelect + " and s.device_check_item_id_chr = ? order by s.sort_num_int", out dtbDetail, p_lngQCBatchSeq, p_strHjalririaID, p_strDeviceQCItemID);
            }
            if (lngRes > 0)
            {
                List<clsQC_BatchDetial> lstDetail = new List<clsQC_BatchDetial>();
                foreach (DataRow dr in dtbDetail.Rows)
                {
                    lstDetail.Add(s_objToDetail(dr));
                }
                p_objQCBatchDetialArr = lstDetail.ToArray();
            }
            return lngRes;
        }

        private static clsQC_BatchDetial s_objToDetail(DataRow p_dr)
        {
            clsQC_BatchDetial objDetail = new clsQC_BatchDetial();
            objDetail.m_lngQCBATCH_SEQ_INT = Convert.ToInt64(p_dr["qcbatch_seq_int"]);
            objDetail.m_strDEVICEID_CHR = p_dr["deviceid_chr"].ToString();
            objDetail.m_strDEVICE_CHECK_ITEM_ID_CHR = p_dr["device_check_item_id_chr"].ToString();
            objDetail.m_strQCDeviceItemName = p_dr["device_check_item_name_vchr"].ToString();
            objDetail.m_decAVG_NUM = p_dr["avg_num"] == DBNull.Value ? 0 : Convert.ToDecimal(p_dr["avg_num"]);
            objDetail.m_decSD_NUM = p_dr["sd_num"] == DBNull.Value ? 0 : Convert.ToDecimal(p_dr["sd_num"]);
            objDetail.m_decCV_NUM = p_dr["cv_num"] == DBNull.Value ? 0 : Convert.ToDecimal(p_dr["cv_num"]);
            objDetail.m_strRESULTUNIT_VCHR = p_dr["resultunit_vchr"].ToString();
            objDetail.m_strCHECKMETHOD_NAME_VCHR = p_dr["checkmethod_name_vchr"].ToString();
            objDetail.m_strWAVELENGTH_VCHR = p_dr["wavelength_vchr"].ToString();
            objDetail.m_strQCRULES_VCHR = p_dr["qcrules_vchr"].ToString();
            objDetail.m_strQCRULES_SHOW_VCHR = objDetail.m_strQCRULES_VCHR;
            objDetail.m_intSORT_NUM_INT = p_dr["sort_num_int"] == DBNull.Value ? 0 : Convert.ToInt32(p_dr["sort_num_int"]);
            objDetail.m_strMODIFY_DAT = p_dr["modify_dat"].ToString();
            objDetail.m_intSTATUS_INT = Convert.ToInt32(p_dr["status_int"]);
            objDetail.m_intCONCENTRATION_SEQ_INT = p_dr["concentration_seq_int"] == DBNull.Value ? 0 : Convert.ToInt32(p_dr["concentration_seq_int"]);
            objDetail.m_strConcentration = p_dr["concentration_vchr"].ToString();
            return objDetail;
        }

        /// <summary>
        /// 批次在时段内的质控数据, 按项目和日期合为一格: 正常值(status 1)及被修改、作废过的值(status 2, 0)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryQCData(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, long p_lngQCBatchSeq, string[] p_strQCItemIDArr, string p_strHjalririaID, out clsQCDataByDay[] p_objQCDataArr)
        {
            p_objQCDataArr = null;
            List<object> lstParam = new List<object>(new object[] { p_strHjalririaID, p_strBeginDate, p_strEndDate, p_lngQCBatchSeq });
            string strSql = clsQCSql.c_strDataSelect + " and q.qcbatch_seq_int = ?";
            if (p_strQCItemIDArr != null && p_strQCItemIDArr.Length > 0)
            {
                strSql += " and q.device_check_item_id_chr in (" + clsQCSql.s_strInList(p_strQCItemIDArr, lstParam) + ")";
            }
            DataTable dtbData;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by q.device_check_item_id_chr, q.qcdate_dat, q.qcdata_seq_int", out dtbData, lstParam.ToArray());
            if (lngRes > 0)
            {
                List<clsQCDataByDay> lstDay = new List<clsQCDataByDay>();
                Dictionary<string, clsQCDataByDay> dicDay = new Dictionary<string, clsQCDataByDay>();
                foreach (DataRow dr in dtbData.Rows)
                {
                    clsQC_Data objData = clsQCSql.s_objToData(dr);
                    clsQCDataByDay objDay;
                    if (!dicDay.TryGetValue(objData.m_strGetKey(), out objDay))
                    {
                        objDay = new clsQCDataByDay();
                        objDay.m_lngQCBatchSeq = objData.m_lngQCBatchSeq;
                        objDay.m_strQCDeviceID = objData.m_strQCDeviceID;
                        objDay.m_strQCDeviceItemID = objData.m_strQCDeviceItemID;
                        objDay.m_strQCDeviceItemName = objData.m_strQCDeviceItemName;
                        objDay.m_strQCDate = objData.m_strQCDate;
                        dicDay.Add(objData.m_strGetKey(), objDay);
                        lstDay.Add(objDay);
                    }
                    if (objData.m_enuQCDataStatus == enuQCDataStatus.Normal)
                    {
                        objDay.M_objQCData_Normal = objData;
                    }
                    else
                    {
                        objDay.M_lstQCData_Suspect.Add(objData);
                    }
                }
                p_objQCDataArr = lstDay.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 各批次项目在时段内的正常质控数据
        /// </summary>
        [AutoComplete]
        public long m_lngQueryBatchDetialQCData(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, clsQC_BatchDetial[] p_objQCBatchDetialArr, string p_strHjalririaID, out clsQC_Data[] p_objQCDataArr)
        {
            p_objQCDataArr = null;
            long lngRes = 1;
            List<clsQC_Data> lstData = new List<clsQC_Data>();
            if (p_objQCBatchDetialArr != null)
            {
                foreach (clsQC_BatchDetial objDetail in p_objQCBatchDetialArr)
                {
                    DataTable dtbData;
                    lngRes = clsParameterSqlTool.s_lngQuery(clsQCSql.c_strDataSelect + @" and q.qcbatch_seq_int = ? and q.deviceid_chr = ? and q.device_check_item_id_chr = ?
   and q.status_int = 1 order by q.qcdate_dat", out dtbData, p_strHjalririaID, p_strBeginDate, p_strEndDate, objDetail.m_lngQCBATCH_SEQ_INT, objDetail.m_strDEVICEID_CHR, objDetail.m_strDEVICE_CHECK_ITEM_ID_CHR);
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }
                    foreach (DataRow dr in dtbData.Rows)
                    {
                        lstData.Add(clsQCSql.s_objToData(dr));
                    }
                }
            }
            p_objQCDataArr = lstData.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 仪器在时段内传来的质控样本(样本号在 p_strQCSampleIDArr 中)的数值结果, 仪器项目名对到质控项目
        /// </summary>
        [AutoComplete]
        public long m_lngQueryDeviceQCData(IPrincipal p_objPrincipal, string p_strDeviceID, string p_strBeginDate, string p_strEndDate, string[] p_strQCSampleIDArr, string p_strHjalririaID, out clsQCDeviceData[] p_objQCDeviceDataArr)
        {
            p_objQCDeviceDataArr = null;
            List<object> lstParam = new List<object>(new object[] { p_strHjalririaID, p_strDeviceID, p_strBeginDate, p_strEndDate });
            string strSql = @"select r.device_id_chr, d.check_item_id_chr, r.device_check_item_name_vchr, to_char(r.check_dat, 'yyyy-mm-dd') as qcdate,
       r.device_sample_id_chr, r.result_vchr
  from lis_device_test_result r
  join t_bse_lis_device_check_item d on d.deviceid_chr = r.device_id_chr and d.device_check_item_name_vchr = r.device_check_item_name_vchr and d.hjalririaid_chr = ?
 where r.device_id_chr = ? and r.check_dat >= cast(? as timestamp) and r.check_dat <= cast(? as timestamp)
   and r.device_sample_id_chr in (" + clsQCSql.s_strInList(p_strQCSampleIDArr ?? new string[0], lstParam) + ") order by r.check_dat, r.idx_int";
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql, out dtbResult, lstParam.ToArray());
            if (lngRes > 0)
            {
                List<clsQCDeviceData> lstData = new List<clsQCDeviceData>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    double dblResult;
                    if (!double.TryParse(dr["result_vchr"].ToString().Trim(), out dblResult))
                    {
                        continue;
                    }
                    clsQCDeviceData objData = new clsQCDeviceData();
                    objData.m_strQCDeviceID = dr["device_id_chr"].ToString();
                    objData.m_strQCDeviceItemID = dr["check_item_id_chr"].ToString();
                    objData.m_strQCDeviceItemName = dr["device_check_item_name_vchr"].ToString();
                    objData.m_strQCDate = dr["qcdate"].ToString();
                    objData.m_strQCSampleID = dr["device_sample_id_chr"].ToString();
                    objData.m_decDeviceResult = dblResult;
                    lstData.Add(objData);
                }
                p_objQCDeviceDataArr = lstData.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 一个批次项目的质控报告、质控数据表及批次项目
        /// </summary>
        [AutoComplete]
        public long m_lngQueryQCReportInfo(IPrincipal p_objPrincipal, long p_lngQCBatchSeq, string p_strDeviceID, string p_strQCItemID, string p_strHjalririaID, out clsQCReport[] p_objQCReportArr, out DataTable p_dtResult, out clsQC_BatchDetial p_objQCBatchDetial)
        {
            p_objQCReportArr = null;
            p_dtResult = null;
            p_objQCBatchDetial = null;
            DataTable dtbReport;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strReportSelect + " and r.device_check_item_id_chr = ? order by r.report_dat", out dtbReport, p_strHjalririaID, p_lngQCBatchSeq, p_strDeviceID, p_strQCItemID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            List<clsQCReport> lstReport = new List<clsQCReport>();
            foreach (DataRow dr in dtbReport.Rows)
            {
                clsQCReport objReport = new clsQCReport();
                objReport.m_lngQCREPORT_SEQ_INT = Convert.ToInt64(dr["qcreport_seq_int"]);
                objReport.m_lngQCBATCH_SEQ_INT = Convert.ToInt64(dr["qcbatch_seq_int"]);
                objReport.m_strDEVICEID_CHR = dr["deviceid_chr"].ToString();
                objReport.m_strDEVICE_CHECK_ITEM_ID_CHR = dr["device_check_item_id_chr"].ToString();
                objReport.m_strDeviceCheckItemName = dr["device_check_item_name_vchr"].ToString();
                objReport.m_intQCSTATUS_INT = dr["qcstatus_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["qcstatus_int"]);
                objReport.m_strUNMATCHEDRULE_VCHR = dr["unmatchedrule_vchr"].ToString();
                objReport.m_strREASON_VCHR = dr["reason_vchr"].ToString();
                objReport.m_strPROCESS_VCHR = dr["process_vchr"].ToString();
                objReport.m_strSUMMARY_VCHR = dr["summary_vchr"].ToString();
                objReport.m_strREPORT_DAT = dr["report_dat"].ToString();
                objReport.m_strREPORTOR_ID_CHR = dr["reportor_id_chr"].ToString();
                objReport.m_strReportorName = dr["reportor_name"].ToString();
                objReport.m_intSTATUS_INT = Convert.ToInt32(dr["status_int"]);
                objReport.m_strMODIFY_DAT = dr["modify_dat"].ToString();
                objReport.m_intREPORT_STATS_INT = dr["report_stats_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["report_stats_int"]);
                objReport.m_decQC_Result_Num = dr["qc_result_num"] == DBNull.Value ? 0 : Convert.ToDouble(dr["qc_result_num"]);
                lstReport.Add(objReport);
            }
            p_objQCReportArr = lstReport.ToArray();
            lngRes = clsParameterSqlTool.s_lngQuery(clsQCSql.c_strDataSelect + " and q.qcbatch_seq_int = ? and q.deviceid_chr = ? and q.device_check_item_id_chr = ? and q.status_int = 1 order by q.qcdate_dat",
                out p_dtResult, p_strHjalririaID, "1900-01-01", "9999-12-31", p_lngQCBatchSeq, p_strDeviceID, p_strQCItemID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            DataTable dtbDetail;
            lngRes = clsParameterSqlTool.s_lngQuery(c_strDetailSelect + " and s.deviceid_chr = ? and s.device_check_item_id_chr = ?", out dtbDetail, p_lngQCBatchSeq, p_strHjalririaID, p_strDeviceID, p_strQCItemID);
            if (lngRes > 0 && dtbDetail.Rows.Count > 0)
            {
                p_objQCBatchDetial = s_objToDetail(dtbDetail.Rows[0]);
            }
            return lngRes;
        }

        /// <summary>
        /// 时段内一个批次(项目为空时全部项目)的质控报告
        /// </summary>
        [AutoComplete]
        public long m_lngQueryQCReportInfo(string p_strBeginDate, string p_strEndDate, long p_lngQCBatchSeq, string p_strDeviceID, string p_strQCItemID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            string strSql = c_strReportSelect + " and r.report_dat >= cast(? as timestamp) and r.report_dat <= cast(? as timestamp)";
            if (string.IsNullOrEmpty(p_strQCItemID))
            {
                return clsParameterSqlTool.s_lngQuery(strSql + " order by r.report_dat, r.device_check_item_id_chr", out p_dtResult, p_strHjalririaID, p_lngQCBatchSeq, p_strDeviceID, p_strBeginDate, p_strEndDate);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " and r.device_check_item_id_chr = ? order by r.report_dat", out p_dtResult, p_strHjalririaID, p_lngQCBatchSeq, p_strDeviceID, p_strBeginDate, p_strEndDate, p_strQCItemID);
        }

        /// <summary>
        /// 时段内批次的质控报告(ctlQCData 以项目+日期 yyyy-mm-dd 找已有报告)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryQCReportBatch(string p_strBeginDate, string p_strEndDate, long p_lngQCBatchSeq, string p_strDeviceID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQueryQCReportInfo(p_strBeginDate, p_strEndDate, p_lngQCBatchSeq, p_strDeviceID, null, p_strHjalririaID, out p_dtResult);
        }

        [AutoComplete]
        public long m_lngQueryDeviceList(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery("select deviceid_chr, device_code_vchr, devicename_vchr from t_bse_lis_device where hjalririaid_chr = ? order by device_code_vchr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 条件下的批次项目(p_dtResult)及其时段内的正常质控数据(p_dtQcResult)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryResult(IPrincipal p_objPrincipal, clsLisQCBatchSchVO p_objSch, string p_strStartDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult, out DataTable p_dtQcResult)
        {
            p_dtQcResult = null;
            long lngRes = clsQCSql.s_lngQueryBatch(p_strHjalririaID, p_objSch, out p_dtResult);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            List<object> lstParam = new List<object>(new object[] { p_strHjalririaID, p_strStartDate, p_strEndDate });
            List<string> lstBatch = new List<string>();
            foreach (DataRow dr in p_dtResult.Rows)
            {
                if (!lstBatch.Contains(dr["qcbatch_seq_int"].ToString()))
                {
                    lstBatch.Add(dr["qcbatch_seq_int"].ToString());
                }
            }
            return clsParameterSqlTool.s_lngQuery(clsQCSql.c_strDataSelect + " and q.status_int = 1 and cast(q.qcbatch_seq_int as varchar) in (" + clsQCSql.s_strInList(lstBatch, lstParam)
                + ") order by q.qcbatch_seq_int, q.device_check_item_id_chr, q.qcdate_dat", out p_dtQcResult, lstParam.ToArray());
        }

        /// <summary>
        /// 一个批次项目在时段内的正常质控数据
        /// </summary>
        [AutoComplete]
        public long m_lngQueryItemQCResult(string p_strDeviceID, long p_lngBatchSeq, string p_strCheckItemID, string p_strBeginData, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(clsQCSql.c_strDataSelect + " and q.qcbatch_seq_int = ? and q.deviceid_chr = ? and q.device_check_item_id_chr = ? and q.status_int = 1 order by q.qcdate_dat",
                out p_dtResult, p_strHjalririaID, p_strBeginData, p_strEndDate, p_lngBatchSeq, p_strDeviceID, p_strCheckItemID);
        }

        /// <summary>
        /// 条件下的有效批次(一行一个批次)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryQCLot(IPrincipal p_objPrincipal, clsLisQCBatchSchVO p_objSch, string p_strHjalririaID, out DataTable p_dtResult)
        {
            DataTable dtbBatch;
            long lngRes = clsQCSql.s_lngQueryBatch(p_strHjalririaID, p_objSch, out dtbBatch);
            p_dtResult = dtbBatch.Clone();
            List<string> lstBatch = new List<string>();
            foreach (DataRow dr in dtbBatch.Rows)
            {
                if (!lstBatch.Contains(dr["qcbatch_seq_int"].ToString()))
                {
                    lstBatch.Add(dr["qcbatch_seq_int"].ToString());
                    p_dtResult.ImportRow(dr);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 月报: 一个批次项目在时段内每天的正常质控值, 及批次项目的靶值 X、SD、CV 与当天的质控报告状态
        /// </summary>
        [AutoComplete]
        public long m_lngGetQCMonthReport(string p_strBeginData, string p_strEndDate, long p_lngQCBatchSeq, string p_strDeviceID, string p_strDeviceCheckItemID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select to_char(q.qcdate_dat, 'yyyy-mm-dd') as qcdate, q.qcdata_num, d.device_check_item_name_vchr, s.avg_num, s.sd_num, s.cv_num,
       s.resultunit_vchr, r.qcstatus_int, r.unmatchedrule_vchr, r.reason_vchr, r.process_vchr, e.lastname_vchr as qc_emp_name
  from t_opr_lis_qc_data q
  join t_opr_lis_qc_batch_set s on s.qcbatch_seq_int = q.qcbatch_seq_int and s.deviceid_chr = q.deviceid_chr and s.device_check_item_id_chr = q.device_check_item_id_chr and s.hjalririaid_chr = q.hjalririaid_chr
  left join t_bse_lis_device_check_item d on d.deviceid_chr = q.deviceid_chr and d.check_item_id_chr = q.device_check_item_id_chr and d.hjalririaid_chr = q.hjalririaid_chr
  left join t_opr_lis_qc_report r on r.qcbatch_seq_int = q.qcbatch_seq_int and r.deviceid_chr = q.deviceid_chr and r.device_check_item_id_chr = q.device_check_item_id_chr
                                 and r.report_dat = q.qcdate_dat and r.hjalririaid_chr = q.hjalririaid_chr and r.status_int = 1
  left join t_bse_employee e on e.empid_chr = q.qc_empid_chr and e.hjalririaid_chr = q.hjalririaid_chr
 where q.hjalririaid_chr = ? and q.qcdate_dat >= cast(? as timestamp) and q.qcdate_dat <= cast(? as timestamp)
   and q.qcbatch_seq_int = ? and q.deviceid_chr = ? and q.device_check_item_id_chr = ? and q.status_int = 1
 order by q.qcdate_dat", out p_dtResult, p_strHjalririaID, p_strBeginData, p_strEndDate, p_lngQCBatchSeq, p_strDeviceID, p_strDeviceCheckItemID);
        }
    }
}

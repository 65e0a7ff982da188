using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Control.Svc
{
    /// <summary>
    /// 质控数据的保存(250 Inf_clsLIS_QC_Serv, ctlQCData): 质控数据 t_opr_lis_qc_data(status 为 enuQCDataStatus),
    /// 质控报告 t_opr_lis_qc_report, 批次项目的 X、SD、CV t_opr_lis_qc_batch_set
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsLIS_QC_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 作废一个质控值
        /// </summary>
        [AutoComplete]
        public long m_lngInvalidQCData(IPrincipal p_objPrincipal, long p_lngQCDataSeq, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_lis_qc_data set status_int = 0, modify_dat = localtimestamp where qcdata_seq_int = ? and hjalririaid_chr = ?", p_lngQCDataSeq, p_strHjalririaID);
        }

        /// <summary>
        /// 新值插入为正常值; 改过的值: 原记录(其 m_lngQCDataSeq)置可疑, 新值插入为正常值; 删除的置作废。
        /// p_lngQCDataSeqArr 为插入的记录号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveQCData(IPrincipal p_objPrincipal, clsQC_Data[] p_objInsertQCDataArr, clsQC_Data[] p_objUpdateQCDataArr, long[] p_lngDelQCDataSeqArr, string p_strHjalririaID, out long[] p_lngQCDataSeqArr)
        {
            p_lngQCDataSeqArr = null;
            long lngRes = 1;
            List<long> lstSeq = new List<long>();
            List<clsQC_Data> lstInsert = new List<clsQC_Data>();
            if (p_objInsertQCDataArr != null)
            {
                lstInsert.AddRange(p_objInsertQCDataArr);
            }
            if (p_objUpdateQCDataArr != null)
            {
                foreach (clsQC_Data objData in p_objUpdateQCDataArr)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_lis_qc_data set status_int = 2, modify_dat = localtimestamp where qcdata_seq_int = ? and hjalririaid_chr = ?", objData.m_lngQCDataSeq, p_strHjalririaID);
                    if (lngRes <= 0)
                    {
                        throw new Exception("修改质控数据失败: " + objData.m_lngQCDataSeq);
                    }
                    lstInsert.Add(objData);
                }
            }
            foreach (clsQC_Data objData in lstInsert)
            {
                long lngSeq;
                lngRes = clsQCSql.s_lngNextSeq(out lngSeq);
                if (lngRes > 0)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_qc_data (qcdata_seq_int, hjalririaid_chr, qcbatch_seq_int, deviceid_chr, device_check_item_id_chr,
   qcdata_num, qcdate_dat, modify_dat, qc_empid_chr, status_int) values (?, ?, ?, ?, ?, ?, cast(? as date), localtimestamp, ?, 1)", lngSeq, p_strHjalririaID, objData.m_lngQCBatchSeq,
                        objData.m_strQCDeviceID, objData.m_strQCDeviceItemID, objData.m_decQCData, objData.m_strQCDate, objData.m_strQC_EmpID_chr ?? p_objPrincipal?.Identity?.Name);
                }
                if (lngRes <= 0)
                {
                    throw new Exception("保存质控数据失败: " + objData.m_strGetKey());
                }
                lstSeq.Add(lngSeq);
            }
            if (p_lngDelQCDataSeqArr != null)
            {
                foreach (long lngSeq in p_lngDelQCDataSeqArr)
                {
                    lngRes = m_lngInvalidQCData(p_objPrincipal, lngSeq, p_strHjalririaID);
                    if (lngRes <= 0)
                    {
                        throw new Exception("作废质控数据失败: " + lngSeq);
                    }
                }
            }
            p_lngQCDataSeqArr = lstSeq.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 以当前数据算得的 X、SD、CV 作批次项目的靶值
        /// </summary>
        [AutoComplete]
        public long m_lngReflashQC_XSDCV(IPrincipal p_objPrincipal, long p_lngQCBatchSeq, string p_strQCDevicedID, string p_strQCDevicedItemID, decimal p_decX, decimal p_decSD, decimal p_decCV, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_qc_batch_set set avg_num = ?, sd_num = ?, cv_num = ?, modify_dat = localtimestamp
 where qcbatch_seq_int = ? and deviceid_chr = ? and device_check_item_id_chr = ? and hjalririaid_chr = ?", p_decX, p_decSD, p_decCV, p_lngQCBatchSeq, p_strQCDevicedID, p_strQCDevicedItemID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteQCReport(long p_lngQCReport_Seq_int, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_lis_qc_report set status_int = 0, modify_dat = localtimestamp where qcreport_seq_int = ? and hjalririaid_chr = ?", p_lngQCReport_Seq_int, p_strHjalririaID);
        }

        /// <summary>
        /// 插入新的质控报告(记录号写回 p_objSaveReport)并更新已有的
        /// </summary>
        [AutoComplete]
        public long m_lngSaveReport(string p_strHjalririaID, ref clsQCReport[] p_objSaveReport, clsQCReport[] p_objUpdateReport)
        {
            long lngRes = 1;
            if (p_objSaveReport != null)
            {
                foreach (clsQCReport objReport in p_objSaveReport)
                {
                    long lngSeq;
                    lngRes = clsQCSql.s_lngNextSeq(out lngSeq);
                    if (lngRes > 0)
                    {
                        objReport.m_lngQCREPORT_SEQ_INT = lngSeq;
                        lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_lis_qc_report (qcreport_seq_int, hjalririaid_chr, qcbatch_seq_int, deviceid_chr, device_check_item_id_chr,
   qcstatus_int, unmatchedrule_vchr, reason_vchr, process_vchr, summary_vchr, report_dat, reportor_id_chr, status_int, modify_dat, report_stats_int, qc_result_num)
 values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, cast(? as date), ?, ?, localtimestamp, ?, ?)", lngSeq, p_strHjalririaID, objReport.m_lngQCBATCH_SEQ_INT, objReport.m_strDEVICEID_CHR,
                            objReport.m_strDEVICE_CHECK_ITEM_ID_CHR, objReport.m_intQCSTATUS_INT, objReport.m_strUNMATCHEDRULE_VCHR, objReport.m_strREASON_VCHR, objReport.m_strPROCESS_VCHR,
                            objReport.m_strSUMMARY_VCHR, objReport.m_strREPORT_DAT, objReport.m_strREPORTOR_ID_CHR, objReport.m_intSTATUS_INT, objReport.m_intREPORT_STATS_INT, objReport.m_decQC_Result_Num);
                    }
                    if (lngRes <= 0)
                    {
                        throw new Exception("保存质控报告失败");
                    }
                }
            }
            if (p_objUpdateReport != null)
            {
                foreach (clsQCReport objReport in p_objUpdateReport)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_qc_report set qcstatus_int = ?, report_dat = cast(? as date), reportor_id_chr = ?, status_int = ?,
       report_stats_int = ?, qc_result_num = ?, modify_dat = localtimestamp
 where qcreport_seq_int = ? and hjalririaid_chr = ?", objReport.m_intQCSTATUS_INT, objReport.m_strREPORT_DAT, objReport.m_strREPORTOR_ID_CHR, objReport.m_intSTATUS_INT,
                        objReport.m_intREPORT_STATS_INT, objReport.m_decQC_Result_Num, objReport.m_lngQCREPORT_SEQ_INT, p_strHjalririaID);
                    if (lngRes <= 0)
                    {
                        throw new Exception("更新质控报告失败: " + objReport.m_lngQCREPORT_SEQ_INT);
                    }
                }
            }
            return lngRes;
        }
    }
}

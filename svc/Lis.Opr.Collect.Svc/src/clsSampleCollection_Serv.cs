using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.Collect.Svc
{
    /// <summary>
    /// 标本采集(251 Inf_clsSampleCollection_Serv): 绑定条码、采集、取消采集、急诊标志、条码打印,写 t_opr_lis_sample。
    /// 标本状态 status_int 为 LisSampleStatus: 1 未采集, 2 已采集, 3 已核收
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsSampleCollection_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 绑定条码;未采集(或无效)的标本同时记为已采集
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBarcode(string p_strBarCode, string p_strSampleID, string p_strCollectId, string p_strCollectDate, string p_strHjalririaID, LisSampleStatus p_enuSampleStatus)
        {
            if (p_enuSampleStatus == LisSampleStatus.InitialStatus || p_enuSampleStatus == LisSampleStatus.Invalid)
            {
                return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample
   set barcode_vchr = ?, collector_id_chr = ?, sampling_date_dat = ?, status_int = ?, modify_dat = localtimestamp
 where sample_id_chr = ? and hjalririaid_chr = ?", p_strBarCode, p_strCollectId, Convert.ToDateTime(p_strCollectDate), (int)LisSampleStatus.Collected, p_strSampleID, p_strHjalririaID);
            }
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample set barcode_vchr = ?, modify_dat = localtimestamp
 where sample_id_chr = ? and hjalririaid_chr = ?", p_strBarCode, p_strSampleID, p_strHjalririaID);
        }

        /// <summary>
        /// 急诊标志
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateEmergency(string p_strSampleID, int p_intEmergency, string p_strOperatorID, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample set emergency_int = ?, operator_id_chr = ?, modify_dat = localtimestamp
 where sample_id_chr = ? and hjalririaid_chr = ?", p_intEmergency, p_strOperatorID, p_strSampleID, p_strHjalririaID);
        }

        /// <summary>
        /// 采集一个未采集的标本:采样人、采样时间、生理情况
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCollect(string p_strSampleId, string p_strCollectID, string p_strCollectDate, string p_strHjalririaID, LisSampleStatus p_enuSampleStatus, string strPhysiologicalid)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample
   set collector_id_chr = ?, sampling_date_dat = ?, physiologicalid_vchr = ?, status_int = ?, modify_dat = localtimestamp
 where sample_id_chr = ? and hjalririaid_chr = ? and status_int = ?", out lngAffected, p_strCollectID, Convert.ToDateTime(p_strCollectDate), strPhysiologicalid,
                (int)LisSampleStatus.Collected, p_strSampleId, p_strHjalririaID, (int)LisSampleStatus.InitialStatus);
            return lngRes > 0 && lngAffected > 0 ? 1 : lngRes > 0 ? 0 : lngRes;
        }

        /// <summary>
        /// 打印条码后:打印次数加一;按未采集状态提交的标本同时记为已采集
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePrintApp(string p_strSampleID, string p_strEmpID, string p_strCollectDate, string p_strHjalririaID, LisSampleStatus p_objSampleStatus)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample set print_num = coalesce(print_num, 0) + 1, print_dat = localtimestamp
 where sample_id_chr = ? and hjalririaid_chr = ?", p_strSampleID, p_strHjalririaID);
            if (lngRes > 0 && (p_objSampleStatus == LisSampleStatus.InitialStatus || p_objSampleStatus == LisSampleStatus.Invalid))
            {
                lngRes = m_lngUpdateCollect(p_strSampleID, p_strEmpID, p_strCollectDate, p_strHjalririaID, p_objSampleStatus, null);
                lngRes = lngRes < 0 ? lngRes : 1;
            }
            return lngRes;
        }

        /// <summary>
        /// 条码打印标志: 确认时打印次数加一, 取消时清零
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePrint(string p_strSampleId, string p_strOperatorID, bool p_blnPrint, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(p_blnPrint
                ? "update t_opr_lis_sample set print_num = coalesce(print_num, 0) + 1, print_dat = localtimestamp, operator_id_chr = ? where sample_id_chr = ? and hjalririaid_chr = ?"
                : "update t_opr_lis_sample set print_num = 0, print_dat = null, operator_id_chr = ? where sample_id_chr = ? and hjalririaid_chr = ?", p_strOperatorID, p_strSampleId, p_strHjalririaID);
        }

        /// <summary>
        /// 条码补打:打印次数加一
        /// </summary>
        [AutoComplete]
        public long m_lngRebindBarcode(string p_strSampleID, string p_strOperatorid, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample set print_num = coalesce(print_num, 0) + 1, print_dat = localtimestamp, operator_id_chr = ?
 where sample_id_chr = ? and hjalririaid_chr = ? and barcode_vchr is not null", p_strOperatorid, p_strSampleID, p_strHjalririaID);
        }

        /// <summary>
        /// 取消采集:已采集而未核收的标本回到未采集
        /// </summary>
        [AutoComplete]
        public long m_lngCancelCollect(List<string> p_lstSampleID, string p_strOperatorID, string p_strHjalririaID)
        {
            long lngRes = 0;
            foreach (string strSampleID in p_lstSampleID)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample
   set collector_id_chr = null, sampling_date_dat = null, status_int = ?, operator_id_chr = ?, modify_dat = localtimestamp
 where sample_id_chr = ? and hjalririaid_chr = ? and status_int = ?", (int)LisSampleStatus.InitialStatus, p_strOperatorID, strSampleID, p_strHjalririaID, (int)LisSampleStatus.Collected);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取消采集一个标本(p_strCollectID 为操作员), 记下当时的生理情况
        /// </summary>
        [AutoComplete]
        public long m_lngCancelCollect(string p_strSampleId, string p_strCollectID, string p_strHjalririaID, string strPhysiologicalid)
        {
            long lngRes = m_lngCancelCollect(new List<string> { p_strSampleId }, p_strCollectID, p_strHjalririaID);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_lis_sample set physiologicalid_vchr = ? where sample_id_chr = ? and hjalririaid_chr = ?", strPhysiologicalid, p_strSampleId, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 员工(strID)的签名图片 t_bse_empsign.sign_grp
        /// </summary>
        [AutoComplete]
        public long m_lngInsert(string strID, string p_strHjalririaID, byte[] p_bytArr)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_bse_empsign set sign_grp = ? where empid_chr = ? and hjalririaid_chr = ?", out lngAffected, p_bytArr, strID, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_bse_empsign (empid_chr, hjalririaid_chr, sign_grp) values (?, ?, ?)", strID, p_strHjalririaID, p_bytArr);
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 按申请单(流水号为申请单号)的采集登记与改条码(251 Inf_clsSampleCollection_TORNEVEL_Serv), 写 t_opr_lis_sample
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsSampleCollection_TORNEVEL_Serv : clsMiddleTierBase
    {
        private const string c_strSampleOfApps = @" where hjalririaid_chr = ? and sample_id_chr in (select r.sample_id_chr from t_opr_lis_app_sample_relation r
   where r.hjalririaid_chr = ? and r.application_id_chr in (";

        /// <summary>
        /// 采集这些申请单的未采集标本: 条码、采样人(p_objAppVO 的 m_strUserCode)、采样时间
        /// </summary>
        [AutoComplete]
        public long m_lngSampleCollection(string p_strHjalririaID, clsLisAppMain_TORNEVEL_VO p_objAppVO, string[] p_strSeiNOArr)
        {
            List<object> lstParam = new List<object> { p_objAppVO.m_strBARCODE_VCHR, p_objAppVO.m_strUserCode, (int)LisSampleStatus.Collected, p_strHjalririaID, p_strHjalririaID };
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_lis_sample set barcode_vchr = coalesce(nullif(?, ''), barcode_vchr), collector_id_chr = ?, sampling_date_dat = localtimestamp,
       status_int = ?, modify_dat = localtimestamp" + c_strSampleOfApps + s_strMarks(p_strSeiNOArr, lstParam) + ")) and status_int = 1", lstParam.ToArray());
        }

        /// <summary>
        /// 这些申请单的标本改用条码 p_strBarCode
        /// </summary>
        [AutoComplete]
        public long m_lngModifyBarCode(string[] p_strSerialnoArr, string p_strBarCode, string p_strHjalririaID)
        {
            List<object> lstParam = new List<object> { p_strBarCode, p_strHjalririaID, p_strHjalririaID };
            return clsParameterSqlTool.s_lngExecute("update t_opr_lis_sample set barcode_vchr = ?, modify_dat = localtimestamp" + c_strSampleOfApps + s_strMarks(p_strSerialnoArr, lstParam) + "))", lstParam.ToArray());
        }

        internal static string s_strMarks(string[] p_strValueArr, List<object> p_lstParam)
        {
            List<string> lstMark = new List<string>();
            foreach (string strValue in p_strValueArr ?? new string[0])
            {
                lstMark.Add("?");
                p_lstParam.Add(strValue);
            }
            return lstMark.Count == 0 ? "null" : string.Join(", ", lstMark.ToArray());
        }
    }
}

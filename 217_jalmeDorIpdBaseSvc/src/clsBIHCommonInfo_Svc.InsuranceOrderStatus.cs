using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Base.Svc
{
    public partial class clsBIHCommonInfo_Svc
    {
        #region 申请单关联是否已全部停用
        /// <summary>
        /// 申请单(ar_common_apply)的关联(t_opr_attachrelation.attachid_vchr)是否已全部停用(status_int = 2)。
        /// </summary>
        /// <param name="p_intSysFrom">关联来源(sysfrom_int)；0 不限来源</param>
        /// <param name="p_strApplyID">申请单ID</param>
        /// <returns>0 全部已停用；大于0 未停用的关联数；小于0 出错</returns>
        public long m_lngIsStopAttachRelation(int p_intSysFrom, string p_strApplyID, string p_strHjalririaID)
        {
            long lngRes = -1;
            try
            {
                string strSql = @"select count(1)
                                    from t_opr_attachrelation
                                   where attachid_vchr = ?
                                     and status_int <> 2
                                     and hjalririaid_chr = ?";
                if (p_intSysFrom != 0)
                {
                    strSql += " and sysfrom_int = ?";
                }
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(p_intSysFrom != 0 ? 3 : 2, out objParams);
                objParams[0].Value = p_strApplyID;
                objParams[1].Value = p_strHjalririaID;
                if (p_intSysFrom != 0)
                {
                    objParams[2].Value = p_intSysFrom;
                }
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                objHRPSvc.Dispose();
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    lngRes = Convert.ToInt64(dtbResult.Rows[0][0]);
                }
                else
                {
                    lngRes = -1;
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 住院病人的身份: 待遇(身份名称)与医保类别(身份编号)
        /// </summary>
        public long m_lngGetInsTreatment(string p_strHjalririaID, string registerID, out string treatment, out string insClass)
        {
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.paytypename_vchr, t.paytypeid_chr from t_opr_bih_register r
  join t_bse_patientpaytype t on t.paytypeid_chr = r.paytypeid_chr and t.hjalririaid_chr = r.hjalririaid_chr
 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dt, registerID, p_strHjalririaID);
            bool blnFound = lngRes > 0 && dt.Rows.Count > 0;
            treatment = blnFound ? dt.Rows[0]["paytypename_vchr"].ToString() : string.Empty;
            insClass = blnFound ? dt.Rows[0]["paytypeid_chr"].ToString() : string.Empty;
            return lngRes;
        }

        /// <summary>
        /// 医嘱项目的医保自付比例(t_ins_sdjnyb_selfpayratio): 目录类型(type_chr)下医院项目编码(yyxmbm)为计价码或医保编码、今天有效的项
        /// </summary>
        public long m_lngGetSelfPaymentRatio(string p_strHjalririaID, int type, string strItemCode, out DataTable dtbSelfPaymentRatio)
        {
            return clsParameterSqlTool.s_lngQuery(@"select yyxmbm, yyxmmc, zfbl, sm, xzbz, sbjglx, qsrq, zzrq
  from t_ins_sdjnyb_selfpayratio
 where type_chr = ? and yyxmbm = ? and hjalririaid_chr = ? and qsrq <= ? and zzrq >= ?
 order by qsrq", out dtbSelfPaymentRatio, type.ToString(), strItemCode, p_strHjalririaID, DateTime.Now, DateTime.Today);
        }

        /// <summary>
        /// 医嘱已打印: isprint 置 1, 记下打印时间
        /// </summary>
        public long m_lngSaveOrderPrintStatus(System.Collections.Generic.List<string> lstOrderId, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (string strOrderId in lstOrderId)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_opr_bih_order set isprint = 1, printorderdat = sysdate where orderid_chr = ? and hjalririaid_chr = ?", strOrderId, p_strHjalririaID);
                if (lngRes < 0) break;
            }
            return lngRes;
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房摆药(239 Inf_clsTalleRioedStoreManageSvc): 建摆药单、按明细摆药、摆药单完成
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsTalleRioedStoreManageSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 新建摆药单(t_bih_opr_putmedreq): 返回单号与建单时间; strSetting 为需等待的分钟数, 新建成功时为空
        /// </summary>
        [AutoComplete]
        public long m_lngInsertPutMedReq(IPrincipal p_objPrincipal, string m_strAreaid, string m_strOperatorid, int m_intPutType, string m_strMedStoreid, out string m_strReqid, out DateTime p_dtmCreateDate, out string strSetting, string p_strHjalririaID)
        {
            m_strReqid = string.Empty;
            p_dtmCreateDate = DateTime.MinValue;
            strSetting = string.Empty;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select lpad(to_char(seq_putmedreq.nextval), 18, '0') as putmedreqid_chr, sysdate as create_dat from dual", out dtbResult);
            if (lngRes <= 0 || dtbResult.Rows.Count == 0)
            {
                return -1;
            }
            string strReqid = dtbResult.Rows[0]["putmedreqid_chr"].ToString();
            DateTime dtmCreate = Convert.ToDateTime(dtbResult.Rows[0]["create_dat"]);
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_bih_opr_putmedreq
       (putmedreqid_chr, areaid_chr, medstoreid_chr, puttype_int, pstatus_int, status_int, creator_chr, create_dat, printnumber_int, hjalririaid_chr)
values (?, ?, ?, ?, 0, 0, ?, ?, 0, ?)", strReqid, m_strAreaid, m_strMedStoreid, m_intPutType, m_strOperatorid, dtmCreate, p_strHjalririaID);
            if (lngRes > 0)
            {
                m_strReqid = strReqid;
                p_dtmCreateDate = dtmCreate;
            }
            return lngRes;
        }

        /// <summary>
        /// 关闭摆药单: 状态置 1, 记完成时间 (界面在一组也没摆成时调用, 使该单不再是未完成的申请)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePutMedReq(IPrincipal p_objPrincipal, string m_strReqid, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_bih_opr_putmedreq
   set status_int = 1, finish_dat = sysdate
 where putmedreqid_chr = ?
   and hjalririaid_chr = ?", m_strReqid, p_strHjalririaID);
        }

        /// <summary>
        /// 按组(一个病人一张领药单)的明细摆药: 组内明细都未摆时, 置已摆(isput_int 1)并记入摆药单(m_objPutMedGroupVo.m_strReqid)、
        /// 摆药人与时间, 扣所占批次的实际库存(出库批次与数量记入 dsseriesid_vchr / iprealgross_vchr, 退药时按此入库); 有明细已被摆过或库存不足时不摆, 返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngDoPutMedicineByDetailid(IPrincipal p_objPrincipal, string m_strOperatorid, string m_strFeeActiveType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, string m_strMedStoreType, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref clsPutMedicineGroupVo m_objPutMedGroupVo, ref Hashtable p_hstPay, int p_intChangeSeriesID, string p_strHjalririaID)
        {
            if (m_objPutMedGroupVo == null || m_objPutMedGroupVo.objPutMedicineDetailList.Count == 0)
            {
                return -1;
            }
            List<object> lstID = new List<object>();
            foreach (clsPutMedicineDetailVo objDetail in m_objPutMedGroupVo.objPutMedicineDetailList)
            {
                lstID.Add(objDetail.m_strPutMedDetailid);
            }
            string strMarks = clsTalleRioedStoreManageSupportedSvc.s_strMarks(lstID.Count);

            List<object> lstValue = new List<object>();
            lstValue.Add(m_objPutMedGroupVo.m_strReqid);
            lstValue.Add(m_strOperatorid);
            lstValue.Add(p_strHjalririaID);
            lstValue.AddRange(lstID);
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_bih_opr_putmeddetail
   set isput_int = 1, putmedreqid_chr = ?, putoperatorid_chr = ?, putdate_dat = sysdate, dsseriesid_vchr = seriesid_vchr, iprealgross_vchr = ipavailablegross_vchr
 where hjalririaid_chr = ?
   and isput_int = 0
   and putmeddetailid_chr in (" + strMarks + @")
   and not exists (select 1 from t_bih_opr_putmeddetail x
                    where x.hjalririaid_chr = t_bih_opr_putmeddetail.hjalririaid_chr
                      and x.isput_int = 1
                      and x.putmeddetailid_chr in (" + strMarks + "))", out lngAffected, s_objJoin(lstValue, lstID));
            if (lngRes <= 0 || lngAffected != lstID.Count)
            {
                return -1;
            }
            // 按执行时所占批次(seriesid_vchr / ipavailablegross_vchr)扣实际库存(265 clsSVC_UpdateStorage), 库存不足时退回未摆
            List<clsDS_UpdateStorageInf_VO> lstDeduct = new List<clsDS_UpdateStorageInf_VO>();
            foreach (clsPutMedicineDetailVo objDetail in m_objPutMedGroupVo.objPutMedicineDetailList)
            {
                string[] arrSeries = (objDetail.m_strSeriesid_vchr ?? string.Empty).Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                string[] arrGross = (objDetail.m_strIPRealGross_vchr ?? string.Empty).Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < arrSeries.Length && i < arrGross.Length; i++)
                {
                    clsDS_UpdateStorageInf_VO objDeduct = new clsDS_UpdateStorageInf_VO();
                    objDeduct.m_lngSERIESID_INT = Convert.ToInt64(arrSeries[i]);
                    objDeduct.m_dblIPREALGROSS_INT = Convert.ToDouble(arrGross[i], System.Globalization.CultureInfo.InvariantCulture);
                    objDeduct.m_dblOPREALGROSS_INT = Math.Round(objDeduct.m_dblIPREALGROSS_INT / (objDetail.m_dblPackage <= 0 ? 1 : objDetail.m_dblPackage), 4);
                    objDeduct.m_strRelateRecipeId = objDetail.m_strPutMedDetailid;
                    objDeduct.m_strOperatorid = m_strOperatorid;
                    objDeduct.m_strOPSOURCEFLAG_VCHR = "扣减实际库存-住院摆药";
                    lstDeduct.Add(objDeduct);
                }
            }
            if (lstDeduct.Count > 0)
            {
                string strMsg;
                if (new clsSVC_UpdateStorage().m_lngDeductRealStorageByZY(lstDeduct.ToArray(), out strMsg, p_strHjalririaID) <= 0)
                {
                    List<object> lstUndo = new List<object>();
                    lstUndo.Add(p_strHjalririaID);
                    lstUndo.AddRange(lstID);
                    clsParameterSqlTool.s_lngExecute(@"update t_bih_opr_putmeddetail
   set isput_int = 0, putmedreqid_chr = null, putoperatorid_chr = null, putdate_dat = null
 where hjalririaid_chr = ?
   and putmeddetailid_chr in (" + strMarks + ")", lstUndo.ToArray());
                    return -1;
                }
            }
            foreach (clsPutMedicineDetailVo objDetail in m_objPutMedGroupVo.objPutMedicineDetailList)
            {
                objDetail.m_strReqid = m_objPutMedGroupVo.m_strReqid;
            }
            return lngRes;
        }

        /// <summary>
        /// 预算费用的结果: 各摆药明细的摆药消息(如 "<预交金不足>", "<库存不足>", 空为可摆), 以明细ID为键
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePutMedDetailMsgByPutMedDetailId(IPrincipal p_objPrincipal, Dictionary<string, string> m_gdicResult, string p_strHjalririaID)
        {
            long lngRes = 1;
            if (m_gdicResult == null)
            {
                return lngRes;
            }
            foreach (KeyValuePair<string, string> kvp in m_gdicResult)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_bih_opr_putmeddetail set putmedmsg_vchr = ? where putmeddetailid_chr = ? and hjalririaid_chr = ?",
                    kvp.Value, kvp.Key, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        private static object[] s_objJoin(List<object> p_lstFirst, List<object> p_lstSecond)
        {
            List<object> lstAll = new List<object>(p_lstFirst);
            lstAll.AddRange(p_lstSecond);
            return lstAll.ToArray();
        }
    }
}

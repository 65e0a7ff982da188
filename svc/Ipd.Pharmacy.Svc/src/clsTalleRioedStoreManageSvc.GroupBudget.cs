using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    /// <summary>
    /// 住院药房摆药(239)的预算: 一组(一个病人的领药)摆药前查病人在院、预交金与所占批次, 结果写在各明细上
    /// </summary>
    public partial class clsTalleRioedStoreManageSvc
    {
        /// <summary>
        /// 预算一组: 病人已不在院记 &lt;已出院&gt;; 控制费用(m_strControlPatientCharge "1")且费别不在不控制之列时, 可用预交金(已在 p_hstPay
        /// 中扣过的同一病人前几组)不够本组金额记 &lt;预交金不足&gt;; 明细没占到批次记 &lt;库存不足&gt;. 都通过时明细的消息清空, 返回 1, 否则 -1
        /// </summary>
        [AutoComplete]
        public long m_lngPreTestFeeAndStorageByGroup(IPrincipal p_objPrincipal, string m_strOperatorid, string m_strFeeActiveType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref clsPutMedicineGroupVo m_objPutMedGroupVo, ref Hashtable p_hstPay, string p_strHjalririaID)
        {
            if (p_hstPay == null) p_hstPay = new Hashtable();
            string strMsg = string.Empty;
            int intPStatus;
            double dblAvailable, dblOverDraft;
            clsTalleRioedStoreManageSupportedSvc objSupported = new clsTalleRioedStoreManageSupportedSvc();
            objSupported.m_lngGetPatientInfo(p_objPrincipal, m_objPutMedGroupVo.m_strRegisterid, m_objPutMedGroupVo.m_strRelateRegisterid, m_strOverDraftMode, m_strControlExpenseInvoiceid, out intPStatus, out dblAvailable, out dblOverDraft, p_strHjalririaID);
            if (intPStatus != 1)
            {
                strMsg = "<已出院>";
            }
            else if (m_strControlPatientCharge == "1" && !("," + (m_strNotControlFeePaytypeid ?? "") + ",").Contains("," + m_objPutMedGroupVo.m_strPatientpaytypeidid + ","))
            {
                double dblUsed = p_hstPay.ContainsKey(m_objPutMedGroupVo.m_strRegisterid) ? Convert.ToDouble(p_hstPay[m_objPutMedGroupVo.m_strRegisterid]) : 0;
                if (dblAvailable - dblUsed < m_objPutMedGroupVo.m_dblTotalMoney)
                {
                    strMsg = "<预交金不足>";
                }
                else
                {
                    p_hstPay[m_objPutMedGroupVo.m_strRegisterid] = dblUsed + m_objPutMedGroupVo.m_dblTotalMoney;
                }
            }
            Dictionary<string, string> dicMsg = new Dictionary<string, string>();
            foreach (clsPutMedicineDetailVo objDetail in m_objPutMedGroupVo.objPutMedicineDetailList)
            {
                string strLineMsg = strMsg;
                if (strLineMsg.Length == 0 && string.IsNullOrEmpty(objDetail.m_strSeriesid_vchr))
                {
                    strLineMsg = "<库存不足>";
                }
                dicMsg[objDetail.m_strPutMedDetailid] = strLineMsg;
            }
            m_lngUpdatePutMedDetailMsgByPutMedDetailId(p_objPrincipal, dicMsg, p_strHjalririaID);
            foreach (string strLineMsg in dicMsg.Values)
            {
                if (strLineMsg.Length > 0) return -1;
            }
            return 1;
        }

        /// <summary>
        /// 预算费用: 同 m_lngPreTestFeeAndStorageByGroup
        /// </summary>
        [AutoComplete]
        public long m_lngPreCalculateFeeByGroup(IPrincipal p_objPrincipal, string m_strOperatorid, string m_strFeeActiveType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref clsPutMedicineGroupVo m_objPutMedGroupVo, ref Hashtable p_hstPay, string p_strHjalririaID)
        {
            return m_lngPreTestFeeAndStorageByGroup(p_objPrincipal, m_strOperatorid, m_strFeeActiveType, m_strControlPatientCharge, m_strNotControlFeePaytypeid, m_strOverDraftMode, m_strControlExpenseInvoiceid, ref m_objPutMedGroupVo, ref p_hstPay, p_strHjalririaID);
        }

        /// <summary>
        /// 只查预交金: 同上, 摆药前按组检查
        /// </summary>
        [AutoComplete]
        public long m_lngGetAvailableMoneyPreTest(IPrincipal p_objPrincipal, string m_strOperatorid, string m_strFeeActiveType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref clsPutMedicineGroupVo m_objPutMedGroupVo, ref Hashtable p_hstPrePay, string p_strHjalririaID)
        {
            return m_lngPreTestFeeAndStorageByGroup(p_objPrincipal, m_strOperatorid, m_strFeeActiveType, m_strControlPatientCharge, m_strNotControlFeePaytypeid, m_strOverDraftMode, m_strControlExpenseInvoiceid, ref m_objPutMedGroupVo, ref p_hstPrePay, p_strHjalririaID);
        }
    }

    public partial class clsTalleRioedStoreManageSupportedSvc
    {
        /// <summary>
        /// 门诊药房代发的住院退药: 同本药房的退药明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept(IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNO, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            return m_lngGetReturnMedAndPutedMedInfoByConditions(p_objPrincipal, m_strMedStoreid, dtmBegin, dtmEnd, p_blnReprint, p_strReturnBillNO, out m_dtReuslt, false, null, 0, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept2(IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNO, out DataTable m_dtReuslt, string p_strHjalririaID)
        {
            return m_lngGetReturnMedAndPutedMedInfoByConditions(p_objPrincipal, m_strMedStoreid, dtmBegin, dtmEnd, p_blnReprint, p_strReturnBillNO, out m_dtReuslt, false, null, 0, p_strHjalririaID);
        }
    }
}

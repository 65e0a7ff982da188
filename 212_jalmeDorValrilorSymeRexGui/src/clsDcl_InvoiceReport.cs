/*
 * Wraps the remote invoice-report services for the upload screen. Each method creates a query or
 * update proxy through clsServiceProxyFactory, forwards its arguments to the same-named service
 * method and passes that method's result back. Each catches any exception, logs it with a service
 * method name and swallows it, so the methods returning long give 0 on failure. The update proxy
 * saves per-invoice call records and queues uploaded invoices; the query proxy supplies
 * configuration, pending invoices, invoice details and uploaded records.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.SymeRex.ValueObject;
using System.Collections;
using jalmeDor.Pub.Utility;
using System.Data;
using System.IO;

namespace jalmeDor.Valrilor.SymeRex.Gui
{
    public class clsDcl_InvoiceReport
    {
        #region 记录调用医院webservice日志
        /// <summary>
        /// 记录集控日志
        /// </summary>
        public void m_lngSaveRecordInvokeInfo(string seqId, string strUrl, string data, string strHjalririaId)
        {
            Inf_clsInvoiceReport_UpdateSvc objSvc = null;
            try
            {
                // Only the seq id, URL and JSON vary. Operation type and operator are fixed to
                // "auto" and the other ids are blank. The service result is discarded, so a failed
                // save shows only in the log when it throws.
                string p_strYbIDs = "";
                string p_strResaveID = "";
                string p_strRefundCount = "";
                string p_strOptype_chr = "auto";
                string p_strOperator_chr = "auto";
                string p_strSeqID_chr = seqId;
                string p_strMethodName_chr = strUrl;
                string p_strInputData_chr = data;

                objSvc = clsServiceProxyFactory.Create<Inf_clsInvoiceReport_UpdateSvc>();
                long lngRes = objSvc.m_lngSaveRecordInvokeInfo(p_strYbIDs, p_strRefundCount, p_strResaveID, p_strOptype_chr, p_strOperator_chr, p_strSeqID_chr, p_strMethodName_chr, p_strInputData_chr, strHjalririaId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_clsInsWXYBUpdate.m_lngSaveYbRegisterInfo_ZY)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
        }
        #endregion

        #region 获取系统配置
        /// <summary>
        /// 获取系统配置
        /// </summary>
        public long m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig)
        {
            long lngRes = 0;
            string strErr = string.Empty;
            Inf_clsInvoiceReport_QuerySvc objSvc = null;
            // Preset to an empty table so the out value is not null if the proxy cannot be
            // created; m_mthInit still reports failure through the result below 1.
            p_htConfig = new Hashtable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInvoiceReport_QuerySvc>();
                lngRes = objSvc.m_lngGetSystemConfigForHashTable(p_strTypes, p_strHjalririaID, out p_htConfig);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_clsInsWXYBQuery.m_lngGetSystemConfigForHashTable)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 获取未上送数据
        public long m_lngGetInvoiceReportNotUpdate(string strStartDat, string strEndDat, string strHjalririaId, out List<clsQindDaoOutPatientInvoice_VO> lstInvoice)
        {
            long lngRes = 0;
            string strErr = string.Empty;
            Inf_clsInvoiceReport_QuerySvc objSvc = null;
            // Preset to an empty list, so the caller sees no rows rather than null when the call
            // fails before assigning it.
            lstInvoice = new List<clsQindDaoOutPatientInvoice_VO>();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInvoiceReport_QuerySvc>();
                lngRes = objSvc.m_lngGetInvoiceReportNotUpdate(strStartDat, strEndDat, strHjalririaId, out lstInvoice);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_clsInvoiceReport_QuerySvc.m_lngGetInvoiceReportNotUpdate)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region  获取收费明细
        public long m_lngGetInvoiceDetail(string SeqID, String strHjalririaId, out DataTable dtResult, out DataTable dtPayType)
        {
            long lngRes = 0;
            string strErr = string.Empty;
            // Both tables start null; m_mthUpdate treats a null or empty cost table as nothing to
            // upload.
            dtResult = null;
            dtPayType = null;
            Inf_clsInvoiceReport_QuerySvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInvoiceReport_QuerySvc>();
                lngRes = objSvc.m_lngGetInvoiceDetail(SeqID, strHjalririaId, out dtResult, out dtPayType);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_clsInvoiceReport_QuerySvc.m_lngGetInvoiceDetail)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 加入平台日志（写入上传消息队列）
        public long AddMsg_SynchroTransmitter(string p_strHjalririaID,string p_strMsgValue)
        {
            long lngRes = 0;
            Inf_clsInvoiceReport_UpdateSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInvoiceReport_UpdateSvc>();
                // Queues the invoice seqid as the message value, under a fixed code and the number
                // 1, together with the given p_strHjalririaID.
                lngRes = objSvc.AddMsg_SynchroTransmitter("QDMYY", 1, p_strHjalririaID,p_strMsgValue);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_clsInvoiceReport_QuerySvc.m_lngGetInvoiceDetail)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 已上送数据
        public long m_lngGetInvoiceReportUpdated(string strStartDat, string strEndDat, string strHjalririaId, out DataTable dtResult)
        {
            // Starts null; m_mthQueryDataUpdated checks for null before reading rows.
            dtResult = null;
            long lngRes = 0;
            string strErr = string.Empty;
            Inf_clsInvoiceReport_QuerySvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsInvoiceReport_QuerySvc>();
                lngRes = objSvc.m_lngGetInvoiceReportUpdated(strStartDat, strEndDat, strHjalririaId, out dtResult);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_clsInvoiceReport_QuerySvc.m_lngGetInvoiceReportNotUpdate)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
        #endregion
    }
}

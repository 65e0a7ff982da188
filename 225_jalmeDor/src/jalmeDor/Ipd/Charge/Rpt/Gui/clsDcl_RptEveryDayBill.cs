/*
 * Connects the inpatient daily bill screens to Inf_clsRptEveryDayBillQuerySvc. Most methods are
 * straight pass-throughs: they forward their filters and return the service status with an out
 * table. Only four methods hold logic of their own. m_lngRptEveryDayBillEntryByRptID and its
 * _obdatix twin pick a service method from the global hjalriria enum. m_decGetCanUseVirtualPrepay
 * sums a returned column into a decimal. m_lngRptEveryDayBill uses that sum to raise the prepay
 * and arrearage figures of the bill it fetched. The methods share no state, so they can be called
 * in any order.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using Ipd.Charge.Rpt.Svc;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Client for patients' daily bills, bill entries, prepay balances, wards and beds. Every call
    /// adds the current hjalriria ID. On an exception the status is 0 and the out values stay null.
    /// </summary>
    internal class clsDcl_RptEveryDayBill : clsDomainController_Base
    {
        /// <summary>
        /// “日清单明细”，
        /// 根据账单实收科目查询输出项目明细，对于住院预交金重新按类别统计
        /// </summary>
        /// <param name="ID">住院号</param>
        /// <param name="BillDate">当日日期格式为：yyyy-MM-dd</param>
        /// <param name="Type">1=住院号查询  2=费用实收日期查询</param> 
        /// <param name="ItemCodeType">1=医药项目代码  2=医技团号代码</param>
        /// <param name="p_strRptID">不等于空说明走报表设计器流程</param>
        /// <param name="p_intInPatientCount">入院次数</param>
        public long m_lngRptEveryDayBillEntryByRptID_gy(string ID, string BillDate, int Type, int ItemCodeType,
            string p_strRptID, int p_intInPatientCount, out DataTable dt)
        {
            // The _gy and _cp variants call their own service methods directly. They have no
            // hjalriria check, unlike m_lngRptEveryDayBillEntryByRptID below.
            dt = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                // All parameters reach the service in their declared order, with the hjalriria ID
                // appended last. BillDate is passed as a string, so its yyyy-MM-dd format is not
                // enforced here.
                lngRes = o_clsServiceSvc.m_lngRptEveryDayBillEntryByRptID_gy(objPrincipal, ID, BillDate,
                    Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// “日清单明细”，
        /// 根据账单实收科目查询输出项目明细，对于住院预交金重新按类别统计
        /// </summary>
        /// <param name="ID">住院号</param>
        /// <param name="BillDate">当日日期格式为：yyyy-MM-dd</param>
        /// <param name="Type">1=住院号查询  2=费用实收日期查询</param> 
        /// <param name="ItemCodeType">1=医药项目代码  2=医技团号代码</param>
        /// <param name="p_strRptID">不等于空说明走报表设计器流程</param>
        /// <param name="p_intInPatientCount">入院次数</param>
        public long m_lngRptEveryDayBillEntryByRptID_cp(string ID, string BillDate, int Type, int ItemCodeType,
            string p_strRptID, int p_intInPatientCount, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                // This differs from the _gy variant only in the service method it calls; the
                // parameter handling is identical.
                lngRes = o_clsServiceSvc.m_lngRptEveryDayBillEntryByRptID_cp(objPrincipal, ID, BillDate,
                    Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// “按账单实收科目查询输出项目明细，对于住院预交金重新按类别统计”
        /// </summary>
        public long m_lngRptEveryDayBillEntryByRptID(string ID, string BillDate, int Type, int ItemCodeType,
            string p_strRptID, int p_intInPatientCount, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                // For the CPDXFYY hjalriria the request is routed to the _CPNew service method.
                // Every other hjalriria uses the plain method with the same arguments.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.CPDXFYY)
                {
                    lngRes = o_clsServiceSvc.m_lngRptEveryDayBillEntryByRptID_CPNew(objPrincipal, ID, BillDate,
                    Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    // The enum is read on every call, so a change to the global hjalriria setting
                    // takes effect on the next report without recreating this object.
                    lngRes = o_clsServiceSvc.m_lngRptEveryDayBillEntryByRptID(objPrincipal, ID, BillDate,
                        Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// “按账单实收科目查询输出项目明细，对于住院预交金重新按类别统计”
        /// </summary>
        public long m_lngRptEveryDayBillEntryByRptID_obdatix(string ID, string BillDate, int Type, int ItemCodeType,
            string p_strRptID, int p_intInPatientCount, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                // This is the same routing as above. For CPDXFYY, this method and
                // m_lngRptEveryDayBillEntryByRptID make the identical call, so the _obdatix service
                // method is reached only by other hjalririas.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.CPDXFYY)
                {
                    lngRes = o_clsServiceSvc.m_lngRptEveryDayBillEntryByRptID_CPNew(objPrincipal, ID, BillDate,
                    Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    // Apart from this else branch, the method is identical to
                    // m_lngRptEveryDayBillEntryByRptID, including its log text. A maintainer
                    // changing one of the two usually has to check the other.
                    lngRes = o_clsServiceSvc.m_lngRptEveryDayBillEntryByRptID_obdatix(objPrincipal, ID, BillDate,
                        Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取病人当天可使用虚拟预交金
        /// </summary>
        public decimal m_decGetCanUseVirtualPrepay(string RegisterId, string BillDate)
        {
            // Unlike the other methods, this one returns an amount, not a status. The amount is
            // the sum of the balancetotal column. It is 0 when the table is null or has no rows,
            // or when anything in the try block throws.
            decimal bllRes = 0;

            long lngRes = 0;
            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();
                 // The table stays local; callers get only the summed amount, never the rows.
                 DataTable dt = null;
                lngRes = o_clsServiceSvc.m_lngGetCanUseVirtualPrepay(objPrincipal, RegisterId,
                    BillDate, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                 // Only the table decides the result. The status returned by the service does not
                 // affect whether the rows are summed.
                 if (dt != null && dt.Rows.Count > 0)
                 {
                     // Compute with an empty filter sums every row: rows with balancetotal 100.50
                     // and 20 give 120.50. A missing balancetotal column makes Compute throw, and
                     // the catch block turns that into 0.
                     bllRes = clsCommon.ConvertObjToDecimal(dt.Compute("sum(balancetotal)", ""));
                 }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
                bllRes = 0;
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return bllRes;
        }


        /// <summary>
        /// 根据住院号、指定的日期，返回病人账户自上次收费以来的费用额
        /// </summary>
        public long m_lngRptEveryDayBill(string RegID, string BillDate, out clsBihEveryDayBill_VO objEveryDayBill)
        {
            // The bill starts null so that the prepay adjustment below is skipped when the service
            // produced no bill.
            objEveryDayBill = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                // RegID and BillDate are forwarded unchanged; the bill object comes back through
                // the out parameter.
                lngRes = o_clsServiceSvc.m_lngRptEveryDayBill(objPrincipal, RegID,
                    BillDate, out objEveryDayBill, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            //判断是否开启版本控制，预交金使用规则
            if (objEveryDayBill != null)
            {
                // Runs only when the LXHjalriria derived version is on. It depends only on the bill
                // being non-null, not on lngRes, and it costs a second service round trip.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.LXHjalriria))
                {
                    // Both figures gain the same virtual prepay amount. For example, PrePayMoney
                    // "500", ArrearageTotal "-200" and 300 of virtual prepay give "800" and "100".
                    decimal bllPrePayMoney = m_decGetCanUseVirtualPrepay(RegID, BillDate);
                    decimal decPrePayMoney = 0;
                    // TryParse yields 0 when the text is null or not a number. In that case the
                    // field is replaced by the virtual prepay amount alone: a null PrePayMoney
                    // with 300 available becomes "300".
                    decimal.TryParse(objEveryDayBill.PrePayMoney, out decPrePayMoney);
                    // The string fields are rewritten in place on the returned object using
                    // decimal's default ToString for the current culture, so any earlier
                    // formatting of the text is not kept.
                    objEveryDayBill.PrePayMoney = (decPrePayMoney + bllPrePayMoney).ToString();

                    decimal decArrearageTotal = 0;
                    decimal.TryParse(objEveryDayBill.ArrearageTotal, out decArrearageTotal);
                    objEveryDayBill.ArrearageTotal = (decArrearageTotal + bllPrePayMoney).ToString();
                }
            }
            // The status comes from the first service call, and the adjustment never changes it. A
            // failure inside m_decGetCanUseVirtualPrepay shows only as an added 0.
            return lngRes;
        }

        /// <summary>
        /// 住院费用日严格按照账单实收科目查询输出项目小计和费用
        /// </summary>
        /// <param name="ID">住院号</param>
        /// <param name="BillDate">当日日期格式为：yyyy-MM-dd</param>
        /// <param name="Type">1=住院号查询  2=费用实收日期查询</param>
        public long m_lngRptEveryDayBillFee(string ID, string BillDate, int Type, int p_intInPatientCount, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                // Unlike the entry-detail methods, this call sends no ItemCodeType or report ID,
                // only the query type and the admission count.
                lngRes = o_clsServiceSvc.m_lngRptEveryDayBillFee(objPrincipal, ID, BillDate,
                    Type, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// RptID and Flag go to the service unchecked; this method does nothing to decide how Flag
        /// shapes the query.
        /// </summary>
        public long m_lngGetCatIDByRptID(string RptID, int Flag, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                lngRes = o_clsServiceSvc.m_lngGetCatIDByRptID(objPrincipal, RptID, Flag, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按账单实收科目查询输出项目明细，对于住院预交金重新按类别统计
        /// 按字典查询
        /// </summary>
        /// <param name="ID">住院号</param>
        /// <param name="BillDate">当日日期格式为：yyyy-MM-dd</param>
        /// <param name="Type">1=住院号查询  2=费用实收日期查询</param>
        /// <param name="ItemCodeType">1=医药项目代码  2=医技团号代码</param>
        /// <param name="p_strRptID">不等于空说明走报表设计器流程</param>
        /// <param name="p_intInPatientCount">入院次数</param>
        public long m_lngRptEveryDayBillEntryByRptIDByDic(string ID, string BillDate, int Type, int ItemCodeType,
            string p_strRptID, int p_intInPatientCount, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                // The ByDic pair has no hjalriria routing. Even for CPDXFYY, this calls the ByDic
                // service method, not _CPNew.
                lngRes = o_clsServiceSvc.m_lngRptEveryDayBillEntryByRptIDByDic(objPrincipal, ID, BillDate,
                   Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按账单实收科目查询输出项目明细，对于住院预交金重新按类别统计
        /// 按字典查询
        /// </summary>
        public long m_lngRptEveryDayBillEntryByRptIDByDic_obdatix(string ID, string BillDate, int Type, int ItemCodeType,
          string p_strRptID, int p_intInPatientCount, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                // This call uses the same arguments as the method above; only the service method
                // name differs.
                lngRes = o_clsServiceSvc.m_lngRptEveryDayBillEntryByRptIDByDic_obdatix(objPrincipal, ID, BillDate,
                   Type, ItemCodeType, p_strRptID, p_intInPatientCount, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 根据病区ID，获得所有已分配床位
        /// </summary>
        /// <param name="p_AreadID">病区ID</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>true成功 false失败</returns>
        public long m_lngGetBedNoByAreadID(string p_AreadID, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                // The result is the service status as a long, or 0 if the call threw. The bed rows
                // come back in p_dtbResult.
                lngRes = o_clsServiceSvc.m_lngGetBedNoByAreadID(objPrincipal,
                    p_AreadID, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据 InPatient获取该病人的病历号和住院次数
        /// </summary>
        /// <param name="p_strInPatientId">编号</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>true成功 false失败</returns>
        public long m_lngRptEveryDayBillPatientInHjalririaCount(string p_strInPatientId, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                // p_strInPatientId goes to the service unchanged. p_dtbResult stays null unless
                // the service sets it.
                lngRes = o_clsServiceSvc.m_lngRptEveryDayBillPatientInHjalririaCount(objPrincipal,
                    p_strInPatientId, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病区
        /// </summary>
        public long m_lngGetArea(string p_strType, string p_strLoginID, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            Inf_clsRptEveryDayBillQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptEveryDayBillQuerySvc>();

                // p_strType and p_strLoginID are passed through untouched. This method applies no
                // filtering of its own to the returned wards.
                lngRes = o_clsServiceSvc.m_lngGetArea(objPrincipal, p_strType, p_strLoginID,
                    out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptEveryDayBillQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }
    }
}

/*
 * Wraps calls to the inpatient pharmacy middleware for the central dispensing screens. Most
 * methods follow one pattern: build a proxy with clsServiceProxyFactory.Create for one of three
 * service interfaces, forward their own arguments with the inherited objPrincipal and the global
 * hjalriria id, and return the service's value unchanged. Reads mostly go to the supported service
 * and writes to the manage service. Two calls go to the report service. Exceptions from proxy
 * creation or the call are logged through clsLogText and swallowed, so the method returns its
 * starting value. The class keeps no fields and needs no call order.
 */
using System;
using jalmeDor.Base.ObjectGenerator;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// clsDclTalleRioedStoreManage的摘要说明。
    /// </summary>
    public class clsDclTalleRioedStoreManage : jalmeDor.Base.Gui.clsDomainController_Base
    {

        #region 药药剂科基础科室信息、药房信息查询


        /// <summary>
        /// Returns the department table from the supported service. m_dtReuslt is set to null
        /// before the try because the catch path ends normally, and C# requires every out parameter
        /// to be assigned on each normal exit. After a failure the caller therefore gets a null
        /// table and a result of 0, and should check for null before binding the table to a grid.
        /// </summary>
        public long m_lngGetDeptInfomation( out DataTable m_dtReuslt)//药药剂科基础科室信息查询
        {
            // lngRes starts at 0 and changes only when the service call completes. A caught
            // exception and a service that itself returns 0 look the same to the caller, so the
            // error log is the only place that tells them apart. The same holds for every
            // long-returning method below.
            long lngRes = 0;

            m_dtReuslt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                // A fresh proxy is created on every call and nothing is cached between calls. If
                // Create throws, for example because the middleware cannot be reached, the catch
                // below handles it exactly like a failed remote call.
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                // The hjalriria id is read from the global hjalriria info inside the try. If that
                // global is not yet set, the resulting exception is caught, logged and turned into
                // 0 like any remote failure. The same holds for every method below that appends
                // the hjalriria id.
                lngRes = p_objSvc.m_lngGetDeptInfomation(this.objPrincipal
                                                        , out m_dtReuslt,
                                                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // The logged text names the service and method and appends the full exception
                // text. Nothing is rethrown and nothing is shown to the user, so the screen
                // continues with the default out values.
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetDeptInfomation)操作异常，" + objEx.ToString());
            }
            finally
            {
                // The finally block only clears the local proxy reference. No close or dispose is
                // called on the proxy here, and every wrapper below repeats this step.
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
 
        /// <summary>
        /// Sends the employee id given by the caller to the supported service and returns the store
        /// table it produces. On failure m_dtReuslt stays null. The employee id is passed as given,
        /// including null or empty, so whether such a value is rejected is decided by the service.
        /// </summary>
        public long m_lngGetNurserUnitInfomation(string m_strEmpid, out DataTable m_dtReuslt)//获取药房基础信息
        {
            long lngRes = 0;

            m_dtReuslt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetNurserUnitInfomation(this.objPrincipal, m_strEmpid
                                                              , out m_dtReuslt,
                                                              jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetNurserUnitInfomation)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Forwards the six filters in their declared order, then the out table, then the hjalriria
        /// id. This method does not check that m_dtmBeginTime is before m_dtmEndTime, so an
        /// inverted range is sent as it is. What the service returns for it depends on the service.
        /// </summary>
        public long m_lngGetUnputmedDetailByNurserUnit(string m_strNurserUnitid, string m_strMedStoreid, string m_strMedicineType, 
                                                       DateTime m_dtmBeginTime, DateTime m_dtmEndTime,string m_strMedStoreType,
                                                       out DataTable m_dtReuslt)
        {
            long lngRes = 0;

            m_dtReuslt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                // The remote signature puts the out table before the hjalriria id. A change to the
                // parameter list has to be mirrored here and in the 3Y, date-only and HIS variants
                // further down.
                lngRes = p_objSvc.m_lngGetUnputmedDetailByNurserUnit(this.objPrincipal, m_strNurserUnitid, 
                                                                     m_strMedStoreid, m_strMedicineType,
                                                                     m_dtmBeginTime, m_dtmEndTime, m_strMedStoreType,
                                                                     out m_dtReuslt,
                                                                     jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetUnputmedDetailByNurserUnit)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Has the same parameters, in the same order, as m_lngGetUnputmedDetailByNurserUnit and
        /// differs only in the remote method it calls. The two are kept in step by hand, so a
        /// filter added to one does not appear in the other.
        /// </summary>
        public long m_lngGet3YUnputmedDetailByNurserUnit(string m_strNurserUnitid, string m_strMedStoreid, string m_strMedicineType,
                                               DateTime m_dtmBeginTime, DateTime m_dtmEndTime,string m_strMedStoreType,
                                               out DataTable m_dtReuslt)
        {
            long lngRes = 0;

            m_dtReuslt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGet3YUnputmedDetailByNurserUnit(this.objPrincipal, m_strNurserUnitid,
                                                                     m_strMedStoreid, m_strMedicineType,
                                                                     m_dtmBeginTime, m_dtmEndTime,m_strMedStoreType,
                                                                     out m_dtReuslt,
                                                                     jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGet3YUnputmedDetailByNurserUnit)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Fetches a single store value object by id. medStoreVo is null if the proxy cannot be
        /// created or the call throws, and it may also be null when the service finds nothing.
        /// Callers therefore have to check it before reading its fields, whatever the long result
        /// is.
        /// </summary>
        public long GetMedStoreInfById(string medStoreId, out clsMedStore_VO medStoreVo)
        {
            long lngRes = 0;
            medStoreVo = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                // The interface is named as Ipd.Pharmacy.Svc without the jalmeDor prefix. This
                // still resolves to the same type, because the enclosing namespace
                // jalmeDor.Ipd.Pharmacy.Gui brings jalmeDor into scope for name lookup.
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.GetMedStoreInfById(objPrincipal, medStoreId, out medStoreVo,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText logText = new Pub.Utility.clsLogText();
                logText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.GetMedStoreInfById)操作异常，" + ex.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Creates a dispensing request through the manage service. It returns the new request id,
        /// its creation time and a setting string as out values. On failure the caller gets a null
        /// id, a null setting and a default DateTime, so a null m_strReqid is the simplest check
        /// before using the request.
        /// </summary>
        public long m_lngInsertPutMedReq(string m_strAreaid, string m_strOperatorid, int m_intPutType, string m_strMedStoreid, 
                                         out string m_strReqid, out DateTime p_dtmCreateTime,out string strSetting)//创建摆药单申请表
        {
            long lngRes = 0;
            // The comparison is the ordinary case-sensitive string equality. For example, "Root"
            // is sent as "0000001", while "root" or "0001234" is sent unchanged. The reassignment
            // changes only this method's copy of the string, not the caller's variable.
            if (m_strAreaid == "Root")
            {
                m_strAreaid = "0000001";
            }
            // new DateTime() equals DateTime.MinValue. That is the creation time the caller sees
            // whenever the service call does not complete.
            p_dtmCreateTime = new DateTime();

            m_strReqid = null;
            strSetting = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngInsertPutMedReq(this.objPrincipal, m_strAreaid, m_strOperatorid, m_intPutType, m_strMedStoreid,
                                                       out m_strReqid, out p_dtmCreateTime,out strSetting,
                                                       jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngInsertPutMedReq)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Marks the request identified by m_strReqid through the manage service. Only the id, the
        /// principal and the hjalriria id are sent. The method has no out values, so the long
        /// result is the only sign of success, and a caught exception returns 0.
        /// </summary>
        public long m_lngUpdatePutMedReq(string m_strReqid)//更新摆药单申请表
        {
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngUpdatePutMedReq(this.objPrincipal, m_strReqid,
                                                       jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdatePutMedReq)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        #endregion
        #region 集中摆药
        /// <summary>
        /// Runs the central dispensing step for one medicine group. The string flags are passed to
        /// the service unparsed and in declared order. The group value object and the payment
        /// Hashtable are passed by ref, so the caller's variables hold whatever the proxy writes
        /// back. p_intChangeSeriesID goes by value. The result is checked for one special code
        /// after the call.
        /// </summary>
        public long m_lngDoPutMedicineByDetailid(string m_strOperatorid, string m_strFeeActivieType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, string m_strMedStoreType, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, ref Hashtable p_hstPay,int p_intChangeSeriesID)
        {
            long lngRes = 0;
            
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                // The principal goes first and the hjalriria id goes last, after the ref arguments
                // and p_intChangeSeriesID. This order must match the manage service signature
                // exactly, because several adjacent string parameters would still compile if they
                // were swapped.
                lngRes = p_objSvc.m_lngDoPutMedicineByDetailid(this.objPrincipal, m_strOperatorid, m_strFeeActivieType, m_strControlPatientCharge, m_strNotControlFeePaytypeid, m_strMedStoreType, m_strOverDraftMode, m_strControlExpenseInvoiceid, ref m_objPutMedGroupVo, ref p_hstPay, p_intChangeSeriesID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngDoPutMedicineByDetailid)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }
            // The check sits after finally, outside the try, so it sees only a value the service
            // actually returned. For example, a return of -1919 shows a blocking message box and
            // -1919 is still returned. A return of -1 shows nothing, and a caught exception leaves
            // 0 and shows nothing.
            if (lngRes == -1919)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("摆药过程出现异常，请联系管理员查看中间件的D:\\code\\Logerror.txt文件。");
            }
            return lngRes;
        }

        #region 添加新规则窗口调用

        /// <summary>
        /// 删除的条码信息
        /// </summary>
        public long m_lngGetDeleteBottleMarkInfomation(jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo)
        {
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngGetDeleteBottleMarkInfomation(this.objPrincipal, m_objPutMedGroupVo,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngGetDeleteBottleMarkInfomation)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 预算费用，不进行摆药后续操作
        /// </summary>
        public long m_lngPreCalculateFeeByGroup(string m_strOperatorid, string m_strFeeActivieType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, ref Hashtable p_hstPay)
        {
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngPreCalculateFeeByGroup(this.objPrincipal, m_strOperatorid, m_strFeeActivieType, m_strControlPatientCharge, m_strNotControlFeePaytypeid, m_strOverDraftMode, m_strControlExpenseInvoiceid, ref m_objPutMedGroupVo, ref p_hstPay, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngPreCalculateFeeByGroup)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 摆药过程进行预算
        /// </summary>
        public long m_lngGetAvailableMoneyPreTest(string m_strOperatorid, string m_strFeeActivieType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, ref Hashtable p_hstPreTest)
        {
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngGetAvailableMoneyPreTest(this.objPrincipal, m_strOperatorid, m_strFeeActivieType, m_strControlPatientCharge, m_strNotControlFeePaytypeid, m_strOverDraftMode, m_strControlExpenseInvoiceid, ref m_objPutMedGroupVo, ref p_hstPreTest, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngGetAvailableMoneyPreTest)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获得患者信息包括透支状态和可用金额
        /// </summary>
        /// <param name="m_strRegisterID">患者ID</param>
        public long m_lngGetPatientInfo(string m_strRegisterID, string m_strRelateRegisterID, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, out int p_intPStatus, out double p_dblAvailableMoney, out double p_dblOverDraftMny)
        {
            long lngRes = 0;
            p_dblOverDraftMny = 0;
            p_dblAvailableMoney = 0;
            p_intPStatus = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                // Unlike most reads, this call sends both the patient id and a related patient id,
                // together with the overdraft mode and the invoice control string. All four are
                // passed through exactly as the caller supplied them.
                lngRes = p_objSvc.m_lngGetPatientInfo(this.objPrincipal, m_strRegisterID, m_strRelateRegisterID, m_strOverDraftMode, m_strControlExpenseInvoiceid, out p_intPStatus, out p_dblAvailableMoney, out p_dblOverDraftMny, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetPatientInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 通过饿SeriesIDs药品价格总和
        /// </summary>
        public long m_lngGetGrossBySeriesIDs(List<string> m_glstSeriesID, out Dictionary<string, double> p_gdicGross)
        {
            long lngRes = 0;
            p_gdicGross = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetGrossBySeriesIDs(this.objPrincipal, m_glstSeriesID, out p_gdicGross, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetGrossBySeriesIDs)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Sends the dictionary of string pairs straight to the manage service. The meaning of keys
        /// and values is decided by the service. This method neither checks nor copies the
        /// dictionary, and it has no out values beyond the long result.
        /// </summary>
        public long m_lngUpdatePutMedDetailMsgByPutMedDetailId(Dictionary<string, string> m_gdicResult) 
        {
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngUpdatePutMedDetailMsgByPutMedDetailId(this.objPrincipal, m_gdicResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdatePutMedDetailMsgByPutMedDetailId)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取病患的结算类别
        /// </summary>
        public long lngGetPatientPayType(string p_strRegID, out string p_strPayTypeID)
        {
            long lngRes = 0;
            p_strPayTypeID = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.lngGetPatientPayType(this.objPrincipal, p_strRegID, out p_strPayTypeID,
                                                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.lngGetPatientPayType)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        /// <summary>
        /// This is the batch overload. It maps each registration id to a pay type through one
        /// service call instead of one call per patient. p_gdicPatientPayType is null on failure,
        /// and the service decides which ids appear in it.
        /// </summary>
        public long lngGetPatientPayType(List<string> p_glstRegisterID, out Dictionary<string,string> p_gdicPatientPayType)
        {
            long lngRes = 0;
            p_gdicPatientPayType = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.lngGetPatientPayType(this.objPrincipal,p_glstRegisterID, out p_gdicPatientPayType,
                                                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.lngGetPatientPayType)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 预算计费，不存药品贮存数量
        /// </summary>
        public long m_lngPreTestFeeAndStorageByGroup(string m_strOperatorid, string m_strFeeActivieType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref  jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, ref Hashtable p_hstPay)
        {
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngPreTestFeeAndStorageByGroup(this.objPrincipal, m_strOperatorid, m_strFeeActivieType, m_strControlPatientCharge, m_strNotControlFeePaytypeid, m_strOverDraftMode, m_strControlExpenseInvoiceid, ref m_objPutMedGroupVo, ref p_hstPay, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngPreTestFeeAndStorageByGroup)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }


        #endregion
        #endregion
        /// <summary>
        /// Queries requests in the time range for one store. dtReuslt is null after a failure.
        /// Neither the range nor the store id is checked here, so an empty store id is sent as it
        /// is.
        /// </summary>
        public long m_lngGetCurrentDatePutMedReq(DateTime m_dtmBeginTime, DateTime m_dtmEndTime,string medStoreId,out DataTable dtReuslt)//获取已摆药单状态表
        {
            long lngRes = 0;

            dtReuslt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetCurrentDatePutMedReq(this.objPrincipal, m_dtmBeginTime, m_dtmEndTime, medStoreId, 
                                                               out dtReuslt,
                                                               jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetCurrentDatePutMedReq)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 已经摆药的处方查阅
        /// </summary>
        public long m_lngGetPutedmedDetailByPutMedFreid(string m_strMedStoreid, string m_strPutMedFreid,
            out DataTable m_dtReuslt)
        {
            long lngRes = 0;

            m_dtReuslt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetPutedmedDetailByPutMedFreid(this.objPrincipal, m_strMedStoreid, m_strPutMedFreid,
                    out m_dtReuslt,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetPutedmedDetailByPutMedFreid)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        #region 退药申请查询
        /// <summary>
        /// The out table sits in the middle of the parameter list, before p_blnStats, p_strContent
        /// and p_intIndex. The service call mirrors that order. Anyone adding a parameter has to
        /// keep both lists in the same order, because the bool, string and int would otherwise be
        /// passed to the wrong service parameters.
        /// </summary>
        public long m_lngGetReturnMedAndPutedMedInfoByConditions(string m_strMedStoreid, DateTime dtmBegin,
            DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNo, out  DataTable m_dtReuslt,bool p_blnStats,string p_strContent,int p_intIndex)
        {
            long lngRes = 0;

            m_dtReuslt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetReturnMedAndPutedMedInfoByConditions(this.objPrincipal, m_strMedStoreid,
                                                        dtmBegin, dtmEnd,
                                                        p_blnReprint, p_strReturnBillNo,
                                                        out m_dtReuslt,p_blnStats,p_strContent,p_intIndex,
                                                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetReturnMedAndPutedMedInfoByConditions)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Has the same parameters and the same null-on-failure table as the general return query
        /// but omits the stats, content and index arguments. It calls the BYOPMedDept remote
        /// method.
        /// </summary>
        public long m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept(string m_strMedStoreid, DateTime dtmBegin,
            DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNo, out  DataTable m_dtReuslt)
        {
            long lngRes = 0;

            m_dtReuslt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept(this.objPrincipal, m_strMedStoreid,
                                                        dtmBegin, dtmEnd,
                                                        p_blnReprint, p_strReturnBillNo,
                                                        out m_dtReuslt,
                                                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Identical in signature to the BYOPMedDept query. The only difference is that it calls
        /// the remote method with the 2 suffix, so the choice between them lies with the calling
        /// screen.
        /// </summary>
        public long m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept2(string m_strMedStoreid, DateTime dtmBegin,
         DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNo, out  DataTable m_dtReuslt)
        {
            long lngRes = 0;

            m_dtReuslt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept2(this.objPrincipal, m_strMedStoreid,
                                                        dtmBegin, dtmEnd,
                                                        p_blnReprint, p_strReturnBillNo,
                                                        out m_dtReuslt,
                                                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        #endregion

        #region 退药申请
        /// <summary>
        /// 退药操作
        /// </summary>
        public long m_lngUpdateReturnMedicine(string m_strEmpid, string m_strFeeActiveType, jalmeDor.Med.ValueObject.clsReturnMedicineBottleMarkVo m_objListRow, List<string> m_glstSeqNO)
        {
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngUpdateReturnMedicine(this.objPrincipal, m_strEmpid,
                                                            m_strFeeActiveType, m_objListRow,m_glstSeqNO,
                                                            jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdateReturnMedicine)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// This overload takes a dispensing detail value object instead of a bottle mark and
        /// sequence list. It logs under the same name as the other overload, so the log alone does
        /// not tell which overload failed.
        /// </summary>
        public long m_lngUpdateReturnMedicine(string m_strEmpid, string m_strFeeActiveType, jalmeDor.Med.ValueObject.clsPutMedicineDetailVo m_objListRow)
        {
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngUpdateReturnMedicine(this.objPrincipal, m_strEmpid,
                                                            m_strFeeActiveType, m_objListRow,
                                                            jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdateReturnMedicine)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        #endregion



        #region 药瓶条码

        /// <summary>
        /// 药瓶条码添加通用方法添加通用方法
        /// </summary>
        public long m_lngAddBottleMarkInfo(string m_strExamName, out string m_strMsg, string m_strOperatorid, ref List<jalmeDor.Med.ValueObject.clsBottleMarkVo> m_objBottleMarkVo)
        {
            long lngRes = 0;
            m_strMsg = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngAddBottleMarkInfo(this.objPrincipal,m_strExamName, out m_strMsg, m_strOperatorid, ref m_objBottleMarkVo,
                                                         jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngAddBottleMarkInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 更改药品条码信息膺表方法
        /// </summary>
        public long m_lngModifyBottleMarkInfo( out string m_strMsg, string m_strOperatorid, ref clsBottleMarkVo m_objBottleMarkVo)
        {
            long lngRes = 0;
            m_strMsg = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngModifyBottleMarkInfo(this.objPrincipal, out m_strMsg, m_strOperatorid, ref m_objBottleMarkVo, 
                                                            jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngModifyBottleMarkInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据putmedicinedetailid获取药瓶条码列表
        /// </summary>
        public long m_lngGetBottleMarkListByPutMedicineDetailid(string m_strExamName, string m_strPutMedicineDetailid,ref clsBottleMarkVo m_objBottleMarkVoRef, out  List<jalmeDor.Med.ValueObject.clsBottleMarkVo> m_objBottleMarkList)
        {
            long lngRes = 0;
            m_objBottleMarkList = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetBottleMarkListByPutMedicineDetailid(this.objPrincipal,m_strExamName, m_strPutMedicineDetailid,ref m_objBottleMarkVoRef, out m_objBottleMarkList,
                                                                              jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetBottleMarkListByPutMedicineDetailid)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        
        /// <summary>
        /// 正向摆药查询摆药条码
        /// </summary>
        public long m_lngGetPutedBottleMarkListByConditions(DateTime m_dtmBeginTime, DateTime m_dtmEndTime, string m_strSQLContent, List<string> p_lstParamValue, out List<clsBottleMarkVo> m_objBottleMarkList)
        {
            long lngRes = 0;
            m_objBottleMarkList = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetPutedBottleMarkListByConditions(this.objPrincipal, m_dtmBeginTime, m_dtmEndTime, m_strSQLContent, p_lstParamValue, out m_objBottleMarkList,
                                                                              jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetPutedBottleMarkListByConditions)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 为打印根据条件查询退药条码
        /// </summary>
        public long m_lngGetReturnBottleMarkListByConditions(String m_strMedStoreid, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, int m_intQueryType, string m_strQueryContent, out List<clsReturnMedicineBottleMarkVo> m_objBottleMarkList)
        {
            long lngRes = 0;
            m_objBottleMarkList = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetReturnBottleMarkListByConditions(this.objPrincipal, m_strMedStoreid, m_dtmBeginTime, m_dtmEndTime, m_intQueryType, m_strQueryContent, out m_objBottleMarkList,
                                                                              jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetReturnBottleMarkListByConditions)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 查询已退药条码
        /// </summary>
        public long m_lngGetReturnedBottleMarkListByConditions(String m_strMedStoreid, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, int m_intQueryType, string m_strQueryContent, out List<clsReturnMedicineBottleMarkVo> m_objBottleMarkList)
        {
            long lngRes = 0;
            m_objBottleMarkList = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetReturnedBottleMarkListByConditions(this.objPrincipal, m_strMedStoreid, m_dtmBeginTime, m_dtmEndTime, m_intQueryType, m_strQueryContent, out m_objBottleMarkList,
                                                                              jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetReturnedBottleMarkListByConditions)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 根据记费信息
        /// </summary>
        public long m_lngGetPatientOrderByRegisterid(string m_strRegisterid, string m_strNurseUnitid, DateTime m_datBeginTime, DateTime m_datEndTime, out DataTable m_dtResult)
        {
            long lngRes = 0;
            m_dtResult = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetPatientOrderByRegisterid(this.objPrincipal,m_strRegisterid, m_strNurseUnitid, m_datBeginTime, m_datEndTime, out m_dtResult,
                                                                   jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetPatientOrderByRegisterid)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取诊区（住区ID）患者信息
        /// </summary>
        public long m_lngGetPatientOrderByRegisterid(string m_strRegisterid, string m_strNurseUnitid, out DataTable m_dtResult)
        {
            long lngRes = 0;
            m_dtResult = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetPatientOrderByRegisterid(this.objPrincipal,m_strRegisterid, m_strNurseUnitid,  out m_dtResult,
                                                                   jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetPatientOrderByRegisterid)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取诊区（住区ID）患者信息
        /// </summary>
        public long m_lngGetPatientOrderByNurseUnitid(string m_strNurseUnitid,  out DataTable m_dtResult)
        {
            long lngRes = 0;
            m_dtResult = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetPatientOrderByNurseUnitid(this.objPrincipal, m_strNurseUnitid,out m_dtResult,
                                                                   jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetPatientOrderByNurseUnitid)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }


        /// <summary>
        /// Passes m_registerid first and m_strNurseUnitid second, the same order the remote
        /// overload takes. Swapping two string arguments here would still compile, so the order
        /// matters.
        /// </summary>
        public long m_lngGetPatientOrderByNurseUnitid(string m_registerid, string m_strNurseUnitid, out DataTable m_dtResult)
        {
            long lngRes = 0;
            m_dtResult = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetPatientOrderByNurseUnitid(this.objPrincipal, m_registerid,m_strNurseUnitid, out m_dtResult,
                                                                   jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetPatientOrderByNurseUnitid)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Queries undispensed details by store, medicine type and time range, without a nurse
        /// unit. The table stays null after a failure.
        /// </summary>
        public long m_lngGetUnputmedDetailByDate(string m_strMedStoreid, string m_strMedicineType,
            DateTime m_dtmBeginTime, DateTime m_dtmEndTime,
            out DataTable m_dtReuslt)
        {
            long lngRes = 0;

            m_dtReuslt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetUnputmedDetailByDate(this.objPrincipal, m_strMedStoreid,  m_strMedicineType, m_dtmBeginTime, m_dtmEndTime, out m_dtReuslt,
                                                               jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetUnputmedDetailByDate)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }


        

        /// <summary>
        /// 获取服务器当前时间
        /// </summary>
        public DateTime m_dtmGetCurrentDateTimeFromServer()
        {
            jalmeDor.Base.Global.Info.clsGetCurrentTime biz = new clsGetCurrentTime();
            return biz.m_dtmDateTimeNow();
        }


        /// <summary>
        /// The out table is assigned before lngRes is declared, so it is null on every failure
        /// path, as in the other reads.
        /// </summary>
        public long m_lngGetUsageTypeInfo(out DataTable dtResult)//用法类别
        {
            dtResult = null;
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetUsageTypeInfo(this.objPrincipal,
                                                                  out dtResult,
                                                                  jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetUsageTypeInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 通过摆药ID 得到条码InID
        /// </summary>
        public long m_lngGetBottleMarkIDByPutdetialID(List<string> m_glstPutDeialID, out List<string> p_glstBottleMarkID)
        {
            p_glstBottleMarkID = null;
          
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetBottleMarkIDByPutdetialID(this.objPrincipal, m_glstPutDeialID, out p_glstBottleMarkID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetBottleMarkIDByPutdetialID)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 添加通用方法添加通用方法
        /// </summary>
        public long m_lngConfigureCenterSaveAndPut(System.Security.Principal.IPrincipal p_objPrincipal, string m_strExamName, 
                                               out string m_strMsg,string m_strOperatorid,ref List<jalmeDor.Med.ValueObject.clsBottleMarkVo> m_objListBottleMarkVo,
                                               string m_strAreaid, int m_intPutType, string m_strMedStoreid, out string m_strReqid, out DateTime p_dtmCreateDate, string p_strReqIDNotFist, 
                                               string m_strFeeActiveType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, 
                                               string m_strMedStoreType, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, 
                                               ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo,ref Hashtable p_hstPay)
        {
            long lngRes = 0;
            // All three out values are set before the try. On failure the caller gets
            // DateTime.MinValue, a null request id and a null message.
            p_dtmCreateDate = DateTime.MinValue;
            m_strReqid = null;
            m_strMsg = null;

            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngConfigureCenterSaveAndPut(p_objPrincipal,m_strExamName, out m_strMsg, m_strOperatorid,ref m_objListBottleMarkVo,
                                                  m_strAreaid, m_intPutType, m_strMedStoreid, out m_strReqid, out p_dtmCreateDate, p_strReqIDNotFist,
                                                  m_strFeeActiveType, m_strControlPatientCharge, m_strNotControlFeePaytypeid, m_strMedStoreType, 
                                                  m_strOverDraftMode, m_strControlExpenseInvoiceid, ref m_objPutMedGroupVo, ref  p_hstPay, 
                                                  jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngConfigureCenterSaveAndPut)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 根据摆药组ID获取药瓶条码信息
        /// </summary>
        public long m_lngGetBottleMarkForPrint(System.Security.Principal.IPrincipal p_objPrincipal, String p_strPutMedicineGroupId, int p_intMedDetailCount, out List<clsBottleMarkVo> p_objListBMvo)
        {
            long lngRes = 0;
            p_objListBMvo = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetBottleMarkListByGroupid(p_objPrincipal, p_strPutMedicineGroupId, p_intMedDetailCount, out p_objListBMvo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetBottleMarkListByGroupid)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 是否透支已经满记了
        /// </summary>
        public bool m_blnOveDraftLimitEnd(string p_strRegisterID)
        {
            bool blnRes = false;
            // An empty or null id returns false at once, without creating a proxy or writing a log
            // entry. For example, "" gives false, while "12" goes to the service.
            if (string.IsNullOrEmpty(p_strRegisterID)) return blnRes;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                blnRes = p_objSvc.m_blnOveDraftLimitEnd(this.objPrincipal, p_strRegisterID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_blnOveDraftLimitEnd)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return blnRes;
        }
/// <summary>
/// 是否透支已经满记了
/// </summary>
        public long m_lngOverDraftLimitEnt(List<string> p_glstRegisterID, out Dictionary<string, bool> p_gdicDraft)
        {
            long lngRes = 0;
            p_gdicDraft = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngOverDraftLimitEnt(this.objPrincipal, p_glstRegisterID, out p_gdicDraft, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngOverDraftLimitEnt)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据摆药表中ID修改摆药状态为已读
        /// </summary>
        public long m_lngUpdateReadFlagByPutDetailID(List<string> p_glstPutDetailID)
        {
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngUpdateReadFlagByPutDetailID(this.objPrincipal, p_glstPutDetailID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdateReadFlagByPutDetailID)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据摆药表中ID查询摆药状态并返回信息
        /// </summary>
        public long m_lngCheckPutDetailStatus(List<string> p_glstPutDetailID,out Dictionary<string,string> p_gdicPatientInfo)
        {
            p_gdicPatientInfo = null;
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngCheckPutDetailStatus(this.objPrincipal, p_glstPutDetailID, out p_gdicPatientInfo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngCheckPutDetailStatus)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 获得可用余额
        /// </summary>
        public bool m_blnGetAvailableMoney(string p_strRegisterID, string m_strRelateRegisterID, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, out double p_dblAvailableMoney, out double p_dblOverDraftMny)
        {
            p_dblOverDraftMny = 0;
            p_dblAvailableMoney = 0;
            bool m_blnRes = false;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                m_blnRes = p_objSvc.m_blnGetAvailableMoney(this.objPrincipal, p_strRegisterID, m_strRelateRegisterID, m_strOverDraftMode, m_strControlExpenseInvoiceid, out p_dblAvailableMoney, out p_dblOverDraftMny, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_blnGetAvailableMoney)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_blnRes;
        }
        /// <summary>
        /// 根据条码信息查询药品条码
        /// </summary>
        public long m_lngPutMedQueryBottleLotNo(List<clsBottleMarkVo> m_objBottleMarkList, out DataTable dtbResult)
        {
            long lngRes = 0;
            dtbResult = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngPutMedQueryBottleLotNo(this.objPrincipal, m_objBottleMarkList, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngPutMedQueryBottleLotNo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 修改药品条码的批次
        /// </summary>
        public long m_lngModifyBottleMarkLotNo(string strPutmedDetailid, string strLotNo)
        {
            long lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                lngRes = p_objSvc.m_lngModifyBottleMarkLotNo(this.objPrincipal, strPutmedDetailid, strLotNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngModifyBottleMarkLotNo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }

        #endregion
        #region 药瓶条码统计


        /// <summary>
        /// 药瓶条码统计信息
        /// </summary>
        public long m_lngGetModifyBottleMarkInfo(string p_strBeginDate, string p_strEndDate, string p_strModifyBegin, string p_strModifyEnd, string p_strAreaID, string p_strEmpID, string p_strSEQNO, string p_strINPatientID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsPutMedicineReport_SVC p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsPutMedicineReport_SVC>();
                // The report service takes no principal; only the filter strings and the hjalriria
                // id are sent. The date and modify ranges are passed as strings, so their format
                // is whatever the service parses, and this method does no conversion.
                lngRes = p_objSvc.m_lngGetModifyBottleMarkInfo(p_strBeginDate, p_strEndDate, p_strModifyBegin, p_strModifyEnd, p_strAreaID, p_strEmpID, p_strSEQNO, p_strINPatientID, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsPutMedicineReport_SVC.m_lngGetModifyBottleMarkInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        #endregion

        #region 中心摆药库选择医师站
        /// <summary>
        /// Takes no principal and sends only the hjalriria id. The out table dt is null after a
        /// failure.
        /// </summary>
        public long m_lngGetEmpInfo(out DataTable dt)
        {
            long m_lngRes = 0;
            dt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsPutMedicineReport_SVC p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsPutMedicineReport_SVC>();
                m_lngRes = p_objSvc.m_lngGetEmpInfo(out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsPutMedicineReport_SVC.m_lngGetEmpInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;

        }
        #endregion

        #region 暂停摆药
        /// <summary>
        /// 暂停摆药
        /// </summary>
        public long m_lngUpdatePauseStatus(int p_intPause, string p_strPauseReason, string p_strRegisterID, string p_strGroupID)
        {
            long m_lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                m_lngRes = p_objSvc.m_lngUpdatePausePut(this.objPrincipal, p_intPause, p_strPauseReason, p_strRegisterID, p_strGroupID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdatePausePut)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }

        #endregion

        #region 摆药单补打
        /// <summary>
        /// 摆药单补打
        /// </summary>
        public long m_lngUpdatePrintTimes(string p_strPutmedReqid)
        {
            long m_lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                m_lngRes = p_objSvc.m_lngUpdatePrintTimes(this.objPrincipal, p_strPutmedReqid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdatePrintTimes)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }

        /// <summary>
        /// This read goes to the manage service, not the supported one. dtResult is assigned before
        /// lngRes is declared, so it is null on failure.
        /// </summary>
        public long m_lngGetPrintTimes(string p_strPutmedReqid, out DataTable dtResult)
        {
            dtResult = null;
            long m_lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                m_lngRes = p_objSvc.m_lngGetPrintTimes(this.objPrincipal, p_strPutmedReqid, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngGetPrintTimes)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }
        #endregion
        /// <summary>
        /// Defaults the print name to string.Empty rather than null. After a failure the caller can
        /// use the string directly without a null check, but cannot tell a failure from a medicine
        /// that has no print name.
        /// </summary>
        public long m_lngGetMedPrintName(string p_strMedicineID, out string p_strPrintName)
        {
            long m_lngRes = 0;
            p_strPrintName = string.Empty;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                m_lngRes = p_objSvc.m_lngGetMedPrintName(this.objPrincipal, p_strMedicineID, out p_strPrintName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetMedPrintName)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }
        /// <summary>
        /// All three outs start as string.Empty. The remote method name differs in case,
        /// m_lngGetMedandUsePrintName, which matters when searching for it.
        /// </summary>
        public long m_lngGetMedAndUsePrintName(string p_strPutmeddetailId, string p_strMedicineID, out string p_strExecuteType, out string p_strUsagePrintName, out string p_strMedPrintName)
        {
            long m_lngRes = 0;
            p_strExecuteType = string.Empty;
            p_strUsagePrintName = string.Empty;
            p_strMedPrintName = string.Empty;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                m_lngRes = p_objSvc.m_lngGetMedandUsePrintName(this.objPrincipal, p_strPutmeddetailId, p_strMedicineID, out p_strExecuteType, out p_strUsagePrintName, out p_strMedPrintName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetMedandUsePrintName)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }

        #region 草药单打印
        /// <summary>
        /// Unlike most reads, the out dictionary starts as a new empty instance rather than null.
        /// If the call throws, the caller normally sees Count equal to 0 instead of a null
        /// reference.
        /// </summary>
        public long m_lngGetFrequency(out Dictionary<string, string> m_gdicFrequency)
        {
            long m_lngRes = 0;

            m_gdicFrequency = new Dictionary<string, string>();
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                m_lngRes = p_objSvc.m_lngGetFrequency(this.objPrincipal, out m_gdicFrequency, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetFrequency)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }


		/// <summary>
		/// Is internal and returns the service's string directly, despite the lng prefix. The
		/// result is string.Empty after a failure.
		/// </summary>
		internal string m_lngGetPayType(string p_strRigisterID)
		{
			string rlt = string.Empty;
			jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
			try
			{
				p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
				rlt = p_objSvc.m_lngGetPayType(this.objPrincipal, p_strRigisterID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
				objLogText.LogError("连接中间件clsTalleRioedStoreManageSupportedSv.m_lngGetPayTypec操作异常，" + objEx.ToString());
			}
			finally
			{
				if (p_objSvc != null)
					p_objSvc = null;
			}

			return rlt;
		}

		/// <summary>
		/// Forwards five strings and one int as filters and receives a list of record objects. The
		/// list is null on failure, and p_intBuciIndex is sent without a range check.
		/// </summary>
		public long m_lngGetByjInfo(string p_strOrderID, string p_strRecipeNo2, string p_strName,
			string p_strExecTime, string p_strDrugstoreID, string p_strPutid, int p_intBuciIndex,
			out List<clsBYJ_OrderRecordsInfo> p_objByjVOArr)
		{
			p_objByjVOArr = null;
			long m_lngRes = 0;
			jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
			try
			{
				p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
				m_lngRes = p_objSvc.m_lngGetByjInfo(this.objPrincipal, p_strOrderID, p_strRecipeNo2, p_strName, p_strExecTime,
					p_strDrugstoreID, p_strPutid, p_intBuciIndex, out p_objByjVOArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
				objLogText.LogError("连接中间件clsTalleRioedStoreManageSupportedSvc.m_lngGetByjInfo操作异常，" + objEx.ToString());
			}
			finally
			{
				if (p_objSvc != null)
					p_objSvc = null;
			}

			return m_lngRes;
		}

		/// <summary>
		/// Passes null where the other methods pass the principal, so the manage service receives
		/// no principal for this insert. Only the list and the hjalriria id carry data.
		/// </summary>
		public long m_lngAddByjInfo(List<clsBYJ_OrderRecordsInfo> objByjVOArr)
		{
			long m_lngRes = 0;
			jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
			try
			{
				p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
				m_lngRes = p_objSvc.m_lngAddByjInfo(null, objByjVOArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

			}
			catch (Exception objEx)
			{
				jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
				objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngAddByjInfo)操作异常，" + objEx.ToString());
			}
			finally
			{
				if (p_objSvc != null)
					p_objSvc = null;
			}

			return m_lngRes;
		}
        #endregion
        #region 药品库存统计
        /// <summary>
        /// Returns the long service result while the answer itself comes back in blnResult.
        /// blnResult is false after a failure, so the long result has to be checked to know whether
        /// false is real.
        /// </summary>
        public long m_blnQueryStorage(jalmeDor.Med.ValueObject.clsPutMedicineDetailVo clsPutMedicineDetailVo, string m_strMedStoreid, out bool blnResult)
        {
            blnResult = false;
            long m_lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                m_lngRes = p_objSvc.m_blnQueryStorage(this.objPrincipal, clsPutMedicineDetailVo, m_strMedStoreid, out blnResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_blnQueryStorage)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }

        /// <summary>
        /// Sends the whole DataTable with its creation time and classification arguments to the
        /// manage service. The table is not validated or copied here.
        /// </summary>
        public long m_lngSaveStorageTotal(System.Data.DataTable p_dtbResult, DateTime p_dtmCreateTime, int p_intType, string p_strType1, string p_strType2, string p_strSortID)
        {
            long m_lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                m_lngRes = p_objSvc.m_lngSaveStorageTotal(this.objPrincipal, p_dtbResult, p_dtmCreateTime, p_intType, p_strType1, p_strType2, p_strSortID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngSaveStorageTotal)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }


        /// <summary>
        /// Sends the id array as given. A null or empty array reaches the service unchanged.
        /// </summary>
        public long m_lngUpdateSendFlag(string[] p_strIDArr)
        {
            long m_lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                m_lngRes = p_objSvc.m_lngUpdateSendFlag(this.objPrincipal, p_strIDArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdateSendFlag)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;

        }
        #endregion

        #region 配置摆药界面有问题药品

        /// <summary>
        /// Sets a problem flag for a registration id and group id through the manage service. The
        /// int flag is passed with no range check.
        /// </summary>
        public long m_lngUpdateProblem(int p_intProblem, string p_strRegisterID, string p_strGroupID)
        {
            long m_lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                m_lngRes = p_objSvc.m_lngUpdateProblem(this.objPrincipal, p_intProblem, p_strRegisterID, p_strGroupID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdateProblem)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }


        #endregion
        #region 集中摆药监护专用

        /// <summary>
        /// Sends the whole list of detail value objects in one call and returns the long result. It
        /// has no out values, so any changes the service makes are not returned.
        /// </summary>
        public long m_lngUpdateCheckMedi(List<clsPutMedicineDetailVo> m_objCheckMedList)
        {
            long m_lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                m_lngRes = p_objSvc.m_lngUpdateCheckMedi(this.objPrincipal, m_objCheckMedList, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdateCheckMedi)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }

        /// <summary>
        /// All three outs start as empty strings, so after a failure the caller gets "" for times,
        /// days and weekdays rather than null.
        /// </summary>
        public long m_lngGetFreqDetailByFreqName(string p_strFreqName, out string p_strTimes, out string p_strDays,out string p_strExecWeekday)
        {
            long lngRes = 0;
            p_strTimes = "";
            p_strDays = "";
            p_strExecWeekday = "";
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetFreqDetailByFreqName(this.objPrincipal, p_strFreqName, out p_strTimes, out p_strDays, out p_strExecWeekday,
                                                                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsTalleRioedStoreManageSupportedSvc.m_lngGetFreqDetailByFreqName)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        #endregion

        #region 集中摆药HIS接口

        /// <summary>
        /// Has the same filters as m_lngGetUnputmedDetailByNurserUnit, plus m_strPaientID after the
        /// store type. The order of the seven filters must match the remote method.
        /// </summary>
        public long m_lngGetUnputmedDetailByNurserUnitHisInfoPost(string m_strNurserUnitid, string m_strMedStoreid, string m_strMedicineType,
                                                      DateTime m_dtmBeginTime, DateTime m_dtmEndTime, string m_strMedStoreType, string m_strPaientID,
                                                      out DataTable m_dtReuslt)
        {
            long lngRes = 0;

            m_dtReuslt = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = p_objSvc.m_lngGetUnputmedDetailByNurserUnitHisInfoPost(this.objPrincipal, m_strNurserUnitid,
                                                                     m_strMedStoreid, m_strMedicineType,
                                                                     m_dtmBeginTime, m_dtmEndTime, m_strMedStoreType, m_strPaientID,
                                                                     out m_dtReuslt,
                                                                     jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetUnputmedDetailByNurserUnitHisInfoPost)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return lngRes;
        }
        #endregion

        #region 药剂科备药问题以及查询问题医嘱
        /// <summary>
        /// 掉医师方法
        /// </summary>
        public long m_lngProblemsDoctor(string m_strPutmeddetailid, string m_strMessage, string m_strPharmacistID, string m_strPharmacistName)
        {
            long m_lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                m_lngRes = p_objSvc.m_lngProblemsDoctor(this.objPrincipal, m_strPutmeddetailid, m_strMessage, m_strPharmacistID, m_strPharmacistName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngProblemsDoctor)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;

        }
        /// <summary>
        /// 查询医嘱问题信息
        /// </summary>
        public long m_lngGetProblemsDoctor(DateTime m_dtmBeginTime, DateTime m_dtmEndTime, out DataTable dtResult)
        {
            long m_lngRes = 0;
            dtResult = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                m_lngRes = p_objSvc.m_lngGetProblemsDoctor(this.objPrincipal, m_dtmBeginTime, m_dtmEndTime, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(Inf_clsTalleRioedStoreManageSupportedSvc.m_lngGetProblemsDoctor)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }


        #endregion

        #region 医嘱停嘱状态
        /// <summary>
        /// 获取医嘱是否停嘱状态
        /// </summary>
        public long m_lngGetIsStopOrder(List<string> lstOrderId, out DataTable dtStopOrderInfo)
        {
            long lngRes = 0;
            dtStopOrderInfo = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc objSvr = null;
            try
            {
                objSvr = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                // The argument order differs from the rest of this class. There is no principal,
                // and the hjalriria id comes before the out table rather than last.
                lngRes = objSvr.m_lngGetIsStopOrder(lstOrderId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtStopOrderInfo);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetIsStopOrder)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objSvr != null)
                    objSvr = null;
            }
            return lngRes;
        }
        #endregion
        #region 科室核对药品信息
        /// <summary>
        /// Sends four name strings with no principal. It appends the hjalriria id and then the
        /// logged-in employee id from the global login info. Both are read inside the try, so an
        /// unset global is caught and logged like a remote failure.
        /// </summary>
        public long m_lngSaveData(string KJName, string ComName, string TJName, string ZDName)
        {
            long m_lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                m_lngRes = p_objSvc.m_lngSaveData(KJName, ComName, TJName, ZDName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdatePausePut)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }

        /// <summary>
        /// Returns null in dtResult after a failure and 0 as the result.
        /// </summary>
        public long m_lngSelectData(out System.Data.DataTable dtResult)
        {
            long m_lngRes = 0;
            dtResult = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                // Scoped by hjalriria id and the logged-in employee id, so each employee sees only
                // what the service stores for that employee.
                m_lngRes = p_objSvc.m_lngSelectData(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, out dtResult);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdatePausePut)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }
        /// <summary>
        /// Returns only the long result from the manage service. It is 0 after a failure, and no
        /// out values are produced.
        /// </summary>
        public long m_lngDeleteData(string strDelete)
        {
            long m_lngRes = 0;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc p_objSvc = null;
            try
            {
                p_objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSvc>();
                // The delete is scoped to the current hjalriria and logged-in employee. strDelete
                // is passed through as given.
                m_lngRes = p_objSvc.m_lngDeleteData(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, strDelete);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSvc.m_lngUpdatePausePut)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (p_objSvc != null)
                    p_objSvc = null;
            }

            return m_lngRes;
        }
        #endregion



        /// <summary>
        /// 查询中心药库基本信息
        /// </summary>
        public long m_lngMedStoreInfo(out DataTable objDT)
        {
            long lngRes = 0;
            objDT = null;
            jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = objSvc.m_lngMedStoreInfo(this.objPrincipal, out objDT, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngMedStoreInfo)操作异常，" + objEx.ToString());
            }
            finally
            {
                if (objSvc != null)
                    objSvc = null;
            }

            return lngRes;
        }
    }
}

/*
 * Wraps each report query or update in a call to a remote service. Every method follows the same
 * pattern. It creates a fresh proxy through clsServiceProxyFactory. It forwards its arguments
 * together with the global m_strHJALRIRIAID_CHR value, and in most methods the inherited
 * objPrincipal as well. It then hands the service's long result and out data back unchanged. No
 * state is shared between calls, so the methods can be called in any order. Exceptions never reach
 * the caller: they are written to clsLogText, and the method returns 0. Only m_lngGetBihdroptie
 * does work of its own, turning two of its flags into extra filter text sent to the service.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Ipd.ValueObject;
using System.Data;
using jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// objPrincipal is used throughout but never declared here, so it comes from
    /// clsDomainController_Base or one of its ancestors. The class has no fields, so one instance
    /// can serve any number of calls.
    /// </summary>
    public class clsDcl_Report_d_bih : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDcl_Report_d_bih() { }

        #region 科室住院动态统计表
        //根据科室id，开始日期,医生组id获取科室动态情况
        internal long GethjalririaDeptSource(string doctorgroupid_chr, string m_strPayType,string p_strBeginDate,
                                            out DataTable p_dtTransfer, out DataTable p_dtLeave)
        {
            // Both outs are set to null before the try because C# requires every out parameter to
            // be definitely assigned on all paths, and the catch path gives no such guarantee from
            // the remote call.
            p_dtTransfer = null;
            p_dtLeave = null;
            // Stays 0 when proxy creation or the call throws. Otherwise it holds whatever code the
            // service returned.
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                // A new proxy is made for every call. Nothing is cached, so no method depends on
                // another having run first.
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // This overload asks for two tables, p_dtTransfer and p_dtLeave. The compiler
                // picks it over the one-table overload below by the number of out arguments at the
                // call site. m_strHJALRIRIAID_CHR from the global object always goes last.
                lngRes = objM.GethjalririaDeptSource(objPrincipal, doctorgroupid_chr,
                                                      m_strPayType , p_strBeginDate,
                                                  out p_dtTransfer,out p_dtLeave,
                                                   clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged and the exception is swallowed. A caller
                // that gets 0 back may find its out tables still null.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //根据科室id，开始日期,医生组id获取科室动态情况
        internal long GethjalririaDeptSource(string doctorgroupid_chr, string m_strPayType, string p_strBeginDate,
                                            out DataTable m_dtRecord)
        {
            // Same parameters as the two-table overload, except that a single table comes back. It
            // is nulled first for the same definite-assignment reason.
            m_dtRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // The service method has the same name as the one in the two-table overload; only
                // the out arguments differ.
                lngRes = objM.GethjalririaDeptSource(objPrincipal, doctorgroupid_chr,
                                                      m_strPayType, p_strBeginDate,
                                                   out m_dtRecord,
                                                   clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //入院人数
        internal long GetBeinhjalririaDept(string doctorgroupid_chr, string p_strBeginDate, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Takes no pay type, unlike the two overloads above. Only the group id and the
                // start string are sent, and the rows return in p_dtbRecord.
                lngRes = objM.GetBeinhjalririaDept(objPrincipal, doctorgroupid_chr, p_strBeginDate, out p_dtbRecord,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //转入
        internal long GetTranferDeptin(string doctorgroupid_chr, string p_strBeginDate, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Same argument list as GetBeinhjalririaDept. Only the service method differs, so
                // swapping GetTranferDeptin and GetTranferDeptout here would silently swap the two
                // results returned to callers.
                lngRes = objM.GetTranferDeptin(objPrincipal, doctorgroupid_chr, p_strBeginDate, out p_dtbRecord, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //转出
        internal long GetTranferDeptout(string doctorgroupid_chr, string p_strBeginDate, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Mirror of GetTranferDeptin: identical arguments, different service method.
                lngRes = objM.GetTranferDeptout(objPrincipal, doctorgroupid_chr, p_strBeginDate, out p_dtbRecord,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //出院人数
        internal long GetBeouthjalririaDept(string doctorgroupid_chr, string p_strBeginDate, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Completes a set of four single-date queries sharing doctorgroupid_chr and
                // p_strBeginDate. Each one makes its own proxy and round trip, so a caller needing
                // all four makes four separate calls.
                lngRes = objM.GetBeouthjalririaDept(objPrincipal, doctorgroupid_chr, p_strBeginDate, out p_dtbRecord,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //查询转科记录
        public long m_lngGetDeptTransferInformation(string p_strDeptID, DateTime p_dtmDate,
                                                List<string> p_lstYBPayType,
                                                out clsTransferRecord_VO p_objTransferRecord,
                                                out clsBeInhjalriria_VO[] p_objBeInhjalririaArr,
                                                out clsTransfer_VO[] p_objTransferArr,
                                                out clsOutHjalriria_VO[] p_objOutHjalririaArr)
        {
            // All four outs are nulled before the try, so when 0 comes back any of them may still
            // be null.
            p_objBeInhjalririaArr = null;
            p_objTransferRecord = null;
            p_objTransferArr = null;
            p_objOutHjalririaArr = null;
            long lngres = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Unlike the string-date methods, this one takes a DateTime and a list of pay-type
                // strings, both passed unchanged. One record object and three arrays come back
                // from a single call.
                lngres = objM.m_lngGetDeptTransferInformation(objPrincipal, p_strDeptID, p_dtmDate, p_lstYBPayType, out p_objTransferRecord,
                                                             out p_objBeInhjalririaArr, out p_objTransferArr, out p_objOutHjalririaArr,
                                                             clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngres;
        }

        //得到护士能查看的科室列表
        public long m_lngGetDeptCanAccess(string m_strEmpID, out clsBIHArea[] p_objBIHArea)
        {
            p_objBIHArea = null;
            long lngRes = 0;
            // This method and GetTotalbeinHjalririadept talk to
            // Inf_clsHISDoctorAdviceNoTransation_Svc rather than the report service, which is why
            // their log text names that service.
            Inf_clsHISDoctorAdviceNoTransation_Svc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
                // m_strEmpID is forwarded unchanged. The result arrives as clsBIHArea objects
                // rather than a DataTable.
                lngRes = objM.m_lngGetDeptCanAccess(objPrincipal, m_strEmpID, out p_objBIHArea,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //按日期范围及当前护理单元查询该病区收治病人情况。　 包括入院类型    (p_strBeginDate开始日期)。
        internal long GetTotalbeinHjalririadept(string attributeids, string p_strBeginDate, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsHISDoctorAdviceNoTransation_Svc objM = null;

            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsHISDoctorAdviceNoTransation_Svc>();
                // attributeids is passed as one string, exactly as the caller built it. No
                // splitting or checking happens here.
                lngRes = objM.GetTotalbeinHjalririadept(objPrincipal, attributeids, p_strBeginDate, out p_dtbResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsHISDoctorAdviceNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 病区病人一览表
        //输入查找区域的代码或拼音码得到探索的区域信息
        internal long m_lngFindArea(string strFindCode, out clsBIHArea[] objItemArr)
        {
            objItemArr = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // strFindCode goes through without trimming or validation. This method does no
                // matching itself; it only returns what the service finds.
                lngRes = objM.m_lngFindArea(objPrincipal, strFindCode, out objItemArr,
                                            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //根据选择的区域及病床查询窗体输入的判断句和病床入录状态结合得到区域下的所有病床信息
        internal long m_lngGetBihBedByArea(string strAreaID, string strInputCode, out clsBIHBed[] arrBed)
        {
            arrBed = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // strAreaID and strInputCode are forwarded unchanged, and the beds come back as a
                // clsBIHBed array.
                lngRes = objM.m_lngGetBihBedByArea(objPrincipal, strAreaID, strInputCode, out arrBed,
                                                  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 住院病人登记病人费用汇总表 2014-08-15
        //住院病人登记病人费用汇总表
        internal long m_lngGetBihCharge_sf(string p_strAreaID, string p_strBedIDarr,
                                     DateTime m_dtBeginDate, DateTime m_dtEndDate,
                                     int m_intEXECUTETYPE, int ISRECRUIT_INT, int NEEDCONFIRM_INT, out  DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Dates travel as DateTime values and the three int flags unchanged. p_strBedIDarr
                // is a single string, so any set of bed ids must already be joined by the caller
                // in the form the service reads.
                lngRes = objM.m_lngGetBihCharge_sf(objPrincipal,
                                                p_strAreaID, p_strBedIDarr,
                                                m_dtBeginDate, m_dtEndDate,
                                                m_intEXECUTETYPE, ISRECRUIT_INT, NEEDCONFIRM_INT, out p_dtbRecord,
                                                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //住院病人登记病人费用汇总表
        internal long m_lngGetBihCharge_zj(string p_strAreaID, string p_strBedIDarr,
                                     DateTime m_dtBeginDate, DateTime m_dtEndDate,
                                     int m_intEXECUTETYPE, int ISRECRUIT_INT, int NEEDCONFIRM_INT, out  DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Takes exactly the same arguments as m_lngGetBihCharge_sf and differs only in the
                // service method called, so one set of inputs can feed both.
                lngRes = objM.m_lngGetBihCharge_zj(objPrincipal,
                                                p_strAreaID, p_strBedIDarr,
                                                m_dtBeginDate, m_dtEndDate,
                                                m_intEXECUTETYPE, ISRECRUIT_INT, NEEDCONFIRM_INT, out p_dtbRecord,
                                                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 药品补液执行单
        //药品补液执行单
        internal long m_lngGetBihdriopping(string p_strAreaID, string p_strBedIDarr,
                                          string m_strBeginDate, int p_intSerchType,
                                          int p_intHisPatient, string p_strORDERID_VCHR
                                          , out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // The wrapper's name differs from the service method it calls,
                // m_lngGetBihliquidseedetail. It is also the only call here that sends
                // m_enmHjalriria as well as m_strHJALRIRIAID_CHR, both read from the same global
                // object.
                lngRes = objM.m_lngGetBihliquidseedetail(objPrincipal,
                                                        p_strAreaID, p_strBedIDarr,
                                                        m_strBeginDate, p_intSerchType,
                                                        p_intHisPatient, p_strORDERID_VCHR,
                                                        out p_dtbRecord,
                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                                                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }
        //更新打印日期
        internal long UpdateBihOrderExecPrintDate(DataView p_dvRecord)
        {
            DataTable p_dt = new DataTable();
            // ToTable copies only the rows the view currently exposes, after its row filter and in
            // its sort order, so hidden rows are not sent. This line sits outside the try, so a
            // null p_dvRecord throws straight to the caller instead of being logged.
            p_dt = p_dvRecord.ToTable();
            long lngRes = 0;
            Inf_clsReportSvc objM = null;
            try
            {
                // This overload goes to Inf_clsReportSvc, while the clsPrintDetailVO[] overload
                // further down goes to Inf_clsReport_d_bihSvc. Overload resolution picks between
                // them by argument type.
                objM = clsServiceProxyFactory.Create<Inf_clsReportSvc>();
                lngRes = objM.UpdateBihOrderExecPrintDate(objPrincipal, p_dt,
                                                         clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objlog = new clsLogText();
                objlog.LogError("连接中间件 clsReportSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 护理住院动态统计表
        //根据科室id，开始日期,医生组id获取护理住院动态情况
        internal long GetTranfergroup(string doctorgroupid_chr, string m_strPayType,
                                            string p_strBeginDate, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // No objPrincipal is passed here, unlike GetBeinhjalririagroup and the other group
                // queries below. The service receives only the query values and
                // m_strHJALRIRIAID_CHR.
                lngRes = objM.GetTranfergroup(doctorgroupid_chr, m_strPayType,
                    p_strBeginDate, out p_dtbRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //入院人数
        internal long GetBeinhjalririagroup(string doctorgroupid_chr, string p_strBeginDate, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Group counterpart of GetBeinhjalririaDept, with the same argument list and a
                // different service method.
                lngRes = objM.GetBeinhjalririagroup(objPrincipal, doctorgroupid_chr,
                    p_strBeginDate, out p_dtbRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //转入
        internal long GetTranfergroupin(string doctorgroupid_chr, string p_strBeginDate, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Group counterpart of GetTranferDeptin; arguments and out table are handled the
                // same way.
                lngRes = objM.GetTranfergroupin(objPrincipal, doctorgroupid_chr, p_strBeginDate, out p_dtbRecord,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //转出
        internal long GetTranfergroupout(string doctorgroupid_chr, string p_strBeginDate, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Group counterpart of GetTranferDeptout; only the service method name sets it
                // apart from GetTranfergroupin.
                lngRes = objM.GetTranfergroupout(objPrincipal, doctorgroupid_chr, p_strBeginDate, out p_dtbRecord,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //出院人数
        internal long GetBeouthjalririagroup(string doctorgroupid_chr, string p_strBeginDate, out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Group counterpart of GetBeouthjalririaDept, completing the four group-level
                // queries that share one argument list.
                lngRes = objM.GetBeouthjalririagroup(objPrincipal, doctorgroupid_chr,
                     p_strBeginDate, out p_dtbRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //根据科室ID左匹配查询医生组
        internal long m_lngSelectGroupIdAndName(string strFindCode, out DataTable m_dtResult)
        {
            m_dtResult = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // strFindCode is passed through unchanged and the service returns a table. This
                // method adds no filtering of its own.
                lngRes = objM.m_lngSelectGroupIdAndName(objPrincipal, strFindCode, out m_dtResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //物资明细
        internal long GetMaterialByAreaId(string p_strAreaID, string p_strBeginDate, int p_intSerchType, int p_intMedType,
            out DataTable p_dtbRecord)
        {
            p_dtbRecord = null;
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // p_intSerchType and p_intMedType are forwarded as raw ints with no range check on
                // this side.
                lngRes = objM.GetMaterialByAreaId(objPrincipal, p_strAreaID, p_strBeginDate, p_intSerchType, p_intMedType,
                                                 out p_dtbRecord,
                                                 clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region  住院药品医嘱执行单
        //住院药品医嘱执行单张
        internal long m_lngGetBihdroptie(string p_strAreaID, string p_strBedIDarr,
                                         string m_strBeginDate, int p_intSerchType,
                                         int p_intHisPatient, string p_strORDERID_VCHR,
            bool p_stoped, bool p_repare, bool p_out, out DataTable p_dtbRecord)
        {
            // Collects extra filter text that the service receives as a separate argument. It
            // starts empty, so when p_out is true nothing is appended and the empty string is
            // sent.
            string p_Exec_all = "";
            // The whole block runs only when p_out is false. Within it, p_stoped decides whether
            // the first clause is added, and the second clause is always added. With p_out=false
            // and p_stoped=false, the text holds the executetype_int/status_int clause followed by
            // the pstatus_int/createareaid_chr clause. With p_out=false and p_stoped=true, it
            // holds only the latter.
            if (!p_out)
            {
                if (!p_stoped)
                {
                    // Keeps rows whose executetype_int is 2, or whose executetype_int is 1 and
                    // whose status_int is neither 3 nor 6. The outer parentheses stop the or from
                    // binding with the conditions around it.
                    p_Exec_all += " and (b.executetype_int = 2 or (b.status_int not in (3, 6) and b.executetype_int = 1))";
                }
                // Added whenever p_out is false. It drops rows with pstatus_int 2 or 3 and keeps
                // only rows whose b.createareaid_chr equals i.deptid_chr. Both pieces begin with "
                // and ", so they read as additional conditions, and the order of the two appends
                // does not change the meaning.
                p_Exec_all += " and i.pstatus_int not in (2, 3) and b.createareaid_chr = i.deptid_chr ";
            }

            long lngRes = 0;
            // The out table starts as an empty DataTable rather than null, before the call assigns
            // it.
            p_dtbRecord = new DataTable();
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // p_Exec_all is placed between p_strORDERID_VCHR and the out table. The flags
                // themselves never reach the service, only the text built from them.
                lngRes = objM.m_lngGetBihdroptie(
                    objPrincipal, p_strAreaID,
                    p_strBedIDarr, m_strBeginDate,
                    p_intSerchType, p_intHisPatient, p_strORDERID_VCHR, p_Exec_all,
                    out p_dtbRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //更新打印日期
        internal long UpdateBihOrderExecPrintDate(clsPrintDetailVO[] p_objPrintDetailVOArr)
        {
            long lngRes = 0;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Sends the clsPrintDetailVO array as given to Inf_clsReport_d_bihSvc. The
                // DataView overload reaches a different service, so the two overloads are not
                // interchangeable.
                lngRes = objM.UpdateBihOrderExecPrintDate(objPrincipal, p_objPrintDetailVOArr,
                                                         clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objlog = new clsLogText();
                objlog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        //获得主页人数
        internal long m_lngGetHomeBedWorkload(DateTime p_dtmBegin, DateTime p_dtmEnd, out System.Data.DataTable p_dtbResult)
        {
            long lngRes = 0;
            // Starts as an empty table rather than null, before the call assigns it.
            p_dtbResult = new System.Data.DataTable();
            Inf_clsReport_d_bihSvc objM = null;

            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Both DateTime bounds are forwarded. This wrapper does not check that p_dtmBegin
                // comes before p_dtmEnd.
                lngRes = objM.m_lngGetHomeBedWorkload(objPrincipal, p_dtmBegin, p_dtmEnd, out p_dtbResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }
        #endregion

        //获得病区
        public long m_lngGetsickArea(bool p_blnIsAll, string p_strEmpID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // p_blnIsAll and p_strEmpID are sent together. This method does not choose between
                // them or apply either one itself.
                lngRes = objM.m_lngGetsickArea(objPrincipal, p_blnIsAll, p_strEmpID, out p_dtbResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }

        #region 转科记录单
        //查询转科记录
        public long m_lngGetDeptTransferInformation_Obdatix(string p_strDeptID, DateTime p_dtmDate,
                                                        List<string> p_lstYBPayType,
                                                        out clsTransferRecord_VO[] p_objTransferRecordArr,
                                                        out clsBeInhjalriria_VO[] p_objBeInhjalririaArr,
                                                        out clsTransfer_VO[] p_objTransferArr,
                                                        out clsOutHjalriria_VO[] p_objOutHjalririaArr)
        {
            long lngres = 0;
            // Unlike m_lngGetDeptTransferInformation, the first out here is an array of
            // clsTransferRecord_VO rather than a single object. All four outs start as null.
            p_objTransferRecordArr = null;
            p_objBeInhjalririaArr = null;
            p_objTransferArr = null;
            p_objOutHjalririaArr = null;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // No objPrincipal is sent on this call, though the date, the pay-type list and the
                // four outs are passed as in m_lngGetDeptTransferInformation.
                lngres = objM.m_lngGetDeptTransferInformation_Obdatix(p_strDeptID, p_dtmDate, p_lstYBPayType, out p_objTransferRecordArr,
                                                                  out p_objBeInhjalririaArr, out p_objTransferArr, out p_objOutHjalririaArr,
                                                                  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngres;
        }
        #endregion

        //根据科室ID得到护理单元编码及名称
        public long m_lngGetNurseUnitByDeptId(string p_strDeptId, out string p_strNurseId, out string p_strNurseName)
        {
            long lngRes = 0;
            // Both out strings start as string.Empty rather than null, which also satisfies
            // definite assignment on the catch path.
            p_strNurseId = string.Empty; p_strNurseName = string.Empty;
            Inf_clsReport_d_bihSvc objM = null;
            try
            {
                objM = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // No objPrincipal is sent here either. The nurse-unit id and name come back as two
                // separate out strings.
                lngRes = objM.m_lngGetNurseUnitByDeptId(p_strDeptId, out p_strNurseId, out p_strNurseName,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objM != null)
                {
                    objM = null;
                }
            }
            return lngRes;
        }
    }
}

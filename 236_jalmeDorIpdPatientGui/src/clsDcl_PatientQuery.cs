/*
 * Wraps calls to remote services for the inpatient screens: patient and charge queries, doctor and
 * role lookups, PACS patient status, and a few save operations. Every method creates a proxy
 * through clsServiceProxyFactory and forwards its arguments to the matching service method. Most
 * calls also pass a principal and the hjalriria ID read from the global hjalriria object, and the
 * method hands back the service's long code together with any out values. Exceptions raised while
 * creating the proxy, making the call or post-processing are caught and written with clsLogText,
 * and the method then returns its starting code: 0 for most, and -1 for the PACS, 30and60 and
 * ID-change calls. The four patient-info queries and the doctor lookup also decrypt phone values
 * in place before returning. The methods keep no fields of their own, so they can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Patient.Gui
{
    /// <summary>
    /// 病人查询Dcl层
    /// </summary>
    class clsDcl_PatientQuery : clsDomainController_Base
    {

        /// <summary>
        /// Queries the patient rows that match QueryCondition through the no-transaction inpatient
        /// service. Before returning, it decrypts the home, office and mobile phone values in every
        /// row. The table the service returns is changed in place and handed back; no copy is made.
        /// The return value is the service's code, or 0 if the proxy or the call throws.
        /// </summary>
        public long m_lngGetPatientInfoByCondition(clsPatientQueryCondition QueryCondition,out DataTable dtbResult)
        {
            // This local shadows the objPrincipal that the other methods in the class inherit
            // through clsDomainController_Base, so the service receives a null principal here.
            System.Security.Principal.IPrincipal objPrincipal = null;
            // An out parameter must be assigned on every path, including the catch path. Assigning
            // it before the try is what lets the method compile, and null is what the caller gets
            // back if creating the proxy throws.
            dtbResult = null;
            // Starting at 0 means a failure before the service returns gives 0. Once the call has
            // returned, its code stays in m_lngRes even if the decryption loop below throws,
            // because the catch does not reset it.
            long m_lngRes = 0;
            // Declared outside the try so that the finally block can still see it after an
            // exception.
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                // A new proxy is created on each call. Nothing is cached here or shared with the
                // other methods of this class.
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // The hjalriria ID is read from the global hjalriria object at call time. If that
                // object is not set, the exception is caught below and the method returns 0 with
                // dtbResult still null.
                m_lngRes = objService.m_lngGetPatientInfoByCondition(objPrincipal, QueryCondition, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // A null table skips all post-processing. An empty table passes the null check,
                // fails the row count check and is returned unchanged.
                if (dtbResult != null)
                {
                    if (dtbResult.Rows.Count > 0)
                    {
                        // Rows are visited by index and changed in place. If isEncrypt or Decrypt
                        // throws on some row, the catch logs the error and the method still
                        // returns the service's code. In that case the earlier rows are already
                        // decrypted and the later ones are untouched.
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            // Column presence is checked inside the loop, once per row. A result
                            // set that lacks this column skips it instead of failing on the
                            // indexer.
                            if (dtbResult.Columns.Contains("homephone_vchr"))
                            {
                                // DBNull is compared first because ToString on DBNull gives an
                                // empty string, and the value must keep its DBNull state.
                                if (dtbResult.Rows[i]["homephone_vchr"] != DBNull.Value)
                                {
                                    // Values that are blank after trimming are left as they are,
                                    // so isEncrypt only ever sees non-empty text.
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                    {
                                        // Only values that isEncrypt accepts are replaced, and the
                                        // new value is the decrypted form of the trimmed text. A
                                        // value that isEncrypt rejects keeps its original text,
                                        // surrounding spaces included. For example, " 12345 " that
                                        // isEncrypt rejects comes back still padded.
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["homephone_vchr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim());
                                        }
                                    }

                                }

                            }
                            // The same three guards and the same test-then-decrypt step as the
                            // home phone, applied to officephone_vchr.
                            if (dtbResult.Columns.Contains("officephone_vchr"))
                            {
                                if (dtbResult.Rows[i]["officephone_vchr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                    {
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["officephone_vchr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim());
                                        }
                                    }

                                }

                            }

                            // The mobile column is looked up as mobile_chr, not with the _vchr
                            // suffix of the two other columns. A result that carries the mobile
                            // number under another name passes through undecrypted.
                            if (dtbResult.Columns.Contains("mobile_chr"))
                            {
                                if (dtbResult.Rows[i]["mobile_chr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                    {
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["mobile_chr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["mobile_chr"].ToString().Trim());
                                        }
                                    }

                                }

                            }

                        }
                    }
                }
                            

            
            }
            catch (Exception objEx)
            {
                // The logged text is the only record of the failure. The caller learns of it only
                // through the return code and the out table.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetPatientInfoByCondition操作异常，" + objEx.Message);
            }
            finally
            {
                // Setting the local to null only drops this method's reference. Nothing in this
                // method closes or disposes the proxy.
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 费用明细查询
        /// </summary>
        /// <param name="p_QueryCondition"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetPatientCharge(clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult)
        {
            // Fetches charge detail rows and returns them unchanged, with no phone decryption. A
            // null table with a return of 0 means the proxy could not be created or the call
            // threw.
            p_dtbResult = null;
            long m_lngRes = 0;
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // objPrincipal is not declared in this method, so it is the one inherited through
                // clsDomainController_Base. The first method of the class passes a local null
                // instead.
                m_lngRes = objService.m_lngGetPatientCharge(objPrincipal, p_QueryCondition, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // Only objEx.Message is logged, so the stack trace of the failure is not recorded
                // by this method.
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetPatientCharge操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 费用明细查询_YHZF
        /// </summary>
        /// <param name="p_QueryCondition"></param>
        /// <param name="p_IDs"></param>
        /// <param name="p_dtbResults"></param>
        /// <returns></returns>
        public long m_lngGetPatientCharge_YHZF(clsPatientQueryCondition p_QueryCondition, IEnumerable<string> p_IDs, out IEnumerable<DataTable> p_dtbResults)
        {
            // This call passes no hjalriria ID and keeps no proxy variable, so there is no finally
            // block. On exception the method returns 0 and p_dtbResults stays null.
            long m_lngRes = 0;
            p_dtbResults = null;
            try
            {
                // The proxy is used once inline and not kept. p_IDs is passed as given, and the
                // returned tables come back exactly as the service produced them, with no
                // decryption step.
                m_lngRes = (clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>()).m_lngGetPatientCharge_YHZF(objPrincipal, p_QueryCondition, p_IDs, out p_dtbResults);
            }
            catch (Exception objEx)
            {
                // Like most methods in the class, it logs the message text. The PACS, 30and60 and
                // ID-change methods pass the exception object to LogError instead.
                new clsLogText().LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetPatientCharge_YHZF操作异常，" + objEx.Message);
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取费用汇总
        /// </summary>
        /// <param name="p_QueryCondition"></param>
        /// <param name="p_str"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetPatientCharge_zhifei(clsPatientQueryCondition p_QueryCondition, string p_str, out DataTable p_dtbResult)
        {
            // A null out table with a return of 0 is the failure result if the proxy or the call
            // throws.
            p_dtbResult = null;
            long m_lngRes = 0;
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // p_str is passed unchanged between the condition and the out table, and this
                // wrapper does not inspect it. The summary table comes back exactly as the service
                // returned it.
                m_lngRes = objService.m_lngGetPatientCharge_zhifei(objPrincipal, p_QueryCondition, p_str, out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetPatientCharge_zhifei操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取医生资料
        /// </summary>
        /// <param name="strFilter"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        public long m_lngGetMainDoctor(string strFilter, out clsEmployee_VO[] p_objRecordArr)
        {
            // The out array starts empty rather than null, so a caller can read Length without a
            // null check if the proxy cannot be created. The service call then replaces it, and it
            // may come back null, which the next check handles.
            p_objRecordArr = new clsEmployee_VO[0];
            long m_lngRes = 0;
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                m_lngRes = objService.m_lngGetMainDoctor(objPrincipal, strFilter, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // A null or empty array skips decryption and is returned as the service gave it.
                if (p_objRecordArr != null)
                {
                    if (p_objRecordArr.Length > 0)
                    {
                        // Each record's three phone strings go through the same test-then-decrypt
                        // step as the table rows in the patient queries. Any exception in this
                        // loop ends in the catch. The earlier records stay changed and the
                        // service's code is still returned.
                        for (int i = 0; i < p_objRecordArr.Length; i++)
                        {
                            // The trimmed text is what gets tested and decrypted. A value that
                            // isEncrypt rejects keeps its original, untrimmed text in the record.
                            if (!string.IsNullOrEmpty(p_objRecordArr[i].m_strHOMEPHONE_VCHR.Trim()))
                            {
                                if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(p_objRecordArr[i].m_strHOMEPHONE_VCHR.Trim()))
                                {
                                    p_objRecordArr[i].m_strHOMEPHONE_VCHR = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(p_objRecordArr[i].m_strHOMEPHONE_VCHR.Trim());
                                }
                            }
                            // The office phone follows the same rule as the home phone. Each field
                            // is tested on its own, so a record can have one phone decrypted and
                            // another left as it was.
                            if (!string.IsNullOrEmpty(p_objRecordArr[i].m_strOFFICEPHONE_VCHR.Trim()))
                            {
                                if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(p_objRecordArr[i].m_strOFFICEPHONE_VCHR.Trim()))
                                {
                                    p_objRecordArr[i].m_strOFFICEPHONE_VCHR = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(p_objRecordArr[i].m_strOFFICEPHONE_VCHR.Trim());
                                }
                            }
                            // The mobile phone is the last of the three fields. On the employee
                            // records it is named m_strMOBILE_VCHR, whereas the patient tables use
                            // the column mobile_chr.
                            if (!string.IsNullOrEmpty(p_objRecordArr[i].m_strMOBILE_VCHR.Trim()))
                            {
                                if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(p_objRecordArr[i].m_strMOBILE_VCHR.Trim()))
                                {
                                    p_objRecordArr[i].m_strMOBILE_VCHR = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(p_objRecordArr[i].m_strMOBILE_VCHR.Trim());
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // The text names the service and the method, so a search for m_lngGetMainDoctor in
                // the log finds these failures.
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetMainDoctor操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;

        }


        /// <summary>
        /// Passes one register ID to m_lngRptInvoiceEntry2 and returns the service's table
        /// untouched. On failure the table is null and the result is 0, the same convention as the
        /// other query methods.
        /// </summary>
        public long m_lngRptInvoiceEntry2(string p_strRegisterID,out DataTable p_dtbReulst)
        {

         p_dtbReulst = null;
            long m_lngRes = 0;
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // The register ID is the only query argument. The principal comes from the base
                // class and the hjalriria ID is read at call time.
                m_lngRes = objService.m_lngRptInvoiceEntry2(objPrincipal,p_strRegisterID, out p_dtbReulst, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngRptInvoiceEntry2操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;

        }

        /// <summary>
        /// 判断是否入住妇幼入住通知单
        /// </summary>
        /// <param name="p_hospFlag"></param>
        /// <param name="QueryCondition"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long GetPatientInfoByCondition(int p_hospFlag, clsPatientQueryCondition QueryCondition, out DataTable dtbResult)
        {
            // Same flow as m_lngGetPatientInfoByCondition, with p_hospFlag passed through. It uses
            // a null principal, reads the hjalriria ID from the global object and decrypts the
            // three phone columns in place.
            System.Security.Principal.IPrincipal objPrincipal = null;
            dtbResult = null;
            long m_lngRes = 0;
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // p_hospFlag goes to the service unchanged, as the second argument after the
                // principal. This wrapper neither checks its range nor gives it a default.
                m_lngRes = objService.GetPatientInfoByCondition(objPrincipal, p_hospFlag,QueryCondition, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // This decryption block matches the one in m_lngGetPatientInfoByCondition line for
                // line, and the _gy and _gyxlh queries carry the same block. Changing the column
                // list or the test in one copy leaves the other three as they were.
                if (dtbResult != null)
                {
                    if (dtbResult.Rows.Count > 0)
                    {
                        // Rows are decrypted in place by index. A Decrypt failure partway through
                        // leaves the earlier rows decrypted and the service's code as the result.
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            if (dtbResult.Columns.Contains("homephone_vchr"))
                            {
                                if (dtbResult.Rows[i]["homephone_vchr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                    {
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["homephone_vchr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim());
                                        }
                                    }

                                }

                            }
                            if (dtbResult.Columns.Contains("officephone_vchr"))
                            {
                                if (dtbResult.Rows[i]["officephone_vchr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                    {
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["officephone_vchr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim());
                                        }
                                    }

                                }

                            }

                            if (dtbResult.Columns.Contains("mobile_chr"))
                            {
                                if (dtbResult.Rows[i]["mobile_chr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                    {
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["mobile_chr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["mobile_chr"].ToString().Trim());
                                        }
                                    }

                                }

                            }

                        }
                    }
                }
                            

            
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.GetPatientInfoByCondition操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 获取入院通知单信息
        /// </summary>
        /// <param name="p_hospFlag"></param>
        /// <param name="QueryCondition"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long GetPatientInfoByCondition_gy(int p_hospFlag,clsPatientQueryCondition QueryCondition, out DataTable dtbResult)
        {
            // Shadows the inherited principal with null, as the other patient-info queries do.
            System.Security.Principal.IPrincipal objPrincipal = null;
            dtbResult = null;
            long m_lngRes = 0;
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // Uses the same argument order as GetPatientInfoByCondition: principal,
                // p_hospFlag, condition, out table, then the hjalriria ID. It differs only in the
                // service method it calls.
                m_lngRes = objService.GetPatientInfoByCondition_gy(objPrincipal, p_hospFlag, QueryCondition, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // Null and empty tables skip the loop. Otherwise each row gets the same three
                // phone column checks as the other patient queries.
                if (dtbResult != null)
                {
                    if (dtbResult.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            if (dtbResult.Columns.Contains("homephone_vchr"))
                            {
                                if (dtbResult.Rows[i]["homephone_vchr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                    {
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["homephone_vchr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim());
                                        }
                                    }

                                }

                            }
                            if (dtbResult.Columns.Contains("officephone_vchr"))
                            {
                                if (dtbResult.Rows[i]["officephone_vchr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                    {
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["officephone_vchr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim());
                                        }
                                    }

                                }

                            }

                            if (dtbResult.Columns.Contains("mobile_chr"))
                            {
                                if (dtbResult.Rows[i]["mobile_chr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                    {
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["mobile_chr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["mobile_chr"].ToString().Trim());
                                        }
                                    }

                                }

                            }

                        }
                    }
                }



            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // The logged method name is GetPatientInfoByCondition_gy, which lets its failures
                // be told apart from the plain GetPatientInfoByCondition.
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.GetPatientInfoByCondition_gy操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 查询消疗患者
        /// </summary>
        /// <param name="p_hospFlag"></param>
        /// <param name="QueryCondition"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long GetPatientInfoByCondition_gyxlh(int p_hospFlag,clsPatientQueryCondition QueryCondition, out DataTable dtbResult)
        {
            // Also passes a null principal rather than the inherited one.
            System.Security.Principal.IPrincipal objPrincipal = null;
            dtbResult = null;
            long m_lngRes = 0;
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // Calls GetPatientInfoByCondition_gyxlh with the same arguments as the _gy query.
                // Its result gets the same in-place phone decryption.
                m_lngRes = objService.GetPatientInfoByCondition_gyxlh(objPrincipal,p_hospFlag, QueryCondition, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                if (dtbResult != null)
                {
                    if (dtbResult.Rows.Count > 0)
                    {
                        // As in the other three patient queries, an exception inside this loop
                        // still returns the service's code, with a partly decrypted table.
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            if (dtbResult.Columns.Contains("homephone_vchr"))
                            {
                                if (dtbResult.Rows[i]["homephone_vchr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                    {
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["homephone_vchr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["homephone_vchr"].ToString().Trim());
                                        }
                                    }

                                }

                            }
                            if (dtbResult.Columns.Contains("officephone_vchr"))
                            {
                                if (dtbResult.Rows[i]["officephone_vchr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                    {
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["officephone_vchr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["officephone_vchr"].ToString().Trim());
                                        }
                                    }

                                }

                            }

                            if (dtbResult.Columns.Contains("mobile_chr"))
                            {
                                if (dtbResult.Rows[i]["mobile_chr"] != DBNull.Value)
                                {
                                    if (!string.IsNullOrEmpty(dtbResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                    {
                                        if (jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.isEncrypt(dtbResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                        {
                                            dtbResult.Rows[i]["mobile_chr"] = jalmeDor.Base.Dict.Gui.Controller.clsEncryptCommon.Decrypt(dtbResult.Rows[i]["mobile_chr"].ToString().Trim());
                                        }
                                    }

                                }

                            }

                        }
                    }
                }



            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.GetPatientInfoByCondition_gyxlh操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取角色信息
        /// </summary>
        /// <param name="numstr"></param>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public long GetSysparmInfo_gy(string numstr, out string roleId)
        {
            // Passes a null principal, like the patient-info queries above.
            System.Security.Principal.IPrincipal objPrincipal = null;
            // roleId starts null and stays null when the method fails before the service assigns
            // it. A caller should check the return code before using roleId.
            roleId = null;
            long m_lngRes = 0;
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // numstr is passed through as given, and the only value this lookup returns is
                // roleId.
                m_lngRes = objService.GetSysparmInfo_gy(objPrincipal, numstr, out roleId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.GetSysparmInfo_gy操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 获取角色人员信息
        /// </summary>
        /// <param name="strEmpID"></param>
        /// <param name="strRoleId"></param>
        /// <param name="blnhasid"></param>
        /// <returns></returns>
        public long GetEmprolemapInfo_gy(string strEmpID, string strRoleId, out bool blnhasid)
        {
            System.Security.Principal.IPrincipal objPrincipal = null;
            // false is also what a failed call leaves behind. blnhasid alone cannot tell an
            // employee without the role from a call that threw, so the return code, which is 0
            // after an exception, has to be checked as well.
            blnhasid = false;
            long m_lngRes = 0;
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // The order is employee ID first, then role ID; both are strings, so a swap would
                // still compile.
                m_lngRes = objService.GetEmprolemapInfo_gy(objPrincipal, strEmpID, strRoleId, out blnhasid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.GetEmprolemapInfo_gy操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 保存消疗患者
        /// </summary>
        /// <param name="strRegisterid"></param>
        /// <param name="strPatientName"></param>
        /// <param name="strInhjalririaNo"></param>
        /// <param name="strEmpID"></param>
        /// <param name="intOpreatValue"></param>
        /// <param name="strBkMsg"></param>
        /// <returns></returns>
        public long SaveXLHReply_gy(string strRegisterid, string strPatientName,string strInhjalririaNo, string strEmpID, int intOpreatValue, string strBkMsg)
        {
            // Passes a null principal, as do the other methods in this group that go to
            // Inf_clsBihLeaHosSvc.
            System.Security.Principal.IPrincipal objPrincipal = null;
            long m_lngRes = 0;
            // Unlike the queries above, this save goes through Inf_clsBihLeaHosSvc.
            Inf_clsBihLeaHosSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // Every argument is forwarded unchanged, and the service's code is the only
                // result. A return of 0 is also what an exception produces.
                m_lngRes = objService.SaveXLHReply_gy(objPrincipal, strRegisterid, strPatientName,strInhjalririaNo, strEmpID, intOpreatValue, strBkMsg, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // The log text names Inf_clsHISBeInHjalririaNoTransation_Svc even though the call
                // went to Inf_clsBihLeaHosSvc. Search the log by that text and this method name.
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.SaveXLHReply_gy操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 批量保存消疗返回信息
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="strEmpID"></param>
        /// <param name="strBkMsg"></param>
        /// <returns></returns>
        public long SaveXLHReplyMult_gy(DataTable dt,string strEmpID, string strBkMsg)
        {
            // Another null principal, as in the single-record save above.
            System.Security.Principal.IPrincipal objPrincipal = null;
            long m_lngRes = 0;
            // Batch saves also go through Inf_clsBihLeaHosSvc.
            Inf_clsBihLeaHosSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // The whole DataTable goes to the service in one call. This wrapper does not
                // inspect, validate or change its rows.
                m_lngRes = objService.SaveXLHReplyMult_gy(objPrincipal, dt, strEmpID, strBkMsg, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // As in the single-record save, the text names
                // Inf_clsHISBeInHjalririaNoTransation_Svc although the call went to
                // Inf_clsBihLeaHosSvc. Searching by the method name SaveXLHReplyMult_gy finds
                // these entries.
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.SaveXLHReplyMult_gy操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 护士入院登记  急重症
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <param name="strDiseaseID"></param>
        /// <param name="strDiseaseName"></param>
        /// <param name="strTypeid_chr"></param>
        /// <param name="type_mode"></param>
        /// <param name="strEmpID"></param>
        /// <param name="strBakmsg"></param>
        /// <returns></returns>
        public long SaveDiseaseReplay(string strRegisterID, string strDiseaseID, string strDiseaseName, string strTypeid_chr, int type_mode, string strEmpID, string strBakmsg)
        {
            System.Security.Principal.IPrincipal objPrincipal = null;
            long m_lngRes = 0;
            Inf_clsBihLeaHosSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // The service receives, in order, register ID, disease ID, disease name, type ID,
                // type_mode, employee ID, message and hjalriria ID. Six of these are strings, so
                // the compiler would not catch a reordering.
                m_lngRes = objService.SaveDiseaseReplay(objPrincipal, strRegisterID, strDiseaseID, strDiseaseName, 
                    strTypeid_chr, type_mode,strEmpID, strBakmsg, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // The log text names Inf_clsHISBeInHjalririaNoTransation_Svc, though the call goes
                // to Inf_clsBihLeaHosSvc.
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.SaveDiseaseReplay操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }

        #region 检查报告客户端（VC）获取检验病人信息
        /// <summary>
        /// 检查报告客户端（VC）获取检验病人信息
        /// </summary>
        public long m_lngQueryPacsInfo(DateTime dtStart,DateTime dtEnd, int flag,string m_strzyh,string m_strCardno,string m_strName, out DataTable dtResult ,string m_strDepartmentID)
        {
            // dtResult starts null and lngRes starts at -1. A failure here therefore returns -1,
            // not the 0 that the patient queries return.
            dtResult = null;
            long lngRes = -1;
            Inf_clsPacsPatientQuerySvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPacsPatientQuerySvc>();
                // The service method is named m_lngPacsPatientInfo. The department ID comes after
                // the out table in its signature, and the hjalriria ID comes last.
                lngRes = objService.m_lngPacsPatientInfo(objPrincipal, dtStart, dtEnd, flag, m_strzyh, m_strCardno,
                    m_strName, out dtResult, m_strDepartmentID,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                // The exception object is passed to LogError, so no service-name prefix is added
                // to the entry here.
                objLog.LogError(err);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }
        #endregion


        /// <summary>
        /// 检查报告客户端（VC）设置检验某病人已执行状态
        /// </summary>
        public long m_lngUpdatePacsStatus(string p_registerid, string p_orderid, DateTime p_dtCreatdat)
        {
            // Also starts at -1, so -1 signals that the proxy or the call threw.
            long lngRes = -1;
            Inf_clsPacsPatientQueryModifySvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPacsPatientQueryModifySvc>();
                // The service takes register ID, order ID and creation time, in that order. There
                // is no out value, so the returned code is the only sign of whether the status
                // changed.
                lngRes = objService.m_lngUpdatePatientStatus(objPrincipal, p_registerid,p_orderid,p_dtCreatdat,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(err);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按时间段及状态获取数据
        /// </summary>
        /// <param name="p_DateTime1"></param>
        /// <param name="p_DateTime2"></param>
        /// <param name="state"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGet30and60(DateTime p_DateTime1, DateTime p_DateTime2, int state,out DataTable p_dtResult)
        {
            // On failure the caller gets a null table and -1.
            p_dtResult = null;
            long m_lngRes = -1;
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // Calls GetDt30and60 with the two times and the state exactly as given. This
                // wrapper checks neither their order nor the state's range.
                m_lngRes = objService.GetDt30and60(objPrincipal, p_DateTime1,p_DateTime2, state,out p_dtResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
         
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取变更住院号
        /// registerid
        /// </summary>
        /// <param name="register_str"></param>
        /// <param name="p_Result"></param>
        /// <returns></returns>
        public long m_lngGetPatientIdChange(string register_str ,out string p_Result)
        {
            // The result starts as an empty string, not null, so a caller can compare it without a
            // null check when the proxy cannot be created. The return value of -1 marks that
            // failure.
            p_Result = "";
            long m_lngRes = -1;
            Inf_clsHISBeInHjalririaNoTransation_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // The register ID is the only input; the changed ID comes back through p_Result.
                m_lngRes = objService.m_lngGetPatientIdChange(objPrincipal, register_str, out p_Result,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取诊断ICD10码
        /// </summary>
        /// <param name="listDiagnose"></param>
        /// <param name="p_strICD10"></param>
        /// <returns></returns>
        public long m_lngGetDiagnoseICD10(List<string> listDiagnose,out string p_strICD10)
        {
            // An empty string is the ICD10 result when the proxy cannot be created. On that path
            // the return value is 0, as in the patient queries.
            p_strICD10 = string.Empty;
            long m_lngRes = 0;

            Inf_clsHISBeInHjalririaNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // listDiagnose goes to the service as given. The method does not check for null or
                // an empty list before the call.
                m_lngRes = Svc.m_lngGetDiagnoseICD10(objPrincipal, listDiagnose,out p_strICD10, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetDiagnoseICD10操作异常，" + objEx.Message);
            }
            finally
            {
                if (Svc != null)
                {
                    Svc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 获取出院诊断
        /// </summary>
        /// <param name="p_strRegisterID">患者唯一标识</param>
        /// <param name="p_lstDiag">返回诊断信息集合(Key:诊断ID；Value：诊断名称)</param>
        /// <returns></returns>
        public long m_lngGetOutDiagList(string p_strRegisterID, out List<KeyValuePair<string, string>> p_lstDiag)
        {
            // Starts as an empty list, so a caller can iterate without a null check when the proxy
            // cannot be created. The service call replaces it with the list the service returns.
            p_lstDiag = new List<KeyValuePair<string, string>>();
            long m_lngRes = 0;

            Inf_clsHISBeInHjalririaNoTransation_Svc Svc = null;
            try
            {
                Svc = clsServiceProxyFactory.Create<Inf_clsHISBeInHjalririaNoTransation_Svc>();
                // This is the only call in the class that passes no principal; it sends just the
                // register ID and the hjalriria ID.
                m_lngRes = Svc.m_lngGetOutDiagList(p_strRegisterID, out p_lstDiag, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件连接中间件Inf_clsHISBeInHjalririaNoTransation_Svc.m_lngGetOutDiagList操作异常，" + objEx.Message);
            }
            finally
            {
                if (Svc != null)
                {
                    Svc = null;
                }
            }

            // 0 with an empty list means the proxy could not be created. If the service call
            // itself throws, the list variable may already have been replaced by then.
            return m_lngRes;
        }
    }
}

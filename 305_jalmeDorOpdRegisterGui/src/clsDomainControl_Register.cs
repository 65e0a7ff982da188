/*
 * Lets the outpatient registration screens read and write registration, patient, fee,
 * doctor-schedule, reservation and settlement data through several middleware service interfaces,
 * all reached from one object. Each call is a single round trip. The caller's arguments, usually
 * joined by the hjalriria id read from the shared clsGlobalValueTool state, go to a freshly
 * created proxy, and the return, out and ref values come straight back. The class stores nothing
 * between calls, so the calls need no set order. The global hjalriria, and in two methods the
 * global employee, are read at call time, so they must be set up before any call; inside a try
 * block, a missing one ends as a logged failure. Two methods load a sibling GUI assembly from the
 * startup folder and call it through dynamic binding, with no catch around them. Some methods pass
 * the principal member this class inherits, while others declare a local principal that is always
 * null and send that instead.
 */
namespace jalmeDor.Opd.Register.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Opd.Register.Dict.Gui;
    using jalmeDor.Opd.Base.Gui;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Opd.ValueObject;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Reflection;
    using System.Security.Principal;
    using System.Windows.Forms;

    /// <summary>
    /// Client wrapper over the registration middleware services. Every method follows one shape:
    /// create a proxy with clsServiceProxyFactory.Create, make one call that usually carries the
    /// current hjalriria id from clsGlobalValueTool, catch any exception, log it through clsLogText,
    /// and return whatever the result and out values held before the call. Exceptions from inside
    /// the try blocks are not passed to the caller. So a default result (0, false, null, an empty
    /// array or an empty table) may mean the call failed, and callers should allow for that.
    /// </summary>
    public class clsDomainControl_Register : clsDomainController_Base
    {
        /// <summary>
        /// 获取折扣时间段
        /// </summary>
        /// <param name="p_dtbScope"></param>
        /// <returns></returns>
        public long m_lngGetDiscountDateTimeScope(out DataTable p_dtbScope)
        {
            // The proxy variable is declared before the try so that the finally block can see it.
            // result starts at 0 and is assigned only when the service call returns. So if proxy
            // creation or the call throws, the method returns 0 unchanged.
            Inf_clsGetPatientType inf_clsGetPatientType = null;
            long result = 0;
            // The out table must be assigned before the try because C# requires every out
            // parameter to be set on every exit path, including the one through the catch block. A
            // caller therefore receives null whenever the call does not complete.
            p_dtbScope = null;
            try
            {
                inf_clsGetPatientType = clsServiceProxyFactory.Create<Inf_clsGetPatientType>();
                // The hjalriria id is read from the global object inside the try. If
                // clsGlobalValueTool.m_OblGlobalHjalriria is null, the NullReferenceException is
                // raised here, then caught and logged exactly like a middleware connection
                // failure.
                result = inf_clsGetPatientType.m_lngGetDiscountDateTimeScope(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtbScope);
            }
            catch (Exception exc)
            {
                // A new clsLogText is created for each failure, and only exc.Message is written.
                // The stack trace and any inner exception text are not kept in this log line, so
                // the log shows what went wrong but not where.
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsGetPatientType)操作异常，" + exc.Message);
            }
            finally
            {
                // Clearing the local variable is the only cleanup done in these finally blocks.
                // The proxy object itself is neither closed nor disposed by this method. The same
                // block appears in nearly every wrapper in this class.
                if (inf_clsGetPatientType != null)
                {
                    inf_clsGetPatientType = null;
                }
            }
            // A 0 here cannot by itself tell a failed call from a service that really returned 0.
            // Callers that need to know whether the middleware was reached have no other signal
            // from this method.
            return result;
        }
        /// <summary>
        /// 获取折扣时间段
        /// </summary>
        /// <param name="p_dtbScope"></param>
        /// <returns></returns>
        public long m_lngGetDiscountDateTimeScope_Obdatix(out DataTable p_dtbScope)
        {
            // Same as m_lngGetDiscountDateTimeScope but calls the _Obdatix service method. p_dtbScope
            // stays null on failure.
            Inf_clsGetPatientType inf_clsGetPatientType = null;
            long result = 0;
            p_dtbScope = null;
            try
            {
                inf_clsGetPatientType = clsServiceProxyFactory.Create<Inf_clsGetPatientType>();
                result = inf_clsGetPatientType.m_lngGetDiscountDateTimeScope_Obdatix(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbScope);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                // The log text is identical to the one in m_lngGetDiscountDateTimeScope, so a log
                // entry does not show which of the two discount-scope methods failed.
                objLogTextHelper.LogError("连接中间件Inf_clsGetPatientType)操作异常，" + exc.Message);
            }
            finally
            {
                if (inf_clsGetPatientType != null)
                {
                    inf_clsGetPatientType = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Fetches the patient type list through Inf_clsRegister_SupportedSvc. No local principal
        /// is declared here, so the objPrincipal member inherited from the base class is what the
        /// service receives as its first argument.
        /// </summary>
        public long m_lngGetPatType(out jalmeDor.Opd.ValueObject.clsPatientType_VO[] p_objResultArr)
        {
            Inf_clsRegister_SupportedSvc objSvc = null;
            long lngRes = 0;
            // The out array starts as an empty array rather than null. After a caught failure, a
            // caller that loops over it simply sees zero items. After a successful call, it holds
            // whatever array the service assigned.
            p_objResultArr = new jalmeDor.Opd.ValueObject.clsPatientType_VO[0];
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                lngRes = objSvc.m_lngGetPatType(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_objResultArr);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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


        /// <summary>
        /// Looks up a patient by card number for registerDate. The patient VO comes back together
        /// with the DepName, doctorName and registerTime outputs, all filled by one service call.
        /// </summary>
        public long m_lngGetPatByCard(string strCardID, out jalmeDor.Opd.ValueObject.clsPatient_VO p_objResultArr,string registerDate,out string DepName,out string doctorName,out int registerTime)
        {
            // This read is outside the try. A failure while fetching the setting, or a null global
            // hjalriria, reaches the caller instead of being logged. isCard is true only when the
            // setting is exactly "1"; any other value, including null, gives false.
            bool isCard = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1210", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1" ? true : false;
            // The outputs are assigned only after the setting read above. If that read throws, the
            // method leaves by exception before any output is used. Past this point, every output
            // has a defined default of 0 or null.
            registerTime = 0;
            DepName = null;
            doctorName = null;
            Inf_clsRegister_SupportedSvc objSvc = null;
            long lngRes = 0;
            p_objResultArr = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // isCard travels as the first argument, ahead of the principal. The mix of in and
                // out values matters here: registerDate sits between the patient out and the three
                // detail outs, so the argument order must match the service signature exactly.
                lngRes = objSvc.m_lngGetPatByCardID(isCard, objPrincipal, strCardID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr, registerDate,out DepName,out doctorName,out registerTime);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// Asks the service for a registration count for p_strCardID and registerDate. This call
        /// carries no principal; it sends only the card, the date text and the global hjalriria id.
        /// </summary>
        public long m_lngGetPatientMonthRegCount(string p_strCardID, string registerDate, out int p_intRegcounts)
        {

            // The count defaults to 0, so a failed call reads the same as a card with no
            // registrations. Check lngRes together with p_intRegcounts before acting on the count.
            // For example, a dropped connection and a real count of zero both yield 0 here.
            p_intRegcounts = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            long lngRes = 0;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                lngRes = objSvc.m_lngGetPatientMonthRegCount(p_strCardID, registerDate,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_intRegcounts);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngFindType(string strTypeid, out string command)
        {
            Inf_clsRegister_SupportedSvc objSvc = null;
            long lngRes = 0;
            // Unlike most out strings in this class, command starts as an empty string rather than
            // null. After a caught failure, the caller still receives a non-null string and a
            // result of 0.
            command = "";
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Sends the inherited principal, the type id and the global hjalriria id, in that
                // order. command is then overwritten with whatever the service assigns.
                lngRes = objSvc.m_lngFindType(objPrincipal, strTypeid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out command);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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


        public long m_lngGetPatientInfoByCardID(string p_strCardID, out DataTable p_dtRecord)
        {
            Inf_clsRegister_SupportedSvc objSvc = null;
            long lngRes = 0;
            // The record table is null after a caught failure, not an empty table. Callers must
            // null-check p_dtRecord before reading Rows or Columns.
            p_dtRecord = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // No principal is passed to this service method; only the card id and the global
                // hjalriria id go out.
                lngRes = objSvc.m_lngGetPatientInfoByCardID(p_strCardID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtRecord);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngGetCardIDByPhone(string p_strPhone, string p_strHjalririaID, out string p_strCardID)
        {
            Inf_clsRegister_SupportedSvc objSvc = null;
            long lngRes = 0;
            p_strCardID = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The caller's p_strHjalririaID is sent instead of the global hjalriria id.
                // p_strCardID stays null on a caught failure.
                lngRes = objSvc.m_lngGetCardIDByPhone(p_strPhone, p_strHjalririaID, out p_strCardID);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        

        /// <summary>
        /// Saves a new registration in one service call. The register VO, patient VO, new-patient
        /// flag, card id, patient detail array and reservation fields go in. The ids, numbers,
        /// order number, registration count and card id that the service assigns come back through
        /// the outs. isAppointMent is forwarded as the final argument.
        /// </summary>
        public long m_lngAddRegister(jalmeDor.Opd.ValueObject.clsPatientRegister_VO p_objResultArr, out string strID, out string strNo, out string strOrderNo, out string intRegCount, jalmeDor.Opd.ValueObject.clsPatient_VO clsPatientvo,int isNewPatient, string strCardID, out string outCardID, clsPatientDetail_VO[] PatientDetail_VO, string strNO, string strPatienID, string patientidentityno, string p_strReserveId, string p_strReserveNo, string p_strReserveTime, string strClinic,jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string strRegisterId, int isAppointMent)
        {
            long lngRes = 0;
            strID = null;
            strOrderNo = null;
            intRegCount = null;
            outCardID = null;
            strNo = null;
            Inf_clsRegisterSvc inf_clsRegisterSvc = null;
            try
            {
                inf_clsRegisterSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // Every out value was set to null first, so after a caught failure all of them are
                // null and the result is 0. In the service signature the global hjalriria id sits
                // between p_enmHjalriria and strRegisterId.
                lngRes = inf_clsRegisterSvc.m_lngAddNewPatientRegister(objPrincipal, p_objResultArr, out strID, out strNo, out strOrderNo, out intRegCount, clsPatientvo, isNewPatient, strCardID, out outCardID,
                    PatientDetail_VO, strPatienID, patientidentityno, p_strReserveId, p_strReserveNo, p_strReserveTime, strClinic, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strRegisterId,isAppointMent);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
            }


            finally
            {
                if (inf_clsRegisterSvc != null)
                {
                    inf_clsRegisterSvc = null;
                }
            }
            return lngRes;
        }

        public long m_lngAddRegisterDegail(clsPatientDetail_VO p_objResultArr)
        {
            // This local hides the objPrincipal member the class inherits, so the service always
            // receives a null principal from this method.
            IPrincipal objPrincipal = null;
            long lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The hjalriria id comes before the detail VO in this call. The VO is sent as
                // given, and nothing here checks its fields.
                lngRes = objSvc.m_lngAddNewRegDetail(objPrincipal,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objResultArr);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// Returns the count that the service writes to its out value, not the service's own result
        /// code. A caller of this method therefore never sees whether the service reported success.
        /// </summary>
        public int m_GetDocTakeCout(string strDocID, string RegDate)
        {
            Inf_clsRegister_SupportedSvc objSvc = null;
            // 0 is both the failure value and a real count of zero. A doctor with nothing recorded
            // for RegDate and an unreachable middleware both give 0, so the two cases cannot be
            // told apart from the return value.
            int intCount = 0 ;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The long that m_lngGetDocTakeCount returns is not kept. Only intCount leaves
                // this method.
                objSvc.m_lngGetDocTakeCount(objPrincipal, strDocID, RegDate,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out intCount);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }


            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return intCount;
        }


        public long m_lngModifyRegister(jalmeDor.Opd.ValueObject.clsPatientRegister_VO objResult)
        {
            // A null local principal is sent here instead of the inherited one.
            IPrincipal objPrincipal = null;
            long lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The whole register VO is sent to the service as it is. This method does not
                // inspect or check any of its fields before the update call.
                lngRes = objSvc.m_lngDoUpdPatientRegisterByID(objPrincipal,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objResult);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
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


        public long m_lngModifyRegisterDetail(clsPatientDetail_VO objResult)
        {
            // Same shape as m_lngModifyRegister, but for a detail VO through m_lngModifyRegDetail.
            // Again, the null local principal is what the service receives.
            IPrincipal objPrincipal = null;
            long lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                lngRes = objSvc.m_lngModifyRegDetail(objPrincipal,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objResult);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// Unlike the proxy-based methods, nothing here is inside a try/catch. A missing DLL, a
        /// missing type or a binder error reaches the caller as an exception instead of being
        /// logged and turned into a 0 result.
        /// </summary>
        public long m_lngWaitRegJumpQueue(List<com.obsania.jalmeDor.ValueObject.clsWaitDiagList_VO> p_arryWaitReg)
        {
            long lngRes = 0;

            // Application.StartupPath is the folder of the running executable, so Opd.Call.Gui.dll
            // must sit beside the program. Assembly.LoadFrom loads it from that exact path on
            // every call.
            Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Opd.Call.Gui.dll");
            // Assembly.CreateInstance returns null when the type name is not found. In that case,
            // the next line fails with a RuntimeBinderException, because dynamic binding cannot
            // call a method on a null reference. The type also needs a public parameterless
            // constructor for this call to succeed.
            dynamic var = objAssembly.CreateInstance("jalmeDor.Opd.Call.Gui.clsInf_Call");
            // The list is passed straight through, and the dynamic result is converted to long at
            // run time. A return value that cannot convert to long throws here rather than at
            // compile time.
            lngRes = var.m_lngWaitRegJumpQueue(p_arryWaitReg);

            return lngRes;
        }

        public long m_lngGetWaitReg(string p_strHjalririaId, bool p_blnSortBySort, string strDoctor, string strDep, out DataTable dt,string p_strDateSpace)
        {
            // dt receives a new table first only because an out parameter must be assigned. The
            // dynamic call below replaces it with whatever table the target method writes.
            dt = new DataTable();

            // Same late-bound pattern as m_lngWaitRegJumpQueue, but it loads Opd.Doctor.Gui.dll
            // and creates a different type. A fresh instance is created on every call, so no state
            // carries over between calls to the loaded class.
            Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Opd.Doctor.Gui.dll");
            dynamic var = objAssembly.CreateInstance("jalmeDor.Opd.Doctor.Gui.clsDcl_DoctorWorkstation");

            // The binder matches these seven arguments, including the out table and the trailing
            // hjalriria enum, only at run time. The target method must accept them in exactly this
            // order and with these types.
            long m_lngRes = var.m_lngGetWaitReg(p_strHjalririaId, p_blnSortBySort, strDoctor, strDep, out dt, p_strDateSpace,clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

            return m_lngRes;
        }

        public long m_lngGetPatientReceive(string p_strHjalririaId, bool p_blnSortBySort, string strDoctor, string strDep, out DataTable dt)
        {
            // The table starts empty rather than null, so a caught failure leaves the caller with
            // zero rows instead of a null reference.
            dt = new DataTable();
            Inf_clsPatientSvc objSvc = null;
            long lngRes = 0;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                // The sort flag, doctor and department are forwarded to Inf_clsPatientSvc along
                // with the global hjalriria id. The result table is the final out argument.
                lngRes = objSvc.m_lngGetPatientReceive(objPrincipal, p_blnSortBySort, strDoctor, strDep, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                // Failures of this Inf_clsPatientSvc call are logged under the text
                // clsSvc_Doctor_Query. That is the string to search for when tracing this method
                // in the log.
                objLogTextHelper.LogError("连接中间件clsSvc_Doctor_Query)操作异常，" + exc.Message);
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

        public long m_lngGetPay(out clsRegisterPay[] m_clsRegisterPay)
        {
            // The local null principal again hides the inherited member, so the fee service sees
            // null as its first argument.
            IPrincipal objPrincipal = null;
            // The charge array starts empty. Combined with a result of 0, a caught failure looks
            // to the caller like a service that returned no charges.
            m_clsRegisterPay = new clsRegisterPay[0];
            long lngRes = 0;
            Inf_clsPatRegFeeSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsPatRegFeeSvc>();
                // The two trailing arguments are fixed empty strings, so every call sends the same
                // values in those positions. The fee list comes back through the out array between
                // them and the hjalriria id.
                lngRes = objSvc.m_lngGetRegCharge(objPrincipal,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_clsRegisterPay, "", "");
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsPatRegFeeSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// Queries registrations between firstdate and lastdate, filtered by EmpID and Scope, and
        /// also sends the hjalriria enum. The dates are strings passed unchanged, so their format
        /// is whatever the caller supplies.
        /// </summary>
        public long m_lngQulRegByDateNew(string firstdate, string lastdate, out DataTable dtRegister,string EmpID,string Scope,jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string strHjalririaId)
        {
            IPrincipal objPrincipal = null;
            // dtRegister is null after a caught failure. In the service call, the out table is the
            // second argument, ahead of every filter.
            dtRegister = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Sends both the caller's strHjalririaId and the global hjalriria id, in that order,
                // after the enum.
                lngRes = objSvc.m_lngQulRegByDateNew(objPrincipal, out dtRegister, firstdate, lastdate, EmpID, Scope,p_enmHjalriria, strHjalririaId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// Same date-range shape as m_lngQulRegByDateNew, but without the employee and scope
        /// filters. The out table is the first parameter of both this method and the service call.
        /// </summary>
        public long m_lngGetWeiXinZFDD(out DataTable dtRegister, string firstdate, string lastdate, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string strHjalririaId)
        {
            IPrincipal objPrincipal = null;
            dtRegister = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Sends the caller's strHjalririaId and then the global hjalriria id. dtRegister
                // stays null on failure.
                lngRes = objSvc.m_lngGetWeiXinZFDD(objPrincipal, out dtRegister, firstdate, lastdate, p_enmHjalriria, strHjalririaId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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


        public long m_lngQulRegByDateNew_obdatix(string firstdate, string lastdate, out DataTable dtRegister, string EmpID, string Scope, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string strHjalririaId)
        {
            // The null local principal is sent, as in the non-_obdatix version, so both variants
            // reach the service with the same inputs.
            IPrincipal objPrincipal = null;
            dtRegister = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Same argument layout as m_lngQulRegByDateNew, forwarded to the _obdatix service
                // method.
                lngRes = objSvc.m_lngQulRegByDateNew_obdatix(objPrincipal, out dtRegister, firstdate, lastdate, EmpID, Scope, p_enmHjalriria, strHjalririaId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// The string array goes to the service unchanged. Nothing here checks its length, its
        /// contents or whether it is null.
        /// </summary>
        public long m_lngQulRegByFieldNew(string[] m_strArr, out DataTable dtRegister)
        {
            IPrincipal objPrincipal = null;
            // dtRegister stays null after a caught failure, so callers must null-check it before
            // binding or reading rows.
            dtRegister = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                lngRes = objSvc.m_lngQulRegByFieldNew(objPrincipal, m_strArr,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtRegister);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngCheckRegister(string registerID, out bool isReMoney,out string outstr)
        {
            IPrincipal objPrincipal = null;
            outstr = null;
            // isReMoney defaults to false, so a failed check reads the same as a service answer of
            // false. Look at the returned code before trusting the flag.
            isReMoney = false;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // outstr is left null after a caught failure. A caller that shows it as message
                // text must allow for null.
                lngRes = objSvc.m_lngCheckRegister(objPrincipal, registerID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out isReMoney,out outstr);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngGetPatTypeFLAG(string strTypeID, out int intType)
        {
            IPrincipal objPrincipal = null;
            // intType is 0 if the service is never reached. Only the result code shows whether
            // that 0 came from the service.
            intType = 0;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The inherited principal is not used here: the local null declared above is sent
                // with the type id and the global hjalriria id.
                lngRes = objSvc.m_lngGetPatTypeFLAG(objPrincipal, strTypeID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out intType);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngQulRegByDate(string firstdate, string lastdate, out DataTable dtRegister)
        {
            IPrincipal objPrincipal = null;
            dtRegister = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // An older date query without employee or scope filters. The out table again
                // precedes the two date strings in the service call.
                lngRes = objSvc.m_lngQulRegByDate(objPrincipal, out dtRegister, firstdate, lastdate,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngQulRegByCol(out DataTable dtRegister, string strFeilt, string strValue, string Option)
        {
            IPrincipal objPrincipal = null;
            dtRegister = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Passes the column name, value and Option strings to the service unchanged.
                // Nothing here checks or limits them.
                lngRes = objSvc.m_lngQulRegByCol(objPrincipal, out dtRegister, strFeilt, strValue, Option,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngQulRegDetail(string strRegister, out DataTable dtRegister)
        {
            // Starts as an empty table before the try, unlike the null used by the neighbouring
            // queries. Callers can read Rows.Count even after a failure.
            dtRegister = new DataTable();
            IPrincipal objPrincipal = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Calls m_lngQulRegDetailByID, a service method whose name differs from this
                // wrapper's name.
                lngRes = objSvc.m_lngQulRegDetailByID(objPrincipal, strRegister,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtRegister);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngQulRegDetailfind(string strRegister, out DataTable dtRegister)
        {
            dtRegister = new DataTable();
            IPrincipal objPrincipal = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Identical to m_lngQulRegDetail except that it calls m_lngQulRegDetailByIDFind.
                // The empty-table default and the null principal are the same.
                lngRes = objSvc.m_lngQulRegDetailByIDFind(objPrincipal, strRegister,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtRegister);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngCancelReg(string strRegisterID, string strReturnRegEmpno, string strReturnDate, string ConfirmID, out string newID)
        {
            IPrincipal objPrincipal = null;
            // newID stays null after a caught failure. The return code is the other indicator of
            // whether the cancel went through.
            newID = null;
            long lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The employee number, return date and ConfirmID are passed as plain strings. The
                // service receives the date text exactly as the caller formatted it.
                lngRes = objSvc.m_lngCancelReg(objPrincipal, strRegisterID, strReturnRegEmpno, strReturnDate, ConfirmID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out newID);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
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

        public long m_lngGetPayTypeAndCheckOutData(string OPREMPID, string strDate, out DataTable dtPayType, out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv)
        {
            
                
                // All four out tables are set to null before the try. After a failure, every one
                // of them is null and must be checked before use.
                IPrincipal objPrincipal = null;
                dtCheckOut = null;
                dtPayType = null;
                dtRecipeinv = null;
                dtRecipesumde = null;
                long lngRes = 0;
                Inf_clsRegister_SupportedSvc objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                    // The service's output order is pay type, recipe sum, check-out, invoice,
                    // which matches this method's parameter order. All four are DataTable, so a
                    // swapped pair would still compile.
                    lngRes = objSvc.m_lngGetPayTypeAndCheckOutData(objPrincipal, OPREMPID, strDate,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtPayType, out dtRecipesumde, out dtCheckOut, out dtRecipeinv);
                }
                catch (Exception exc)
                {
                    clsLogText objLogTextHelper = new clsLogText();
                    objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long GetCheckOutData(string OPREMPID, string strDate,string strRptId, out DataTable dtCheckOut)
        {
            IPrincipal objPrincipal = null;
            dtCheckOut = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // strRptId sits between the date and the hjalriria id. Only the check-out table
                // comes back, null after a caught failure.
                lngRes = objSvc.GetCheckOutData(objPrincipal, OPREMPID, strDate, strRptId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtCheckOut);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngGetDataAllOfStat(string CheckDate, string checkMan, out DataTable dt1, out DataTable dtDe1, out DataTable dt2, out DataTable dtDe2, out DataTable dt3, out DataTable dtDe3, out DataTable dt4, out DataTable dtDe4, out DataTable dtType)
        {
            IPrincipal objPrincipal = null;
            // There are nine out tables, all null until the service fills them. A caught failure
            // leaves all nine null, so each needs its own null check.
            dtType = null;
            dt2 = null;
            dtDe2 = null;
            dt3 = null;
            dtDe3 = null;
            dt4 = null;
            dtDe4 = null;
            dt1 = null;
            dtDe1 = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The outs are passed in pairs, each main table followed by its detail table, with
                // dtType last. Every one is a DataTable, so reordering two of them here would
                // still compile and would silently swap the data.
                lngRes = objSvc.m_lngGetDataAllOfStat(objPrincipal, CheckDate, checkMan, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt1, out dtDe1, out dt2, out dtDe2, out dt3, out dtDe3, out dt4, out dtDe4, out dtType);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// Two overloads share this name. This one sends a table, a check name and a check date
        /// through Inf_clsRegisterSvc; the other takes an operator id and returns a date.
        /// </summary>
        public long m_lngCheckData(DataTable dt, string CheckName, string CheckDate)
        {
            IPrincipal objPrincipal = null;
            long lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The table is forwarded exactly as the caller built it, and this method makes no
                // changes to it before or after the call.
                lngRes = objSvc.m_lngCheckData(objPrincipal, dt, CheckName, CheckDate,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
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

        public long m_lngCheckData(string OperID, out string CheckDate)
        {
            // CheckDate comes back as text and is null after a caught failure. No principal of any
            // kind is sent in this overload.
            CheckDate = null;
            long lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                lngRes = objSvc.m_lngCheckData(OperID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out CheckDate);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// Calls the service method m_lngGetHistor, whose name differs from this wrapper's. The
        /// rows for startDate, endDate and checkMan come back in dt, which is null after a caught
        /// failure.
        /// </summary>
        public long m_lngGetHistory(string startDate, string endDate, string checkMan,string strHjalririaId, out DataTable dt)
        {
            IPrincipal objPrincipal = null;
            dt = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Only the caller's strHjalririaId is sent; the global hjalriria id is not added
                // here.
                lngRes = objSvc.m_lngGetHistor(objPrincipal, startDate, endDate, checkMan, strHjalririaId, out dt);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngGetPayTypeAndCheckOutDatahistory(string p_strHjalririaId, string strDate, string BALANCEEMP,out DataTable dtPayType, out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv)
        {


            IPrincipal objPrincipal = null;
            // The four outs are cleared in a different order from m_lngGetPayTypeAndCheckOutData.
            // The service's output order is still pay type, recipe sum, check-out, invoice.
            dtRecipeinv = null;
            dtCheckOut = null;
            dtPayType = null;
            dtRecipesumde = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The caller's p_strHjalririaId is sent in place of the global one. All four tables
                // stay null on failure.
                lngRes = objSvc.m_lngGetPayTypeAndCheckOutDatahistory(objPrincipal, p_strHjalririaId, strDate, BALANCEEMP,out dtPayType, out dtRecipesumde, out dtCheckOut, out dtRecipeinv);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// p_strHjalririaNo comes last in both this signature and the service call, after the three
        /// out tables. p_intType is an int passed unchanged.
        /// </summary>
        public long m_lngGetPayTypeAndCheckOutDatahistory(string p_strHjalririaId, string p_strRptID, int p_intType, string[] strDate, string BALANCEEMP, out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv,
                                                        string p_strHjalririaNo)
        {


            IPrincipal objPrincipal = null;
            dtCheckOut = null;
            dtRecipeinv = null;
            dtRecipesumde = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Takes an array of date strings and returns no pay-type table, unlike the
                // overload above. Only the caller's hjalriria values are sent. The three tables
                // stay null on failure.
                lngRes = objSvc.m_lngGetPayTypeAndCheckOutDatahistory(objPrincipal, p_strHjalririaId, p_strRptID, p_intType, strDate, BALANCEEMP, out dtRecipesumde, out dtCheckOut, out dtRecipeinv, p_strHjalririaNo);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long GetCheckOutHistory(string strDate, string BALANCEEMP, string strRptId, out DataTable dtCheckOut)
        {
           

                IPrincipal objPrincipal = null;
                dtCheckOut = null;
                long lngRes = 0;
                Inf_clsRegister_SupportedSvc objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                    // Same argument layout as GetCheckOutData, with BALANCEEMP in place of the
                    // operator id. Here the global hjalriria id is added before the out table.
                    lngRes = objSvc.GetCheckOutHistory(objPrincipal, strDate, BALANCEEMP, strRptId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtCheckOut);
                }
                catch (Exception exc)
                {
                    clsLogText objLogTextHelper = new clsLogText();
                    objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngResetReg(string strRegisterID, string strResetRegEmpno, string strResetRegDate, out string newID,out int waitNO)
        {
            IPrincipal objPrincipal = null;
            newID = null;
            // waitNO defaults to 0 and newID to null. Both are set only by the service, so after a
            // caught failure they carry no information.
            waitNO = 0;
            long lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The reset employee number and the date string are forwarded unchanged, followed
                // by the global hjalriria id and the two outs.
                lngRes = objSvc.m_lngResetReg(objPrincipal, strRegisterID, strResetRegEmpno, strResetRegDate,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out newID,out waitNO);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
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

        public long m_lngGetAllData(out DataTable dt)
        {
            IPrincipal objPrincipal = null;
            dt = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Only the null local principal and the global hjalriria id are sent. dt is null
                // after a caught failure.
                lngRes = objSvc.m_lngGetAllData(objPrincipal,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngCancel(string strID, string acctID, DateTime AccDate)
        {
            IPrincipal objPrincipal = null;
            long lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // AccDate is a DateTime rather than a string, unlike most dates in this class, so
                // no text format is chosen on this side.
                lngRes = objSvc.m_lngCancel(objPrincipal, strID, acctID, AccDate,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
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


        public long m_lngfindEmp(string strNO, out DataTable dtEmp)
        {
            IPrincipal objPrincipal = null;
            dtEmp = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // strNO is the only search input besides the hjalriria id. The employee table is
                // null after a caught failure.
                lngRes = objSvc.m_lngfindEmp(objPrincipal, strNO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtEmp);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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


        public long m_lngAddNew(DataRow AddRow, out string newID)
        {
            IPrincipal objPrincipal = null;
            newID = null;
            long lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // Passes the DataRow as given. newID comes back from the service and is null after
                // a caught failure.
                lngRes = objSvc.m_lngAddNew(objPrincipal, AddRow,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out newID);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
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

        public long m_lngGetOneDayData(string OPREMPID, string strDate, out DataTable dtCheckOut)
        {
            IPrincipal objPrincipal = null;
            dtCheckOut = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Takes one operator and one date, the same inputs as GetCheckOutData minus the
                // report id. The check-out table is null on failure.
                lngRes = objSvc.m_lngGetOneDayData(objPrincipal, OPREMPID, strDate,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtCheckOut);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngGetPayTypeAndCheckOutBetWeenDate(string startDate, string EndDate, out DataTable dtPayType, out DataTable dtCheckOut, out DataTable dtEmp,string strINTERNALFLAG,string strCheckMan)
        {
            IPrincipal objPrincipal = null;
            dtPayType = null;
            dtCheckOut = null;
            dtEmp = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The three outs sit between the dates and the two filter strings, and the
                // hjalriria id goes last. All three stay null after a caught failure.
                lngRes = objSvc.m_lngGetPayTypeAndCheckOutBetWeenDate(objPrincipal, startDate, EndDate, out dtPayType, out dtCheckOut, out dtEmp, strINTERNALFLAG, strCheckMan,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngGetPayTypeAndCheckOutBetWeenDay(string strBeginDate, string strEndDate, out DataTable dtPayType, out DataTable dtCheckOut, out DataTable dtRecipesumde, out DataTable dtPayment, out DataTable dtEmp,string INTERNALFLAG,string CheckOutName)
        {
            IPrincipal objPrincipal = null;
            // The outs are passed in the same order as this method's parameters. The department
            // variant below uses a different order. Since all five are DataTable, copying a call
            // between the two methods compiles even when the order is wrong.
            dtEmp = null;
            dtPayType = null;
            dtPayment = null;
            dtCheckOut = null;
            dtRecipesumde = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Order of the outs here: pay type, check-out, recipe sum, payment, employee. The
                // hjalriria id comes before them, not after as in the department variant.
                lngRes = objSvc.m_lngGetPayTypeAndCheckOutBetWeenDay(objPrincipal,strBeginDate,strEndDate,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out dtPayType,out dtCheckOut,out dtRecipesumde,out dtPayment,out dtEmp, INTERNALFLAG,CheckOutName);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngGetPayTypeAndCheckOutBetofDept(string strBeginDate, string strEndDate, out DataTable dtPayType, out DataTable dtRecipesumde, out DataTable dtPayment, out DataTable dtCheckOut, out DataTable dtEmp,string INTERNALFLAG,string CheckOutName)
        {
            IPrincipal objPrincipal = null;
            dtRecipesumde = null;
            dtPayment = null;
            dtPayType = null;
            dtCheckOut = null;
            dtEmp = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The order here is pay type, recipe sum, payment, check-out, employee, then the
                // two filters, with the hjalriria id last. The wrapper calls
                // m_lngGetPayTypeAndCheckOutBetOfDept, spelled with a capital O.
                lngRes = objSvc.m_lngGetPayTypeAndCheckOutBetOfDept(objPrincipal,strBeginDate,strEndDate,out dtPayType,out dtRecipesumde,out dtPayment,out dtCheckOut,out dtEmp,INTERNALFLAG,CheckOutName,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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
        public long m_lngGetCheckMan(out DataTable dtEmpAll, string strINTERNALFLAG)
        {
            IPrincipal objPrincipal = null;
            dtEmpAll = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The out table comes before the hjalriria id in this service signature. It stays
                // null on failure.
                lngRes = objSvc.m_lngGetCheckMan(objPrincipal,out dtEmpAll,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strINTERNALFLAG);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngGetDeptInfo(out DataTable dtDeptAll, string strINTERNALFLAG)
        {
            IPrincipal objPrincipal = null;
            dtDeptAll = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Unlike m_lngGetCheckMan, the hjalriria id comes before the out table here.
                // strINTERNALFLAG is still the last argument.
                lngRes = objSvc.m_lngGetDeptInfo(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDeptAll, strINTERNALFLAG);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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
        public long m_lngGetPublicMoney(string startDate, string endDate, out DataTable dt)
        {
            IPrincipal objPrincipal = null;
            dt = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The date range strings are forwarded unchanged. dt stays null after a caught
                // failure.
                lngRes = objSvc.m_lngGetPublicMoney(objPrincipal, startDate, endDate,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngGetGopRla(out DataTable dt)
        {
            IPrincipal objPrincipal = null;
            dt = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Only the principal and hjalriria id go in. Because of the local declared above,
                // the service receives null as the principal.
                lngRes = objSvc.m_lngGetGopRla(objPrincipal,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngGetIatrical(string startDate, string EndDate, out DataTable dtPayType, out DataTable dtCheckOut, out DataTable dtCheckOutDe, out DataTable dtEmp, string isOne, string isFull)
        {
            IPrincipal objPrincipal = null;
            // There are four table outs, all null until the service fills them. isOne and isFull
            // travel as strings after them, followed by the hjalriria id.
            dtPayType = null;
            dtEmp = null;
            dtCheckOutDe = null;
            dtCheckOut = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {        
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                lngRes = objSvc.m_lngGetIatrical(objPrincipal, startDate, EndDate, out dtPayType, out dtCheckOut, out dtCheckOutDe, out dtEmp, isOne, isFull,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        public long m_lngReturnAllBALANCEEMP(out DataTable dt)
        {
            IPrincipal objPrincipal = null;
            dt = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Sends the null local principal and the global hjalriria id. The returned table
                // is null after a caught failure.
                lngRes = objSvc.m_lngReturnAllBALANCEEMP(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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



        /// <summary>
        /// No local principal is declared in this method, so the inherited objPrincipal is what the
        /// service receives. This differs from most nearby settlement queries.
        /// </summary>
        public long m_lngGetCheckedOutDataByCondition(int m_intStatDateType, string m_strCheckManID, string m_strBeginTime,
            string m_strEndTime,string strRptId, out DataTable m_dtCheckOutData)
        {
            m_dtCheckOutData = null;

            long m_lngRes = 0;
            // The proxy variable is named var. Because the declaration gives an explicit type, var
            // is an ordinary identifier here, not the implicit-type keyword.
            Inf_clsRegister_SupportedSvc var = null;

            try
            {
                var = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // m_intStatDateType is an int passed unchanged. The strings and strRptId follow
                // it, and the out table comes after the hjalriria id.
                m_lngRes = var.m_lngGetCheckedOutDataByCondition(objPrincipal, m_intStatDateType, m_strCheckManID,
                    m_strBeginTime, m_strEndTime,strRptId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtCheckOutData);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (var != null)
                {
                    var = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 修改就诊类别
        /// </summary>
        /// <param name="strType"></param>
        /// <param name="strINVOICENO"></param>
        /// <param name="strSEQID"></param>
        /// <param name="modifiyMan"></param>
        /// <returns></returns>
        public long m_lngModifiyType(string strType,string strINVOICENO,string strSEQID,string modifiyMan)
        {
            long lngRes = 0;
           
            // A null local principal is declared, so the charge-check service receives null
            // instead of the inherited member.
            IPrincipal objPrincipal = null;

            Inf_clsChargeCheckSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsChargeCheckSvc>();
                // This is the only method here that goes to Inf_clsChargeCheckSvc. The type,
                // invoice number, sequence id and modifier are forwarded as strings with the
                // hjalriria id last.
                lngRes = objSvc.m_lngModifiyType(objPrincipal,strType,strINVOICENO,strSEQID, modifiyMan,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件clsChargeCheckSvc)操作异常，" + exc.Message);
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



        /// <summary>
        /// 通过就诊ID查找就诊信息
        /// </summary>
        /// <param name="RegisterID"></param>
        /// <param name="strdate"></param>
        /// <param name="objreg"></param>
        /// <returns></returns>
        public long m_lngGetRegiterByNo(string RegisterID, string strdate,out jalmeDor.Opd.ValueObject.clsPatientRegister_VO objreg)
        {
            // Starts as a new register VO, so after a failure the caller holds a non-null object
            // with default fields. Test the result code, not null, to spot a failure.
            objreg = new jalmeDor.Opd.ValueObject.clsPatientRegister_VO();
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Calls m_lngGetCurRegisterByNo with the inherited principal. RegisterID and
                // strdate go through unchanged.
                lngRes = objSvc.m_lngGetCurRegisterByNo(objPrincipal, RegisterID, strdate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objreg);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// 获取返回的病人信息
        /// </summary>
        /// <param name="strPatientType">输入病人类型ID</param>
        /// <param name="intPayType">返回病人信息</param>
        /// <returns></returns>
        public long m_mthGetPatientInfo(string strPatientType, out int intPayType)
        {
            // intPayType is 0 after a caught failure. The result code is the only way to tell that
            // from a service answer of 0.
            intPayType = 0;
            long m_lngRes = 0;

            Inf_clsGetPatientType var = null;

            try
            {
                var = clsServiceProxyFactory.Create<Inf_clsGetPatientType>();
                // No principal is sent. This lookup goes to Inf_clsGetPatientType rather than the
                // registration support service.
                m_lngRes = var.m_mthGetPatientInfo(strPatientType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out intPayType);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsGetPatientType)操作异常，" + exc.Message);
            }


            finally
            {
                if (var != null)
                {
                    var = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 病人ID ,病人类型ID
        /// </summary>
        /// <param name="p_strPATIENTID_CHR">病人ID</param>
        /// <param name="p_strPAYTYPEID_CHR">病人类型ID(可为NULL)</param>
        /// <param name="p_strNo"></param>
        /// <returns></returns>
        public long m_lngFindNoByPatientIdAndTypeId(string p_strPATIENTID_CHR, string p_strPAYTYPEID_CHR, out string p_strNo, out string p_strResultPAYTYPEID_CHR, out string p_strPAYTYPENAME_VCHR,out string p_strINTERNALFLAG_INT)
        {
            // There are four string outs, each null after a caught failure. Each must be checked
            // before use, even when the result looks normal.
            p_strNo = null;
            p_strResultPAYTYPEID_CHR = null;
            p_strPAYTYPENAME_VCHR = null;
            p_strINTERNALFLAG_INT = null;
            long m_lngRes = 0;

            Inf_clsRegister_SupportedSvc var = null;

            try
            {
                var = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // A null p_strPAYTYPEID_CHR is forwarded unchanged; nothing here replaces it. The
                // hjalriria id sits between the two inputs and the four outs.
                m_lngRes = var.m_lngFindNoByPatientIdAndTypeId(objPrincipal, p_strPATIENTID_CHR, p_strPAYTYPEID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strNo, out p_strResultPAYTYPEID_CHR, out p_strPAYTYPENAME_VCHR, out p_strINTERNALFLAG_INT);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }


            finally
            {
                if (var != null)
                {
                    var = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 增加记录PATIENTID ,就诊类别,号码
        /// </summary>
        /// <param name="p_strPATIENTID_CHR"></param>
        /// <param name="p_strPAYTYPEID_CHR"></param>
        /// <param name="p_strNo"></param>
        /// <returns></returns>
        public long m_lngAddPatientIdTypeIdNo(string p_strPATIENTID_CHR, string p_strPAYTYPEID_CHR, string p_strNo)
        {

            // The result is 0 after a caught failure. With no outs, the return code is the only
            // sign of whether the record was added.
            long m_lngRes = 0;

            Inf_clsRegisterSvc var = null;

            try
            {
                var = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The hjalriria id is sent last.
                m_lngRes = var.m_lngAddPatientIdTypeIdNo(objPrincipal, p_strPATIENTID_CHR, p_strPAYTYPEID_CHR, p_strNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
            }


            finally
            {
                if (var != null)
                {
                    var = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 修改NO
        /// </summary>
        /// <param name="p_strPATIENTID_CHR"></param>
        /// <param name="p_strPAYTYPEID_CHR"></param>
        /// <param name="p_strNoNew"></param>
        /// <returns></returns>
        public long m_lngUpdatePatientIdTypeIdNo(string p_strPATIENTID_CHR, string p_strPAYTYPEID_CHR, string p_strNoNew)
        {


            // The three strings are forwarded unchanged together with the inherited principal.
            // Nothing here checks them.
            long m_lngRes = 0;

            Inf_clsRegisterSvc var = null;

            try
            {
                var = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // Unlike m_lngAddPatientIdTypeIdNo, this update is sent without a hjalriria id.
                m_lngRes = var.m_lngUpdatePatientIdTypeIdNo(objPrincipal, p_strPATIENTID_CHR, p_strPAYTYPEID_CHR, p_strNoNew);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
            }


            finally
            {
                if (var != null)
                {
                    var = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取所有发票信息
        /// </summary>
        /// <param name="strCheckDate"></param>
        /// <param name="strCheckManID"></param>
        /// <param name="dtbAllRecipeinv"></param>
        /// <returns></returns>
        public long m_lngGetAllRecipeinvInfo(string strCheckDate, string strCheckManID, out DataTable dtbAllRecipeinv)
        {
            // The local null principal hides the inherited member for this invoice query.
            IPrincipal objPrincipal = null;
            dtbAllRecipeinv = null;
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The check date and check man are forwarded with the hjalriria id.
                // dtbAllRecipeinv is null after a caught failure.
                lngRes = objSvc.m_lngGetAllRecipeinvInfo(objPrincipal, strCheckDate, strCheckManID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbAllRecipeinv);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// 判断病人是否有处方
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns></returns>
        public bool m_blnCheckIsRecipe(string p_strRegisterID)
        {
            Inf_clsRegister_SupportedSvc var = null;
            // false is returned both when the service answers no and when the call fails, so the
            // two cases cannot be told apart from here.
            bool m_lngRes = false;

            try
            {
                var = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Sends the inherited principal, the register id and the global hjalriria id, and
                // returns the service's bool directly.
                m_lngRes = var.m_blnCheckIsRecipe(objPrincipal, p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }


            finally
            {
                if (var != null)
                {
                    var = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取患者其他信息
        /// </summary>
        /// <param name="PatCardNo"></param>
        /// <param name="dtRecord"></param>
        /// <returns></returns>
        public long m_lngGetPatCardAndlncInfo(string PatCardNo,out DataTable dtRecord)
        {
            dtRecord = null;
            long m_lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Sends only the card number and hjalriria id, with no principal. dtRecord is null
                // after a caught failure.
                m_lngRes = objSvc.m_lngGetPatCardAndlncInfo(PatCardNo,  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtRecord);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 获取病人生日
        /// </summary>
        /// <param name="p_strPatientCard"></param>
        /// <param name="strDate"></param>
        /// <returns></returns>
        public long m_lngGetBirthdayByPatientCard(string p_strPatientCard,out string strDate)
        {
            // The birthday comes back as a string and is null after a caught failure. A caller
            // should check for null before parsing it.
            strDate = null;
            Inf_clsRegister_SupportedSvc objSvc = null;
            long m_lngRes = 0;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Only the card and the global hjalriria id are sent. The date text is whatever
                // format the service returns.
                m_lngRes = objSvc.m_lngGetBirthdayByPatientCard(p_strPatientCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strDate);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;


        }

        /// <summary>
        /// 获取回诊和回访的次数
        /// </summary>
        /// <param name="p_strRegisterNO"></param>
        /// <param name="strPatientCardNo"></param>
        /// <param name="returntimes"></param>
        /// <param name="restoretimes"></param>
        public void m_mthGetTimesByRegitsterNO(string p_strRegisterNO,string strPatientCardNo,ref int returntimes,ref int restoretimes)
        {
            // There is no return value and the counts are ref parameters, so after a failure the
            // caller's own starting values remain. For example, passing 0 and 0 and then losing
            // the connection still leaves 0 and 0, which looks like a real answer.
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Because the counts are ref rather than out, the service receives the caller's
                // current values and may read them as well as overwrite them.
                objSvc.m_mthGetTimesByRegitsterNO(p_strRegisterNO,strPatientCardNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref returntimes, ref restoretimes);
            }
            
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

        }

        /// <summary>
        /// 获取医生停止挂号状态
        /// </summary>
        /// <param name="strEmpID">医生ID</param>
        /// <param name="strPeriod">时段</param>
        /// <returns></returns>
        public int m_intGetDoctorStatus(string strEmpID, string strPeriod)
        {
            // Defaults to 1 rather than 0, so a failed call returns 1. Whatever meaning a caller
            // gives to 1 is what it will see whenever the middleware is unreachable.
            int m_lngRes = 1;
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The service's int is returned directly as the status, with no mapping in this
                // method.
                m_lngRes = objSvc.m_intGetDoctorStatus(strEmpID, strPeriod, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 获取就诊类别折扣
        /// </summary>
        /// <param name="p_strPayTypeID">就诊类别ID</param>
        /// <param name="p_decRegScale">折扣率</param>
        /// <returns></returns>
        public long m_lngGetPayTypeRegScale(string p_strPayTypeID,ref decimal p_decRegScale)
        {
            // p_decRegScale is ref, so the caller's starting value survives a failure. Pass 1m in,
            // and a failed call still leaves 1m with a result of 0.
            long m_lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The scale is sent in its current state and may be overwritten by the service.
                m_lngRes = objSvc.m_lngGetPayTypeRegScale(p_strPayTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_decRegScale);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;        
        }

        /// <summary>
        /// 获取急诊非上班时间挂号成功的数据提供给闪烁叫号（非上班时间则只能选择普通门诊的医生，反施）
        /// </summary>
        /// <param name="p_strRegType"></param>
        /// <param name="strDeptReg"></param>
        /// <param name="strTimeReg"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetNowRegister(string p_strRegType, string strDeptReg, string strTimeReg, out DataTable dtResult)
        {
            dtResult = null;
            Inf_clsGetPatientType objSvc = null;
            long m_lngRes = 0;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsGetPatientType>();
                // The register type, department and time strings are forwarded to
                // Inf_clsGetPatientType with the hjalriria id. dtResult stays null after a caught
                // failure.
                m_lngRes = objSvc.m_lngGetNowRegister(p_strRegType, strDeptReg, strTimeReg, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsGetPatientType)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }


        public long m_lngFindPatRegFeeByID(String PatTypeID, string RegTypeID, out clsPatRegFee_VO clsVO)
        {
            long m_lngRes = 0;
            


            Inf_clsPatRegFeeSvc objSvc = null;

            // Starts as a new fee VO, so it is never null after a failure. Default fields are what
            // a caller sees when the service is not reached.
            clsVO = new clsPatRegFee_VO();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsPatRegFeeSvc>();
                // The call passes RegTypeID before PatTypeID, the reverse of this method's
                // parameter order. Both are strings, so changing either order compiles and
                // silently swaps the ids.
                m_lngRes = objSvc.m_lngFindFeeListByID(objPrincipal, RegTypeID,PatTypeID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out clsVO);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsPatRegFeeSvc)操作异常，" + exc.Message);
            }


            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取当前就诊是否是预约挂号
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="strReserveId"></param>
        /// <returns></returns>
        public long m_lngGetReservePlatformNeed(string p_strRegisterId, out string strReserveId)
        {
            // strReserveId is null after a caught failure. A null from a successful call and one
            // from a failure look the same, so read the result code too.
            strReserveId = null;
            Inf_clsRegister_SupportedSvc objSvc = null;
            long m_lngRes = 0;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                m_lngRes = objSvc.m_lngGetReservePlatformNeed(p_strRegisterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strReserveId);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        
        public long  m_lngGetOPDoctorList (  string strDepID,  string strHjalririaId,  out clsEmployeeVO[] p_objResultArr)
	    {

            p_objResultArr = new clsEmployeeVO[0];
	        long m_lngRes = 0;
	
		    Inf_clsOPDoctorPlanQuerySvc var = null;
		
		    try 
		    {
			    var = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Sends both the caller's strHjalririaId and the global hjalriria id. The doctor
                // array stays empty on failure.
                m_lngRes = var.m_lngGetOPDoctorListForReg(objPrincipal, strDepID, strHjalririaId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out  p_objResultArr);
		    }
		
		    catch (Exception exc) 
		    {
                clsLogText objLogTextHelper = new clsLogText();
                // Every plan-query wrapper below logs this same clsOPDoctorPlanQuerySvc text, so
                // the log does not show which of them failed.
                objLogTextHelper.LogError("连接中间件iCare.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc)操作异常，" + exc.Message);
		    }
		    finally
		    {
			    if( var != null)
			    {
				    var = null;
			    }
		    }
		    return m_lngRes;
        }

        
        
        /// <summary>
        /// Takes a department and a register type, whereas m_lngGetOPDoctorList takes only the
        /// department. No principal is sent here, unlike that method.
        /// </summary>
        public long m_lngGetDoctorListByRegNOType (string DeptID,String RegisterTypeID, string strHjalririaId, out clsEmployeeVO[] objDoctor)
        {
            objDoctor = new clsEmployeeVO[0];

            long m_lngRes = 0;
		
            Inf_clsOPDoctorPlanQuerySvc var = null;
		
		    try 
		    {
                var = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Both hjalriria ids are sent, the caller's first. objDoctor stays an empty array
                // on failure.
                m_lngRes = var.m_lngGetDoctorListByRegNOType(DeptID, RegisterTypeID, strHjalririaId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objDoctor);
            }
		
		    catch (Exception exc) 
		    {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件iCare.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc)操作异常，" + exc.Message);
		    }
		    finally
		    {
			    if( var != null)
			    {
				    var = null;
			    }
		    }
		    return m_lngRes;
        }

        public long m_lngGetDoctorListSZYB(string DeptID, out clsEmployeeVO[] objDoctor)
        {
            long m_lngRes = 0;
            // The doctor array starts empty. Only the department and the global hjalriria id go
            // out, with no principal.
            objDoctor = new clsEmployeeVO[0];
            Inf_clsOPDoctorPlanQuerySvc var = null;

            try
            {
                var = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // On success, objDoctor holds whatever array the service assigns. A caught failure
                // leaves the empty array and a result of 0.
                m_lngRes = var.m_lngGetDoctorListSZYB(DeptID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objDoctor);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件iCare.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc)操作异常，" + exc.Message);
            }
            finally
            {
                if (var != null)
                {
                    var = null;
                }
            }
            return m_lngRes;
        }
        public long m_lngGetExpertDepartment(string ParentDeptID, out DataTable dtRecord)
        {
            // dtRecord is null after a caught failure, not an empty table. This differs from the
            // empty arrays used by the sibling plan queries.
            dtRecord = null;
        
            long m_lngRes = 0;
		
            Inf_clsOPDoctorPlanQuerySvc var = null;
		
		    try 
		    {
			    var = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Sends the parent department id and the global hjalriria id only.
                m_lngRes = var.m_lngGetExpertDepartment(ParentDeptID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtRecord);
            }
		
		    catch (Exception exc) 
		    {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件iCare.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc)操作异常，" + exc.Message);
		    }
		    finally
		    {
			    if( var != null)
			    {
				    var = null;
			    }
		    }
		    return m_lngRes;
        }
             /// <summary>
        /// 获取某一天科室出诊情况
        /// </summary>
        /// <param name="strDate"></param>
        /// <param name="strPerio"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetPlanDepByDate(string strDate, string strPerio, out clsDepartmentVO[] p_objResultArr, string strHosID)
        {
        
            p_objResultArr = new clsDepartmentVO[0];
            long m_lngRes = 0;
		
            Inf_clsOPDoctorPlanQuerySvc var = null;
		
		    try 
		    {
			    var = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // No hjalriria id of either kind is sent. strHosID is the last argument, after the
                // out array, and reaches the service unchanged.
                m_lngRes = var.m_lngGetOPDeptListByDate(objPrincipal, strDate, strPerio, out p_objResultArr, strHosID);
            }
		
		    catch (Exception exc) 
		    {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件iCare.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc)操作异常，" + exc.Message);
		    }
		    finally
		    {
			    if( var != null)
			    {
				    var = null;
			    }
		    }
		    return m_lngRes;
        }
        /// <summary>
        /// 科室
        /// </summary>
        /// <param name="strDate"></param>
        /// <param name="strPerio"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetPlanDep(string strDate, string strPerio, string strHjalririaId, out clsDepartmentVO[] p_objResultArr)
        {
        
            p_objResultArr = new clsDepartmentVO[0];
            long m_lngRes = 0;
		
            Inf_clsOPDoctorPlanQuerySvc var = null;
		
		    try 
		    {
			    var = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Only the caller's strHjalririaId is sent. p_objResultArr stays an empty array on
                // failure.
                m_lngRes = var.m_lngGetOPDeptList(objPrincipal, strDate, strPerio, strHjalririaId, out p_objResultArr);
            }
		
		    catch (Exception exc) 
		    {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件iCare.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc)操作异常，" + exc.Message);
		    }
		    finally
		    {
			    if( var != null)
			    {
				    var = null;
			    }
		    }
		    return m_lngRes;
        }



        public long m_lngGetRegType(out clsRegisterType_VO[] p_objResultArr)
        {
            p_objResultArr = new clsRegisterType_VO[0];
	        long m_lngRes = 0;
		  
            Inf_clsOPDoctorPlanQuerySvc var = null;
		
		    try 
		    {

                var = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Sends the inherited principal and the global hjalriria id. The register type
                // array stays empty after a caught failure.
                m_lngRes = var.m_lngGetRegType(objPrincipal,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
            }
		
		    catch (Exception exc) 
		    {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件iCare.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc)操作异常，" + exc.Message);
		    }
		    finally
		    {
			    if( var != null)
			    {
				    var = null;
			    }
		    }
		    return m_lngRes;
        }
        /// <summary>
        /// 获取今天的出诊,不过是不是要时间要求的
        /// </summary>
        /// <returns></returns>
        public long m_lngGetTodayPlan( string strHjalririaId, out clsOPDoctorPlan_VO[] p_objResult)
        {
        
            // The clock is read before the try, so an exception from
            // clsOpdPublic.m_dtGetCurrentTime reaches the caller unlogged, and no plan query is
            // made.
            DateTime dtDate = clsOpdPublic.m_dtGetCurrentTime();
		    p_objResult= new clsOPDoctorPlan_VO[0];
		    long m_lngRes = 0;
		
		    Inf_clsOPDoctorPlanQuerySvc var = null;
		
		    try 
		    {
			    var = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // ToShortDateString formats with the current thread culture. The date text sent to
                // the service therefore follows the machine's regional settings. The caller's
                // strHjalririaId goes first and the global hjalriria id second.
                m_lngRes = var.m_lngGetPlanByday(objPrincipal,dtDate.ToShortDateString(), strHjalririaId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out p_objResult);
            }
		
		    catch (Exception exc) 
		    {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件iCare.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc)操作异常，" + exc.Message);
		    }
		    finally
		    {
			    if( var != null)
			    {
				    var = null;
			    }
		    }
		    return m_lngRes;

        }

        /// <summary>
        /// 得到这一天的出诊，需要变化
        /// </summary>
        /// <param name="strdate"></param>
        /// <param name="strHjalririaId"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        public long m_lngGetTodayPlanByDate(string strdate, string strHjalririaId, out clsOPDoctorPlan_VO[] p_objResult)
        {

            p_objResult = new clsOPDoctorPlan_VO[0];
            long m_lngRes = 0;

            Inf_clsOPDoctorPlanQuerySvc var = null;

            try
            {
                var = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Same call as m_lngGetTodayPlan, but the caller's date text is sent unchanged.
                // The caller controls the format instead of the thread culture.
                m_lngRes = var.m_lngGetPlanByday(objPrincipal, strdate, strHjalririaId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out p_objResult);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件iCare.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc)操作异常，" + exc.Message);
            }
            finally
            {
                if (var != null)
                {
                    var = null;
                }
            }
            return m_lngRes;

        }
      

        public long m_lngGetSomedayPlan(DateTime date, string strHjalririaId, out clsOPDoctorPlan_VO[] p_objResult)
        {
            // Starts null, unlike the empty arrays in m_lngGetTodayPlan and
            // m_lngGetTodayPlanByDate. A failure here gives null, and a foreach over the result
            // would throw.
            p_objResult = null;
            long m_lngRes = 0;

            Inf_clsOPDoctorPlanQuerySvc var = null;
		    try 
		    {
			    var = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Formats the passed date in the same culture-dependent way as m_lngGetTodayPlan.
                // Two machines with different regional settings send different text for the same
                // day.
                m_lngRes = var.m_lngGetPlanByday(objPrincipal, date.ToShortDateString(), strHjalririaId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out p_objResult);
            }
		
		    catch (Exception exc) 
		    {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件iCare.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc)操作异常，" + exc.Message);
		    }
		    finally
		    {
			    if( var != null)
			    {
				    var = null;
			    }
		    }
		    return m_lngRes;
      }

        /// <summary>
        /// Returns a DataTable for one date and department, rather than the VO arrays of the other
        /// plan queries.
        /// </summary>
        public long m_lngGetDayPlan(string strDate, string strDepID, string strHjalririaId, out DataTable dtbResult)
        {
            long m_lngRes = 0;
            dtbResult = null;

            Inf_clsOPDoctorPlanQuerySvc var = null;
            try
            {
                var = clsServiceProxyFactory.Create<Inf_clsOPDoctorPlanQuerySvc>();
                // Here the global hjalriria id comes after the hjalriria enum, a different position
                // from the other plan queries. dtbResult stays null on failure.
                m_lngRes = var.m_lngGetPlanByDateAndDep(objPrincipal, strDate, strDepID, strHjalririaId, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件iCare.Opd.Register.Dict.Svc.clsOPDoctorPlanQuerySvc)操作异常，" + exc.Message);
            }
            finally
            {
                if (var != null)
                {
                    var = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 判断是否已经有预约
        /// </summary>
        /// <param name="p_dtDate"></param>
        /// <param name="p_strPatientCard"></param>
        /// <returns></returns>
        public bool m_blnIsExistsReserve(DateTime p_dtDate, string p_strPatientCard)
        {
            Inf_clsRegister_SupportedSvc objSvc = null;
            // false covers both "no reservation" and a failed call.
            bool m_lngRes = false;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The date goes over as a DateTime, so no text formatting is applied on this side.
                m_lngRes = objSvc.m_blnIsExistsReserve(p_dtDate, p_strPatientCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc操作异常，" + exc.Message);
            }

            finally
            { 
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 判断是否已经有预约
        /// </summary>
        /// <param name="p_dtDate"></param>
        /// <param name="p_strPatientCard"></param>
        /// <returns></returns>
        public bool m_blnIsExistsNewReserve(DateTime p_dtDate, string p_strPatientCard, out string p_strIDCard)
        {
            Inf_clsRegister_SupportedSvc objSvc = null;
            bool m_lngRes = false;
            // p_strIDCard starts as an empty string rather than null. After a failure, the caller
            // gets an empty string and false.
            p_strIDCard = "";

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Sends the date, card and global hjalriria id, and receives the id-card text
                // through the out.
                m_lngRes = objSvc.m_blnIsExistsNewReserve(p_dtDate, p_strPatientCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_strIDCard);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 3Y情况下  判断是否已经有预约
        /// </summary>
        /// <param name="p_dtDate"></param>
        /// <param name="p_strPatientName"></param>
        /// <param name="p_strDoctorID"></param>
        /// <param name="p_strIDCard"></param>
        /// <returns></returns>
        public bool m_blnIsExistsNewReserve(DateTime p_dtDate, string p_strPatientName, string p_strDoctorID, out string p_strIDCard)
        {
            // Matches on patient name and doctor id instead of the card. The output defaults are
            // the same as in the card overload: false and an empty string.
            Inf_clsRegister_SupportedSvc objSvc = null;
            bool m_lngRes = false;
            p_strIDCard = "";

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // This overload sends no hjalriria id, unlike the card-based overload.
                m_lngRes = objSvc.m_blnIsExistsNewReserve(p_dtDate, p_strPatientName, p_strDoctorID, out p_strIDCard);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取预约记录
        /// </summary>
        /// <param name="strRegisterID">就诊ID</param>
        /// <param name="m_strextendid">预约记录ID</param>
        /// <param name="m_strFee">退款状态</param>
        /// <returns></returns>
        public long m_lngGetNewPlanInfo(string strRegisterID, out string m_strextendid, out string m_strFee)
        {
            // Both outs start as string.Empty, so a failure gives empty strings rather than null.
            // string.IsNullOrEmpty covers both the failure case and a null from the service.
            m_strextendid = string.Empty;
            m_strFee = string.Empty;

            long m_lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Only the register id and global hjalriria id go in. The two outs follow in the
                // same order as the parameters.
                m_lngRes = objSvc.m_lngGetNewPlanInfo(strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_strextendid, out m_strFee);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;        
        }

        /// <summary>
        /// 获取预约记录
        /// </summary>
        /// <param name="strRegisterID">就诊ID</param>
        /// <param name="m_strextendid">预约记录ID</param>
        /// <param name="m_strFee">预约状态</param>
        /// <returns></returns>
        public long m_lngGetNewPlanInfo_Not3y(string strRegisterID, out string m_strextendid, out string m_strFee)
        {
            m_strextendid = string.Empty;
            m_strFee = string.Empty;

            long m_lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // Same inputs and outputs as m_lngGetNewPlanInfo; only the service method called
                // differs.
                m_lngRes = objSvc.m_lngGetNewPlanInfo_Not3y(strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_strextendid, out m_strFee);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 获取预约记录
        /// </summary>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_stPeriod">预约看诊时间段</param>
        /// <param name="p_strDeptID">预约科室ID</param>
        /// <param name="p_strDoctID">预约医生ID</param>
        /// <param name="m_strextendid">预约记录ID</param>
        /// <param name="m_strStatus">预约状态</param>
        /// <param name="m_strMoney1">预约支付金额1</param>
        /// <param name="m_strMoney2">预约支付金额2</param>
        /// <returns></returns>
        public long m_lngGetNewAppointmentInfo(string p_strPatientID, string p_stPeriod, string p_strDeptID, string p_strDoctID, out string m_strextendid, out string m_strStatus, out string m_strMoney1, out string m_strMoney2)
        {
            // All four outs start empty. The two money values come back as strings, so the caller
            // must parse them, and decimal.Parse on the empty string left by a failure throws a
            // FormatException.
            m_strextendid = string.Empty;
            m_strStatus = string.Empty;
            m_strMoney1 = string.Empty;
            m_strMoney2 = string.Empty;

            long m_lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The four lookup keys go first, then the global hjalriria id, then the outs in
                // the same order as this method's parameters.
                m_lngRes = objSvc.m_lngGetNewAppointmentInfo(p_strPatientID, p_stPeriod, p_strDeptID, p_strDoctID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_strextendid, out m_strStatus, out m_strMoney1, out m_strMoney2);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }


        /// <summary>
        /// 获取预约记录
        /// </summary>
        /// <param name="p_strReserveExtendId">预约记录ID</param>
        /// <param name="m_strextendid">预约记录ID</param>
        /// <param name="m_strStatus">预约状态</param>
        /// <param name="m_strMoney1">预约支付金额1</param>
        /// <param name="m_strMoney2">预约支付金额2</param>
        /// <param name="m_strCompanyCode"></param>
        /// <returns></returns>
        public long m_lngGetNewAppointmentInfo(string p_strReserveExtendId, out string m_strextendid, out string m_strStatus, out string m_strMoney1, out string m_strMoney2,out string m_strCompanyCode)
        {
            // Looks up by reserve extend id alone and also returns m_strCompanyCode. All five outs
            // are string.Empty after a caught failure.
            m_strextendid = string.Empty;
            m_strStatus = string.Empty;
            m_strMoney1 = string.Empty;
            m_strMoney2 = string.Empty;
            m_strCompanyCode = string.Empty;

            long m_lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The hjalriria id sits between the lookup id and the outs. The service call order
                // matches this method's outputs.
                m_lngRes = objSvc.m_lngGetNewAppointmentInfo(p_strReserveExtendId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_strextendid, out m_strStatus, out m_strMoney1, out m_strMoney2, out m_strCompanyCode);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }
        /// <summary>
        /// 更新预约记录状态
        /// </summary>
        /// <param name="m_strextendid">预约记录ID</param>
        /// <returns></returns>
        public long m_lngUpdateStatus(string m_strextendid)
        {
            long m_lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The hjalriria id comes first here, while m_lngUpdateStatusAtHisPay takes it last.
                // Both arguments are strings, so a swap compiles.
                m_lngRes = objSvc.m_lngUpdateStatus(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_strextendid);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                // Failures here are logged under the text Inf_clsRegister_SupportedSvc, although
                // the proxy is Inf_clsRegisterSvc, so search the log under that name.
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 更新预约记录状态
        /// </summary>
        /// <param name="m_strextendid">预约记录ID</param>
        /// <returns></returns>
        public long m_lngUpdateStatusAtHisPay(string m_strextendid)
        {
            long m_lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The record id comes first and the hjalriria id last, the opposite of
                // m_lngUpdateStatus.
                m_lngRes = objSvc.m_lngUpdateStatusAtHisPay(m_strextendid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                // Logs the same text as m_lngUpdateStatus, so log lines do not say which of the
                // two updates failed.
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// internal, so only code in this assembly can call it. It looks up the status by date, id
        /// card and doctor.
        /// </summary>
        internal long m_lngGetNewReserveStatus(DateTime dateTime, string strIDCard, string strDoctorID, out string strTempStatus, out string m_strMoney1, out string m_strMoney2)
        {
            long m_lngRes = 0;
            // The status and both money values start as empty strings and stay empty after a
            // caught failure.
            strTempStatus = "";
            m_strMoney1 = "";
            m_strMoney2 = "";
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The DateTime is sent as a DateTime. The hjalriria id comes before the three
                // outs.
                m_lngRes = objSvc.m_lngGetNewReserveStatus(dateTime, strIDCard, strDoctorID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strTempStatus,out m_strMoney1, out m_strMoney2);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 已知对象为就诊登记对象 根据登记时间重置就诊号 
        /// </summary>
        /// <param name="strdtDate">挂号时间</param>
        /// <returns></returns>
        public long m_lngResetRegisterNo(string strdtDate)
        {
            long m_lngRes = 0;
            // Uses Inf_clsRegisterDDLSvc, while the log text below still says Inf_clsRegisterSvc.
            Inf_clsRegisterDDLSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDDLSvc>();
                // The date string is forwarded unchanged, so its format is whatever the caller
                // supplies. The hjalriria id follows it.
                m_lngRes = objSvc.m_lngResetRegisterNo(strdtDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 获取挂号序号
        /// </summary>
        /// <param name="p_strREGISTERNO"></param>
        /// <returns></returns>
        public long m_lngGetResgiterID(out string p_strREGISTERNO)
        {
            p_strREGISTERNO = string.Empty;
            long m_lngRes = 0;
            Inf_clsRegisterDDLSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterDDLSvc>();
                // No hjalriria id is sent. p_strREGISTERNO stays string.Empty on failure.
                m_lngRes = objSvc.m_lngGetResgiterID(out p_strREGISTERNO);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }
        //获取next发票号
        public string m_strGetTempInvoiceNO()
        {
            // Returns the out text, not a result code. The caller gets string.Empty after a
            // failure and cannot tell that apart from a service that returned an empty number.
            string strRes = string.Empty;
            long m_lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // No principal and no hjalriria id are sent; the invoice number text is the only
                // output.
                m_lngRes = objSvc.m_lngGetTempInvoiceNO(out strRes);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件clsRegister_SupportedSvc)操作异常，" + exc.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return strRes;
        }

        /// <summary>
        /// 判断当前现金发票中是否存在医保费用
        /// </summary>
        /// <param name="m_strIDCard"></param>
        /// <returns></returns>
        public long m_lngGetCheckIsbyzg(string m_strIDCard,out bool isbyzg)
        {
            long m_lngRes = 0;
            // isbyzg is false after a caught failure, the same as a service answer of false.
            isbyzg = false;
            Inf_clsRegisterSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                m_lngRes = objSvc.m_lngGetCheckIsbyzg(m_strIDCard,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out isbyzg);
            }
            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                // The log text names the service method, so entries from this wrapper can be told
                // apart from the other Inf_clsRegisterSvc calls.
                objLogTextHelper.LogError("连接中间件Inf_clsRegister.m_lngGetCheckIsbyzg)操作异常，" + exc.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 根据银行卡号获取病人卡号
        /// </summary>
        /// <param name="p_BankCardNO"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetPatientCardID(string p_BankCardNO, out DataTable dtResult)
        {
            dtResult = null;
            // Starts at -1, unlike the 0 used elsewhere, so a failed call returns -1 with dtResult
            // null. A caller that compares the result with 0 to detect failure will not catch this
            // one.
            long m_lngRes = -1;
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                m_lngRes = objSvc.m_lngGetPatientCardID(p_BankCardNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 判断当前添加的患者是否可免挂号
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_blnIsRegFree"></param>
        /// <returns></returns>
        internal long m_lngCheckPatientIsRegFree(string p_strPatientId, out bool p_blnIsRegFree)
        {
            long m_lngRes = 0;
            // false after a caught failure, the same value as a service answer of no. The method
            // is internal to this assembly.
            p_blnIsRegFree = false;
            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                m_lngRes = objSvc.m_lngCheckPatientIsRegFree(p_strPatientId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_blnIsRegFree);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取患者就诊ID
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_dtpPreTime"></param>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_lstPayTypeIDs">就诊类别数组</param>
        /// <returns></returns>
        public long m_lngGetPatientRegisterNo(string p_strPatientId,DateTime p_dtpPreTime,string p_strDeptID,List<string> p_lstPayTypeIDs)
        {
            // Returns only the service's long. No register number comes back through an out, so
            // whatever the service reports is in the return value, and 0 on a caught failure.
            long m_lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The list of pay type ids is passed as given. An empty or null list is not
                // checked here.
                m_lngRes = objSvc.m_lngGetPatientRegisterNo(p_strPatientId, p_dtpPreTime, p_strDeptID, p_lstPayTypeIDs, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                // Failures are logged under the Inf_clsRegister_SupportedSvc text, although this
                // proxy is Inf_clsRegisterSvc.
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 取出当月医生挂号时间
        /// </summary>
        /// <param name="empid_chr"></param>
        /// <returns></returns>
        public long m_lngGetPayItemNum(string empid_chr, out string strItemsDate)
        {
            // The local null principal hides the inherited member for this call.
            IPrincipal objPrincipal = null;
            // strItemsDate starts as an empty string, not null, and stays so after a caught
            // failure.
            strItemsDate = "";
            long lngRes = 0;
            Inf_clsRegister_SupportedSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                lngRes = objSvc.m_lngGetPayItemNum(objPrincipal, empid_chr,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strItemsDate);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc)操作异常，" + exc.Message);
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

        /// <summary>
        /// 获取所有支持折扣的就诊类别
        /// </summary>
        /// <param name="p_dtbPayType"></param>
        /// <returns></returns>
        public long m_lngGetDiscountPayType(out DataTable p_dtbPayType)
        {
            Inf_clsGetPatientType objSvc = null;
            long m_lngRes = 0;
            // The table starts empty before the try, so callers see zero rows after a failure
            // rather than null.
            p_dtbPayType = new DataTable();

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsGetPatientType>();
                m_lngRes = objSvc.m_lngGetDiscountPayType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbPayType);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsGetPatientType.m_lngGetDiscountPayType操作异常，" + exc.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }



        /// <summary>
        /// 通过就诊ID找到就诊信息
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <param name="dtbSource"></param>
        /// <returns></returns>
        public long m_lngGetCurRegisterByID(string strRegisterID, out DataTable dtbSource)
        {
            long m_lngRes = 0;
            dtbSource = new DataTable();

            Inf_clsRegister_SupportedSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // A literal null is sent as the principal, not the inherited member.
                m_lngRes = objSvc.m_lngGetCurRegisterByID(null, strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbSource);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                // exc.ToString() writes the exception type, message and stack trace, unlike the
                // message-only logging in most methods above.
                objLogTextHelper.LogError("连接中间件Inf_clsRegister_SupportedSvc.m_lngGetCurRegisterByID操作异常，" + exc.ToString());
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return m_lngRes;
        }


        public long m_lngGetDeptList(int p_intType, string p_strDeptID, string p_strHjalririaID, out DataTable dtbResult)
        {
            long m_lngRes = 0;
            dtbResult = new DataTable();

            Inf_clsConcertreCipeSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsConcertreCipeSvc>();
                // The principal is a null local declared inside the try. The caller's
                // p_strHjalririaID is sent rather than the global one.
                IPrincipal objPrincipal = null;
                m_lngRes = objSvc.m_lngGetDeptList(objPrincipal,p_intType, p_strDeptID, p_strHjalririaID, out dtbResult);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsConcertreCipeSvc.lngGetDeptList操作异常，" + exc.ToString());
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        public long GetPatientCaseBysection(string firstdate, string lastdate, string DeptName, string p_strHjalririaID, out DataTable  dtbResult)
        {
            long m_lngRes = 0;
            dtbResult = new DataTable();

            Inf_clsPatient_Supported_Svc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                    // DeptName goes to the service together with the global hjalriria id. The
                    // empty table set above is replaced on success.
                    m_lngRes = objSvc.GetPatientCaseBysection(firstdate,lastdate ,DeptName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsPatient_Supported_Svc.GetPatientCaseBysection操作异常，" + exc.ToString());
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        public long GetPatientCaseBysection(string firstdate, string lastdate, string p_strHjalririaID, out DataTable dtbResult)
        {
            long m_lngRes = 0;
            dtbResult = new DataTable();

            Inf_clsPatient_Supported_Svc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                // This overload drops DeptName; otherwise it makes the same call, with the global
                // hjalriria id and an empty-table default.
                m_lngRes = objSvc.GetPatientCaseBysection(firstdate, lastdate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsPatient_Supported_Svc.GetPatientCaseBysection操作异常，" + exc.ToString());
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        public long m_lngGetDeptListOfSiange(out DataTable dtbResult)
        {
            long m_lngRes = 0;
            dtbResult = new DataTable();

            Inf_clsConcertreCipeSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsConcertreCipeSvc>();
                string p_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                // The logged-in employee's id is read from clsGlobalValueTool inside the try. A
                // missing global employee ends as a logged failure and an empty table.
                string p_strEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;                
                m_lngRes = objSvc.m_lngGetDeptListByEmpId(p_strEmpId, p_strHjalririaID, out dtbResult);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsConcertreCipeSvc.m_lngGetDeptListOfSiange操作异常，" + exc.ToString());
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }
        public long IsHavedAll(out bool p_bnlRes)
        {
            long m_lngRes = 0;
            p_bnlRes = false;
            Inf_clsPatient_Supported_Svc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                // The employee id and hjalriria id both come from the globals. p_bnlRes is false
                // after a caught failure, the same as a service answer of false.
                m_lngRes = objSvc.IsHavedAll(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_bnlRes);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsPatient_Supported_Svc.IsHavedAll操作异常，" + exc.ToString());
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 查询医保类型
        /// </summary>
        /// <param name="insuranceid_chr"></param>
        /// <param name="ResultTable"></param>
        /// <returns></returns>
        public long m_lngGetInSURANCE(string insuranceid_chr, out DataTable ResultTable)
        {

            long m_lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            // The table starts empty before the try, so a failure gives zero rows.
            ResultTable = new DataTable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // Sends the insurance id and the global hjalriria id, with no principal.
                m_lngRes = objSvc.m_lngGetInSURANCE(insuranceid_chr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out ResultTable);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return m_lngRes;

        }
        /// <summary>
        /// 根据身份证查最后一次挂号信息(普通门诊)
        /// </summary>
        /// <param name="strPatientcardid"></param>
        /// <param name="ResultTable"></param>
        /// <returns></returns>
        public long m_lngGetRegisteridUnsettled(string strPatientcardid,out DataTable ResultTable)
        {

            long m_lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            ResultTable = new DataTable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // Sends the card id and global hjalriria id. ResultTable is an empty table after a
                // caught failure.
                m_lngRes = objSvc.m_lngGetRegisteridUnsettled(strPatientcardid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out ResultTable);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return m_lngRes;

        }

        /// <summary>
        /// 根据身份证查最后一次挂号信息（日间门诊）
        /// </summary>
        /// <param name="strPatientcardid"></param>
        /// <param name="ResultTable"></param>
        /// <returns></returns>
        public long m_lngGetDayRegisteridUnsettled(string strPatientcardid, out DataTable ResultTable)
        {
            long m_lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;
            ResultTable = new DataTable();
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // Same shape as m_lngGetRegisteridUnsettled but calls
                // m_lngGetDayRegisteridUnsettled. Its log text names that method.
                m_lngRes = objSvc.m_lngGetDayRegisteridUnsettled(strPatientcardid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out ResultTable);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister.m_lngGetDayRegisteridUnsettled)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return m_lngRes;
        }



        /// <summary>
        /// 更新未结算就诊的状态
        /// </summary>
        /// <param name="strRegisterid"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public long m_lngUpdateRegisterStates(string strRegisterid,bool state)
        {
            // The bool state is forwarded unchanged. A result of 0 after a caught failure is the
            // only sign that the update did not run.
            long m_lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The state flag is sent after the hjalriria id.
                m_lngRes = objSvc.m_lngUpdateRegisterStates(strRegisterid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, state);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                objLogTextHelper.LogError("连接中间件Inf_clsRegister)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;        
        }
    

        
        /// <summary>
        /// 结算后预约后记录更改为支付完成
        /// </summary>
        /// <param name="m_strextendid"></param>
        /// <returns></returns>
        public long m_lngUpdateAppointStatus(string m_strextendid)
        {
            long m_lngRes = 0;
            Inf_clsRegisterSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The id is sent first and the hjalriria id second.
                m_lngRes = objSvc.m_lngUpdateAppointStatus(m_strextendid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            catch (Exception exc)
            {
                clsLogText objLogTextHelper = new clsLogText();
                // The log text names the service method, so this failure can be told apart from
                // the m_lngUpdateStatus entries.
                objLogTextHelper.LogError("连接中间件Inf_clsRegister.m_lngUpdateAppointStatus)操作异常，" + exc.Message);
            }

            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return m_lngRes;
        }

    }
}

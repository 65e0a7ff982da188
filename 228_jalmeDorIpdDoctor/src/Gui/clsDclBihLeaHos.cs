/*
 * Sits between doctor-side screens and three middleware service interfaces. The leave-hjalriria
 * service covers discharge diagnoses, high-risk factors, ICD dictionaries and disease
 * registration. The order group service covers disease-by-type and pay type lookups. The order
 * charge service covers limit rate edits and edits to order dates, counts, amounts and remarks.
 * Each call pairs the caller's arguments with objPrincipal from clsDomainController_Base and the
 * hjalriria ID read from clsGlobalValueTool at call time, so a change to the global hjalriria
 * object affects the very next call. The methods keep no state of their own and need no set call
 * order among themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Base.Gui;
using enmHjalriria = jalmeDor.Base.Global.Data.enmHjalriria;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
using Global = jalmeDor.Base.Global;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// Doctor-side controller for discharge diagnoses, ICD lists, disease registration and order
    /// charge edits. Every method has one shape: create a proxy per call, pass objPrincipal and the
    /// current hjalriria ID, log any exception and return the default (0, false or null). Exceptions
    /// never reach the caller, so the return value and out parameters are the only failure signal.
    /// </summary>
    public class clsDclBihLeaHos : clsDomainController_Base
    {
        #region public methods

        #region 产科出院证诊断

        /// <summary>
        /// 高危因素
        /// </summary>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetHighrisktype(out DataTable dtbResult)
        {
            // The out table is set before the try so it is definitely assigned even when proxy
            // creation throws; in that case the caller gets a null table and a result of 0.
            dtbResult = null;
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // The code the service returns is handed back unchanged; this controller does not
                // interpret it.
                lngRes = svcBihLeaHos.m_lngGetHighrisktype(objPrincipal, out dtbResult,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                // A new logger is made for each failure, and only the exception message text is
                // passed to it.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            // A result of 0 can mean the service returned 0 or that the call threw; only the log
            // tells the two apart.
            return lngRes;
        }

        /// <summary>
        /// 出院诊断
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strDiag"></param>
        /// <param name="p_objOutHosVO"></param>
        /// <returns></returns>
        public long m_lngGetDiagnoses(string p_strRegisterID, out string p_strDiag,
           out clsOutHosCertificateVO p_objOutHosVO)
        {
            // Both out values start as null, so after a failed proxy creation the caller sees null
            // diagnosis text and a null certificate object.
            p_objOutHosVO = null;
            p_strDiag = null;
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // The register ID is forwarded as given with no null or empty check; the service
                // fills both the diagnosis text and the discharge certificate value object.
                lngRes = svcBihLeaHos.m_lngGetDiagnoses(objPrincipal, p_strRegisterID, out p_strDiag, out p_objOutHosVO,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 出院诊断 批量诊断
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_intType">0：出院前主要诊断1：入院诊断2：死亡前诊断3：入院诊断
        /// ，多条用逗号隔开（,）4:出院医务处诊断</param>
        /// <param name="p_lstDiag"></param>
        /// <param name="p_objOutHosVO"></param>
        /// <returns></returns>
        public long m_lngGetDiagnosesList(string p_strRegisterID, int p_intType, out List<KeyValuePair<string, string>> p_lstDiag,
           out clsOutHosCertificateVO p_objOutHosVO)
        {
            p_objOutHosVO = null;
            // Unlike the other out values in this class, the list starts as an empty list rather
            // than null, so a caller can enumerate it after a failed proxy creation without a null
            // check.
            p_lstDiag = new List<KeyValuePair<string, string>>();
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // p_intType picks the diagnosis kind listed in the parameter doc (0 to 4); it is
                // not range-checked here, so any other value reaches the service as is.
                lngRes = svcBihLeaHos.m_lngGetDiagnosesList(objPrincipal, p_strRegisterID, p_intType, out p_lstDiag, out p_objOutHosVO,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                // This log text names the method, while the messages in the sibling methods name
                // only the service.
                objLogger.LogError("连接中间件clsBihLeaHosSvc.m_lngGetDiagnosesList操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// 取得ICD
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetICDDic(string filter, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // filter is passed through untouched; the service decides the matching rules and
                // what a null filter returns.
                lngRes = svcBihLeaHos.m_lngGetICDDic(objPrincipal, filter, out p_dtResult,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取得ICD10医保
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetYiBaoICD10(out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // Needs no patient or filter input; only the principal and the hjalriria ID go
                // with the request.
                lngRes = svcBihLeaHos.m_lngGetYiBaoICD10(objPrincipal, out p_dtResult,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取诊断类型
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDiseaseType(out DataTable p_dtResult)
        {
            // Like the ICD lookups, this yields a whole table or null; a null table with result 0
            // is what an exception during proxy creation leaves behind.
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                lngRes = svcBihLeaHos.m_lngGetDiseaseType(objPrincipal, out p_dtResult,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取某种类型的诊断
        /// </summary>
        /// <param name="intType_mode"></param>
        /// <param name="strTypeid_chr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDiseaseByType(int intType_mode, string strTypeid_chr, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            // This method uses the order group service interface, although the variable keeps the
            // same name as in the leave-hjalriria methods.
            Inf_clsBIHOrderGroupService svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
                // intType_mode and strTypeid_chr are forwarded as the first two filters; the next
                // two arguments are fixed by this wrapper, so callers cannot set them.
                lngRes = svcBihLeaHos.m_lngGetDisease(objPrincipal, intType_mode, strTypeid_chr, "", "", out p_dtResult,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存健康诊断
        /// </summary>
        /// <returns></returns>
        public long m_lngSaveDisease(int intFlag, string strRegisterID, string strDiseaseID, string strDiseaseName, string strTypeid_chr, int type_mode)
        {
            // A save reports its outcome only through the returned code, and there is no out
            // value, so a 0 after an exception looks the same as a 0 from the service.
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // All six caller values go to the service in the order they arrive; intFlag and
                // type_mode are not validated here.
                lngRes = svcBihLeaHos.m_lngSaveDisease(objPrincipal, intFlag, strRegisterID, strDiseaseID,
                    strDiseaseName, strTypeid_chr, type_mode,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存健康ICD10
        /// </summary>
        /// <returns></returns>
        public long m_lngSaveIcd10(string strRegisterID, string strIcdID, string strIcdText)
        {
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // Both the ICD ID and its text are forwarded without trimming or checks, together
                // with the registration ID.
                lngRes = svcBihLeaHos.m_lngSaveIcd10(objPrincipal, strRegisterID, strIcdID, strIcdText,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <returns></returns>
        public bool m_blnShowDisease(string strRegisterID)
        {
            // Starts false, so a service answer of false and an exception both give false; a
            // caller cannot tell a hidden disease from a failed call.
            bool blnScuess = false;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                blnScuess = svcBihLeaHos.m_blnShowDisease(objPrincipal, strRegisterID,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return blnScuess;
        }

        /// <summary>
        /// 取病人登记里的诊断
        /// </summary>
        /// <returns></returns>
        public long m_lngGetDiseaseReg(string strRegisterID,
           out string strDiseaseID, out string strDiaseaseName, out int intFlag)
        {
            // The outputs start as null, null and 0, so after a failed proxy creation intFlag
            // reads 0, the same as a real flag of 0.
            strDiseaseID = null;
            strDiaseaseName = null;
            intFlag = 0;
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                lngRes = svcBihLeaHos.m_lngGetDiseaseReg(objPrincipal, strRegisterID,
                    out strDiseaseID, out strDiaseaseName, out intFlag,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取病人登记里的诊断
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetDiseaseReg(string strRegisterID, out DataTable dt)
        {
            // This overload asks the service for the registration diagnosis as a DataTable rather
            // than as separate ID, name and flag values; the out DataTable argument decides which
            // service overload runs.
            dt = null;
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                lngRes = svcBihLeaHos.m_lngGetDiseaseReg(objPrincipal, strRegisterID,
                out dt,Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除诊断
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <returns></returns>
        internal long m_lngDclDeleteDisease(string strRegisterID)
        {
            // Internal, so only code in this assembly can call it; only a registration ID is sent,
            // with no disease ID.
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                lngRes = svcBihLeaHos.m_lngDeleteDisease(objPrincipal, strRegisterID,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改LIMITRATE
        /// </summary>
        /// <param name="objPatient"></param>
        /// <returns></returns>
        internal long m_lngDclUpdateLIMITRATE(clsBIHPatientInfo objPatient)
        {
            long lngRes = 0;
            // From here to the pay type lookup, order and patient edits go through the order
            // charge service interface rather than the leave-hjalriria service.
            Inf_clsBIHORDERCHARGEDService svcBIHOrder = null;
            try
            {
                svcBIHOrder = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHORDERCHARGEDService>();
                // The whole patient info object is sent; which of its fields the service reads is
                // decided by the service, not here.
                lngRes = svcBIHOrder.m_lngUpdateLIMITRATE(objPrincipal, objPatient,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBIHOrder != null)
                {
                    svcBIHOrder = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改医嘱生效日期
        /// </summary>
        /// <param name="m_arrOrder"></param>
        /// <returns></returns>
        internal long m_lngDclUpdateOrderBeginDate(clsBIHOrder[] m_arrOrder)
        {
            long lngRes = 0;
            Inf_clsBIHORDERCHARGEDService svcBIHOrder = null;
            try
            {
                svcBIHOrder = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHORDERCHARGEDService>();
                // Unlike the other order edits, this call also sends the logged-in employee's ID
                // and last name from clsGlobalValueTool. If the global employee object is null,
                // reading it throws inside the try, so the error is logged and 0 is returned.
                lngRes = svcBIHOrder.m_lngUpdateOrderBeginDate2(objPrincipal, m_arrOrder,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,
                Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR);
            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBIHOrder != null)
                {
                    svcBIHOrder = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改医嘱结束日期
        /// </summary>
        /// <param name="m_arrOrder"></param>
        /// <returns></returns>
        internal long m_lngDclUpdateOrderEndDate(clsBIHOrder[] m_arrOrder)
        {
            long lngRes = 0;
            Inf_clsBIHORDERCHARGEDService svcBIHOrder = null;
            try
            {
                svcBIHOrder = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHORDERCHARGEDService>();
                // The whole order array goes in one call with no employee details, and it is
                // forwarded without a null or length check.
                lngRes = svcBIHOrder.m_lngUpdateOrderEndDate(objPrincipal, m_arrOrder,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBIHOrder != null)
                {
                    svcBIHOrder = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改医嘱次数
        /// </summary>
        /// <param name="m_arrOrder"></param>
        /// <param name="p_enmHjalriria"></param>
        /// <param name="objPatient"></param>
        /// <returns></returns>
        internal long m_lngDclUpdateOrderATTACHTIMES(clsBIHOrder[] m_arrOrder,
           enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient)
        {
            // Takes the same three inputs as m_lngDclUpdateOrderAmount and differs only in the
            // service method it calls.
            long lngRes = 0;
            Inf_clsBIHORDERCHARGEDService svcBIHOrder = null;
            try
            {
                svcBIHOrder = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHORDERCHARGEDService>();
                // Both the p_enmHjalriria value and the global hjalriria ID string go to the service
                // unchanged.
                lngRes = svcBIHOrder.m_lngUpdateOrderATTACHTIMES(objPrincipal, m_arrOrder, p_enmHjalriria, objPatient,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBIHOrder != null)
                {
                    svcBIHOrder = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改医嘱量
        /// </summary>
        /// <param name="m_arrOrder"></param>
        /// <param name="p_enmHjalriria"></param>
        /// <param name="objPatient"></param>
        /// <returns></returns>
        internal long m_lngDclUpdateOrderAmount(clsBIHOrder[] m_arrOrder,
           enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient)
        {
            long lngRes = 0;
            Inf_clsBIHORDERCHARGEDService svcBIHOrder = null;
            try
            {
                svcBIHOrder = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHORDERCHARGEDService>();
                // Nothing here checks the order array, the hjalriria enum or the patient object;
                // all three reach the service as given.
                lngRes = svcBIHOrder.m_lngUpdateOrderAmount(objPrincipal, m_arrOrder, p_enmHjalriria, objPatient,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBIHOrder != null)
                {
                    svcBIHOrder = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改医嘱备注
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        internal long m_lngDclUpdateOrderREMARK_VCHR(clsBIHOrder order)
        {
            long lngRes = 0;
            Inf_clsBIHORDERCHARGEDService svcBIHOrder = null;
            try
            {
                svcBIHOrder = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHORDERCHARGEDService>();
                // Edits a single order rather than an array like the other order edits, so several
                // remark changes need one call each.
                lngRes = svcBIHOrder.m_lngUpdateOrderREMARK_VCHR(objPrincipal, order,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBIHOrder != null)
                {
                    svcBIHOrder = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取病人费用类别
        /// </summary>
        /// <param name="m_strRegisterId"></param>
        /// <param name="m_strPaytypeid"></param>
        /// <returns></returns>
        public long m_lngGetPaytypeid(string m_strRegisterId, out string m_strPaytypeid)
        {
            // Starts as an empty string rather than null, so the caller can use the value without
            // a null check even when proxy creation fails.
            m_strPaytypeid = "";
            long lngRes = 0;
            Inf_clsBIHOrderGroupService svcBihLeaHos = null;
            try
            {
                svcBihLeaHos = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHOrderGroupService>();
                // Uses the order group service, as m_lngGetDiseaseByType does, not the
                // leave-hjalriria service.
                lngRes = svcBihLeaHos.m_lngGetPaytypeid(objPrincipal, m_strRegisterId, out m_strPaytypeid,
                Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsBihLeaHosSvc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBihLeaHos != null)
                {
                    svcBihLeaHos = null;
                }
            }
            return lngRes;
        }
        #endregion

        #endregion
    }
}

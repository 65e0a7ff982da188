/*
 * Client-side wrappers that forward order, nursing-work and lookup requests to remote service
 * interfaces and hand back their results. Each call gets a new proxy from
 * clsServiceProxyFactory.Create<T>(), passes the caller's arguments through, and returns the
 * service's long or bool result, with results in out or ref parameters. Many calls also append
 * clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR as the last argument, and a few
 * pass the objPrincipal inherited from clsDomainController_Base. Wrappers inside try/catch return
 * their starting value when the call throws, some after logging through clsLogText. Wrappers
 * without try/catch let the exception reach the caller. Besides the inherited principal and that
 * global value, the classes hold no state, so the calls need no set order.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using Cp.Opr.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Cp.ValueObject;
using System;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// Holds no fields of its own, so instances can be created freely and shared; every method
    /// builds its proxy per call and drops it on return.
    /// </summary>
    public class clsDcl_CpDomainControl: clsDomainController_Base
    {
        public clsDcl_CpDomainControl() {
        }

        /// <summary>
        /// Passes the SQL text unchanged to the Supported service. There is no try/catch here, so a
        /// failure while creating the proxy or running the query throws straight to the caller, and
        /// no global ID is added.
        /// </summary>
        public long m_lngGetData(string p_strSQL, out DataTable p_dtbResult) {
            Inf_clsCpOprDalvariaSupported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
            return objSvc.m_lngGetData(p_strSQL, out p_dtbResult);
        }

        /// <summary>
        /// The search text goes to the service together with the global m_strHJALRIRIAID_CHR value;
        /// any exception reaches the caller.
        /// </summary>
        public long m_lngGetOrderContent(string p_strFind, out DataTable p_dtbResult) {
            Inf_clsCpOprDalvariaSupported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
            return objSvc.m_lngGetOrderContent(p_strFind, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// This lookup and the next two take no arguments and fill one DataTable each. They have no
        /// try/catch and add no global ID.
        /// </summary>
        public long m_lngGetPerformFreq(out DataTable p_dtbResult) {
            Inf_clsCpOprDalvariaSupported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
            return objSvc.m_lngGetPerformFreq(out p_dtbResult);
        }

        public long m_lngGetTimeUnit(out DataTable p_dtbResult) {
            Inf_clsCpOprDalvariaSupported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
            return objSvc.m_lngGetTimeUnit(out p_dtbResult);
        }

        public long m_lngGetTypeName(out DataTable p_dtbResult) {
            Inf_clsCpOprDalvariaSupported_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
            return objSvc.m_lngGetTypeName(out p_dtbResult);
        }

        /// <summary>
        /// The record is passed by ref, so if the Required service puts a new object in the
        /// parameter, the caller's variable then refers to it. Any exception is caught without
        /// logging, and -1 is returned.
        /// </summary>
        public long m_lngCommitDocOrder(ref clsDoctorOrder_VO p_objRecord) {
            long lngRes = -1;
            Inf_clsCpOprDalvariaRequired_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaRequired_Svc>();
                lngRes = objSvc.m_lngCommitDocOrder(ref p_objRecord);
            } catch (Exception ex) {

            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetPatientOrderByID(clsDoctorOrder_VO p_objDoctorOrder_VO
            , out clsDoctorOrder_VO[] p_objResult, bool p_blnCommitAll) {
            // The out array has to be set before the try because the catch path returns without
            // the service ever setting it. On failure the caller gets null and -1.
            p_objResult = null;
            long lngRes = -1;
            Inf_clsCpOprDalvariaSupported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
                lngRes = objSvc.m_lngGetPatientOrderByID(p_objDoctorOrder_VO, out p_objResult, p_blnCommitAll);
            } catch (Exception ex) {

            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// If the service call throws, the caller gets false and -1, so a lost connection looks the
        /// same as a missing right, apart from the return code.
        /// </summary>
        public long m_lngCheckKeyHasPrescriptionRight(string p_strSerialNumber, out bool p_blnHasRight) {
            long lngRes = -1;
            p_blnHasRight = false;
            Inf_clsCpOprDalvariaSupported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
                lngRes = objSvc.m_lngCheckKeyHasPrescriptionRight(p_strSerialNumber, out p_blnHasRight, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {

            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        public long m_lngGetNurseOrderStatusByRelatedOrderNO(clsDoctorOrder_VO p_objRecord, out string p_strOrderStatus) {
            long lngRes = -1;
            // Starts as an empty string, not null, so a caller that checks the status after a
            // failed call sees "" together with -1.
            p_strOrderStatus = "";
            Inf_clsCpOprDalvariaSupported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
                lngRes = objSvc.m_lngGetNurseOrderStatusByRelatedOrderNO(p_objRecord, out p_strOrderStatus);
            } catch (Exception ex) {

            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Uses the Supported service, unlike commit, cancel and delete, which use the Required
        /// service. p_intOrderType and the record go through unchanged, and ref lets the service
        /// return an updated record.
        /// </summary>
        public long m_lngStopDocOrder(int p_intOrderType, ref clsDoctorOrder_VO p_objRecord) {
            long lngRes = -1;
            Inf_clsCpOprDalvariaSupported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
                lngRes = objSvc.m_lngStopDocOrder(p_intOrderType, ref p_objRecord);
            } catch (Exception ex) {

            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// The three ID strings are forwarded without any check. On an exception the caller gets a
        /// null array and -1.
        /// </summary>
        public long m_lngGetStopDoctorOrderForDigitalSign(string p_strPatientID, string p_strVisitID, string p_strOrderNO
            , out clsDoctorOrder_VO[] p_objOrder) {
            p_objOrder = null;
            long lngRes = -1;
            Inf_clsCpOprDalvariaSupported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaSupported_Svc>();
                lngRes = objSvc.m_lngGetStopDoctorOrderForDigitalSign(p_strPatientID, p_strVisitID, p_strOrderNO, out p_objOrder);
            } catch (Exception ex) {

            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Cancel and delete (next method) follow the same pattern: Required service proxy, record
        /// passed by value, exceptions caught without logging, and -1 if the call does not
        /// complete.
        /// </summary>
        public long m_lngConcelDocOrder(clsDoctorOrder_VO p_objRecord) {
            long lngRes = -1;
            Inf_clsCpOprDalvariaRequired_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaRequired_Svc>();
                lngRes = objSvc.m_lngConcelDocOrder(p_objRecord);
            } catch (Exception ex) {

            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        public long m_lngDelDocterOrder(clsDoctorOrder_VO p_objRecord) {
            long lngRes = -1;
            Inf_clsCpOprDalvariaRequired_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOprDalvariaRequired_Svc>();
                lngRes = objSvc.m_lngDelDocterOrder(p_objRecord);
            } catch (Exception ex) {

            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }



        /// <summary>
        /// Goes through Inf_clsBIHOrderService.m_lngAddNewOrderByGroupLCLJ and passes the inherited
        /// objPrincipal first. p_intNowNode and p_strCpId go with the group list. The generated
        /// record IDs come back through p_strRecordIDArr, which is null if the call throws. Errors
        /// are written to the text log.
        /// </summary>
        public long m_lngAddNewOrderByGroup(out string[] p_strRecordIDArr, ArrayList p_arrGroupOrder, string p_strRegisterId,
            string p_strCpId, int p_intNowNode) {
            long lngRes = -1;
            p_strRecordIDArr = null;
            Inf_clsBIHOrderService objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
                lngRes = objSvc.m_lngAddNewOrderByGroupLCLJ(this.objPrincipal,
                    out p_strRecordIDArr, p_arrGroupOrder, p_strRegisterId, p_strCpId, p_intNowNode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsBIHOrderService操作异常，m_lngAddNewOrderByGroup" + ex.Message);
            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 在合理用药接口里面调用了该方法为了取消医嘱原因
        /// </summary>
        public long m_lngSaveDeleteReason(clsBIHOrder order, string m_strOrderNode, string m_strCpid) {
            // There is no try/catch, so a service failure throws to the caller instead of
            // returning -1. The initial -1 is always replaced by the service's result.
            long lngRes = -1;
            Inf_clsCpRequired_Svc objSvc = null;
            objSvc = clsServiceProxyFactory.Create<Inf_clsCpRequired_Svc>();
            lngRes = objSvc.m_lngSaveDeleteReason(order, m_strOrderNode, m_strCpid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// Like the next method, this has no exception handling, and dtResult is set only by the
        /// service. A throw leaves the caller with no result.
        /// </summary>
        public long m_lngGetPatientData(string m_strInpatientID, out DataTable dtResult) {
            long lngRes = -1;
            Inf_clsCpSupported_Svc objSvc = null;
            objSvc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
            lngRes = objSvc.m_lngGetPatientData(m_strInpatientID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        public long m_lngGetCpNoExecuteOrder(string p_strRegisterId, string p_strCpId, out DataTable dtResult) {
            long lngRes = -1;
            Inf_clsCpSupported_Svc objSvc = null;
            objSvc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
            lngRes = objSvc.m_lngGetCpNoExecuteOrder(p_strRegisterId, p_strCpId, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        public long m_lngGetIVDdefUsage(string strLong, string strTemp, out List<string> m_glsLongUsage, out List<string> m_glsTempUsage) {
            m_glsLongUsage = null;
            m_glsTempUsage = null;
            // Starts at 0 rather than -1, so when the call throws the caller gets 0 and two null
            // lists. It cannot tell a failure from a result of 0 by the return code alone.
            long lngRes = 0;
            Inf_clsCpSupported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
                lngRes = objSvc.m_lngGetIVDdefUsage(strLong, strTemp, out m_glsLongUsage, out m_glsTempUsage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsOrderExec_Supported_Svc)操作异常，" + ex.Message);
            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Calls the same service method as the next wrapper, but uses the overload that also
        /// returns a clsMedChange_VO. The requested amount goes through as a decimal. On an
        /// exception the flag is false, the department and VO are null, the return is 0, and the
        /// error is logged.
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStation_ForMulitProduce(string m_strMedStordID, string m_strItemID, decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID, out clsMedChange_VO p_objMedChangeVO) {
            blnFlag = false;
            m_strExecDeptID = null;
            p_objMedChangeVO = null;
            long lngRes = 0;
            Inf_clsOrderExec_Supported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                // This principal is a local variable, not the inherited objPrincipal that other
                // methods pass.
                IPrincipal objPrincipal = null;
                lngRes = objSvc.m_lngGetMedStoreByDoctorWorkStation(objPrincipal, m_strMedStordID, m_strItemID
                    , m_dclGetMed, out blnFlag, out m_strExecDeptID,out p_objMedChangeVO ,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsOrderExec_Supported_Svc)操作异常，" + ex.Message);
            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Same call as the variant above, without the clsMedChange_VO out. The same defaults apply
        /// on failure: false, null department, return 0.
        /// </summary>
        public long m_lngGetMedStoreByDoctorWorkStation(string m_strMedStordID, string m_strItemID, decimal m_dclGetMed, out bool blnFlag, out string m_strExecDeptID) {
            blnFlag = false;
            m_strExecDeptID = null;
            long lngRes = 0;
            Inf_clsOrderExec_Supported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsOrderExec_Supported_Svc>();
                IPrincipal objPrincipal = null;
                lngRes = objSvc.m_lngGetMedStoreByDoctorWorkStation(objPrincipal, m_strMedStordID, m_strItemID, m_dclGetMed, out blnFlag, out m_strExecDeptID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsOrderExec_Supported_Svc)操作异常，" + ex.Message);
            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 取得病种列表
        /// </summary>
        private long m_lngGetCpInfo(string p_strFindCode, string p_strDeptID, out clsCpDict_VO[] p_objCpArr) {
            // Private, and nothing in this class calls it. It takes a find code and a department
            // ID and returns a clsCpDict_VO array, which is null on failure.
            long lngRes = -1;
            p_objCpArr = null;
            Inf_clsCpSupported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
                lngRes = objSvc.m_lngGetCpInfo(p_strFindCode, p_strDeptID, out p_objCpArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpSupported_Svc)操作异常，" + ex.Message);
            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 判断患者是否已存在为在执行路径
        /// </summary>
        /// <param name="p_strRegisterId">病人ID</param>
        /// <returns></returns>
        public bool m_blnJudgePatientInCp(string p_strRegisterId) {
            // Returns a bool, not a status code. A failed call is logged and reads as false, the
            // same answer as a patient not found on a path.
            Inf_clsCpSupported_Svc objSvc = null;
            bool blnSucceed = false;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
                blnSucceed = objSvc.m_blnJudgePatientInCp(p_strRegisterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpSupported_Svc)操作异常，" + ex.Message);
            } finally {
                objSvc = null;
            }
            return blnSucceed;
        }

        /// <summary>
        /// 插入患者路径执行过程表，（记录如果没有则插入，如果有则更新）
        /// </summary>
        /// <param name="objExeProVO">执行过程VO</param>
        /// <returns></returns>
        public long m_lngInsertCpExecuteProcess(clsCpExecuteProcess_VO objExeProVO) {
            long lngRes = -1;
            // A null VO returns -1 before any proxy is created, so the service never receives a
            // null record.
            if (objExeProVO == null)
                return lngRes;

            Inf_clsCpRequired_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpRequired_Svc>();
                lngRes = objSvc.m_lngInsertCpExecuteProcess(objExeProVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpRequired_Svc操作异常，" + ex.Message);
            } finally {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据CpID取CP的基本信息，为住院医师站所下医嘱时需要取CP基本信息来判断是否在路径中是否可见
        /// </summary>
        /// <param name="p_strCpId">路径ID</param>
        /// <returns></returns>
        public long m_lngGetCpBasicInfoDiag(string p_strCpId, out DataTable dtResult) {
            long lngRes = -1;
            dtResult = null;
            // Only the empty string is rejected here. A null ID passes this check and goes on to
            // the service.
            if (p_strCpId == "") {
                return lngRes;
            }
            Inf_clsCpSupported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
                lngRes = objSvc.m_lngGetCpBasicInfoDiag(p_strCpId, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpSupported_Svc操作异常(m_lngGetCpBasicInfoDiag)" + ex.Message);
            } finally {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据病区获取病区的CpId
        /// </summary>
        /// <param name="p_strNurseunit">病区</param>
        /// <returns></returns>
        public long m_lngGetCpDeptIdByNurseunit(string p_strNurseunit, out string[] arrDeptId) {
            // The empty-string check returns -1 before the service is reached, with arrDeptId
            // still null. There is no finally block; the proxy variable is cleared inside the try
            // only after a successful call.
            long lngRes = -1;
            arrDeptId = null;
            if (p_strNurseunit == "") {
                return -1;
            }
            Inf_clsCpSupported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
                lngRes = objSvc.m_lngGetCpDeptIdByNurseunit(p_strNurseunit, out arrDeptId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objSvc = null;
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpSupported_Svc操作异常，m_lngGetCpDeptIdByNurseunit" + ex.Message);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据CpID取CP的基本信息，为住院医师站所下医嘱时需要取CP基本信息来判断是否在路径中是否可见
        /// </summary>
        /// <param name="arrCpId">显示所有病种列表</param>
        /// <returns></returns>
        public long m_lngGetCpBasicInfoDiag(string[] arrCpId, out DataTable dtResult) {
            // This overload sets dtResult to an empty DataTable, not null, so a caller can read
            // Rows even after the early return. arrCpId must not be null, because Length is read
            // outside the try.
            long lngRes = -1;
            dtResult = new DataTable();
            // For example, a zero-length array returns -1 with the empty table and never creates a
            // proxy.
            if (arrCpId.Length < 1) {
                return -1;
            }
            Inf_clsCpSupported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
                lngRes = objSvc.m_lngGetCpBasicInfoDiag(arrCpId, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objSvc = null;
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpSupported_Svc操作异常，m_lngGetCpBasicInfoDiag" + ex.Message);
            }
            return lngRes;
        }

        /// <summary>
        /// CpID与CpCode
        /// </summary>
        public long m_lngGetCpEmrInfoByCpNodeAndCpId(string p_strCpId, int p_intCpNodeId, out List<clsCpEmrDic_VO> p_arrCpEmrVo) {
            long lngRes = -1;
            p_arrCpEmrVo = null;
            // Rejects "", null and node 0 before calling the service. For example, a valid ID with
            // node 0 returns -1 and a null list.
            if (p_strCpId == "" || p_strCpId == null || p_intCpNodeId == 0) {
                return lngRes;
            }
            Inf_clsCpSupported_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();
                lngRes = objSvc.m_lngGetCpEmrInfoByCpNodeAndCpId(p_strCpId, p_intCpNodeId, out p_arrCpEmrVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objSvc = null;
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpSupported_Svc操作异常，m_lngGetCpEmrInfoByCpNodeAndCpId" + ex.Message);
            }
            return lngRes;
        }

        /// <summary>
        /// Passes the inherited objPrincipal and the register ID along with the path string and
        /// node. It starts at 0 rather than -1, so after a caught exception the caller gets 0 and a
        /// null table.
        /// </summary>
        public long m_lngGetCpOrder(string strCpPath, int intCpNode, string m_strRegisterId, out DataTable p_objResultArr) {
            long lngRes = 0;
            p_objResultArr = null;
            Inf_clsCpOrderClassQuery_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                lngRes = objSvc.m_lngGetCpOrder(objPrincipal, strCpPath, intCpNode, m_strRegisterId, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <param name="p_strCpId">路径唯一ID</param>
        /// <param name="p_intCpNode">路径节点</param>
        /// <param name="p_dtEmr">输出表结构</param>
        public long m_lngCpGetAllInfoByNode(string p_strCpId, int p_intCpNode, out DataTable p_dtEmr) {
            // Both values are checked before the proxy is created: an empty ID or node 0 returns
            // -1 with p_dtEmr null. A null ID is not caught by this check.
            long lngRes = -1;
            p_dtEmr = null;

            if (p_strCpId == "" || p_intCpNode == 0) {
                return lngRes;
            }
            Inf_clsCpOrderClassQuery_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                lngRes = objSvc.m_lngCpGetAllInfoByNode(p_strCpId, p_intCpNode, out p_dtEmr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objSvc = null;
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictQuerySvc操作异常，m_lngCpGetAllInfoByNode" + ex.Message);
            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据Oder CaseID 获取SeqID
        /// </summary>
        /// <param name="p_lstCaseId">医嘱CaseId</param>
        /// <param name="p_strRegisterId">患者ID</param>
        /// <param name="p_dtEmr">输出表结构</param>
        /// <returns></returns>
        public long m_lngCpGetSeqIdByCaseId(List<string> p_lstCaseId, string p_strRegisterId, out DataTable p_dtEmr) {
            long lngRes = -1;
            p_dtEmr = null;

            // p_lstCaseId must not be null, because Count is read outside the try. An empty list
            // or an empty register ID returns -1 without calling the service.
            if (p_strRegisterId == "" || p_lstCaseId.Count == 0) {
                return lngRes;
            }
            Inf_clsCpOrderClassQuery_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                lngRes = objSvc.m_lngCpGetSeqIdByCaseId(p_lstCaseId, p_strRegisterId, out p_dtEmr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                objSvc = null;
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpDictQuerySvc操作异常，m_lngCpGetAllInfoByNode" + ex.Message);
            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 护理执行标识符
    /// </summary>
    public class clsDcl_CpDomainCpNurseMark : clsDomainController_Base
    {
        /// <summary>
        /// Same shape as m_lngGetCpOrder in the class above, but calls m_lngGetNurseWork. It passes
        /// the inherited principal and returns 0 with a null table if the call throws.
        /// </summary>
        public long m_lngGetCpNurse(string strCpPath, int intCpNode, string m_strRegisterId, out DataTable p_objResultArr) {
            long lngRes = 0;
            p_objResultArr = null;
            Inf_clsCpOrderClassQuery_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                lngRes = objSvc.m_lngGetNurseWork(objPrincipal, strCpPath, intCpNode, m_strRegisterId, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }
        

        /// <summary>
        /// The list is passed by ref, so the service can fill it or put a new list in the caller's
        /// variable. blnIsUsed is false unless the service sets it. A caught exception leaves the
        /// list as it was and returns 0.
        /// </summary>
        public long m_lngCpNurseWorkAlive(string strCpPath, int intCpNode, string m_strRegisterId, out bool blnIsUsed, ref List<string> lstCpNurseWork) {
            long lngRes = 0;
            blnIsUsed = false;
            Inf_clsCpOrderClassQuery_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOrderClassQuery_Svc>();
                lngRes = objSvc.m_lngCpNurseWorkAlive(objPrincipal, strCpPath, intCpNode, m_strRegisterId, out blnIsUsed, ref lstCpNurseWork, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Writes through the Update service instead of the Query service used by the other two
        /// methods. It sends the nursing-work list together with m_strEmpID and the inherited
        /// principal, and returns 0 if the call throws.
        /// </summary>
        public long m_lngDoAddNewNurseWork(string strCpPath, int intCpNode, string m_strRegisterId, List<string> lstCpNurseWork, string m_strEmpID) {
            long lngRes = 0;
            Inf_clsCpOrderClassUpdate_Svc objSvc = null;
            try {
                objSvc = clsServiceProxyFactory.Create<Inf_clsCpOrderClassUpdate_Svc>();
                lngRes = objSvc.m_lngDoAddNewNurseWork(objPrincipal, strCpPath, intCpNode, m_strRegisterId, lstCpNurseWork, m_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_InvoiceManage_Query)操作异常，" + ex.Message);
            } finally {
                if (objSvc != null)
                    objSvc = null;
            }
            return lngRes;
        }
    }
}

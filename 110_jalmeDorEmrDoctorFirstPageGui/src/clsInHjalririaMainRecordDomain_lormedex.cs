/*
 * Forwards the doctor's inpatient cover-page work to remote services and hands their long result
 * codes back to the GUI. Each method builds a proxy with clsServiceProxyFactory and prefixes the
 * call with the ID held in clsGlobalValueTool.m_OblGlobalHjalriria. Reads go through the plain
 * service interface and writes through its _Modify counterpart. Most record reads are keyed by a
 * register ID plus the open-date string that m_lngGetOpenDateInfo supplies, and come in live and
 * deleted pairs; m_lngGetAllInfo chains six of the live reads into one collection.
 * m_mthSetPrintInfo copies patient fields into print info, and a few methods load helper
 * assemblies from the startup folder and call them through dynamic.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.IWcf;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// Client-side controller for the inpatient record cover page. Each method creates a new
    /// service proxy for its call and passes the current hjalriria ID; most calls also pass
    /// objPrincipal. It returns the service's long result code unchanged unless a method says
    /// otherwise.
    /// </summary>
    public class clsInHjalririaMainRecordDomain_lormedex : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region  public 公共

        /// <summary>
        /// No state is set up here; objPrincipal, which most methods pass on, is not declared in
        /// this class and comes from the base controller.
        /// </summary>
        public clsInHjalririaMainRecordDomain_lormedex()
        {
        }
        /// <summary>
        /// Unlike most getters here, the register ID is not checked and no exception is caught, so
        /// a failing service call propagates to the caller. The print date comes back through the
        /// service's own out parameter.
        /// </summary>
        public long m_strGetFirstPrintDate(string m_strRegisterID, out string p_strFirstPrintDate)
        {
            // Read calls use the plain service interface, while writes such as
            // m_lngUpdateFirstPrintDate and m_lngDoSave use the _Modify interface.
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetFirstPrintDate(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, 
                    m_strRegisterID, out p_strFirstPrintDate);
            }
            finally
            {
                // The finally block only sets the local to null. It runs whether or not the call
                // throws, and any exception still reaches the caller.
                s = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 重新存储第一次打印的时间 标志病历已被存档
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns></returns>
        public long m_lngUpdateFirstPrintDate(string p_strRegisterID)
        {
            // The register ID is forwarded unchecked, so a null or empty value reaches the service
            // as is. The service's code is returned without interpretation.
            Inf_clsInHjalririaMainRecordServ_lormedex_Modify s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex_Modify>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngUpdateFirstPrintDate(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID);
                
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Saves the whole cover-page collection in one service call. p_blnIsAddNew picks
        /// m_lngAddNew or m_lngModify, so the caller must know whether a record was already stored
        /// for this patient.
        /// </summary>
        public long m_lngDoSave(clsInHjalririaMainRecord_Collection p_objCollection, bool p_blnIsAddNew)
        {
            Inf_clsInHjalririaMainRecordServ_lormedex_Modify s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex_Modify>();
            long lngRes = 0;

            try
            {

                if (p_blnIsAddNew)
                {
                    lngRes = s.m_lngAddNew(
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal,
                        p_objCollection);
                }
                else
                {
                    lngRes = s.m_lngModify(
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal,
                        p_objCollection);
                }
            }
            catch (System.Exception x)
            {
                // Any exception from the proxy or service is shown to the user and not rethrown,
                // so lngRes keeps its initial 0. A caller testing for a result of 1 or more treats
                // that as a failed save without a second message.
                clsEmrPublicMethod.ShowInformationMessageBox(x.Message);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取打开病历的日期
        /// </summary>
        /// <param name="p_strRegisterID">住院病人ID</param>
        /// <param name="p_strOpenDate">回传打开病历的日期</param>
        /// <returns>大于0成功，-1失败</returns>
        public long m_lngGetOpenDateInfo(string p_strRegisterID, out string p_strOpenDate)
        {
            // The out value is set before the check so that it is assigned on the early return;
            // callers get null when the ID is missing.
            p_strOpenDate = null;
            // A null or empty register ID returns -1 without creating a proxy, matching the
            // failure value in the summary.
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                // The service takes the date by ref, so the already-null out parameter is passed
                // through and overwritten by whatever the service writes. m_mthSetPrintInfo later
                // parses that string with DateTime.Parse.
                lngRes = s.m_lngGetOpenDateInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, ref p_strOpenDate);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取常规病历信息
        /// </summary>
        /// <param name="p_strRegisterID">住院病人ID</param>
        /// <param name="p_strOpenDate">打开病历的日期</param>
        /// <param name="p_objMain">回传的信息</param>
        /// <returns>大于0成功，-1失败</returns>
        public long m_lngGetMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Main p_objMain)
        {
            // Register ID and open date must both be non-empty; either one missing gives -1 with
            // p_objMain left null. The open date is normally the string returned by
            // m_lngGetOpenDateInfo for the same register ID.
            p_objMain = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetMainInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Same guards and flow as m_lngGetMainInfo, but it calls the service's
        /// m_lngGetDeletedMainInfo. m_lngGetAllInfo uses only the live variants, never these
        /// deleted ones.
        /// </summary>
        public long m_lngGetDeletedMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Main p_objMain)
        {
            p_objMain = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetDeletedMainInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病程记录信息
        /// </summary>
        /// <param name="p_strRegisterID">住院病人ID</param>
        /// <param name="p_strOpenDate">打开病历的日期</param>
        /// <param name="p_objContent">回传的信息</param>
        /// <returns>大于0成功，-1失败</returns>
        public long m_lngGetContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
        {
            // Content read with the same two guards as the main read. It is the second step of
            // m_lngGetAllInfo, so a -1 here makes that method discard the whole collection.
            p_objContent = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetContentInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Counterpart of m_lngGetContentInfo with identical guards; only the service method
        /// differs.
        /// </summary>
        public long m_lngGetDeletedContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
        {
            p_objContent = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetDeletedContentInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取手术信息
        /// </summary>
        /// <param name="p_strRegisterID">住院病人ID</param>
        /// <param name="p_strOpenDate">打开病历的日期</param>
        /// <param name="p_objDataArr">回传的信息</param>
        /// <returns>大于0成功，-1失败</returns>
        public long m_lngGetOperationArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Operation[] p_objDataArr)
        {
            // A guard failure leaves p_objDataArr null and returns -1. This is the fourth step of
            // m_lngGetAllInfo, run after the diagnosis read.
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetOperationInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Counterpart of m_lngGetOperationArr with identical guards, calling
        /// m_lngGetDeletedOperationInfo.
        /// </summary>
        public long m_lngGetDeletedOperationArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Operation[] p_objDataArr)
        {
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetDeletedOperationInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取产婴儿信息
        /// </summary>
        /// <param name="p_strRegisterID">住院病人ID</param>
        /// <param name="p_strOpenDate">打开病历的日期</param>
        /// <param name="p_objDataArr">回传的信息</param>
        /// <returns>大于0成功，-1失败</returns>
        public long m_lngGetBabyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Baby[] p_objDataArr)
        {
            // Same guards as the other keyed reads. This is the fifth step of m_lngGetAllInfo.
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetBabyInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Counterpart of m_lngGetBabyArr with identical guards, calling m_lngGetDeletedBabyInfo.
        /// </summary>
        public long m_lngGetDeletedBabyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Baby[] p_objDataArr)
        {
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetDeletedBabyInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取化疗记录信息
        /// </summary>
        /// <param name="p_strRegisterID">住院病人ID</param>
        /// <param name="p_strOpenDate">打开病历的日期</param>
        /// <param name="p_objDataArr">回传的信息</param>
        /// <returns>大于0成功，-1失败</returns>
        public long m_lngGetChemotherapyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
        {
            // Last step of m_lngGetAllInfo; its code is the one that method returns when every
            // part succeeds.
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetChemotherapyInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Counterpart of m_lngGetChemotherapyArr with identical guards, calling
        /// m_lngGetDeletedChemotherapyInfo.
        /// </summary>
        public long m_lngGetDeletedChemotherapyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
        {
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetDeletedChemotherapyInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal,p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取诊断信息
        /// </summary>
        /// <param name="p_strRegisterID">住院病人ID</param>
        /// <param name="p_strOpenDate">打开病历的日期</param>
        /// <param name="p_objDataArr">回传的信息</param>
        /// <returns>大于0成功，-1失败</returns>
        public long m_lngGetDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {
            // Unlike the other keyed reads, neither the register ID nor the open date is checked
            // here, so null or empty values go on to the service.
            p_objDataArr = null;
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetDiagnosisInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            catch (System.Exception x)
            {
                // An exception is caught and only its message is copied to a local, so the method
                // returns 0 with p_objDataArr null. Inside m_lngGetAllInfo that 0 fails the check
                // for 1 or more, and the collection becomes null.
                string ss = x.Message;
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取删除的诊断信息
        /// </summary>
        /// <param name="p_strRegisterID">住院病人ID</param>
        /// <param name="p_strOpenDate">打开病历的日期</param>
        /// <param name="p_objDataArr">回传的信息</param>
        /// <returns>大于0成功，-1失败</returns>
        public long m_lngGetDeleteDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {
            // Same shape as m_lngGetDiagnosisArr, with no input checks, calling
            // m_lngGetDeleteDiagnosisInfo.
            p_objDataArr = null;
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetDeleteDiagnosisInfo(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            catch (System.Exception x)
            {
                // As in the live diagnosis read, a caught exception leaves lngRes at 0 and the
                // array null.
                string ss = x.Message;
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据输入字符获取麻醉方式数组
        /// </summary>
        /// <param name="p_strInput">输入字符</param>
        /// <param name="p_objAnaesthesiaModeInOperation">回传数组</param>
        /// <returns></returns>
        public long m_lngGetAnaesthesiaModeLikeID(string p_strInput, out clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation)
        {
            // p_strInput is passed unchanged as the lookup text, with no null or empty check, so
            // such input goes to the service as is.
            p_objAnaesthesiaModeInOperation = null;
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetAnaesthesiaModeLikeID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strInput, ref p_objAnaesthesiaModeInOperation);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取当前记录数
        /// </summary>
        /// <param name="p_strRegisterID">住院病人ID</param>
        /// <param name="p_intRows">记录数</param>
        /// <returns></returns>
        public long m_lngGetCreateDateCount(string p_strRegisterID, out int p_intRows)
        {
            // The row count starts at 0, so a missing register ID yields -1 with a count of 0 and
            // no service call.
            p_intRows = 0;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetCreateDateCount(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, ref p_intRows);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取最后修改时间和操作员
        /// </summary>
        /// <param name="m_strRegisterID">住院病人ID</param>
        /// <param name="p_strOpenDate">打开病历的日期</param>
        /// <param name="p_strLastModifyDate">回传的最后修改日期</param>
        /// <param name="p_strLastModifyUserID">回传的最后修改人</param>
        /// <returns>大于0成功，-1失败</returns>
        public long m_lngGetLastModifyDateAndUser(string m_strRegisterID, string p_strOpenDate, out string p_strLastModifyDate, out string p_strLastModifyUserID)
        {
            // Both out strings start as null. Only the register ID is checked, so an empty
            // p_strOpenDate is still sent to the service.
            p_strLastModifyDate = null;
            p_strLastModifyUserID = null;
            if (m_strRegisterID == null || m_strRegisterID == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetLastModifyDateAndUser(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, 
                    m_strRegisterID, p_strOpenDate, ref p_strLastModifyDate, ref p_strLastModifyUserID);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取作废的病历修改时间和操作员
        /// </summary>
        /// <param name="m_strRegisterID"></param>
        /// <param name="p_strDeactivedDate"></param>
        /// <param name="p_strDeactivedUserID"></param>
        /// <returns></returns>
        public long m_lngGetDeactivedDateAndUser(string m_strRegisterID, out string p_strDeactivedDate, out string p_strDeactivedUserID)
        {
            p_strDeactivedDate = null;
            p_strDeactivedUserID = null;
            // The request is keyed by register ID alone, with no open date. A missing ID returns
            // -1 with both outputs null.
            if (m_strRegisterID == null || m_strRegisterID == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetDeactivedDateAndUser(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal,
                    m_strRegisterID, ref p_strDeactivedDate, ref p_strDeactivedUserID);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除病历
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_strOperatorID"></param>
        /// <returns></returns>
        public long m_lngDeleteRecord(string p_strRegisterID, string p_strOpenDate, string p_strOperatorID)
        {
            // Register ID and open date are required, but p_strOperatorID is forwarded unchecked.
            // The delete goes through the _Modify interface with objPrincipal.
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_lormedex_Modify s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex_Modify>();
            long lngRes = 0;

            try
            {
                lngRes = s.m_lngDeleteRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal,
                    p_strRegisterID, p_strOpenDate, p_strOperatorID);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 添加行政区划
        /// </summary>
        /// <param name="p_strDistrict"></param>
        /// <param name="p_strParentID"></param>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        public long m_lngAddDistrict(string p_strDistrict, string p_strParentID, string p_strType)
        {
            // None of the three strings is checked here; the name, parent ID and type are
            // forwarded as given.
            Inf_clsInHjalririaMainRecordServ_lormedex_Modify s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex_Modify>();
            long lngRes = 0;
            try
            {
                // The district calls pass the hjalriria ID but not objPrincipal.
                lngRes = s.m_lngAddDistrict(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strParentID, p_strType);
                // Code -31 is the one result this class handles itself: a message box is shown,
                // and then the same -31 is returned. A caller that also reports failures would
                // show a second message.
                if (lngRes == -31)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该地名已存在！");
                }
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 编辑行政区划
        /// </summary>
        /// <param name="p_strDistrict"></param>
        /// <param name="p_strID"></param>
        /// <returns></returns>
        public long m_lngModifyDistrict(string p_strDistrict, string p_strID)
        {
            // The new text and the ID go to m_lngModifyDistrict. Unlike the add, no result code
            // gets a message here, so the caller must report failures itself.
            Inf_clsInHjalririaMainRecordServ_lormedex_Modify s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex_Modify>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngModifyDistrict(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strID);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取该等级的行政区划
        /// </summary>
        /// <param name="p_strParentID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDistrict(string p_strParentID, ref DataTable dtResult)
        {
            // dtResult is passed by ref, so the service may fill the caller's table or replace it
            // with another instance.
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                lngRes = s.m_lngGetDistrict(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strParentID, ref dtResult);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据行政区划名称获取该名字所在的该级别的ID
        /// </summary>
        /// <param name="p_strDistrict">行政区划名称</param>
        /// <param name="p_strParentID">父级行政区划ID</param>
        /// <param name="p_strDisID">回传的结果</param>
        /// <returns></returns>
        public long m_lngGetIDByName(string p_strDistrict, string p_strType, string p_strParentID, out string p_strDisID)
        {
            // This output starts as an empty string, not null as the other outputs in this class
            // do. The service may overwrite it through ref.
            p_strDisID = "";
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            long lngRes = 0;
            try
            {
                // p_strType, which the doc comment leaves out, is sent between the name and the
                // parent ID.
                lngRes = s.m_lngGetDisIDByName(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strType, p_strParentID, ref p_strDisID);
            }
            finally
            {
                s = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获得当前病人的所有病历数据
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objCollection"></param>
        /// <returns></returns>
        public long m_lngGetAllInfo(string p_strRegisterID, string p_strOpenDate,
            out clsInHjalririaMainRecord_Collection p_objCollection)
        {
            // The collection is created first so that its fields can be filled directly as out
            // arguments of the single-part reads.
            p_objCollection = new clsInHjalririaMainRecord_Collection();
            long lngRes = 0;
            // The main info is read first, and each read after it follows the same rule. A code
            // below 1 sets p_objCollection to null and returns -1, so the caller gets either all
            // six parts or nothing. For example, main returning 1 and then content returning -1
            // discards the main data already loaded.
            lngRes = m_lngGetMainInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objMain);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            lngRes = m_lngGetContentInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objContent);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            // Diagnosis is the only read in this chain that catches its own exceptions, turning
            // them into 0. Exceptions from the other five reads propagate out of this method.
            lngRes = m_lngGetDiagnosisArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objDiagnosisArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            lngRes = m_lngGetOperationArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objOperationArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            lngRes = m_lngGetBabyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objBabyArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            lngRes = m_lngGetChemotherapyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objChemotherapyArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            // On success the returned code is the chemotherapy read's own code, not a combined
            // value; every earlier code has already been checked to be 1 or more.
            return lngRes;
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <param name="p_objPrintInfo"></param>
        internal void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient,DateTime p_dtmOpenDate, ref clsPrintInfo_InHjalririaMainRecord p_objPrintInfo)
        {
            // Each patient field falls back to an empty string, or to DateTime.MinValue for dates,
            // when p_objPatient is null, so the method works with no patient selected.
            p_objPrintInfo.m_strInPatentID = p_objPatient != null ? p_objPatient.m_strHISInPatientID : "";
            p_objPrintInfo.m_strPatientName = p_objPatient != null ? p_objPatient.m_strLASTNAME_VCHR : "";
            p_objPrintInfo.m_strSex = p_objPatient != null ? p_objPatient.m_strSEX_CHR : "";
            p_objPrintInfo.m_strAge = p_objPatient != null ? p_objPatient.m_strAGELONG_CHR : "";
            p_objPrintInfo.m_strBedName = p_objPatient != null ? p_objPatient.m_strCODE_CHR : "";
            p_objPrintInfo.m_strDeptName = p_objPatient != null ? p_objPatient.m_strDeptName : "";
            p_objPrintInfo.m_strAreaName = p_objPatient != null ? p_objPatient.m_strAreaName : "";
            p_objPrintInfo.m_dtmInPatientDate = p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
            // The HIS inpatient ID and admission date are written to both the plain and the
            // HIS-prefixed fields from the same source values.
            p_objPrintInfo.m_strHISInPatientID = p_objPatient != null ? p_objPatient.m_strHISInPatientID : "";
            p_objPrintInfo.m_dtmHISInPatientDate = p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;

            // DateTime.MinValue means the caller passed no open date, so the stored open date is
            // fetched from the service when a patient is given. Any other value is used as given.
            if (p_dtmOpenDate == DateTime.MinValue && p_objPatient != null) // 没有传值过来则查询一次，否开以当前打开日期为准
            {
                string strDate;
                // A patient is always given here, so its register ID is used directly.
                long lngRes = m_lngGetOpenDateInfo(p_objPatient.m_strREGISTERID_CHR, out strDate);
                // If the lookup fails, the method returns here and leaves m_dtmOpenDate and
                // m_strTimes as they were in p_objPrintInfo. The patient fields above are already
                // filled by then.
                if (lngRes < 1)
                {
                    return;
                }
                // A null or empty stored date becomes DateTime.MinValue. A non-empty string goes
                // through DateTime.Parse, which throws FormatException when the text does not
                // parse as a date under the current culture.
                if (strDate == null || strDate == "")
                {
                    p_objPrintInfo.m_dtmOpenDate = DateTime.MinValue;
                }
                else
                {
                    p_objPrintInfo.m_dtmOpenDate = DateTime.Parse(strDate);
                }
            }
            else
            {
                // This branch is also reached when p_objPatient is null, so a MinValue open date
                // with no patient stays MinValue.
                p_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            }
            // The inpatient count is turned into text with ToString; with no patient, m_strTimes
            // is empty.
            p_objPrintInfo.m_strTimes = p_objPatient != null ? p_objPatient.m_intINPATIENTCOUNT_INT.ToString() : string.Empty;
        }
        #endregion

        /// <summary>
        /// There is no try/finally and no objPrincipal here. The out argument is passed straight
        /// through, and any exception goes to the caller.
        /// </summary>
        public long m_lngGetInHjalririaMainTransDeptInstance(string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance)
        {
            long lngRes = 0;
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            lngRes = s.m_lngGetInHjalririaMainTransDeptInstance(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strRegisterID, out p_objDeptInstance);
            return lngRes;

        }

        public long m_lngSavePatientInfo(string p_strPatientID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo)
        {
            long lngRes = 0;
            Inf_clsInHjalririaMainRecordServ_lormedex_Modify s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex_Modify>();            
            // The base patient update runs first, then the register detail update. A failure code
            // from the first call is returned in preference to the second call's code.
            long lngBaseRes = s.m_lngUpdateToBsePatient(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPatientID, p_objPeopleInfo);
            // The hjalriria edition decides which register detail update runs. The 电子病历系统版 edition
            // uses the _CP variant.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.电子病历系统版)
            {
                lngRes = s.m_lngUpdateToRegisterDetail_CP(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);               
            }
            else
            {
                lngRes = s.m_lngUpdateToRegisterDetail(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);              
            }
            // Both updates have already run at this point, even when the first one failed. For
            // example, a base update returning 0 and a detail update returning 1 gives 0, while
            // base 1 and detail -1 gives -1.
            if (lngBaseRes < 1)
            {
                return lngBaseRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 从诊断库中获取诊断编码
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetICDDiagnosisCode(out DataTable p_dtbResult)
        {
            // Dictionary reads use Inf_clsDictFromBAServ and pass null as the second argument. The
            // table comes back by ref into the out parameter, which starts as null.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ s = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();

            lngRes = s.m_lngGetICDDiagnosisCode(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 获取手术麻醉方式
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetAnaesthesiaMode(out DataTable p_dtbResult)
        {
            // Same pattern as the ICD code read, for anaesthesia modes, with no exception
            // handling.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ s = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            lngRes = s.m_lngGetAnaesthesiaMode(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 获取手术编码
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOprationCode(out DataTable p_dtbResult)
        {
            // Same pattern again, for the operation code dictionary.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ s = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            lngRes = s.m_lngGetOprationCode(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 提交病历  由未提交状态变为提交状态  修改病历提交标记--tagcommit
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <returns></returns>
        public long m_lngCommitToRecord(string p_strRegisterID, DateTime p_dtmOpenDate)
        {
            // The open date is a DateTime here rather than the string the reads use, and no
            // argument is checked. The local is cleared without try/finally, so an exception skips
            // that line and propagates.
            Inf_clsInHjalririaMainRecordServ_lormedex_Modify s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex_Modify>();
            long lngRes = s.m_lngCommitRecord(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_dtmOpenDate);
            s = null;
            return lngRes;
        }

        /// <summary>
        /// 同步送收费以后的病人医嘱
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        public long m_lngGetCHRCATE(string p_strRegisterID, string p_strPatientID,out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            // Works in two stages: a charge sync through Ipd.Interface.dll, and then the charge
            // query, which runs only when the sync returns a positive code.
            long lngRes = 0;
            p_objRecordArr = null;
            // The helper assembly is loaded by path from Application.StartupPath on every call;
            // Assembly.LoadFrom throws if the file cannot be found there.
            Assembly assembly = Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Interface.dll");
            // CreateInstance returns null when the type name is not found, and the dynamic call
            // below then fails at run time. Members are bound only at run time, so a renamed
            // method or changed signature in the helper breaks this without a compile error.
            dynamic objBase = assembly.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
            lngRes = objBase.m_lngSynchronizeCalcHisCharge(
                p_strRegisterID, p_strPatientID);
            // For a sync code of 0 or below, that code is returned with p_objRecordArr still null.
            if (lngRes > 0)
            {
                Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
                lngRes = s.m_lngGetCHRCATE(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null,
                    p_strRegisterID, ref p_objRecordArr);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取该病人所有费用
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        public long m_lngGetALLCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            long lngRes = 0;
            p_objRecordArr = null;
            // Reads all charges by register ID without first running the sync step that
            // m_lngGetCHRCATE performs.
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            lngRes = s.m_lngGetAllCHRCATE(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
            return lngRes;
        }

        /// <summary>
        /// 获取病人当前状态
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public long m_lngGetSelfPay(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainRecord_Content p_objRecordContent)
        {
            long lngRes = 0;
            p_objRecordContent = null;
            // Queried by register ID with null as the second argument; the content object comes
            // back by ref into the out parameter.
            Inf_clsInHjalririaMainRecordServ_lormedex s = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_lormedex>();
            lngRes = s.m_lngGetSelfPay(
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordContent);
            return lngRes;
        }

        /// <summary>
        /// 获取过敏史
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objAllergicArr"></param>
        /// <returns></returns>
        public long m_lngGetAllergicInfo(string p_strRegisterID, out clsPatientAllergicInfo[] p_objAllergicArr)
        {
            long lngRes = 0;
            // Allergy data comes from Inf_clsPublicMiddleTier, not from the cover-page service,
            // keyed only by register ID with no objPrincipal.
            Inf_clsPublicMiddleTier s = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            lngRes = s.m_lngGetAllergicInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objAllergicArr);
            return lngRes;
        }

        /// <summary>
        /// 从BAS库中取与之保持一致的支付方式
        /// 返回结果集DataTable
        /// </summary>
        /// <returns></returns>
        public long m_lngGetRelationPayTypeList(out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            // Loaded by path in the same way as the charge sync helper. m_lngDeptRelationDict uses
            // this same assembly with late binding.
            Assembly assembly = Assembly.LoadFrom(Application.StartupPath + "\\Rms.Sync.Gui.dll");
            dynamic objBase = assembly.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousPayTypeDomain");
            // The dynamic call passes the out parameter straight through, so the table and the
            // code come only from the helper.
            lngRes = objBase.m_lngGetRelationPayTypeList(out p_dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 获取职业编码
        /// </summary>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        public long m_lngGetOccupationDict(out DataTable p_dtbValue)
        {
            p_dtbValue = null;
            long lngRes = 0;
            // Occupation codes come from Inf_clsPublicMiddleTier. The table starts as null and is
            // passed by ref.
            Inf_clsPublicMiddleTier s = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            lngRes = s.m_lngGetOccupationDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtbValue);
            return lngRes;
        }

        /// <summary>
        /// 从Bas库获取科室对照关系DataTable
        /// </summary>
        /// <param name="p_dtbDict"></param>
        /// <returns></returns>
        public long m_lngDeptRelationDict(out DataTable p_dtbDict)
        {
            p_dtbDict = null;
            long lngRes = 0;
            Assembly assembly = Assembly.LoadFrom(Application.StartupPath + "\\Rms.Sync.Gui.dll"); 
            // Same assembly as m_lngGetRelationPayTypeList but a different type. Each call loads
            // it and creates a new instance before the late-bound call.
            dynamic objBase = assembly.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousDeptDomain");
            lngRes = objBase.m_lngDeptRelationDict(out p_dtbDict);
            return lngRes;
        }
    }
}

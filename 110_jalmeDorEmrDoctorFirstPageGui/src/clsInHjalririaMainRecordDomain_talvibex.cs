/*
 * Wraps remote services for the inpatient front page. It covers reading a record's parts, saving,
 * voiding and committing it, first-print dates, place-name dictionary upkeep, and several lookup
 * dictionaries. Record reads go through the query proxy interface and record writes through the
 * matching _Modify interface, while dictionary and allergy lookups use other service interfaces. A
 * record is addressed by a register ID plus an open-date string, and m_lngGetAllInfo chains seven
 * part reads into one collection, stopping at the first result below 1. The class keeps no state
 * of its own beyond the inherited objPrincipal and the global hjalriria settings, and a few
 * methods load assemblies from the application start folder and call them through dynamic binding.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Data;

using jalmeDor;
using jalmeDor.Emr;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// Client-side controller for the inpatient front page. Every method creates a fresh service
    /// proxy for each call and sends the current hjalriria ID, and most record calls also send
    /// objPrincipal. Results come back as long codes. -1 means the input was rejected before any
    /// service call. Where a method shows a message, it still returns the code.
    /// </summary>
    public class clsInHjalririaMainRecordDomain_talvibex : clsDomainController_Base
    {
        #region 构造函数
        /// <summary>
        /// Adds nothing to the base constructor. objPrincipal, which most record calls below pass
        /// on, comes from the base class.
        /// </summary>
        public clsInHjalririaMainRecordDomain_talvibex()
            : base()
        {
        }
        #endregion

        #region 获取第一次打印日期
        /// <summary>
        /// Unlike most register-based reads here, this one does not check p_strRegisterID and has
        /// no try block. Any exception from proxy creation or from the call reaches the caller. The
        /// out date is assigned only by the service call.
        /// </summary>
        public long m_strGetFirstPrintDate(string m_strRegisterID, out string p_strFirstPrintDate)
        {
            long lngRes = 0;

            Inf_clsInHjalririaMainRecordServ_talvibex _ServiceProxy = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();

            // The service result is returned exactly as received, so success and failure codes are
            // the service's own.
            lngRes = _ServiceProxy.m_lngGetFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, m_strRegisterID, out p_strFirstPrintDate);

            // Setting the local to null only drops this method's reference to the proxy; it does
            // not close or dispose it.
            _ServiceProxy = null;

            return lngRes;
        }
        #endregion

        #region 更新第一次打印日期
        /// <summary>
        /// Same shape as the read above, but through the _Modify interface. There is no register-ID
        /// check, and exceptions are not caught.
        /// </summary>
        public long m_lngUpdateFirstPrintDate(string p_strRegisterID)
        {
            long lngRes = 0;

            Inf_clsInHjalririaMainRecordServ_talvibex_Modify _ServiceProxy = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex_Modify>();

            lngRes = _ServiceProxy.m_lngUpdateFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID);

            _ServiceProxy = null;

            return lngRes;
        }
        #endregion

        #region 保存数据
        /// <summary>
        /// p_blnIsAddNew picks the service call. When true, the whole collection goes to
        /// m_lngAddNew. When false, it goes to m_lngModify together with p_blnIsDorter, which only
        /// the modify path receives.
        /// </summary>
        public long m_lngDoSave(clsInHjalririaMainRecord_Collection p_objCollection, bool p_blnIsAddNew, bool p_blnIsDorter)
        {
            // Proxy creation sits outside the try block, so an exception while creating it is not
            // turned into a message and propagates to the caller.
            Inf_clsInHjalririaMainRecordServ_talvibex_Modify _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex_Modify>();
            long lngRes = 0;

            try
            {
                if (p_blnIsAddNew)
                {
                    lngRes = _Service.m_lngAddNew(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objCollection);
                }
                else
                {
                    lngRes = _Service.m_lngModify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objCollection, p_blnIsDorter);
                }
            }
            catch (Exception ex)
            {
                // Only the exception text is shown. lngRes keeps its starting 0, so a save that
                // threw and a service result of 0 reach the caller as the same value.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Goes through m_lngModifyFY in every case, whatever p_blnIsAddNew holds. Errors are
        /// handled as in m_lngDoSave: a message is shown and the method returns 0.
        /// </summary>
        public long m_lngDoSaveFY(clsInHjalririaMainRecord_Collection p_objCollection, bool p_blnIsAddNew, bool p_blnIsDorter)
        {
            Inf_clsInHjalririaMainRecordServ_talvibex_Modify _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex_Modify>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngModifyFY(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objCollection,p_blnIsDorter);
            }
            catch (Exception ex)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取首次申请日期
        public long m_lngGetOpenDateInfo(string p_strRegisterID, out string p_strOpenDate)
        {
            // The out value is set to null before the check, so it is defined on the -1 path. Only
            // the register ID is validated here.
            p_strOpenDate = null;

            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                // The service fills the date string by ref. m_mthSetPrintInfo calls this when it
                // has no open date of its own and parses the string it receives.
                lngRes = _Service.m_lngGetOpenDateInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID,ref p_strOpenDate);
            }
            finally
            {
                // There is no catch, so a failed call propagates; the finally block only clears
                // the local reference.
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取主数据信息
        /// <summary>
        /// Both keys must be non-empty before any proxy is created. m_lngGetAllInfo calls this
        /// first and writes the result straight into the collection's m_objMain field.
        /// </summary>
        public long m_lngGetMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Main p_objMain)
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                // The main object arrives by ref from the service. On the -1 paths above it stays
                // null.
                lngRes = _Service.m_lngGetMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion
        #region 获取主数据信息
        /// <summary>
        /// Mirrors m_lngGetMainInfo with the same key checks but calls the service's deleted-record
        /// query. m_lngGetAllInfo does not use this or the other deleted-record reads; it chains
        /// only the live ones.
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetDeletedMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取内容信息
        /// <summary>
        /// Content read with the same two key checks. In m_lngGetAllInfo it is the second step, and
        /// a result below 1 there discards the main object already read.
        /// </summary>
        public long m_lngGetContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Deleted-record counterpart of m_lngGetContentInfo, with the same checks and the same
        /// null out value on rejection.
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetDeletedContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取手术信息
        /// <summary>
        /// The operation array comes only from the service by ref. When either key is empty it
        /// stays null and -1 is returned without a call.
        /// </summary>
        public long m_lngGetOperationArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Operation[] p_objDataArr)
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Deleted-record counterpart of m_lngGetOperationArr. It has the same checks, and
        /// exceptions propagate after the finally block clears the local.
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetDeletedOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取ICU信息
        /// <summary>
        /// ICU rows, read with the same key checks. This is the last step of m_lngGetAllInfo, and
        /// its result becomes that method's return value on success.
        /// </summary>
        public long m_lngGetICUArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_ICU[] p_objDataArr)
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetICUInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Deleted-record counterpart of m_lngGetICUArr.
        /// </summary>
        public long m_lngGetDeletedICUArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_ICU[] p_objDataArr)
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetDeletedICUInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取宝宝信息
        /// <summary>
        /// Baby rows, read with the same key checks. This is the fifth step in m_lngGetAllInfo.
        /// </summary>
        public long m_lngGetBabyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Baby[] p_objDataArr)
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Deleted-record counterpart of m_lngGetBabyArr.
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetDeletedBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取化疗信息
        /// <summary>
        /// Chemotherapy rows, read with the same key checks. This is the sixth step in
        /// m_lngGetAllInfo.
        /// </summary>
        public long m_lngGetChemotherapyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Deleted-record counterpart of m_lngGetChemotherapyArr.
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

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetDeletedChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取诊断信息
        /// <summary>
        /// Unlike the other part reads, this one checks neither key and catches every exception
        /// without showing anything. After a thrown call lngRes stays 0, and in m_lngGetAllInfo
        /// that 0 fails the below-1 test, so the whole load returns -1.
        /// </summary>
        public long m_lngGetDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {
            p_objDataArr = null;

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                // Empty or null keys are passed to the service as given, because nothing above
                // rejects them.
                lngRes = _Service.m_lngGetDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate,ref p_objDataArr);
            }
            catch (Exception)
            {
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Deleted-record counterpart of m_lngGetDiagnosisArr. It likewise has no key checks and
        /// silently swallows exceptions, leaving 0 as the result.
        /// </summary>
        public long m_lngGetDeleteDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {
            p_objDataArr = null;

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetDeleteDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            catch (Exception)
            {
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取麻醉方式
        /// <summary>
        /// Sends p_strInput unchecked to the service's anaesthesia-mode match. The out array starts
        /// null and is filled by ref.
        /// </summary>
        public long m_lngGetAnaesthesiaModeLikeID(string p_strInput, out clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation)
        {
            p_objAnaesthesiaModeInOperation = null;

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetAnaesthesiaModeLikeID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strInput, ref p_objAnaesthesiaModeInOperation);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取病程行数
        public long m_lngGetCreateDateCount(string p_strRegisterID, out int p_intRows)
        {
            // Setting the count to 0 first means it reads 0 on the -1 path as well as before the
            // service fills it by ref.
            p_intRows = 0;

            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetCreateDateCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, ref p_intRows);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 获取新增/作废信息
        /// <summary>
        /// Only the register ID is validated. p_strOpenDate is passed on even when null or empty.
        /// Both out strings start null and are filled together by ref.
        /// </summary>
        public long m_lngGetLastModifyDateAndUser(string m_strRegisterID, string p_strOpenDate, out string p_strLastModifyDate, out string p_strLastModifyUserID)
        {
            p_strLastModifyDate = null;
            p_strLastModifyUserID = null;

            if (m_strRegisterID == null || m_strRegisterID == "")
            {
                return -1;
            }

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetLastModifyDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, m_strRegisterID, p_strOpenDate,ref p_strLastModifyDate, ref p_strLastModifyUserID);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Takes no open date, unlike the last-modify query above. It validates only the register
        /// ID and fills the date and user ID by ref.
        /// </summary>
        public long m_lngGetDeactivedDateAndUser(string m_strRegisterID, out string p_strDeactivedDate, out string p_strDeactivedUserID)
        {
            p_strDeactivedDate = null;
            p_strDeactivedUserID = null;

            if (m_strRegisterID == null || m_strRegisterID == "")
            {
                return -1;
            }

            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetDeactivedDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, m_strRegisterID, ref p_strDeactivedDate, ref p_strDeactivedUserID);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion
        #region 作废
        /// <summary>
        /// Voids the record identified by register ID and open date. Either key empty returns -1
        /// before any proxy exists. p_strOperatorID is sent unchecked.
        /// </summary>
        public long m_lngDeleteRecord(string p_strRegisterID, string p_strOpenDate, string p_strOperatorID)
        {
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }

            Inf_clsInHjalririaMainRecordServ_talvibex_Modify _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex_Modify>();
            long lngRes = 0;

            try
            {
                // Goes through the _Modify interface and has no catch, so a failed void propagates
                // to the caller.
                lngRes = _Service.m_lngDeleteRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, p_strOperatorID);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion

        #region 地名字典维护
        /// <summary>
        /// The place-name calls pass only the hjalriria ID, without the principal that the record
        /// calls send.
        /// </summary>
        public long m_lngAddDistrict(string p_strDistrict, string p_strParentID, string p_strType)
        {
            // No argument is checked before the call. District name, parent ID and type go to the
            // service as given.
            Inf_clsInHjalririaMainRecordServ_talvibex_Modify _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex_Modify>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngAddDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strParentID, p_strType);
                // For -31 the code shows a message saying the place name already exists. The -31
                // is still returned, so the caller sees it too.
                if (lngRes == -31)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该地名已存在！");
                }
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Renames the entry identified by p_strID. No result code is inspected here, so any value,
        /// including -31, reaches the caller without a message.
        /// </summary>
        public long m_lngModifyDistrict(string p_strDistrict, string p_strID)
        {
            Inf_clsInHjalririaMainRecordServ_talvibex_Modify _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex_Modify>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngModifyDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strID);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }

        /// <summary>
        /// dtResult is passed by ref, so after the call the caller's variable holds whatever table
        /// the service leaves in it for the given parent ID.
        /// </summary>
        public long m_lngGetDistrict(string p_strParentID, ref DataTable dtResult)
        {
            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strParentID, ref dtResult);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        public long m_lngGetIDByName(string p_strDistrict, string p_strType, string p_strParentID, out string p_strDisID)
        {
            // The out ID gets a value before the call so it is assigned even if creating the proxy
            // fails. It is then filled by ref from the lookup by name, type and parent.
            p_strDisID = "";
            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                lngRes = _Service.m_lngGetDisIDByName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strType, p_strParentID, ref p_strDisID);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }


        #endregion

        #region 获取首次病程所有信息
        /// <summary>
        /// The collection's parts are passed as out arguments directly, which compiles only because
        /// they are fields. Turning any of them into a property would break these calls.
        /// </summary>
        public long m_lngGetAllInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Collection p_objCollection)
        {
            // A fresh collection is created first so each part read can write into its fields in
            // place.
            p_objCollection = new clsInHjalririaMainRecord_Collection();

            long lngRes = 0;

            lngRes = m_lngGetMainInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objMain);
            // Every step uses the same rule: a result below 1 nulls the whole collection and
            // returns -1. For example, main returning 1 and content returning 0 gives the caller
            // null and -1, even though the main object was loaded.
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

            // The diagnosis read has no key checks of its own. Here the main read has already
            // rejected empty keys, so none reach it through this path.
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

            lngRes = m_lngGetICUArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objICUArr);
            if (lngRes < 1)
            {
                p_objCollection = null;

                return -1;
            }

            // On success this is the ICU read's code, which the checks above guarantee is at least
            // 1.
            return lngRes;
        }
        #endregion
        #region 设置传入打印所需信息的函数

        /// <summary>
        /// Fills the print info from the patient and an open date. When p_objPatient is null, each
        /// string field becomes empty and each date field becomes DateTime.MinValue.
        /// </summary>
        internal void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate, ref clsPrintInfo_InHjalririaMainRecord p_objPrintInfo)
        {

            // Both the in-patient ID and the HIS in-patient ID come from m_strHISInPatientID, and
            // both entry dates below come from m_dtmHISInDate.
            p_objPrintInfo.m_strInPatentID = (p_objPatient != null ? p_objPatient.m_strHISInPatientID : "");
            p_objPrintInfo.m_strPatientName = (p_objPatient != null ? p_objPatient.m_strLASTNAME_VCHR : "");
            p_objPrintInfo.m_strSex = (p_objPatient != null ? p_objPatient.m_strSEX_CHR : "");
            p_objPrintInfo.m_strAge = (p_objPatient != null ? p_objPatient.m_strAGELONG_CHR : "");
            p_objPrintInfo.m_strBedName = (p_objPatient != null ? p_objPatient.m_strCODE_CHR : "");
            p_objPrintInfo.m_strDeptName = (p_objPatient != null ? p_objPatient.m_strDeptName : "");
            p_objPrintInfo.m_strAreaName = (p_objPatient != null ? p_objPatient.m_strAreaName : "");
            p_objPrintInfo.m_dtmInPatientDate = (p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue);
            p_objPrintInfo.m_strHISInPatientID = (p_objPatient != null ? p_objPatient.m_strHISInPatientID : "");
            p_objPrintInfo.m_dtmHISInPatientDate = (p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue);

            // DateTime.MinValue here means no open date was supplied, so it is fetched by register
            // ID. With a null patient the ID passed is null, m_lngGetOpenDateInfo returns -1, and
            // the method leaves at the check below.
            if (p_dtmOpenDate == DateTime.MinValue)
            {
                string strOpenDate = null;

                long lngRes = m_lngGetOpenDateInfo(p_objPatient != null ? p_objPatient.m_strREGISTERID_CHR : null, out strOpenDate);
                // Returning early leaves m_dtmOpenDate and m_strTimes as they were on entry, while
                // the patient fields above have already been written.
                if (lngRes < 1)
                {
                    return;
                }

                if (strOpenDate == null || strOpenDate == "")
                {
                    // An empty string from the service is stored as DateTime.MinValue rather than
                    // parsed.
                    p_objPrintInfo.m_dtmOpenDate = DateTime.MinValue;
                }
                else
                {
                    // DateTime.Parse reads the string with the current culture and throws a
                    // FormatException on text it cannot read. Nothing in this method catches that.
                    p_objPrintInfo.m_dtmOpenDate = DateTime.Parse(strOpenDate);
                }

            }
            else
            {
                p_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            }
            // The stay count is written as text, or as an empty string when there is no patient.
            // It is reached only when the open-date lookup did not return early.
            p_objPrintInfo.m_strTimes = (p_objPatient != null ? p_objPatient.m_intINPATIENTCOUNT_INT.ToString() : string.Empty);
        }
        /// <summary>
        /// 估算出本病程对于患者来讲所属的科室（归属权属于最后一条转科记录所在科室，无即为当前科室）
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objDeptInstance"></param>
        /// <returns></returns>
        public long m_lngGetInHjalririaMainTransDeptInstance(string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance)
        {
            // No input check; the hjalriria ID is sent without the principal, and exceptions
            // propagate.
            long lngRes = 0;
            Inf_clsInHjalririaMainRecordServ_talvibex _Service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            // The department instance is filled only through this out argument from the service,
            // for the given register ID.
            lngRes = _Service.m_lngGetInHjalririaMainTransDeptInstance(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objDeptInstance);

            return lngRes;
        }
        /// <summary>
        /// 保存患者信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objPeopleInfo"></param>
        /// <returns></returns>
        public long m_lngSavePatientInfo(string p_strPatientID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo)
        {
            long lngRes = 0;
            // Neither call below has a try block or sends the principal, so service exceptions
            // reach the caller.
            Inf_clsInHjalririaMainRecordServ_talvibex_Modify _Service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex_Modify>();

            // The base patient row is keyed by p_strPatientID and the register detail by
            // p_strRegisterID. Both updates send the same p_objPeopleInfo object.
            lngRes = _Service.m_lngUpdateToBsePatient(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPatientID, p_objPeopleInfo);
            if (lngRes < 1)
            {
                return lngRes;
            }
            // Which register-detail update runs depends on the configured hjalriria. If the
            // base-patient update failed, its result was returned above; otherwise the value
            // returned is that of the register-detail update.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZendeRa)
            {
                lngRes = _Service.m_lngUpdateToRegisterDetail_CP(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);
            }
            else
            {
                lngRes = _Service.m_lngUpdateToRegisterDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);
            }
            return lngRes;
        }
        /// <summary>
        /// 获诊断小码字典（新版HRP）
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetICDDiagnosisCode(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // The three dictionary reads share one shape: a _Modify-free dictionary proxy, the
            // hjalriria ID, null in the second argument, and a table filled by ref.
            Inf_clsDictFromBAServ _Service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            lngRes = _Service.m_lngGetICDDiagnosisCode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);

            return lngRes;
        }
        /// <summary>
        /// 麻醉方式
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetAnaesthesiaMode(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ _Service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            // Anaesthesia-mode table from the dictionary service, with null passed where the
            // record calls send the principal.
            lngRes = _Service.m_lngGetAnaesthesiaMode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);

            return lngRes;
        }
        /// <summary>
        /// 获取手术编码字典
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOprationCode(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ _Service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            // Operation-code table, fetched the same way as the diagnosis-code dictionary above.
            lngRes = _Service.m_lngGetOprationCode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);

            return lngRes;
        }
        /// <summary>
        /// 提交病程
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <returns></returns>
        public long m_lngCommitToRecord(string p_strRegisterID, DateTime p_dtmOpenDate)
        {
            // Sends the open date as a DateTime, whereas the reads above take it as a string.
            // Neither key is checked before the commit call.
            Inf_clsInHjalririaMainRecordServ_talvibex_Modify _Service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex_Modify>();
            long lngRes = _Service.m_lngCommitRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_dtmOpenDate);
            _Service = null;
            return lngRes;
        }

        /// <summary>
        /// 从病案首页获取实际计费CHR=CATE
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        public long m_lngGetCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            long lngRes = 0;
            // The out array is null until the second step runs, so it stays null whenever
            // synchronisation returns 0 or less.
            p_objRecordArr = null;
            //同步Ipd计费数据
            Assembly assemblyInterface = Assembly.LoadFrom(Application.StartupPath + @"\Ipd.Interface.dll");
            // The type is created by full name with its parameterless constructor. If the DLL is
            // missing from the start folder, Assembly.LoadFrom throws; if the type is not found,
            // CreateInstance gives null and the dynamic call then throws a RuntimeBinderException.
            dynamic Interface = assemblyInterface.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
            // The call is bound at run time, so a change to this method's name or parameters in
            // the loaded assembly shows up only when this line runs, not at compile time.
            lngRes = Interface.m_lngSynchronizeCalcHisCharge(p_strRegisterID, p_strPatientID);
            // Charges are read only after a synchronisation result above 0. Otherwise the
            // synchronisation code itself is returned.
            if (lngRes > 0)
            {
                Inf_clsInHjalririaMainRecordServ_talvibex _ServiceProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
                // The charge read passes null where record calls send the principal and is keyed
                // only by register ID.
                lngRes = _ServiceProxy.m_lngGetCHRCATE(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
            }

            return lngRes;
        }
        /// <summary>
        /// 从病案首页获取实际计费CHR=CATE
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        public long m_lngGetALLCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            long lngRes = 0;
            p_objRecordArr = null;

            Inf_clsInHjalririaMainRecordServ_talvibex _ServiceProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            // Reads all charge categories directly, without the synchronisation step that
            // m_lngGetCHRCATE runs first.
            lngRes = _ServiceProxy.m_lngGetAllCHRCATE(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
            return lngRes;
        }
        /// <summary>
        /// 自负比例
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public long m_lngGetSelfPay(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainRecord_Content p_objRecordContent)
        {
            long lngRes = 0;
            p_objRecordContent = null;
            Inf_clsInHjalririaMainRecordServ_talvibex _ServiceProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            // The self-pay figures arrive in a content object filled by ref. Null is sent in the
            // principal position and the lookup is keyed by register ID.
            lngRes = _ServiceProxy.m_lngGetSelfPay(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordContent);

            return lngRes;
        }
        /// <summary>
        /// 过敏药物信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objAllergicArr"></param>
        /// <returns></returns>
        public long m_lngGetAllergicInfo(string p_strRegisterID, out clsPatientAllergicInfo[] p_objAllergicArr)
        {
            Inf_clsPublicMiddleTier _ServiceProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            // Allergy data comes from the public middle tier and is passed straight through to the
            // caller's out array, with no check on the register ID.
            return _ServiceProxy.m_lngGetAllergicInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objAllergicArr);
        }
        /// <summary>
        /// 获取正在使用的付款方式
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetRelationPayTypeList(out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            // Same reflection pattern as the charge sync: the assembly is loaded from the start
            // folder, the pay-type domain is created by name, and the list is filled through a
            // runtime-bound out argument.
            Assembly assemblyInterface = Assembly.LoadFrom(Application.StartupPath + @"\Rms.Sync.Gui.dll");
            dynamic Interface = assemblyInterface.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousPayTypeDomain");
            lngRes = Interface.m_lngGetRelationPayTypeList(out p_dtbResult);

            return lngRes;
        }
        /// <summary>
        ///职业代码
        /// </summary>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        public long m_lngGetOccupationDict(out DataTable p_dtbValue)
        {
            p_dtbValue = null;
            long lngRes = 0;           
            Inf_clsPublicMiddleTier _ServiceProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            // Occupation codes come from the public middle tier, keyed only by the hjalriria ID
            // and filled by ref.
            lngRes = _ServiceProxy.m_lngGetOccupationDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR , ref p_dtbValue);
            return lngRes;
        }
        public long m_lngDeptRelationDict(out DataTable p_dtbDict)
        {
            p_dtbDict = null;
            long lngRes = 0;
            Assembly assemblyInterface = Assembly.LoadFrom(Application.StartupPath + @"\Rms.Sync.Gui.dll");
            dynamic Interface = assemblyInterface.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousDeptDomain");
            // A second type from the same sync assembly supplies the department mapping table
            // through a runtime-bound out argument. Missing files or types fail here as in the
            // pay-type call.
            lngRes = Interface.m_lngDeptRelationDict(out p_dtbDict);

            return lngRes;
        }
        ///<summary>
        /// 获取护理总结
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objContent"></param>
        /// <returns></returns>
        public long m_lngGetContentInfo_NurseFY(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
        {
            p_objContent = null;

            // Only the register ID is validated. Unlike m_lngGetContentInfo, an empty open date is
            // passed on to the service.
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_talvibex _Service = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_talvibex>();
            long lngRes = 0;

            try
            {
                // Same content type as the doctor-side read, but from the service's nursing query,
                // filled by ref with the principal sent.
                lngRes = _Service.m_lngGetContentInfo_NurseFY(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
            }
            finally
            {
                _Service = null;
            }

            return lngRes;
        }
        #endregion
    }
}

/*
 * Reads and writes the sections of a record kept on remote services, keyed by a register ID and,
 * for most sections, an open date. Main, content, diagnosis, operation, baby and chemotherapy each
 * have a live read and a deleted read. m_lngGetAllInfo chains the six live reads into one
 * collection and stops at the first result below 1. Saves, deletes, district edits, patient-info
 * updates and the commit go through the _Modify proxy, while dictionary, charge and allergy
 * lookups also use Inf_clsDictFromBAServ and Inf_clsPublicMiddleTier. The only shared state is
 * objPrincipal from the base class and the global hjalriria settings, which are read again on each
 * call.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Principal;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.IWcf;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// Capsuled QDoctor.GUI.clsDomainController_Base
    /// </summary>
    public class clsInHjalririaMainRecordDomain_2012New : clsDomainController_Base
    {
        /// <summary>
        /// Reads go through Inf_clsInHjalririaMainRecordServ_2012New and writes through the _Modify
        /// interface. Each method creates its own proxy per call and passes the global hjalriria ID
        /// as the first argument. Methods return the service's long code, and the guards return -1
        /// for a missing key before any service call.
        /// </summary>
        public clsInHjalririaMainRecordDomain_2012New()
        {
        }

        /// <summary>
        /// 获取首次打印时间
        /// </summary>
        /// <param name="m_strRegisterID"></param>
        /// <param name="p_strFirstPrintDate"></param>
        /// <returns></returns>
        public long m_strGetFirstPrintDate(string m_strRegisterID, out string p_strFirstPrintDate)
        {
            // There is no key guard here, so a null or empty register ID goes to the service as
            // given. The out value comes straight from the service's own out argument. An
            // exception from Create happens before the try, and one from the call passes through,
            // because the block has only a finally.
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, m_strRegisterID, out p_strFirstPrintDate);
            }
            finally
            {
                // Clearing the local only drops this method's reference; no Close or Dispose is
                // called on the proxy here or in the same pattern below.
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新打印时间
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns></returns>
        public long m_lngUpdateFirstPrintDate(string p_strRegisterID)
        {

            // Only the register ID is sent with the write. No date value is passed from this side,
            // so the stored print time is set by the service.
            Inf_clsInHjalririaMainRecordServ_2012New_Modify m_objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngUpdateFirstPrintDate(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Saves every section held in the collection in one service call. The collection is passed
        /// on unchanged, and nothing here checks it for null or for missing sections.
        /// </summary>
        public long m_lngDoSave(clsInHjalririaMainRecord_Collection p_objCollection, bool p_blnIsAddNew)
        {
            Inf_clsInHjalririaMainRecordServ_2012New_Modify m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long lngRes = 0;
            try
            {
                // True calls m_lngAddNew and false calls m_lngModify; both take the same argument
                // list.
                if (p_blnIsAddNew)
                {
                    lngRes = m_objServ.m_lngAddNew(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_objCollection);
                }
                else
                {
                    lngRes = m_objServ.m_lngModify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_objCollection);
                }
            }
            catch (System.Exception ex)
            {
                // A failing call is shown in a message box and swallowed, so the method returns
                // its initial 0. Callers must treat 0, not only negative values, as failure. An
                // exception from Create at the top is outside this try and still propagates.
                clsEmrPublicMethod.ShowInformationMessageBox(ex.Message);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Looks up the open date as text for a register ID. m_mthSetPrintInfo calls this when it
        /// is given no open date and parses the text with DateTime.Parse, so the format returned
        /// here matters there.
        /// </summary>
        public long m_lngGetOpenDateInfo(string p_strRegisterID, out string p_strOpenDate)
        {
            // C# requires an out parameter to be assigned on every path before return, so it is
            // set to null ahead of the guard, and a -1 return always leaves it null.
            p_strOpenDate = null;
            // A null or empty register ID returns -1 without a service call. A whitespace-only ID
            // passes this check.
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                // The service fills the string through ref, starting from the null assigned above.
                lngRes = m_objServ.m_lngGetOpenDateInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, ref p_strOpenDate);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// The register ID and the open date together form the key, and either one null or empty
        /// gives -1. This is the first read in m_lngGetAllInfo, which treats any result below 1 as
        /// failure.
        /// </summary>
        public long m_lngGetMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Main p_objMain)
        {
            p_objMain = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            if (p_strOpenDate == null || p_strOpenDate == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Same key and guards as m_lngGetMainInfo, but it calls the deleted-record query.
        /// m_lngGetAllInfo calls none of the deleted variants, so callers that need removed data
        /// use them directly.
        /// </summary>
        public long m_lngGetDeletedMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Main p_objMain)
        {
            p_objMain = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            if (p_strOpenDate == null || p_strOpenDate == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetDeletedMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Same guards as m_lngGetMainInfo. A content object can also come from m_lngGetSelfPay,
        /// which uses a separate query keyed by the register ID alone.
        /// </summary>
        public long m_lngGetContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
        {
            p_objContent = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            if (p_strOpenDate == null || p_strOpenDate == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                // Unlike the deleted-content call, this one also passes the hjalriria enum name as
                // text.
                lngRes = m_objServ.m_lngGetContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria.ToString());
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Deleted counterpart of m_lngGetContentInfo, with the same null or empty guards on both
        /// keys, each returning -1.
        /// </summary>
        public long m_lngGetDeletedContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
        {
            p_objContent = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            if (p_strOpenDate == null || p_strOpenDate == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetDeletedContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// The service method is named Info but, like this wrapper, it fills an array through ref.
        /// A null array returned on success is passed back as is; nothing here turns it into an
        /// empty array.
        /// </summary>
        public long m_lngGetOperationArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Operation[] p_objDataArr)
        {
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            if (p_strOpenDate == null || p_strOpenDate == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Deleted counterpart of m_lngGetOperationArr, with identical guards and the same ref
        /// array handling.
        /// </summary>
        public long m_lngGetDeletedOperationArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Operation[] p_objDataArr)
        {
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            if (p_strOpenDate == null || p_strOpenDate == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetDeletedOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Baby rows are read with the same two-key guard as the other section arrays and come back
        /// through the ref array.
        /// </summary>
        public long m_lngGetBabyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Baby[] p_objDataArr)
        {
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            if (p_strOpenDate == null || p_strOpenDate == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Deleted counterpart of m_lngGetBabyArr; the out array is null whenever a guard returns
        /// -1.
        /// </summary>
        public long m_lngGetDeletedBabyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Baby[] p_objDataArr)
        {
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            if (p_strOpenDate == null || p_strOpenDate == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetDeletedBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Chemotherapy rows form the last read in m_lngGetAllInfo, so this method's code is the
        /// one that method returns on success.
        /// </summary>
        public long m_lngGetChemotherapyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
        {
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            if (p_strOpenDate == null || p_strOpenDate == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Deleted counterpart of m_lngGetChemotherapyArr, with the same guards on both keys.
        /// </summary>
        public long m_lngGetDeletedChemotherapyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
        {
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            if (p_strOpenDate == null || p_strOpenDate == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetDeletedChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Unlike the other section reads, this one has no register ID or open-date guard, so null
        /// or empty keys reach the service.
        /// </summary>
        public long m_lngGetDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {
            p_objDataArr = null;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            catch (System.Exception)
            {
            }
            finally
            {
                m_objServ = null;
            }
            // If the call throws, the empty catch leaves lngRes at 0, so the method returns 0 with
            // a null array. In m_lngGetAllInfo that 0 falls below 1 and ends the whole load with
            // -1.
            return lngRes;
        }

        /// <summary>
        /// Same structure as m_lngGetDiagnosisArr: there are no key guards, and an exception yields
        /// 0 with a null array.
        /// </summary>
        public long m_lngGetDeleteDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {
            p_objDataArr = null;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetDeleteDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            catch (System.Exception)
            {
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// p_strInput goes to the service's m_lngGetAnaesthesiaModeLikeID without any check.
        /// Matches come back through the ref array, and exceptions pass through the finally.
        /// </summary>
        public long m_lngGetAnaesthesiaModeLikeID(string p_strInput, out clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation)
        {
            p_objAnaesthesiaModeInOperation = null;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetAnaesthesiaModeLikeID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strInput, ref p_objAnaesthesiaModeInOperation);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// The row count comes back through p_intRows. It is set to 0 before the guard, so the -1
        /// path for an empty register ID also leaves 0.
        /// </summary>
        public long m_lngGetCreateDateCount(string p_strRegisterID, out int p_intRows)
        {
            p_intRows = 0;
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetCreateDateCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, ref p_intRows);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Only the register ID is guarded. p_strOpenDate may be null or empty and is still passed
        /// on, whereas m_lngGetMainInfo rejects it. Both out strings are null on the -1 path.
        /// </summary>
        public long m_lngGetLastModifyDateAndUser(string m_strRegisterID, string p_strOpenDate, out string p_strLastModifyDate, out string p_strLastModifyUserID)
        {
            p_strLastModifyDate = null;
            p_strLastModifyUserID = null;
            if (m_strRegisterID == null || m_strRegisterID == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetLastModifyDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, m_strRegisterID, p_strOpenDate, ref p_strLastModifyDate, ref p_strLastModifyUserID);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Keyed by register ID alone, with no open date. Both out strings are assigned null first,
        /// so they are null whenever -1 is returned.
        /// </summary>
        public long m_lngGetDeactivedDateAndUser(string m_strRegisterID, out string p_strDeactivedDate, out string p_strDeactivedUserID)
        {
            p_strDeactivedDate = null;
            p_strDeactivedUserID = null;
            if (m_strRegisterID == null || m_strRegisterID == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetDeactivedDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, m_strRegisterID, ref p_strDeactivedDate, ref p_strDeactivedUserID);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// The register ID and the open date must both be non-empty. p_strOperatorID is not checked
        /// and goes to the service as given. The delete goes through the _Modify proxy.
        /// </summary>
        public long m_lngDeleteRecord(string p_strRegisterID, string p_strOpenDate, string p_strOperatorID)
        {
            if (p_strRegisterID == null || p_strRegisterID == "")
                return -1;
            if (p_strOpenDate == null || p_strOpenDate == "")
                return -1;
            Inf_clsInHjalririaMainRecordServ_2012New_Modify m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngDeleteRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, p_strOperatorID);
            }
            finally
            {
                m_objServ = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 新增地区类型
        /// </summary>
        /// <param name="p_strDistrict"></param>
        /// <param name="p_strParentID"></param>
        /// <param name="p_strType"></param>
        public long m_lngAddDistrict(string p_strDistrict, string p_strParentID, string p_strType)
        {
            // The district calls pass the hjalriria ID but not objPrincipal, unlike the record
            // calls above.
            Inf_clsInHjalririaMainRecordServ_2012New_Modify m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngAddDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strParentID, p_strType);
                // A result of -31 is shown as a message saying the place name already exists. The
                // code is still returned, so the caller sees it as well.
                if (lngRes == -31)
                    clsEmrPublicMethod.ShowInformationMessageBox("该地名已存在！");
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改地区名
        /// </summary>
        /// <param name="p_strDistrict"></param>
        /// <param name="p_strID"></param>
        /// <returns></returns>
        public long m_lngModifyDistrict(string p_strDistrict, string p_strID)
        {
            // No message is shown here; whatever code the service returns goes back to the caller
            // unchanged.
            Inf_clsInHjalririaMainRecordServ_2012New_Modify m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngModifyDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strID);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取地区
        /// </summary>
        /// <param name="p_strParentID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDistrict(string p_strParentID, ref DataTable dtResult)
        {
            // dtResult is ref, so the caller's table goes in and the service may fill or replace
            // it. p_strParentID is passed without a check.
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                lngRes = m_objServ.m_lngGetDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strParentID, ref dtResult);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 通过地区名获取地区ID
        /// </summary>
        /// <param name="p_strDistrict"></param>
        /// <param name="p_strParentID"></param>
        /// <param name="p_strDisID"></param>
        /// <returns></returns>
        public long m_lngGetIDByName(string p_strDistrict, string p_strType, string p_strParentID, out string p_strDisID)
        {
            // The out ID starts as an empty string rather than null, so a caller testing for null
            // will not detect a miss and should check the return code instead.
            p_strDisID = "";
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long lngRes = 0;
            try
            {
                // The service method is m_lngGetDisIDByName. Its arguments are district, type and
                // parent ID, in that order, followed by the ref result.
                lngRes = m_objServ.m_lngGetDisIDByName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strType, p_strParentID, ref p_strDisID);
            }
            finally
            {
                m_objServ = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Fills a new collection from six reads in a fixed order: main, content, diagnosis,
        /// operation, baby, chemotherapy. Each out writes directly into a field of the collection.
        /// The first result below 1 sets the out to null and returns -1, so a partly filled
        /// collection never leaves this method. For example, if main returns 1 and content returns
        /// 0, the second check ends the load with -1.
        /// </summary>
        public long m_lngGetAllInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Collection p_objCollection)
        {
            p_objCollection = new clsInHjalririaMainRecord_Collection();
            long lngRes = 0;

            // Main is read first, so its guards reject a null or empty register ID or open date
            // with -1 before any other service is called.
            lngRes = this.m_lngGetMainInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objMain);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }

            lngRes = this.m_lngGetContentInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objContent);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }

            // The diagnosis read swallows exceptions and returns 0, and this check turns that into
            // -1 for the whole load.
            lngRes = this.m_lngGetDiagnosisArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objDiagnosisArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }

            lngRes = this.m_lngGetOperationArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objOperationArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }

            lngRes = this.m_lngGetBabyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objBabyArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }

            lngRes = this.m_lngGetChemotherapyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objChemotherapyArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }

            // On success this returns the chemotherapy read's code, not a combined value.
            return lngRes;
        }

        /// <summary>
        /// Copies patient header fields into the print info, using empty strings and
        /// DateTime.MinValue when p_objPatient is null, and then settles the open date. A
        /// p_dtmOpenDate of MinValue means no date was given and triggers a lookup.
        /// </summary>
        internal void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate, ref clsPrintInfo_InHjalririaMainRecord p_objPrintInfo)
        {
            // Both m_strInPatentID and m_strHISInPatientID take the patient's m_strHISInPatientID,
            // and both in-patient dates below take m_dtmHISInDate.
            p_objPrintInfo.m_strInPatentID = p_objPatient != null ? p_objPatient.m_strHISInPatientID : "";
            p_objPrintInfo.m_strPatientName = p_objPatient != null ? p_objPatient.m_strLASTNAME_VCHR : "";
            p_objPrintInfo.m_strSex = p_objPatient != null ? p_objPatient.m_strSEX_CHR : "";
            p_objPrintInfo.m_strAge = p_objPatient != null ? p_objPatient.m_strAGELONG_CHR : "";
            p_objPrintInfo.m_strBedName = p_objPatient != null ? p_objPatient.m_strCODE_CHR : "";
            p_objPrintInfo.m_strDeptName = p_objPatient != null ? p_objPatient.m_strDeptName : "";
            p_objPrintInfo.m_strAreaName = p_objPatient != null ? p_objPatient.m_strAreaName : "";
            p_objPrintInfo.m_dtmInPatientDate = p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
            p_objPrintInfo.m_strHISInPatientID = p_objPatient != null ? p_objPatient.m_strHISInPatientID : "";
            p_objPrintInfo.m_dtmHISInPatientDate = p_objPatient != null ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
            // MinValue marks a missing open date; any other value is copied unchanged in the else
            // branch.
            if (p_dtmOpenDate == DateTime.MinValue)
            {
                string l_strOpenDate = null;
                // A null patient passes a null register ID, which m_lngGetOpenDateInfo rejects
                // with -1 without calling the service.
                long lngRes = this.m_lngGetOpenDateInfo(p_objPatient != null ? p_objPatient.m_strREGISTERID_CHR : null, out l_strOpenDate);
                // On failure the method returns early. m_dtmOpenDate keeps whatever the print info
                // already held, and m_strTimes is not written because that assignment comes last.
                if (lngRes < 1)
                {
                    return;
                }
                // A success code with a null or empty string stores MinValue, the same value used
                // when the date is unknown.
                if (l_strOpenDate == null || l_strOpenDate == "")
                {
                    p_objPrintInfo.m_dtmOpenDate = DateTime.MinValue;
                }
                else
                {
                    // DateTime.Parse uses the current culture and throws FormatException on text
                    // it cannot read; there is no catch, so that exception reaches the caller.
                    p_objPrintInfo.m_dtmOpenDate = DateTime.Parse(l_strOpenDate);
                }
            }
            else
            {
                p_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            }

            // The in-patient count is written as its decimal text, and a null patient gives an
            // empty string.
            p_objPrintInfo.m_strTimes = p_objPatient != null ? p_objPatient.m_intINPATIENTCOUNT_INT.ToString() : string.Empty;
        }

        /// <summary>
        /// 获取转科记录中进入科室信息（获取列科室信息）
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objDeptInstance"></param>
        /// <returns></returns>
        public long m_lngGetInHjalririaMainTransDeptInstance(string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance)
        {
            // There is no try, finally or key guard. The out argument is filled directly by the
            // service, and any exception goes to the caller.
            long lngRes = 0;
            Inf_clsInHjalririaMainRecordServ_2012New objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            lngRes = objServ.m_lngGetInHjalririaMainTransDeptInstance(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objDeptInstance);
            return lngRes;
        }

        /// <summary>
        /// 获取离院信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="m_OutTime"></param>
        /// <returns></returns>
        public long m_lngGetOutHjalriria(string p_strRegisterID, out string m_OutTime)
        {
            // The out time comes from the service's m_lngGetOutTime. Nothing here checks the
            // register ID or the result code.
            long lngRes = 0;
            Inf_clsInHjalririaMainRecordServ_2012New objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            lngRes = objServ.m_lngGetOutTime(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out m_OutTime);
            return lngRes;
        }

        /// <summary>
        /// 更新基本基本信息表和个人信息表
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objPeopleInfo"></param>
        /// <returns></returns>
        public long m_lngSavePatientInfo(string p_strPatientID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo)
        {

            // p_strPatientID keys the first update and p_strRegisterID the second, and the same
            // p_objPeopleInfo feeds both.
            long lngRes = 0;
            Inf_clsInHjalririaMainRecordServ_2012New_Modify objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            // If this update fails its result is returned and the register detail is not updated.
            // There is no try block, so exceptions from either call reach the caller.
            lngRes = objServ.m_lngUpdateToBsePatient(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPatientID, p_objPeopleInfo);
            if (lngRes < 1)
            {
                return lngRes;
            }

            // When the hjalriria enum is CP a separate register-detail update is used. Every other
            // hjalriria uses the general one.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.CP)
            {
                lngRes = objServ.m_lngUpdateToRegisterDetail_CP(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);
            }
            else
            {
                lngRes = objServ.m_lngUpdateToRegisterDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取ICD诊断编码（首页上传用）
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetICDDiagnosisCode(out DataTable p_dtbResult)
        {
            // The dictionary reads use Inf_clsDictFromBAServ, not the record service, and pass
            // null where the record calls pass objPrincipal.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ m_objServ = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            // The table comes back through ref, starting from the null set above, so on a failure
            // code it may still be null.
            lngRes = m_objServ.m_lngGetICDDiagnosisCode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }


        /// <summary>
        /// 获取麻醉方式
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetAnaesthesiaMode(out DataTable p_dtbResult)
        {
            // Same pattern as m_lngGetICDDiagnosisCode: same service, null in second position, and
            // the table filled through ref.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ m_objServ = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            lngRes = m_objServ.m_lngGetAnaesthesiaMode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 获取操作编码
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOprationCode(out DataTable p_dtbResult)
        {
            // The third dictionary read on Inf_clsDictFromBAServ, built the same way as the two
            // above.
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ m_objServ = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            lngRes = m_objServ.m_lngGetOprationCode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 提交首页记录--账单结束（合作医疗使用）
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <returns></returns>
        public long m_lngCommitToRecord(string p_strRegisterID,DateTime p_dtmOpenDate)
        {
            // There is no try/finally. If the call throws, the line that clears the local is
            // skipped and the exception reaches the caller. The open date travels here as a
            // DateTime, while the record readers take it as a string.
            Inf_clsInHjalririaMainRecordServ_2012New_Modify m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long lngRes = m_objServ.m_lngCommitRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strRegisterID, p_dtmOpenDate);
            m_objServ = null;
            return lngRes;
        }


        /// <summary>
        /// 获取费用明细（合作医疗）
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        public long m_lngGetCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            // Runs in two steps. First a charge recalculation runs in an assembly loaded at run
            // time, then the charge query runs, but only if the first step returned more than 0.
            long lngRes = 0;
            p_objRecordArr = null;
            //同步计算HIS费用
            Assembly l_objAss = System.Reflection.Assembly.LoadFrom(Application.StartupPath + @"\Ipd.Interface.dll");
            // LoadFrom throws if the DLL is not in the startup folder. CreateInstance returns null
            // when the type name is not found, and the dynamic call on the next line then throws
            // at run time.
            dynamic l_objHISInterface = l_objAss.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
            // The call is bound through dynamic, so its name and signature are resolved only when
            // it runs.
            lngRes = l_objHISInterface.m_lngSynchronizeCalcHisCharge(p_strRegisterID, p_strPatientID);

            // A sync result of 0 or less is returned unchanged and p_objRecordArr stays null. Only
            // a positive result reaches the service query.
            if (lngRes > 0)
            {
                Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
                // p_strPatientID is used only in the sync step; the query itself is keyed by the
                // register ID, with null in second position.
                lngRes = m_objServ.m_lngGetCHRCATE(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
            }

            return lngRes;

        }

        /// <summary>
        /// 获取费用明细（该病人，该科室，所有合作医疗分类）--与GetCHRCATE区别
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        public long m_lngGetALLCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            // Skips the recalculation step that m_lngGetCHRCATE runs first and queries charges
            // directly by register ID.
            long lngRes = 0;
            p_objRecordArr = null;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            lngRes = m_objServ.m_lngGetAllCHRCATE(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
            return lngRes;
        }

        /// <summary>
        /// 获取费用查询（该病人，该科室，所有合作医疗特定几类）
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        public long m_lngGetChargeChanKe(string p_strRegisterID, DataTable p_strbbReisterID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            // The DataTable argument is forwarded untouched to the service, next to the register
            // ID.
            long lngRes = 0;
            p_objRecordArr = null;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            lngRes = m_objServ.m_lngGetChargeChanKe(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, p_strbbReisterID, ref p_objRecordArr);
            return lngRes;
        }

        /// <summary>
        /// 获取病案首页费用规则-卫生院
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtbCharegeInfo"></param>
        /// <returns></returns>
        public long m_lngGetMidCharegeInfo(string p_strRegisterID, out DataTable p_dtbCharegeInfo)
        {
            // The result table stays null until the service assigns it through ref.
            long lngRes = 0;
            p_dtbCharegeInfo = null;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            // The argument order differs from the sibling charge queries: null comes before the
            // hjalriria ID here.
            lngRes = m_objServ.m_lngGetMidCharegeInfo(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, ref p_dtbCharegeInfo);
            return lngRes;
        }

        /// <summary>
        /// Returns the table itself rather than a result code. The service's long result is not
        /// read, so callers get only retDT, which stays null unless the service assigns it.
        /// </summary>
        public DataTable m_lngGetRgisterIDByInpatientID(string p_strRegisterid)
        {
            DataTable retDT = null;

            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            m_objServ.m_lngGetRgisterIDByInpatientID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterid, ref retDT);

            return retDT;

        }

        /// <summary>
        /// 获取自费明细专用
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_objRecordContent"></param>
        /// <returns></returns>
        public long m_lngGetSelfPay(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainRecord_Content p_objRecordContent)
        {
            // Fills a content object through a dedicated query keyed by the register ID alone,
            // separate from m_lngGetContentInfo's read by register ID and open date.
            long lngRes = 0;
            p_objRecordContent = null;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            lngRes = m_objServ.m_lngGetSelfPay(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordContent);
            return lngRes;
        }

        /// <summary>
        /// 获取过敏药物信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objAllergicArr"></param>
        /// <returns></returns>
        public long m_lngGetAllergicInfo(string p_strRegisterID, out clsPatientAllergicInfo[] p_objAllergicArr)
        {
            // Uses Inf_clsPublicMiddleTier rather than the record service and returns the call's
            // result directly, with no local and no guard.
            Inf_clsPublicMiddleTier objInterPublic = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            return objInterPublic.m_lngGetAllergicInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objAllergicArr);
        }

        /// <summary>
        /// 获取不统一的高干关系字典表信息
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetRelationPayTypeList(out DataTable p_dtbResult)
        {
            // The table starts as null and is filled through ref. No principal argument is passed.
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            lngRes = m_objServ.m_lngGetRelationPayTypeList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 获取不统一的职业字典表信息
        /// </summary>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        public long m_lngGetOccupationDict(out DataTable p_dtbValue)
        {
            p_dtbValue = null;
            long lngRes = 0;
            // Goes to Inf_clsPublicMiddleTier, like m_lngGetAllergicInfo, and fills the table
            // through ref.
            Inf_clsPublicMiddleTier m_objServ = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            lngRes = m_objServ.m_lngGetOccupationDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtbValue);
            return lngRes;
        }

        /// <summary>
        /// 获取不统一类型的医师字典表
        /// 关系医师
        /// </summary>
        /// <param name="p_dtbDict"></param>
        /// <returns></returns>
        public long m_lngDeptRelationDict(out DataTable p_dtbDict)
        {
            p_dtbDict = null;
            long lngRes = 0;
            // Built like m_lngGetRelationPayTypeList: the hjalriria ID plus a ref table, with no
            // principal.
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            lngRes = m_objServ.m_lngDeptRelationDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtbDict);
            return lngRes;
        }

        /// <summary>
        /// 获取血型信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        public long m_lngGetBloodType(string p_strPatientID, out string p_strType)
        {
            // The blood type text starts as an empty string and is keyed by patient ID, not
            // register ID. Null goes in the second position, as in the charge queries.
            long lngRes = 0;
            p_strType = "";
            Inf_clsInHjalririaMainRecordServ_2012New m_objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            lngRes = m_objServ.m_lngGetBloodType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strPatientID, ref p_strType);
            return lngRes;
        }
    }
}

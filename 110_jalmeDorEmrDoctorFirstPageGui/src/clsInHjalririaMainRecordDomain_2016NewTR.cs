/*
 * Gives the inpatient cover-sheet screen one object through which it reads, saves, deletes and
 * commits record sections, reads district, charge and dictionary data, and fills print headers.
 * Each method that reaches a service creates its own proxy from clsServiceProxyFactory and passes
 * the ID held in clsGlobalValueTool.m_OblGlobalHjalriria; the record methods also pass the
 * inherited objPrincipal. Most methods hand back the service's long code as is, but many readers
 * first reject a null or empty register ID or open date with -1 and never contact the service. The
 * class has no fields of its own, so the global hjalriria object and the inherited principal are
 * the only state its calls share. m_lngGetAllInfo chains six section readers into one collection,
 * m_mthSetPrintInfo falls back to m_lngGetOpenDateInfo when no open date is given, and
 * m_lngGetCHRCATE runs a charge synchronization in an assembly loaded at run time before it reads
 * charges.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Emr.ValueObject;
    using jalmeDor.Emr.IWcf;
    using System;
    using System.Data;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Windows.Forms;

    /// <summary>
    /// Client-side controller for the inpatient record cover sheet. Each method creates a fresh
    /// service proxy, passes the global hjalriria ID, and returns the service's long result code.
    /// The documented dictionary methods treat above 0 as success and below 0 as failure.
    /// </summary>
    public class clsInHjalririaMainRecordDomain_2016NewTR : clsDomainController_Base
    {
        /// <summary>
        /// Reads the first print date for a register ID. Unlike most readers here it does not check
        /// the register ID, and its out parameter goes straight to the service, so the service
        /// alone assigns the value. The try has only a finally, so any exception from the proxy
        /// reaches the caller.
        /// </summary>
        public long m_strGetFirstPrintDate(string m_strRegisterID, out string p_strFirstPrintDate)
        {
            long num;
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            try
            {
                num = newv.m_lngGetFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, m_strRegisterID, out p_strFirstPrintDate);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Asks the modify service to record the first print date for the register ID and returns
        /// its code. The register ID is not checked, and with no catch a proxy exception propagates
        /// to the caller.
        /// </summary>
        public long m_lngUpdateFirstPrintDate(string p_strRegisterID)
        {
            Inf_clsInHjalririaMainRecordServ_2012New_Modify newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long num = 0L;
            try
            {
                num = newv.m_lngUpdateFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Saves a whole cover-sheet collection through the modify service. p_blnIsAddNew picks
        /// m_lngAddNew for a record being created and m_lngModify for one that already exists, so
        /// passing the wrong flag sends the collection down the other path.
        /// </summary>
        public long m_lngDoSave(clsInHjalririaMainRecord_Collection p_objCollection, bool p_blnIsAddNew)
        {
            Inf_clsInHjalririaMainRecordServ_2012New_Modify newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long num = 0L;
            try
            {
                if (p_blnIsAddNew)
                {
                    num = newv.m_lngAddNew(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_objCollection);
                }
                else
                {
                    num = newv.m_lngModify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_objCollection);
                }
            }
            catch (Exception exception)
            {
                // Exceptions here are shown to the user in a message box rather than thrown. num
                // keeps its starting value of 0, so a caller that treats only values above 0 as
                // success sees a failed save as a 0 return.
                clsEmrPublicMethod.ShowInformationMessageBox(exception.Message);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Looks up the open date stored for a register ID.
        /// </summary>
        public long m_lngGetOpenDateInfo(string p_strRegisterID, out string p_strOpenDate)
        {
            // An out parameter has to be assigned before it can be passed by ref below and before
            // the early return. A null or empty register ID therefore returns -1 with the date
            // still null, and no proxy is created.
            p_strOpenDate = null;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetOpenDateInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, ref p_strOpenDate);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// The ten section readers from here through m_lngGetDeletedChemotherapyArr share one
        /// pattern: the out value is set to null, a null or empty register ID or open date returns
        /// -1 before any proxy is made, and otherwise the service fills the value by ref and its
        /// code is returned. For example, m_lngGetMainInfo("", "x", out m) returns -1 with m null.
        /// </summary>
        public long m_lngGetMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Main p_objMain)
        {
            p_objMain = null;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            if ((p_strOpenDate == null) || (p_strOpenDate == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Reads the deleted copy of the main section, with the same input checks as
        /// m_lngGetMainInfo but through the service's m_lngGetDeletedMainInfo.
        /// </summary>
        public long m_lngGetDeletedMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Main p_objMain)
        {
            p_objMain = null;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            if ((p_strOpenDate == null) || (p_strOpenDate == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetDeletedMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Content reader used by m_lngGetAllInfo. Besides the two IDs it sends the hjalriria enum
        /// name described at the call.
        /// </summary>
        public long m_lngGetContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
        {
            p_objContent = null;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            if ((p_strOpenDate == null) || (p_strOpenDate == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                // The hjalriria enum's member name is sent as an extra argument. Renaming an
                // enmHjalriria member changes the text the service receives.
                num = newv.m_lngGetContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria.ToString());
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Deleted-content reader. Unlike m_lngGetContentInfo, it does not send the hjalriria enum
        /// name.
        /// </summary>
        public long m_lngGetDeletedContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
        {
            p_objContent = null;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            if ((p_strOpenDate == null) || (p_strOpenDate == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetDeletedContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Reads the operation rows as an array through the service's m_lngGetOperationInfo. The
        /// array stays null if the service does not assign it.
        /// </summary>
        public long m_lngGetOperationArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Operation[] p_objDataArr)
        {
            p_objDataArr = null;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            if ((p_strOpenDate == null) || (p_strOpenDate == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Deleted counterpart of m_lngGetOperationArr, calling m_lngGetDeletedOperationInfo with
        /// the same checks.
        /// </summary>
        public long m_lngGetDeletedOperationArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Operation[] p_objDataArr)
        {
            p_objDataArr = null;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            if ((p_strOpenDate == null) || (p_strOpenDate == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetDeletedOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Reads the baby rows for the record, which m_lngGetAllInfo loads fifth.
        /// </summary>
        public long m_lngGetBabyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Baby[] p_objDataArr)
        {
            p_objDataArr = null;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            if ((p_strOpenDate == null) || (p_strOpenDate == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Deleted counterpart of m_lngGetBabyArr, with the same -1 rule for empty IDs.
        /// </summary>
        public long m_lngGetDeletedBabyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Baby[] p_objDataArr)
        {
            p_objDataArr = null;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            if ((p_strOpenDate == null) || (p_strOpenDate == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetDeletedBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Reads the chemotherapy rows. This is the last reader m_lngGetAllInfo calls, and its code
        /// becomes that method's result on success.
        /// </summary>
        public long m_lngGetChemotherapyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
        {
            p_objDataArr = null;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            if ((p_strOpenDate == null) || (p_strOpenDate == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Deleted counterpart of m_lngGetChemotherapyArr, calling m_lngGetDeletedChemotherapyInfo.
        /// </summary>
        public long m_lngGetDeletedChemotherapyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
        {
            p_objDataArr = null;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            if ((p_strOpenDate == null) || (p_strOpenDate == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetDeletedChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Unlike the other section readers, the diagnosis readers do not check the register ID or
        /// open date, so null or empty values are sent to the service as given.
        /// </summary>
        public long m_lngGetDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {
            p_objDataArr = null;
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            catch (Exception exception)
            {
                // Any exception from the call is caught and goes no further; this line only reads
                // the message. num stays 0 and p_objDataArr stays null, so m_lngGetAllInfo treats
                // the failure like any other result below 1.
                exception.Message.ToString();
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Deleted counterpart of m_lngGetDiagnosisArr, calling the service's
        /// m_lngGetDeleteDiagnosisInfo. It also skips input checks and catches exceptions,
        /// returning 0.
        /// </summary>
        public long m_lngGetDeleteDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {
            p_objDataArr = null;
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetDeleteDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            catch (Exception exception)
            {
                exception.Message.ToString();
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Looks up anaesthesia modes that match p_strInput, which is sent unchecked. The result
        /// array stays null until the service assigns it, and a proxy exception propagates.
        /// </summary>
        public long m_lngGetAnaesthesiaModeLikeID(string p_strInput, out clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation)
        {
            p_objAnaesthesiaModeInOperation = null;
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetAnaesthesiaModeLikeID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strInput, ref p_objAnaesthesiaModeInOperation);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Asks the service how many rows exist for a register ID.
        /// </summary>
        public long m_lngGetCreateDateCount(string p_strRegisterID, out int p_intRows)
        {
            // The count starts at 0, so a rejected register ID returns -1 together with a count of
            // 0 rather than an unassigned value.
            p_intRows = 0;
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetCreateDateCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, ref p_intRows);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Only the register ID is checked here. p_strOpenDate goes to the service even when it is
        /// null or empty, and both outs stay null on the early return.
        /// </summary>
        public long m_lngGetLastModifyDateAndUser(string m_strRegisterID, string p_strOpenDate, out string p_strLastModifyDate, out string p_strLastModifyUserID)
        {
            p_strLastModifyDate = null;
            p_strLastModifyUserID = null;
            if ((m_strRegisterID == null) || (m_strRegisterID == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetLastModifyDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, m_strRegisterID, p_strOpenDate, ref p_strLastModifyDate, ref p_strLastModifyUserID);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Reads who deactivated the record and when, keyed by register ID alone. The two outs are
        /// null when the register ID is rejected.
        /// </summary>
        public long m_lngGetDeactivedDateAndUser(string m_strRegisterID, out string p_strDeactivedDate, out string p_strDeactivedUserID)
        {
            p_strDeactivedDate = null;
            p_strDeactivedUserID = null;
            if ((m_strRegisterID == null) || (m_strRegisterID == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetDeactivedDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, m_strRegisterID, ref p_strDeactivedDate, ref p_strDeactivedUserID);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Deletes one record through the modify service. The register ID and open date must both
        /// be non-empty, or -1 is returned without contacting the service; p_strOperatorID is
        /// passed as given.
        /// </summary>
        public long m_lngDeleteRecord(string p_strRegisterID, string p_strOpenDate, string p_strOperatorID)
        {
            if ((p_strRegisterID == null) || (p_strRegisterID == ""))
            {
                return -1L;
            }
            if ((p_strOpenDate == null) || (p_strOpenDate == ""))
            {
                return -1L;
            }
            Inf_clsInHjalririaMainRecordServ_2012New_Modify newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long num = 0L;
            try
            {
                num = newv.m_lngDeleteRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, base.objPrincipal, p_strRegisterID, p_strOpenDate, p_strOperatorID);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// These district methods send the hjalriria ID without the principal that the record
        /// methods pass.
        /// </summary>
        public long m_lngAddDistrict(string p_strDistrict, string p_strParentID, string p_strType)
        {
            // Adds a place name under p_strParentID with the given type through the modify
            // service.
            Inf_clsInHjalririaMainRecordServ_2012New_Modify newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long num = 0L;
            try
            {
                num = newv.m_lngAddDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strParentID, p_strType);
                // -31 is the code this method treats as a duplicate name. It shows a message
                // saying the name already exists and still returns -31, so the caller can also
                // react to it.
                if (num == -31L)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该地名已存在！");
                }
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        public long m_lngModifyDistrict(string p_strDistrict, string p_strID)
        {
            // Renames the district with ID p_strID. Unlike m_lngAddDistrict it shows no message,
            // so a -31 or any other code reaches the caller silently.
            Inf_clsInHjalririaMainRecordServ_2012New_Modify newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long num = 0L;
            try
            {
                num = newv.m_lngModifyDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strID);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        public long m_lngGetDistrict(string p_strParentID, ref DataTable dtResult)
        {
            // dtResult is passed by ref, so after the call the caller's variable holds whatever
            // table the service wrote to it.
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strParentID, ref dtResult);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        public long m_lngGetIDByName(string p_strDistrict, string p_strType, string p_strParentID, out string p_strDisID)
        {
            // The ID starts as an empty string instead of null, so a caller that ignores the
            // return code reads "" if the service leaves the value unchanged.
            p_strDisID = "";
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            long num = 0L;
            try
            {
                num = newv.m_lngGetDisIDByName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strType, p_strParentID, ref p_strDisID);
            }
            finally
            {
                newv = null;
            }
            return num;
        }

        /// <summary>
        /// Loads a full cover sheet by calling six readers in a fixed order: main, content,
        /// diagnosis, operation, baby, chemotherapy.
        /// </summary>
        public long m_lngGetAllInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Collection p_objCollection)
        {
            p_objCollection = new clsInHjalririaMainRecord_Collection();
            long num = 0L;
            // Each reader writes straight into a field of the new collection through out, so the
            // collection is filled without temporary copies.
            num = this.m_lngGetMainInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objMain);
            // Any result below 1, meaning 0 or a negative code such as the -1 for empty IDs,
            // discards the partly filled collection and returns -1. For example, if main returns 1
            // and content returns 0, the collection becomes null, -1 is returned, and diagnosis
            // and the later readers are never called.
            if (num < 1L)
            {
                p_objCollection = null;
                return -1L;
            }
            num = this.m_lngGetContentInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objContent);
            if (num < 1L)
            {
                p_objCollection = null;
                return -1L;
            }
            num = this.m_lngGetDiagnosisArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objDiagnosisArr);
            if (num < 1L)
            {
                p_objCollection = null;
                return -1L;
            }
            num = this.m_lngGetOperationArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objOperationArr);
            if (num < 1L)
            {
                p_objCollection = null;
                return -1L;
            }
            num = this.m_lngGetBabyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objBabyArr);
            if (num < 1L)
            {
                p_objCollection = null;
                return -1L;
            }
            num = this.m_lngGetChemotherapyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objChemotherapyArr);
            if (num < 1L)
            {
                p_objCollection = null;
                return -1L;
            }
            // On success the value returned is the chemotherapy reader's code, not a combination
            // of the six codes.
            return num;
        }

        internal void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate, ref clsPrintInfo_InHjalririaMainRecord p_objPrintInfo)
        {
            // Each patient field falls back to "" or DateTime.MinValue when p_objPatient is null,
            // so every one of these fields is overwritten on every call.
            p_objPrintInfo.m_strInPatentID = (p_objPatient != null) ? p_objPatient.m_strHISInPatientID : "";
            p_objPrintInfo.m_strPatientName = (p_objPatient != null) ? p_objPatient.m_strLASTNAME_VCHR : "";
            p_objPrintInfo.m_strSex = (p_objPatient != null) ? p_objPatient.m_strSEX_CHR : "";
            p_objPrintInfo.m_strAge = (p_objPatient != null) ? p_objPatient.m_strAGELONG_CHR : "";
            p_objPrintInfo.m_strBedName = (p_objPatient != null) ? p_objPatient.m_strCODE_CHR : "";
            p_objPrintInfo.m_strDeptName = (p_objPatient != null) ? p_objPatient.m_strDeptName : "";
            p_objPrintInfo.m_strAreaName = (p_objPatient != null) ? p_objPatient.m_strAreaName : "";
            p_objPrintInfo.m_dtmInPatientDate = (p_objPatient != null) ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
            p_objPrintInfo.m_strHISInPatientID = (p_objPatient != null) ? p_objPatient.m_strHISInPatientID : "";
            p_objPrintInfo.m_dtmHISInPatientDate = (p_objPatient != null) ? p_objPatient.m_dtmHISInDate : DateTime.MinValue;
            // DateTime.MinValue means no open date was given, and only then is the stored open
            // date looked up.
            if (p_dtmOpenDate == DateTime.MinValue)
            {
                string str;
                // Returns early when there is no patient or the lookup returns below 1. In that
                // case m_dtmOpenDate and m_strTimes keep whatever values p_objPrintInfo already
                // had.
                if ((p_objPatient == null) || (this.m_lngGetOpenDateInfo(p_objPatient.m_strREGISTERID_CHR, out str) < 1L))
                {
                    return;
                }
                // An empty looked-up date is stored as DateTime.MinValue. Otherwise DateTime.Parse
                // reads the text with the current culture and throws FormatException if it is not
                // a date.
                if ((str == null) || (str == ""))
                {
                    p_objPrintInfo.m_dtmOpenDate = DateTime.MinValue;
                }
                else
                {
                    p_objPrintInfo.m_dtmOpenDate = DateTime.Parse(str);
                }
            }
            else
            {
                p_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            }
            // The admission count is copied as text, so a count of 3 becomes "3". When an open
            // date was passed in but the patient is null, this branch sets an empty string.
            if (p_objPatient != null)
            {
                p_objPrintInfo.m_strTimes = p_objPatient.m_intINPATIENTCOUNT_INT.ToString();
            }
            else
            {
                p_objPrintInfo.m_strTimes = string.Empty;
            }
        }

        public long m_lngGetInHjalririaMainTransDeptInstance(string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance)
        {
            // Sends no principal and does no input checks or exception handling; the out value is
            // assigned directly by the service call.
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            return newv.m_lngGetInHjalririaMainTransDeptInstance(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objDeptInstance);
        }

        public long m_lngGetOutHjalriria(string p_strRegisterID, out string m_OutTime)
        {
            // Reads the discharge time through the service's m_lngGetOutTime, with the same direct
            // pass-through of the out value and no principal.
            Inf_clsInHjalririaMainRecordServ_2012New newv = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            return newv.m_lngGetOutTime(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out m_OutTime);
        }

        //患者基本信息
        public long m_lngSavePatientInfo(string p_strPatientID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo)//修改 病历基本信息
        {
            // Neither update is inside a try, so an exception from either call reaches the caller.
            // If the base update succeeds and the register-detail update then fails, the base
            // update is not undone here.
            long num = 0;
            Inf_clsInHjalririaMainRecordServ_2012New_Modify proxyser = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            // The base patient record is updated first. If it fails its result is returned at once;
            // otherwise the register-detail update's result is returned.
            num = proxyser.m_lngUpdateToBsePatient(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPatientID, p_objPeopleInfo);
            if (num < 1L)
            {
                return num;
            }
            // Hjalririas set to enmHjalriria.HC write the register detail through the _CP variant;
            // every other hjalriria uses the plain call.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HC)
            {
                num = proxyser.m_lngUpdateToRegisterDetail_CP(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);
            }
            else
            {
                num = proxyser.m_lngUpdateToRegisterDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);
            }

            return num;
        }

        //获取icd诊断码
        public long m_lngGetICDDiagnosisCode(out DataTable p_dtbResult)
        {
            long num = 0;
            p_dtbResult = null;
            // The three dictionary readers use Inf_clsDictFromBAServ and pass null as the second
            // argument. The table starts null and holds only what the service returns.
            Inf_clsDictFromBAServ proxyser = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            num = proxyser.m_lngGetICDDiagnosisCode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return num;
        }

        //麻醉方式码
        public long m_lngGetAnaesthesiaMode(out DataTable p_dtbResult)
        {
            long num = 0;
            p_dtbResult = null;
            // Reads the anaesthesia mode dictionary in the same way as the ICD reader above.
            Inf_clsDictFromBAServ proxyser = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            num = proxyser.m_lngGetAnaesthesiaMode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return num;
        }

        //手术编码
        public long m_lngGetOprationCode(out DataTable p_dtbResult)
        {
            long num = 0;
            p_dtbResult = null;
            // Reads the operation code dictionary in the same way as the other two dictionary
            // readers.
            Inf_clsDictFromBAServ proxyser = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            num = proxyser.m_lngGetOprationCode(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return num;
        }

        public long m_lngCommitToRecord(string p_strRegisterID, DateTime p_dtmOpenDate)
        {
            // Commits the record for the register ID and open date. The DateTime is passed as is,
            // and there is no check or catch around the call.
            Inf_clsInHjalririaMainRecordServ_2012New_Modify proxyser = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New_Modify>();
            long num = proxyser.m_lngCommitRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_dtmOpenDate);
            proxyser = null;
            return num;
        }

        public long m_lngGetCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            // Refreshes charges through a separate synchronization before reading them.
            long num = 0L;
            p_objRecordArr = null;
            // The assembly is loaded from the application's startup folder each time this runs,
            // and Assembly.LoadFrom throws if the file cannot be found there.
            string path = Application.StartupPath + @"\Ipd.Interface.dll";
            Assembly assembly = Assembly.LoadFrom(path);
            // The type is created by its full name and the method is bound at run time through
            // dynamic. A renamed type or method therefore fails only when this line runs, and a
            // null from CreateInstance makes the dynamic call throw a RuntimeBinderException.
            object obj1 = assembly.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
            num = ((dynamic)obj1).m_lngSynchronizeCalcHisCharge(p_strRegisterID, p_strPatientID);

            // Charges are read only when the synchronization returns above 0. Otherwise its code
            // is returned and the array stays null. p_strPatientID is used only by the
            // synchronization.
            if (num > 0)
            {
                Inf_clsInHjalririaMainRecordServ_2012New proxyser = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
                num = proxyser.m_lngGetCHRCATE(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
            }
            return num;
        }

        public long m_lngGetALLCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            // Reads all charge categories without the synchronization step that m_lngGetCHRCATE
            // runs first. p_strPatientID is not used.
            long num = 0;
            p_objRecordArr = null;

            Inf_clsInHjalririaMainRecordServ_2012New proxyser = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            num = proxyser.m_lngGetAllCHRCATE(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);

            return num;
        }

        //获取费用分单
        public long m_lngGetChargeChanKe(string p_strRegisterID, DataTable p_strbbReisterID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            long num = 0;
            // Reads the split charge list for the register ID, sending the DataTable passed as
            // p_strbbReisterID. The array stays null until the service fills it.
            p_objRecordArr = null;
            Inf_clsInHjalririaMainRecordServ_2012New proxyser = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            num = proxyser.m_lngGetChargeChanKe(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, p_strbbReisterID, ref p_objRecordArr);
            return num;
        }

        //得到项目费用信息
        public long m_lngGetMidCharegeInfo(string p_strRegisterID, out DataTable p_dtbCharegeInfo)
        {
            long num = 0;
            // The table starts null and comes back from the service by ref.
            p_dtbCharegeInfo = null;
            Inf_clsInHjalririaMainRecordServ_2012New proxyser = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            // Here null comes before the hjalriria ID, unlike the neighbouring calls. The order has
            // to match this service method's signature.
            num = proxyser.m_lngGetMidCharegeInfo(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, ref p_dtbCharegeInfo);
            return num;
        }

        //通过住院好获取记录号
        public DataTable m_lngGetRgisterIDByInpatientID(string p_strRegisterid)
        {
            // Returns the DataTable itself rather than a code, and the service's return code is
            // not kept. The caller therefore gets null whenever the service does not assign dt.
            DataTable dt = null;
            Inf_clsInHjalririaMainRecordServ_2012New proxyser = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            proxyser.m_lngGetRgisterIDByInpatientID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterid, ref dt);
            return dt;
        }

        //获取病人自付信息
        public long m_lngGetSelfPay(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainRecord_Content p_objRecordContent)
        {
            long num = 0;
            // Self-pay figures come back in a content object. It stays null until the service
            // fills it, and null is sent as the second argument.
            p_objRecordContent = null;
            Inf_clsInHjalririaMainRecordServ_2012New proxyser = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            num = proxyser.m_lngGetSelfPay(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordContent);
            return num;

        }

        //获取病人过敏史
        public long m_lngGetAllergicInfo(string p_strRegisterID, out clsPatientAllergicInfo[] p_objAllergicArr)
        {
            // Allergy records come from Inf_clsPublicMiddleTier rather than the record service,
            // and the out array is assigned by that call.
            Inf_clsPublicMiddleTier proxyser = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            return proxyser.m_lngGetAllergicInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objAllergicArr);
        }

        /// <summary>
        /// 取得付费类型关系列表
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetRelationPayTypeList(out DataTable p_dtbResult)
        {
            // The pay type relation table starts null and is filled by the service through ref.
            p_dtbResult = null;
            long num = 0;
            Inf_clsInHjalririaMainRecordServ_2012New proxyser = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            num = proxyser.m_lngGetRelationPayTypeList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtbResult);
            return num;

        }
        /// <summary>
        /// 取得职业字典
        /// </summary>
        /// <param name="p_dtbValue">返回职业列表</param>
        /// <returns>大于０成功，小于０失败</returns>
        public long m_lngGetOccupationDict(out DataTable p_dtbValue)
        {
            // The occupation list comes from Inf_clsPublicMiddleTier, like the allergy data.
            p_dtbValue = null;
            long num = 0;
            Inf_clsPublicMiddleTier proxyser = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            num = proxyser.m_lngGetOccupationDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtbValue);
            return num;
        }
        /// <summary>
        /// 取得科室关系字典
        /// </summary>
        /// <param name="p_dtbDict"></param>
        /// <returns></returns>
        public long m_lngDeptRelationDict(out DataTable p_dtbDict)
        {
            // The department relation dictionary is read from the record service into a table that
            // starts null.
            p_dtbDict = null;
            long num = 0;
            Inf_clsInHjalririaMainRecordServ_2012New proxyser = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            num = proxyser.m_lngDeptRelationDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtbDict);
            return num;

        }

        //获得血型
        public long m_lngGetBloodType(string p_strPatientID, out string p_strType)
        {
            long num = 0;
            // The blood type starts as an empty string, so it reads "" if the service does not set
            // it.
            p_strType = "";
            Inf_clsInHjalririaMainRecordServ_2012New proxyser = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_2012New>();
            num = proxyser.m_lngGetBloodType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strPatientID, ref p_strType);
            return num;
        }
    }
}

/*
 * Wraps the front-page GUI's calls to remote record, dictionary and charge services. Most methods
 * create a fresh proxy through clsServiceProxyFactory, make one call and return that call's long
 * result. Read methods hand data back through out parameters, and the guarded ones set these to
 * null, zero or empty before any check can return. m_lngGetAllInfo chains the main, content and
 * diagnosis reads into one collection, and m_mthSetPrintInfo may call m_lngGetOpenDateInfo to fill
 * in a missing open date. Two charge reads and two dictionary reads first load a library from the
 * startup folder and call into it through dynamic binding.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.Base.Gui;

using gloHjalriria = jalmeDor.Base.Global.Info.clsGlobalValueTool;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using Base = jalmeDor.Base.ObjectGenerator;

    /// <summary>
    /// Client-side wrapper over the front-page services. Every call passes the global hjalriria ID,
    /// and most record calls also pass objPrincipal. A return of -1 is produced locally when a
    /// required ID is missing; other values come from the service. Callers in this class treat
    /// values below 1 as failure.
    /// </summary>
    public class clsInHjalririaMainRecordDomainZX_yx : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Asks the read service for the first print date of the registration. The ID is not
        /// checked and there is no try block, so an empty ID goes straight to the service and any
        /// exception from the proxy reaches the caller; the out string holds whatever the service
        /// assigns.
        /// </summary>
        public long m_strGetFirstPrintDate(string m_strRegisterID, out string p_strFirstPrintDate)
        {
            Inf_clsInHjalririaMainChinaServ_YX obj;
            long lngRes; lngRes = 0;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            lngRes = obj.m_lngGetFirstPrintDate(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, m_strRegisterID, out p_strFirstPrintDate);
            return lngRes;
        }
        /// <summary>
        /// Sends the register ID to the modify service's m_lngUpdateFirstPrintDate. The finally
        /// only clears the local proxy reference; an exception from the call is not caught and
        /// reaches the caller.
        /// </summary>
        public long m_lngUpdateFirstPrintDate(string p_strRegisterID)
        {
            Inf_clsInHjalririaMainChinaServ_YXModify obj;
            long lngRes; lngRes = 0;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YXModify>();
            try
            {
                lngRes = obj.m_lngUpdateFirstPrintDate(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Sends the whole collection either as a new record (p_blnIsAddNew true, m_lngAddNew) or
        /// as a change to an existing one (m_lngModify). Unlike most methods here, it catches
        /// exceptions: the message is shown in a box and lngRes stays 0, a value below 1.
        /// </summary>
        public long m_lngDoSave(clsInHjalririaMainChina_YXCollection p_objCollection, bool p_blnIsAddNew)
        {
            Inf_clsInHjalririaMainChinaServ_YXModify obj;
            long lngRes; lngRes = 0;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YXModify>();
            try
            {
                if (p_blnIsAddNew)
                {
                    lngRes = obj.m_lngAddNew(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_objCollection);
                }
                else
                {
                    lngRes = obj.m_lngModify(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_objCollection);
                }
            }
            catch (Exception EE)
            {
                clsEmrPublicMethod.ShowInformationMessageBox(EE.Message);
            }
            return lngRes;
        }
        /// <summary>
        /// Reads the open date string for a registration. p_strOpenDate starts as null and is
        /// passed by ref, so it stays null if the service does not set it. Null or empty IDs are
        /// rejected before any proxy is created.
        /// </summary>
        public long m_lngGetOpenDateInfo(string p_strRegisterID, out string p_strOpenDate)
        {
            long lngRes = 0;
            p_strOpenDate = null;
            if (p_strRegisterID == null || p_strRegisterID == "") return -1;
            Inf_clsInHjalririaMainChinaServ_YX obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            try
            {
                lngRes = obj.m_lngGetOpenDateInfo(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, ref p_strOpenDate);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Reads the main record for one register ID and open date pair. This is the same pair that
        /// the content, diagnosis and delete calls take, and both parts must be non-empty here.
        /// m_lngGetAllInfo calls this first and stops if it returns below 1.
        /// </summary>
        public long m_lngGetMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainChina_YX p_objMain)
        {
            long lngRes = 0;
            p_objMain = null;
            if (p_strRegisterID == null || p_strRegisterID == "") return -1;
            if (p_strOpenDate == null || p_strOpenDate == "") return -1;
            Inf_clsInHjalririaMainChinaServ_YX obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            try
            {
                lngRes = obj.m_lngGetMainInfo(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Same guards and call shape as m_lngGetMainInfo, but calls the service's
        /// m_lngGetDeletedMainInfo.
        /// </summary>
        public long m_lngGetDeletedMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainChina_YX p_objMain)
        {
            long lngRes = 0;
            p_objMain = null;
            if (p_strRegisterID == null || p_strRegisterID == "") return -1;
            if (p_strOpenDate == null || p_strOpenDate == "") return -1;
            Inf_clsInHjalririaMainChinaServ_YX obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            try
            {
                lngRes = obj.m_lngGetDeletedMainInfo(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Reads the content part of the record for the register ID and open date. m_lngGetAllInfo
        /// calls this second, writing straight into its collection's m_objContent.
        /// </summary>
        public long m_lngGetContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainChina_YXContent p_objContent)
        {
            long lngRes = 0;
            p_objContent = null;
            if (p_strRegisterID == null || p_strRegisterID == "") return -1;
            if (p_strOpenDate == null || p_strOpenDate == "") return -1;
            Inf_clsInHjalririaMainChinaServ_YX obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            try
            {
                lngRes = obj.m_lngGetContentInfo(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Same guards and call shape as m_lngGetContentInfo, but calls the service's
        /// m_lngGetDeletedContentInfo.
        /// </summary>
        public long m_lngGetDeletedContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainChina_YXContent p_objContent)
        {
            long lngRes = 0;
            p_objContent = null;
            if (p_strRegisterID == null || p_strRegisterID == "") return -1;
            if (p_strOpenDate == null || p_strOpenDate == "") return -1;
            Inf_clsInHjalririaMainChinaServ_YX obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            try
            {
                lngRes = obj.m_lngGetDeletedContentInfo(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Fetches the diagnosis array for the record. Neither key is checked here. An exception
        /// from the service is caught and not shown; lngRes then stays 0 and p_objDataArr stays
        /// null, so m_lngGetAllInfo treats it as a failed step.
        /// </summary>
        public long m_lngGetDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainChina_YXDiagnosis[] p_objDataArr)
        {
            p_objDataArr = null;
            long lngRes = 0;
            Inf_clsInHjalririaMainChinaServ_YX obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            try
            {
                lngRes = obj.m_lngGetDiagnosisInfo(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            catch (Exception EE)
            {
                string s = EE.Message;
            }
            return lngRes;
        }
        /// <summary>
        /// Same shape as m_lngGetDiagnosisArr, with the same silent catch, but calls
        /// m_lngGetDeleteDiagnosisInfo.
        /// </summary>
        public long m_lngGetDeleteDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainChina_YXDiagnosis[] p_objDataArr)
        {
            p_objDataArr = null;
            long lngRes = 0;
            Inf_clsInHjalririaMainChinaServ_YX obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            try
            {
                lngRes = obj.m_lngGetDeleteDiagnosisInfo(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            catch (Exception EE)
            {
                string s = EE.Message;
            }
            return lngRes;
        }

        /// <summary>
        /// Passes p_strInput unchanged to the service's m_lngGetAnaesthesiaModeLikeID and returns
        /// its array by ref. The input is not checked, so empty or null text reaches the service.
        /// </summary>
        public long m_lngGetAnaesthesiaModeLikeID(string p_strInput, out clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation)
        {
            p_objAnaesthesiaModeInOperation = null;

            long lngRes = 0;
            Inf_clsInHjalririaMainChinaServ_YX obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            try
            {
                lngRes = obj.m_lngGetAnaesthesiaModeLikeID(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strInput, ref p_objAnaesthesiaModeInOperation);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Gets a row count for the registration through p_intRows. The count starts at 0, so a
        /// rejected ID, or a service that leaves the ref value untouched, yields 0.
        /// </summary>
        public long m_lngGetCreateDateCount(string p_strRegisterID, out int p_intRows)
        {
            long lngRes = 0;
            p_intRows = 0;
            if (p_strRegisterID == null || p_strRegisterID == "") return -1;

            Inf_clsInHjalririaMainChinaServ_YX obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            try
            {
                lngRes = obj.m_lngGetCreateDateCount(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, ref p_intRows);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Returns the last modify date and user ID for the registration. Only the register ID is
        /// checked; p_strOpenDate is passed on as given, even if it is null or empty.
        /// </summary>
        public long m_lngGetLastModifyDateAndUser(string m_strRegisterID, string p_strOpenDate, out string p_strLastModifyDate, out string p_strLastModifyUserID)
        {
            long lngRes = 0;
            p_strLastModifyDate = null;
            p_strLastModifyUserID = null;
            if (m_strRegisterID == null || m_strRegisterID == "") return -1;
            Inf_clsInHjalririaMainChinaServ_YX obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            try
            {
                lngRes = obj.m_lngGetLastModifyDateAndUser(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, m_strRegisterID, p_strOpenDate, ref p_strLastModifyDate, ref p_strLastModifyUserID);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Reads the deactivation date and user for the registration. Only the register ID is sent,
        /// with no open date, and both outs start as null.
        /// </summary>
        public long m_lngGetDeactivedDateAndUser(string m_strRegisterID, out string p_strDeactivedDate, out string p_strDeactivedUserID)
        {
            long lngRes = 0;
            p_strDeactivedDate = null;
            p_strDeactivedUserID = null;
            if (m_strRegisterID == null || m_strRegisterID == "") return -1;
            Inf_clsInHjalririaMainChinaServ_YX obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
            try
            {
                lngRes = obj.m_lngGetDeactivedDateAndUser(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, m_strRegisterID, ref p_strDeactivedDate, ref p_strDeactivedUserID);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Asks the modify service to delete the record identified by register ID and open date,
        /// sending p_strOperatorID with it. Only the two keys are checked; the operator ID is
        /// passed through as given.
        /// </summary>
        public long m_lngDeleteRecord(string p_strRegisterID, string p_strOpenDate, string p_strOperatorID)
        {
            if (p_strRegisterID == null || p_strRegisterID == "") return -1;
            if (p_strOpenDate == null || p_strOpenDate == "") return -1;
            Inf_clsInHjalririaMainChinaServ_YXModify obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YXModify>();
            long lngRes = 0;
            try
            {
                lngRes = obj.m_lngDeleteRecord(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.objPrincipal, p_strRegisterID, p_strOpenDate, p_strOperatorID);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }


        #region 市县
        /// <summary>
        /// The district calls send only the hjalriria ID and their arguments; no objPrincipal is
        /// passed.
        /// </summary>
        public long m_lngAddDistrict(string p_strDistrict, string p_strParentID, string p_strType)
        {
            Inf_clsInHjalririaMainChinaServ_YXModify obj;
            long lngRes = 0;
            try
            {
                obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YXModify>();
                lngRes = obj.m_lngAddDistrict(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strParentID, p_strType);
                // The service's -31 is reported to the user with a message saying the place name
                // already exists. The -31 is still returned, so the caller sees a value below 1.
                if (lngRes == -31)
                    clsEmrPublicMethod.ShowInformationMessageBox("该地名已存在！");
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Sends the district text with the district ID p_strID to the modify service. Unlike
        /// m_lngAddDistrict, it shows no message for any result code.
        /// </summary>
        public long m_lngModifyDistrict(string p_strDistrict, string p_strID)
        {
            Inf_clsInHjalririaMainChinaServ_YXModify obj;
            long lngRes = 0;
            try
            {
                obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YXModify>();
                lngRes = obj.m_lngModifyDistrict(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strID);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Fills dtResult with the rows the service returns for p_strParentID. Because dtResult is
        /// ref, a table the caller passes in may be replaced or kept, depending on the service.
        /// </summary>
        public long m_lngGetDistrict(string p_strParentID, ref DataTable dtResult)
        {
            Inf_clsInHjalririaMainChinaServ_YX obj;
            long lngRes = 0;
            try
            {
                obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
                lngRes = obj.m_lngGetDistrict(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strParentID, ref dtResult);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Looks up a district ID from its name, type and parent ID. p_strDisID starts as an empty
        /// string and keeps that value if the service does not set it.
        /// </summary>
        public long m_lngGetIDByName(string p_strDistrict, string p_strType, string p_strParentID, out string p_strDisID)
        {
            p_strDisID = "";
            Inf_clsInHjalririaMainChinaServ_YX obj;
            long lngRes = 0;
            try
            {
                obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
                lngRes = obj.m_lngGetDisIDByName(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strType, p_strParentID, ref p_strDisID);
            }
            finally
            {
                obj = null;
            }
            return lngRes;
        }
        #endregion
        /// <summary>
        /// Builds the full record in three ordered steps: main, content, then diagnoses. Each step
        /// writes straight into a field of the new collection. The first step that returns below 1
        /// sets p_objCollection to null and returns -1, whatever code the service gave, and later
        /// steps do not run. Example: main returns 1 and content returns 0; the collection becomes
        /// null, -1 is returned and no diagnosis call is made. On success, the diagnosis call's
        /// result is returned.
        /// </summary>
        public long m_lngGetAllInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainChina_YXCollection p_objCollection)
        {
            p_objCollection = new clsInHjalririaMainChina_YXCollection();
            long lngRes = 0;
            // An empty register ID or open date makes m_lngGetMainInfo return -1, which also ends
            // this method at the first check.
            lngRes = m_lngGetMainInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objMain);
            if (lngRes < 1) { p_objCollection = null; return -1; }

            lngRes = m_lngGetContentInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objContent);
            if (lngRes < 1) { p_objCollection = null; return -1; }

            lngRes = m_lngGetDiagnosisArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objDiagnosisArr);
            if (lngRes < 1) { p_objCollection = null; return -1; }

            return lngRes;
        }

        /// <summary>
        /// Reads a clsInHjalririaMainTransDeptInstance for the registration from
        /// Inf_clsInHjalririaMainRecordServ. It sends no objPrincipal, does no ID check and catches
        /// no exceptions.
        /// </summary>
        public long m_lngGetInHjalririaMainTransDeptInstance(string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance)
        {
            long lngRes = 0;
            Inf_clsInHjalririaMainRecordServ obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();

            lngRes = obj.m_lngGetInHjalririaMainTransDeptInstance(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objDeptInstance);
            return lngRes;
        }
        /// <summary>
        /// Both updates send the same p_objPeopleInfo, keyed first by p_strPatientID and then by
        /// p_strRegisterID, and neither sends objPrincipal.
        /// </summary>
        public long m_lngSavePatientInfo(string p_strPatientID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo)
        {
            long lngRes = 0;
            Inf_clsInHjalririaMainRecordServ_Modify obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_Modify>();
            lngRes = obj.m_lngUpdateToBsePatient(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPatientID, p_objPeopleInfo);
            if (lngRes < 1) return lngRes;
            // Updates the patient base record first and then the registration detail. If the first
            // update fails its result is returned; otherwise the second update's result is returned.
            lngRes = obj.m_lngUpdateToRegisterDetail(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);

            return lngRes;
        }
        /// <summary>
        /// Loads the ICD diagnosis code dictionary into p_dtbResult. The second service argument is
        /// null here and in the two dictionary calls that follow.
        /// </summary>
        public long m_lngGetICDDiagnosisCode(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            lngRes = obj.m_lngGetICDDiagnosisCode(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }
        /// <summary>
        /// Loads the anaesthesia mode dictionary table through the same dictionary service, with
        /// the same null second argument.
        /// </summary>
        public long m_lngGetAnaesthesiaMode(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            lngRes = obj.m_lngGetAnaesthesiaMode(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }
        /// <summary>
        /// Loads the operation code dictionary table through the same dictionary service, with the
        /// same null second argument.
        /// </summary>
        public long m_lngGetOprationCode(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            lngRes = obj.m_lngGetOprationCode(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }

        /// <summary>
        /// Takes the open date as a DateTime, not as the string the read methods use. It sends no
        /// objPrincipal and checks no IDs; the proxy reference is cleared only after the call
        /// returns normally.
        /// </summary>
        public long m_lngCommitToRecord(string p_strRegisterID, DateTime p_dtmOpenDate)
        {
            Inf_clsInHjalririaMainChinaServ_YXModify obj;
            obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YXModify>();
            long lngRes;
            lngRes = obj.m_lngCommitRecord(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_dtmOpenDate);
            obj = null;
            return lngRes;
        }
        /// <summary>
        /// First loads Ipd.Interface.dll from the startup folder and creates clsBIHOrderInterface
        /// by name, then calls m_lngSynchronizeCalcHisCharge through dynamic binding. If the file
        /// cannot be loaded, LoadFrom throws. If the type is not found, CreateInstance returns null
        /// and the dynamic call throws.
        /// </summary>
        public long m_lngGetCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            long lngRes = 0;
            p_objRecordArr = null;

            Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Ipd.Interface.dll");
            dynamic obj1 = assembly.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
            lngRes = obj1.m_lngSynchronizeCalcHisCharge(p_strRegisterID, p_strPatientID);

            // The charge records are read only after the synchronisation returns above 0. A result
            // of 0 or below is returned as is, and p_objRecordArr stays null.
            if (lngRes > 0)
            {
                Inf_clsInHjalririaMainChinaServ_YX obj;
                obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainChinaServ_YX>();
                // Null is passed where the other read calls pass objPrincipal.
                lngRes = obj.m_lngGetCHRCATE(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
            }

            return lngRes;
        }

        /// <summary>
        /// Copies patient fields into the print info, using empty strings and DateTime.MinValue
        /// when p_objPatient is null. The HIS in-patient ID and HIS in-date each fill two print
        /// fields.
        /// </summary>
        internal void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate, ref clsPrintInfo_InHjalririaMainChina_yx p_objPrintInfo)
        {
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
            // A DateTime.MinValue open date means "look it up": the date is fetched for the
            // patient's register ID and parsed. If that lookup returns below 1 (for example, a
            // null patient gives a null ID and so -1), the method returns here, and neither
            // m_dtmOpenDate nor m_strTimes is assigned by this call.
            if (p_dtmOpenDate == DateTime.MinValue)
            {
                string strOpenDate = null;
                long lngRes;
                lngRes = this.m_lngGetOpenDateInfo(p_objPatient != null ? p_objPatient.m_strREGISTERID_CHR : null, out strOpenDate);
                if (lngRes < 1) { return; }
                // An empty or null date string from a successful lookup maps to DateTime.MinValue.
                // Any other text goes through DateTime.Parse, which throws on text it cannot read
                // in the current culture.
                if (strOpenDate == null || strOpenDate == "") p_objPrintInfo.m_dtmOpenDate = DateTime.MinValue;
                else p_objPrintInfo.m_dtmOpenDate = DateTime.Parse(strOpenDate);
            }
            else p_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            // The in-patient count is stored as text; with no patient it is string.Empty.
            p_objPrintInfo.m_strTimes = p_objPatient != null ? p_objPatient.m_intINPATIENTCOUNT_INT.ToString() : string.Empty;
        }
        /// <summary>
        /// Forwards straight to the public middle tier and returns its result. There is no guard or
        /// try, so p_objAllergicArr is assigned only by the service.
        /// </summary>
        public long m_lngGetAllergicInfo(string p_strRegisterID, out clsPatientAllergicInfo[] p_objAllergicArr)
        {
            Inf_clsPublicMiddleTier obj = Base.clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            return obj.m_lngGetAllergicInfo(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objAllergicArr);
        }
        /// <summary>
        /// Loads Rms.Sync.Gui.dll from the startup folder and calls
        /// clsEMR_SynchronousPayTypeDomain.m_lngGetRelationPayTypeList through dynamic binding,
        /// passing the out table along. No service proxy or hjalriria ID is involved in this path.
        /// </summary>
        public long m_lngGetRelationPayTypeList(out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;

            Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Rms.Sync.Gui.dll");
            dynamic bqObj = objAssembly.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousPayTypeDomain");
            lngRes = bqObj.m_lngGetRelationPayTypeList(out p_dtbResult);

            return lngRes;
        }
        /// <summary>
        /// Fills p_dtbValue with the occupation dictionary from the public middle tier. The table
        /// starts as null and is passed by ref.
        /// </summary>
        public long m_lngGetOccupationDict(out DataTable p_dtbValue)
        {
            p_dtbValue = null;
            long lngRes = 0;
            Inf_clsPublicMiddleTier obj = Base.clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();

            lngRes = obj.m_lngGetOccupationDict(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtbValue);
            return lngRes;
        }
        /// <summary>
        /// Returns a synchronisation result of 0 or below unchanged, leaving p_objRecordArr null,
        /// as m_lngGetCHRCATE does.
        /// </summary>
        public long m_lngGetCHRCATEfromIn(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            long lngRes = 0;
            p_objRecordArr = null;

            Assembly assembly = Assembly.LoadFrom(Application.StartupPath + @"\Ipd.Interface.dll");
            dynamic obj1 = assembly.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
            // Same synchronise-then-read order as m_lngGetCHRCATE. Here the categories come from
            // Inf_clsInHjalririaMainRecordServ_YX instead.
            lngRes = obj1.m_lngSynchronizeCalcHisCharge(p_strRegisterID, p_strPatientID);

            if (lngRes > 0)
            {
                Inf_clsInHjalririaMainRecordServ_YX obj;
                obj = Base.clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_YX>();
                // Null is passed where objPrincipal would otherwise go.
                lngRes = obj.m_lngGetCHRCATEfromIn(gloHjalriria.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
            }

            return lngRes;
        }
        /// <summary>
        /// Same dynamic load of Rms.Sync.Gui.dll as m_lngGetRelationPayTypeList, but it creates
        /// clsEMR_SynchronousDeptDomain and calls its m_lngDeptRelationDict. The assembly is loaded
        /// by path on every call.
        /// </summary>
        public long m_lngDeptRelationDict(out DataTable p_dtbDict)
        {
            p_dtbDict = null;
            long lngRes = 0;

            Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Rms.Sync.Gui.dll");
            dynamic bqObj = objAssembly.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousDeptDomain");
            lngRes = bqObj.m_lngDeptRelationDict(out p_dtbDict);

            return lngRes;
        }
    }
}

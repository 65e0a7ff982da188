/*
 * Performs the database writes for admitting a patient. It overwrites the master patient row,
 * inserts a new admission register row (optionally skipping it when an active one already exists
 * for the inpatient ID), inserts a register-detail row of demographics, and links HIS and EMR
 * admission records. It also builds a transfer value object from a register record without
 * touching the database. Each writing method first calls m_lngCheckCallPrivilege and returns -1 on
 * a negative result. It then fills a positional IDataParameter array whose indexes must match the
 * column order of its SQL text, and runs it through a fresh clsHRPTableService. Exceptions inside
 * the try blocks are logged and turned into a -1 return. No state is shared between methods; every
 * call creates and disposes its own service objects.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Remoting;
using jalmeDor;

namespace jalmeDor.Ipd.Patient.Svc
{
    public partial class clsBIHTransferSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Method summary. It overwrites the master patient row identified by patient ID and
        /// hjalriria ID. The privilege check runs before any database work, and a negative result
        /// returns -1. Because exceptions are caught and logged below, [AutoComplete] still sees a
        /// normal return, so callers must rely on the return value.
        /// </summary>
        [AutoComplete]
        public long m_lngModifyPatientInfo(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.Base.ValueObject.clsPatient_VO p_objRecord, string p_strHjalririaID)
        {
            long lngRES = 0;
            lngRES = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngModifyPatientInfo");
            if (lngRES < 0)
                return -1;

            clsHISBeInHjalririaNoTransation_Svc objHISBeInHjalririaNoTransation_Svc = new clsHISBeInHjalririaNoTransation_Svc();
            string sysDate = objHISBeInHjalririaNoTransation_Svc.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            objHISBeInHjalririaNoTransation_Svc.Dispose();

            string strSql = @"update t_bse_patient
   set lastname_vchr               = ?,
       idcard_chr                  = ?,
       married_chr                 = ?,
       birthplace_vchr             = ?,
       homeaddress_vchr            = ?,
       sex_chr                     = ?,
       nationality_vchr            = ?,
       firstname_vchr              = ?,
       birth_dat                   = ?,
       race_vchr                   = ?,
       nativeplace_vchr            = ?,
       occupation_vchr             = ?,
       name_vchr                   = ?,
       homephone_vchr              = ?,
       officephone_vchr            = ?,
       insuranceid_vchr            = ?,
       mobile_chr                  = ?,
       inpatientid_chr             = ?,
       officeaddress_vchr          = ?,
       employer_vchr               = ?,
       officepc_vchr               = ?,
       homepc_chr                  = ?,
       email_vchr                  = ?,
       contactpersonfirstname_vchr = ?,
       contactpersonlastname_vchr  = ?,
       contactpersonaddress_vchr   = ?,
       contactpersonphone_vchr     = ?,
       contactpersonpc_chr         = ?,
       patientrelation_vchr        = ?,
       firstdate_dat               = ?,
       isemployee_int              = ?,
       status_int                  = ?,
       operatorid_chr              = ?,
       modify_dat                  = ?,
       govcard_chr                 = ?,
       bloodtype_chr               = ?,
       ifallergic_int              = ?,
       allergicdesc_vchr           = ?,
       inpatienttempid_vchr        = ?,
       patientsources_vchr         = ?,
       idcarauthororg_chr          = ?,
       govorgcode_chr              = ?,
       unitcode_chr                = ?,
       unitname_chr                = ?
 where patientid_chr = ? and hjalririaid_chr=?";

            try
            {
                // The service object is created inside the try, so a failure while constructing it
                // is logged and reported as -1, like any failure in the binding or execution
                // below.
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;
                // There are 46 placeholders: 44 SET columns plus patientid_chr and hjalririaid_chr.
                objHRPServ.CreateDatabaseParameter(46, ref objParams);

                // Indexes 0 through 43 follow the SET list from top to bottom. For example, index
                // 8 is birth_dat, index 17 is inpatientid_chr and index 29 is firstdate_dat.
                // Indexes 44 and 45 feed the WHERE clause. Inserting or removing a column in the
                // SQL means renumbering every index after it.
                objParams[0].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[1].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[2].Value = p_objRecord.m_strMARRIED_CHR;
                objParams[3].Value = p_objRecord.m_strBIRTHPLACE_VCHR;
                objParams[4].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[5].Value = p_objRecord.m_strSEX_CHR;
                objParams[6].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParams[7].Value = p_objRecord.m_strFIRSTNAME_VCHR;
                // Convert.ToDateTime turns a null string into DateTime.MinValue. An empty or
                // malformed string throws, which skips the update and returns -1.
                objParams[8].Value = Convert.ToDateTime(p_objRecord.m_strBIRTH_DAT);
                objParams[9].Value = p_objRecord.m_strRACE_VCHR;
                objParams[10].Value = p_objRecord.m_strNATIVEPLACE_VCHR;
                objParams[11].Value = p_objRecord.m_strOCCUPATION_VCHR;
                objParams[12].Value = p_objRecord.m_strNAME_VCHR;
                objParams[13].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[14].Value = p_objRecord.m_strOFFICEPHONE_VCHR;
                objParams[15].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[16].Value = p_objRecord.m_strMOBILE_CHR;
                objParams[17].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[18].Value = p_objRecord.m_strOFFICEADDRESS_VCHR;
                objParams[19].Value = p_objRecord.m_strEMPLOYER_VCHR;
                objParams[20].Value = p_objRecord.m_strOFFICEPC_VCHR;
                objParams[21].Value = p_objRecord.m_strHOMEPC_CHR;
                objParams[22].Value = p_objRecord.m_strEMAIL_VCHR;
                objParams[23].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[24].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[25].Value = p_objRecord.m_strCONTACTPERSONADDRESS_VCHR;
                objParams[26].Value = p_objRecord.m_strCONTACTPERSONPHONE_VCHR;
                objParams[27].Value = p_objRecord.m_strCONTACTPERSONPC_CHR;
                objParams[28].Value = p_objRecord.m_strPATIENTRELATION_VCHR;
                // firstdate_dat here, and modify_dat at index 33, use the same Convert.ToDateTime
                // rules as birth_dat. Unlike m_lngAddRegisterDetail, nothing falls back to the
                // current time, so an empty or malformed string aborts the whole update.
                objParams[29].Value = Convert.ToDateTime(p_objRecord.m_strFIRSTDATE_DAT);
                // Integer fields are assigned as they are, with no range check, so whatever value
                // the record holds goes to isemployee_int and status_int.
                objParams[30].Value = p_objRecord.m_intISEMPLOYEE_INT;
                objParams[31].Value = p_objRecord.m_intSTATUS_INT;
                objParams[32].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[33].Value = Convert.ToDateTime(p_objRecord.m_strMODIFY_DAT);
                // The parameter type is clsPatient_VO, but these four fields are read through a
                // cast to clsPatientVO. If the object passed in is not a clsPatientVO, the
                // InvalidCastException is caught below and the method returns -1 without updating.
                objParams[34].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strGOVCARD_CHR;
                objParams[35].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strBLOODTYPE_CHR;
                objParams[36].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_intIFALLERGIC_INT;
                objParams[37].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strALLERGICDESC_VCHR;
                objParams[38].Value = p_objRecord.m_strINPATIENTTEMPID_VCHR;
                objParams[39].Value = p_objRecord.m_strPatientSource;
                objParams[40].Value = p_objRecord.m_strIDCardAuthorOrg;
                objParams[41].Value = p_objRecord.m_strGovOrgCode;
                // unitcode_chr and unitname_chr are always written as empty strings, so any value
                // they held in the row is replaced whatever the record contains.
                objParams[42].Value = "";
                objParams[43].Value = "";
                // The row is located by the patient ID taken from the record together with the
                // hjalriria ID argument. The method does not examine lngRowAffected, so a pair
                // that matches no row is reported only through whatever lngExecuteParameterSQL
                // returns.
                objParams[44].Value = p_objRecord.m_strPATIENTID_CHR;
                objParams[45].Value = p_strHjalririaID;
  
                long lngRowAffected = 0;
                // lngRES now holds the execution result and replaces the privilege-check value
                // that was stored there earlier.
                lngRES = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowAffected, objParams);
                objHRPServ.Dispose();
            }
            catch (Exception objE)
            {
                string strErrMsg = objE.Message;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                // The exception is written to the log with LogError. The message copied into
                // strErrMsg is not passed anywhere else.
                objLogText.LogError(objE);
                lngRES = -1;
            }

            // The caller gets either the code from lngExecuteParameterSQL or -1 for a denied
            // privilege or a caught exception.
            return lngRES;
        }

        /// <summary>
        /// Inserts one new admission row into t_opr_bih_register under a freshly generated register
        /// ID, which is handed back through p_strRecordID. Because [AutoComplete] treats a normal
        /// return as success and the catch below swallows exceptions, a failed insert still returns
        /// normally with -1.
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewRegister(System.Security.Principal.IPrincipal p_objPrincipal, out string p_strRecordID, jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID)
        {
            long lngRES = 0;
            // The out parameter is assigned before the first early return because C# requires
            // every out parameter to be set on every exit path. A caller denied by the privilege
            // check therefore receives an empty string.
            p_strRecordID = "";
            lngRES = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngAddNewRegister");
            if (lngRES < 0)
                return -1;

            clsHISBeInHjalririaNoTransation_Svc objHisBeInHjalririaNoTranSation_Svc = new clsHISBeInHjalririaNoTransation_Svc();
            // The ID generator's negative code is passed through unchanged instead of being mapped
            // to -1. Callers can therefore see the generator's own failure code, and p_strRecordID
            // then holds whatever the generator left in it.
            lngRES = objHisBeInHjalririaNoTranSation_Svc.m_lngGetBIHResterID(p_objPrincipal, out p_strRecordID, p_strHjalririaID);

            if (lngRES < 0)
                return lngRES;

            // This service is created outside the try block, so an exception from its constructor
            // propagates to the caller instead of being logged and turned into -1.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();

            // There are 39 positional placeholders. objParams indexes must follow this column list
            // exactly, and hjalririaid_chr is last.
            string strSql = @"insert into t_opr_bih_register
  (registerid_chr,
   modify_dat,
   patientid_chr,
   isbooking_int,
   inpatientid_chr,
   inpatient_dat,
   deptid_chr,
   areaid_chr,
   bedid_chr,
   type_int,
   diagnose_vchr,
   limitrate_mny,
   inpatientcount_int,
   state_int,
   status_int,
   operatorid_chr,
   pstatus_int,
   casedoctor_chr,
   des_vchr,
   inpatientnotype_int,
   mzdoctor_chr,
   mzdiagnose_vchr,
   diagnoseid_chr,
   icd10diagid_vchr,
   icd10diagtext_vchr,
   clinicsayprepay,
   paytypeid_chr,
   casedoctordept_chr,
   hjalririaizenum,
   district_vchr,
   inhjalririapurpose,
   ybtype_chr,
   aloneentitycode_vchr,
   accidenttype_int,
   overdraftlimit_mny,
   admission_dat,
   icd10id_yibao,
   icd10text_yibao,hjalririaid_chr
)
values
  (?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?,?)";

            // If anything in this block throws, it is logged and the method then returns -1.
            try
            {
                IDataParameter[] objParams = null;
                // The count 39 must equal both the number of ? marks and the number of columns
                // listed above. A mismatch only shows up when the statement runs.
                objHRPServ.CreateDatabaseParameter(39, ref objParams);

                objParams[0].Value = p_strRecordID;
                // DateTime.Parse throws on null as well as on malformed text, which differs from
                // Convert.ToDateTime in the patient methods. So a record with no modify date
                // cannot be inserted here.
                objParams[1].Value = DateTime.Parse(p_objRecord.m_strMODIFY_DAT);
                objParams[2].Value = p_objRecord.m_strPATIENTID_CHR;
                // Index 3 is isbooking_int and index 4 is inpatientid_chr, following the column
                // list. The record's register ID field is not used, because index 0 takes the
                // newly generated p_strRecordID.
                objParams[3].Value = p_objRecord.m_intISBOOKING_INT;
                objParams[4].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[5].Value = DateTime.Parse(p_objRecord.m_strINPATIENT_DAT);
                objParams[6].Value = p_objRecord.m_strDEPTID_CHR;
                objParams[7].Value = p_objRecord.m_strAREAID_CHR;
                objParams[8].Value = p_objRecord.m_strBEDID_CHR;
                objParams[9].Value = p_objRecord.m_intTYPE_INT;
                objParams[10].Value = p_objRecord.m_strDIAGNOSE_VCHR;
                objParams[11].Value = p_objRecord.m_dblLIMITRATE_MNY;
                objParams[12].Value = p_objRecord.m_intINPATIENTCOUNT_INT;
                objParams[13].Value = p_objRecord.m_intSTATE_INT;
                objParams[14].Value = p_objRecord.m_intSTATUS_INT;
                objParams[15].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[16].Value = p_objRecord.m_intPSTATUS_INT;
                objParams[17].Value = p_objRecord.m_strCASEDOCTOR_CHR;
                objParams[18].Value = p_objRecord.DES_VCHR;
                objParams[19].Value = p_objRecord.m_intINPATIENTNOTYPE_INT;
                objParams[20].Value = p_objRecord.m_strMZDOCTOR_CHR;
                objParams[21].Value = p_objRecord.m_strMZDIAGNOSE_VCHR;
                objParams[22].Value = p_objRecord.m_strDIAGNOSEID_CHR;
                objParams[23].Value = p_objRecord.m_strICD10DIAGID_VCHR;
                objParams[24].Value = p_objRecord.m_strICD10DIAGTEXT_VCHR;
                objParams[25].Value = p_objRecord.m_strCLINICSAYPREPAY;
                objParams[26].Value = p_objRecord.m_strPAYTYPEID_CHR;
                objParams[27].Value = p_objRecord.m_strCaseDoctorDept;
                // hjalririaizenum is filled from m_strPatientJYDJH.
                objParams[28].Value = p_objRecord.m_strPatientJYDJH;
   
                objParams[29].Value = p_objRecord.m_strDISTRICT_VCHR;
                objParams[30].Value = p_objRecord.m_strInhosPurpose;
                objParams[31].Value = p_objRecord.m_strYBType;
                objParams[32].Value = p_objRecord.m_strDisesase_vchr;
                // Only this parameter gets an explicit DbType, set before its value, so
                // accidenttype_int is bound as Int32. Every other parameter keeps whatever type
                // the provider derives from its assigned value.
                objParams[33].DbType = DbType.Int32;
                objParams[33].Value = p_objRecord.m_intAccidentType;
                objParams[34].Value = p_objRecord.m_dblOverDraft;
                // admission_dat is parsed from the same m_strINPATIENT_DAT as inpatient_dat at
                // index 5, so both columns always receive the same moment.
                objParams[35].Value = DateTime.Parse(p_objRecord.m_strINPATIENT_DAT);
                objParams[36].Value = p_objRecord.m_strYiBaoICD10;
                objParams[37].Value = p_objRecord.m_strYiBaoICD10Name;
                // The hjalriria ID is the last parameter because hjalririaid_chr is the last
                // column in the insert list.
                objParams[38].Value = p_strHjalririaID;
                long lngRowAffected = 0;

                // On success lngRES becomes the execution result. The register ID already placed
                // in p_strRecordID is returned regardless of that result.
                lngRES = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowAffected, objParams);
                objHRPServ.Dispose();
            }
            catch (Exception objE)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                // This method logs through LogDetailError(objE, true), while the other methods in
                // this class call LogError.
                objLogText.LogDetailError(objE, true);
                lngRES = -1;
            }

            // The result is the execution code, the generator's negative code, or -1 from the
            // privilege check or a caught exception.
            return lngRES;
        }

         /// <summary>
         /// Method summary. It works like m_lngAddNewRegister, but skips the insert when the same
         /// inpatient ID already has a row with status_int = 1 and pstatus_int = 1 in this
         /// hjalriria. This insert also writes relateregisterid_chr and bornnum_int, and it has no
         /// district, insurance-type or entity-code columns.
         /// </summary>
         [AutoComplete]
        public long m_lngAddNewRegisterByInpatientID(System.Security.Principal.IPrincipal p_objPrincipal, out string p_strRecordID, jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID)
        {
            long lngRES = 0;
            p_strRecordID = "";
            // m_objBih starts as null and is filled only by the lookup query inside the try block
            // below.
            DataTable m_objBih = null;
            lngRES = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngAddNewRegisterByInpatientID");
            if (lngRES < 0)
                return -1;

            clsHISBeInHjalririaNoTransation_Svc objHisBeInHjalririaNoTranSation_Svc = new clsHISBeInHjalririaNoTransation_Svc();
            // A register ID is generated before the duplicate check. When the insert is skipped,
            // p_strRecordID still carries that generated ID back to the caller.
            lngRES = objHisBeInHjalririaNoTranSation_Svc.m_lngGetBIHResterID(p_objPrincipal, out p_strRecordID, p_strHjalririaID);
            if (lngRES < 0)
                return lngRES;

            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();

            // The lookup matches rows for the same inpatient ID in the same hjalriria whose
            // status_int and pstatus_int are both 1. Rows with any other status values do not
            // block the insert.
            string strsql = @"select t1.inpatientid_chr
  from t_opr_bih_register t1
 where t1.status_int = 1
   and t1.inpatientid_chr = ?
   and t1.pstatus_int = 1 and t1.hjalririaid_chr=? ";
            try
            {
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, ref objParams);
                
                objParams[0].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[1].Value = p_strHjalririaID;
                // The lookup's return code is not stored, so only the row count of the filled
                // table decides what happens next.
                objHRPServ.lngGetDataTableWithParameters(strsql, ref m_objBih, objParams);
                objHRPServ.Dispose();
                // Setting objHRPServ to null after Dispose keeps the insert below from reaching
                // this instance; the insert creates its own service, objHRPServ1.
                objHRPServ = null;
            }
            catch (Exception e)
            {
                string strErrMsg = e.Message;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                // This catch block logs the exception but leaves lngRES at the value from the ID
                // generator, and execution continues to the row count check.
                objLogText.LogError(e);
            }
            int intCount = m_objBih.Rows.Count;
            // The insert runs only when no matching active row exists. For example, if the
            // inpatient ID already has a row with status 1 and pstatus 1, the block is skipped and
            // the method returns the non-negative code from m_lngGetBIHResterID. No row is written
            // in that case.
            if (intCount == 0)
            {
                string strSql = @"insert into t_opr_bih_register
  (registerid_chr,
   modify_dat,
   patientid_chr,
   isbooking_int,
   inpatientid_chr,
   inpatient_dat,
   deptid_chr,
   areaid_chr,
   bedid_chr,
   type_int,
   diagnose_vchr,
   limitrate_mny,
   inpatientcount_int,
   state_int,
   status_int,
   operatorid_chr,
   pstatus_int,
   casedoctor_chr,
   des_vchr,
   inpatientnotype_int,
   mzdoctor_chr,
   mzdiagnose_vchr,
   diagnoseid_chr,
   icd10diagid_vchr,
   icd10diagtext_vchr,
   clinicsayprepay,
   paytypeid_chr,
   casedoctordept_chr,
   relateregisterid_chr,
   bornnum_int,
   hjalririaizenum,
   inhjalririapurpose,
   accidenttype_int,
   overdraftlimit_mny,
   admission_dat,
 icd10id_yibao,
   icd10text_yibao,hjalririaid_chr
)
values
  (?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?,?
)";

                try
                {
                    IDataParameter[] objParams = null;
                    jalmeDor.Base.HRPService.clsHRPTableService objHRPServ1 = new jalmeDor.Base.HRPService.clsHRPTableService();
                    // Here there are 38 parameters. Compared with m_lngAddNewRegister this insert
                    // adds relateregisterid_chr and bornnum_int and drops three columns, so the
                    // indexes from 28 onward differ between the two methods.
                    objHRPServ1.CreateDatabaseParameter(38, ref objParams);

                    objParams[0].Value = p_strRecordID;
                    objParams[1].Value = DateTime.Parse(p_objRecord.m_strMODIFY_DAT);
                    objParams[2].Value = p_objRecord.m_strPATIENTID_CHR;
                    objParams[3].Value = p_objRecord.m_intISBOOKING_INT;
                    objParams[4].Value = p_objRecord.m_strINPATIENTID_CHR;
                    objParams[5].Value = DateTime.Parse(p_objRecord.m_strINPATIENT_DAT);
                    objParams[6].Value = p_objRecord.m_strDEPTID_CHR;
                    objParams[7].Value = p_objRecord.m_strAREAID_CHR;
                    objParams[8].Value = p_objRecord.m_strBEDID_CHR;
                    objParams[9].Value = p_objRecord.m_intTYPE_INT;
                    objParams[10].Value = p_objRecord.m_strDIAGNOSE_VCHR;
                    objParams[11].Value = p_objRecord.m_dblLIMITRATE_MNY;
                    objParams[12].Value = p_objRecord.m_intINPATIENTCOUNT_INT;
                    objParams[13].Value = p_objRecord.m_intSTATE_INT;
                    objParams[14].Value = p_objRecord.m_intSTATUS_INT;
                    objParams[15].Value = p_objRecord.m_strOPERATORID_CHR;
                    objParams[16].Value = p_objRecord.m_intPSTATUS_INT;
                    objParams[17].Value = p_objRecord.m_strCASEDOCTOR_CHR;
                    objParams[18].Value = p_objRecord.DES_VCHR;
                    objParams[19].Value = p_objRecord.m_intINPATIENTNOTYPE_INT;
                    objParams[20].Value = p_objRecord.m_strMZDOCTOR_CHR;
                    objParams[21].Value = p_objRecord.m_strMZDIAGNOSE_VCHR;
                    objParams[22].Value = p_objRecord.m_strDIAGNOSEID_CHR;
                    objParams[23].Value = p_objRecord.m_strICD10DIAGID_VCHR;
                    objParams[24].Value = p_objRecord.m_strICD10DIAGTEXT_VCHR;
                    objParams[25].Value = p_objRecord.m_strCLINICSAYPREPAY;
                    objParams[26].Value = p_objRecord.m_strPAYTYPEID_CHR;
                    objParams[27].Value = p_objRecord.m_strCaseDoctorDept;
                    // Index 28 is relateregisterid_chr and index 29 is bornnum_int. These two
                    // columns take the positions that hold hjalririaizenum and district_vchr in
                    // m_lngAddNewRegister.
                    objParams[28].Value = p_objRecord.m_strRELATEREGISTERID_CHR;
                    objParams[29].Value = p_objRecord.m_intBORNNUM_INT;
                    // hjalririaizenum therefore moves to index 30, and inhjalririapurpose follows
                    // at 31.
                    objParams[30].Value = p_objRecord.m_strPatientJYDJH;
                    objParams[31].Value = p_objRecord.m_strInhosPurpose;
                    // accidenttype_int is at index 32 here but at 33 in m_lngAddNewRegister. It
                    // gets the same explicit Int32 binding.
                    objParams[32].DbType = DbType.Int32;
                    objParams[32].Value = p_objRecord.m_intAccidentType;
                    objParams[33].Value = p_objRecord.m_dblOverDraft;
                    // As in m_lngAddNewRegister, admission_dat repeats the parsed inpatient date.
                    objParams[34].Value = DateTime.Parse(p_objRecord.m_strINPATIENT_DAT);
                    objParams[35].Value = p_objRecord.m_strYiBaoICD10;
                    objParams[36].Value = p_objRecord.m_strYiBaoICD10Name;
                    objParams[37].Value = p_strHjalririaID; 
                    // On this path the return value is the result code of the insert.
                    long lngRowAffected = 0;
                    // Only when this insert runs does lngRES reflect a database write.
                    lngRES = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngRowAffected, objParams);
                    objHRPServ1.Dispose();
                }
                catch (Exception e)
                {
                    jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                    objLogText.LogError(e);
                    // A failure in the insert block, including a DateTime.Parse exception on the
                    // record's date strings, is logged and yields -1.
                    lngRES = -1;
                }
            }
            // The result is -1 (privilege denied or a failed insert), the generator's code (no
            // insert, or generator failure), or the insert's execution code.
            return lngRES;
        }

        /// <summary>
        /// Inserts one row into t_opr_bih_registerdetail that copies the patient's demographics
        /// along with insurance, residence, staff, stature and weight fields. The hjalriria ID is
        /// written as the last column.
        /// </summary>
        [AutoComplete]
        public long m_lngAddRegisterDetail(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.Base.ValueObject.clsPatient_VO p_objRecord, string p_strHjalririaID)
        {
            long lngRES = 0;
            lngRES = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc", "m_lngAddRegisterDetail");
            if (lngRES < 0)
                return -1;

            // There are 49 positional placeholders, and objParams follows this column order.
            // lianxirendizhi and hjalririaid_chr are the last two.
            string strSql = @"insert into t_opr_bih_registerdetail a
  (a.registerid_chr,
   a.lastname_vchr,
   a.idcard_chr,
   a.married_chr,
   a.birthplace_vchr,
   a.homeaddress_vchr,
   a.sex_chr,
   a.nationality_vchr,
   a.firstname_vchr,
   a.birth_dat,
   a.race_vchr,
   a.nativeplace_vchr,
   a.occupation_vchr,
   a.name_vchr,
   a.homephone_vchr,
   a.officephone_vchr,
   a.insuranceid_vchr,
   a.mobile_chr,
   a.officeaddress_vchr,
   a.employer_vchr,
   a.officepc_vchr,
   a.homepc_chr,
   a.email_vchr,
   a.contactpersonfirstname_vchr,
   a.contactpersonlastname_vchr,
   a.contactpersonaddress_vchr,
   a.contactpersonphone_vchr,
   a.contactpersonpc_chr,
   a.patientrelation_vchr,
   a.firstdate_dat,
   a.isemployee_int,
   a.status_int,
   a.operatorid_chr,
   a.modify_dat,
   a.govcard_chr,
   a.bloodtype_chr,
   a.ifallergic_int,
   a.allergicdesc_vchr,
   a.insuredtotalmoney_mny,
   a.insuredpaytime_int,
   a.insuredpaymoney_mny,
   a.residenceplace_vchr,
   a.empdeliverid_vchr,
   a.stature_int,
   a.avoirdupois_int,
   a.empdelivernurses_vchr,
   a.empdeptid_vchr,lianxirendizhi,hjalririaid_chr)
values
  (?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?,?,?,?)";

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                // The current time is read from the database before any parameter is bound. It
                // serves only as a fallback for firstdate_dat and modify_dat when those strings
                // cannot be parsed.
                DateTime dtCurTime = objHRPServ.m_mthGetDateCurrentTimeByDataBase();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(49, ref objParams);
                // registerid_chr, the first column, receives m_strPATIENTID_CHR from the record,
                // so whatever the caller stored in that field is what links this detail row.
                objParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                objParams[1].Value = p_objRecord.m_strLASTNAME_VCHR;
                objParams[2].Value = p_objRecord.m_strIDCARD_CHR;
                objParams[3].Value = p_objRecord.m_strMARRIED_CHR;
                objParams[4].Value = p_objRecord.m_strBIRTHPLACE_VCHR;
                objParams[5].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[6].Value = p_objRecord.m_strSEX_CHR;
                objParams[7].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParams[8].Value = p_objRecord.m_strFIRSTNAME_VCHR;
                // birth_dat has no fallback. A null string becomes DateTime.MinValue, while an
                // empty or malformed string throws and the method returns -1.
                objParams[9].Value = Convert.ToDateTime(p_objRecord.m_strBIRTH_DAT);
                objParams[10].Value = p_objRecord.m_strRACE_VCHR;
                objParams[11].Value = p_objRecord.m_strNATIVEPLACE_VCHR;
                objParams[12].Value = p_objRecord.m_strOCCUPATION_VCHR;
                objParams[13].Value = p_objRecord.m_strNAME_VCHR;
                objParams[14].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[15].Value = p_objRecord.m_strOFFICEPHONE_VCHR;
                objParams[16].Value = p_objRecord.m_strINSURANCEID_VCHR;
                objParams[17].Value = p_objRecord.m_strMOBILE_CHR;
                objParams[18].Value = p_objRecord.m_strOFFICEADDRESS_VCHR;
                objParams[19].Value = p_objRecord.m_strEMPLOYER_VCHR;
                objParams[20].Value = p_objRecord.m_strOFFICEPC_VCHR;
                objParams[21].Value = p_objRecord.m_strHOMEPC_CHR;
                objParams[22].Value = p_objRecord.m_strEMAIL_VCHR;
                objParams[23].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[24].Value = p_objRecord.m_strCONTACTPERSONFIRSTNAME_VCHR;
                objParams[25].Value = p_objRecord.m_strCONTACTPERSONADDRESS_VCHR;
                objParams[26].Value = p_objRecord.m_strCONTACTPERSONPHONE_VCHR;
                objParams[27].Value = p_objRecord.m_strCONTACTPERSONPC_CHR;
                objParams[28].Value = p_objRecord.m_strPATIENTRELATION_VCHR;
                // For example, an empty m_strFIRSTDATE_DAT makes Convert.ToDateTime throw a
                // FormatException, and the database time is used instead. A null string does not
                // throw; it yields DateTime.MinValue, so the fallback is not applied.
                try
                {
                    objParams[29].Value = Convert.ToDateTime(p_objRecord.m_strFIRSTDATE_DAT);
                }
                catch
                {
                    objParams[29].Value = dtCurTime;
                }
                objParams[30].Value = p_objRecord.m_intISEMPLOYEE_INT;
                objParams[31].Value = p_objRecord.m_intSTATUS_INT;
                objParams[32].Value = p_objRecord.m_strOPERATORID_CHR;
                // The same fallback applies to modify_dat: unparseable text is replaced by the
                // database time read above, and null becomes DateTime.MinValue.
                try
                {
                    objParams[33].Value = Convert.ToDateTime(p_objRecord.m_strMODIFY_DAT);
                }
                catch
                {
                    objParams[33].Value = dtCurTime;
                }
                // These four fields are read through a cast to clsPatientVO. If the record is
                // another clsPatient_VO type, the cast fails and the insert is skipped with -1.
                objParams[34].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strGOVCARD_CHR;
                objParams[35].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strBLOODTYPE_CHR;
                objParams[36].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_intIFALLERGIC_INT;
                objParams[37].Value = ((jalmeDor.Base.ValueObject.clsPatientVO)p_objRecord).m_strALLERGICDESC_VCHR;
                // Indexes 38 to 40 fill insuredtotalmoney_mny, insuredpaytime_int and
                // insuredpaymoney_mny, in that order, from the record's decimal fields.
                objParams[38].Value = p_objRecord.m_decInsuredMoney;
                objParams[39].Value = p_objRecord.m_decInsuredPayTime;
                objParams[40].Value = p_objRecord.m_decInsuredPayMoney;
                objParams[41].Value = p_objRecord.m_strResidencePlace;
                // Index 42, empdeliverid_vchr, takes m_strHowdieID. Later, index 45
                // (empdelivernurses_vchr) takes m_strHowdieNursesID and index 46 (empdeptid_vchr)
                // takes m_strCompanyID.
                objParams[42].Value = p_objRecord.m_strHowdieID;
                // stature_int is bound from a decimal field and avoirdupois_int from an int field;
                // any conversion to the column types is left to the provider.
                objParams[43].Value = p_objRecord.m_decSTATURE_INT;
                objParams[44].Value = p_objRecord.m_intAVOIRDUPOIS_INT;
                objParams[45].Value = p_objRecord.m_strHowdieNursesID;
                objParams[46].Value = p_objRecord.m_strCompanyID;
                // lianxirendizhi is the second-to-last placeholder, ahead of the hjalriria ID.
                objParams[47].Value = p_objRecord.m_strLianxirenDizhiCP;
                objParams[48].Value = p_strHjalririaID;
                long lngRowAffected = 0;

                // The execution result becomes the method's return value unless an exception
                // occurs first.
                lngRES = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowAffected, objParams);
                objHRPServ.Dispose();
            }
            catch (Exception objE)
            {
                string strErrMsg = objE.Message;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(objE);
                // Any failure, whether in the database time lookup, a date conversion, the cast or
                // the insert, is logged and reported as -1.
                lngRES = -1;
            }

            return lngRES;
        }
           /// <summary>
           /// Inserts one row into t_bse_hisemr_relation that links a register ID to admission
           /// identifiers and dates, stamped with the current service time and the operator.
           /// </summary>
           [AutoComplete]
        public long m_lngAddNewHisEmrRrelation(System.Security.Principal.IPrincipal p_objPrincipal,jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID)
        {
            long lngRES = 0;
            lngRES = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsBIHChargeSvc", "m_lngAddNewHisEmrRrelation");
            if (lngRES<0)
                return -1;

            clsHISBeInHjalririaNoTransation_Svc objHISBeInHjalririaNoTransation_Svc = new clsHISBeInHjalririaNoTransation_Svc();
            // The service time is formatted to whole seconds and later parsed back for operat_dat,
            // so any fraction of a second is dropped.
            string sysDate = objHISBeInHjalririaNoTransation_Svc.m_dtGetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            objHISBeInHjalririaNoTransation_Svc.Dispose();

            string strSql = @"insert into t_bse_hisemr_relation
  (registerid_chr,
   emrinpatientid,
   emrinpatientdate,
   hisinpatientid_chr,
   hisinpatientdate,
   operatorid_chr,
   operat_dat,hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?,?)";

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(8, ref objParams);

                // The register ID is read from the record, not generated here, so
                // m_strREGISTERID_CHR must already be set before this call.
                objParams[0].Value = p_objRecord.m_strREGISTERID_CHR;
                // The same inpatient ID fills both emrinpatientid and hisinpatientid_chr.
                // emrinpatientdate comes from the modify date, and hisinpatientdate comes from the
                // inpatient date.
                objParams[1].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[2].Value = Convert.ToDateTime(p_objRecord.m_strMODIFY_DAT);
                objParams[3].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[4].Value = Convert.ToDateTime(p_objRecord.m_strINPATIENT_DAT);
                objParams[5].Value = p_objRecord.m_strOPERATORID_CHR;
                // Parsing the string produced above turns it back into a DateTime for operat_dat.
                objParams[6].Value = Convert.ToDateTime(sysDate);
                objParams[7].Value = p_strHjalririaID;
                long lngRowAffected = 0;

                lngRES = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowAffected, objParams);
                objHRPServ.Dispose();
            }
            catch (Exception e)
            {
                string strErrMsg = e.Message;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(e);
                // Any failure while converting the dates or running the insert is logged and
                // returns -1.
                lngRES = -1;
            }

            return lngRES;
        }


        /// <summary>
        /// Builds a transfer value object in memory from a register record, with no database access
        /// and no privilege check. The type code is set to 5. Every source field and the transfer
        /// ID stay null, and the targets are copied from the register's department, area and bed.
        /// </summary>
        [AutoComplete]
        public void m_mthCreatTransferVO(jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_Register_VO objBIHVO, out jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_Transfer_VO objPatientVO, string p_strHjalririaID)
        {
            objPatientVO = new jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_Transfer_VO();
            objPatientVO.m_intTYPE_INT = 5;
            objPatientVO.m_strDES_VCHR = null; 
            // The modify time, operator and register ID are copied by reference from the register
            // record, so the transfer object carries the same string values.
            objPatientVO.m_strMODIFY_DAT = objBIHVO.m_strMODIFY_DAT;
            objPatientVO.m_strOPERATORID_CHR = objBIHVO.m_strOPERATORID_CHR;
            objPatientVO.m_strREGISTERID_CHR = objBIHVO.m_strREGISTERID_CHR;
            objPatientVO.m_strSOURCEAREAID_CHR = null;
            objPatientVO.m_strSOURCEBEDID_CHR = null;
            objPatientVO.m_strSOURCEDEPTID_CHR = null;
            // Target area, bed and department come straight from the register record. If the
            // register has no bed assigned, the target bed is null as well.
            objPatientVO.m_strTARGETAREAID_CHR = objBIHVO.m_strAREAID_CHR;
            objPatientVO.m_strTARGETBEDID_CHR = objBIHVO.m_strBEDID_CHR;
            objPatientVO.m_strTARGETDEPTID_CHR = objBIHVO.m_strDEPTID_CHR;
            objPatientVO.m_strTRANSFERID_CHR = null;


        }
    }
}

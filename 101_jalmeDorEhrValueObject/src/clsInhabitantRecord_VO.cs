/*
 * Holds a complete resident record as serializable public fields. It covers identity, contact and
 * social data, a home address both whole and split into province-to-doorplate parts, parent
 * details, a death flag, and stamps for creation, modification, deletion and entry. Unlike most
 * sibling records here, dates are DateTime values. These read as DateTime.MinValue until assigned,
 * so an unset date cannot be told apart from that value. No field is computed from another.
 */
using System;

namespace jalmeDor.Ehr.ValueObject
{
    [Serializable]
    public class clsInhabitantRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// An int key, whereas the history records in this namespace use long sequence IDs.
        /// </summary>
        public int m_intSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public string m_strCOMMUNITYCODE_CHR;
        public string m_strFAMILYCODE_CHR;
        public string m_strREHOUSEHOLDER_VCHR;
        public int m_intSTATUS_INT;
        public string m_strINHABITANTNAME_VCHR;
        public string m_strSEX_VCHR;
        public DateTime m_dtmBIRTHDATE_DAT;
        public string m_strIDCARD_VCHR;
        /// <summary>
        /// The enabled and disabled dates are independent; nothing checks that one precedes the
        /// other.
        /// </summary>
        public DateTime m_dtmENABLEDDATE_DAT;
        public DateTime m_dtmDISABLEDDATE_DAT;
        public string m_strISSUEORGAN_VCHR;
        public string m_strWORKPLACE_VCHR;
        public string m_strPHONENUMBER_VCHR;
        public string m_strLINKMANNAME_VCHR;
        public string m_strLINKMANPHONENUMBER_VCHR;
        public string m_strRESIDENTTYPE_VCHR;
        public string m_strNATIONALITY_VCHR;
        public string m_strNATION_VCHR;
        public string m_strBLOODTYPE_VCHR;
        public string m_strRHFEMININE_VCHR;
        public string m_strCULTURE_VCHR;
        public string m_strCAREER_VCHR;
        public string m_strMARRIAGE_VCHR;
        public string m_strFEETYPE_VCHR;
        public string m_strHOMEADDRESS_VCHR;
        public string m_strPOSTALCODE_VCHR;
        public string m_strREGIONALISM_VCHR;
        public DateTime m_dtmWORKDATE_DAT;
        public string m_strEMAILADDRESS_VCHR;
        public string m_strGENETICDISEASEHISTORY_VCHR;
        public string m_strDEFORMITYCASE_VCHR;
        public int m_intISRELEVANCY_INT;
        public string m_strPATIENTID_CHR;
        public string m_strPATIENTCARDID_CHR;
        /// <summary>
        /// Creation, modification and deletion each carry a date, a user ID and a user name, all
        /// set separately. A stamp that is never written keeps null names and a MinValue date.
        /// </summary>
        public DateTime m_dtmCREATEDATE_DAT;
        public string m_strCREATEDOCTORNAME_VCHR;
        public string m_strCREATEDOCTORID_CHR;
        public DateTime m_dtmMODIFYDATE_DAT;
        public string m_strMODIFYUSERNAME_VCHR;
        public string m_strMODIFYUSERID_CHR;
        public DateTime m_dtmDELETEDATE_DAT;
        public string m_strDELETEUSERID_CHR;
        public string m_strDELETEUSERNAME_VCHR;

        /// <summary>
        /// The death flag and death date are separate, so a zero flag can coexist with a set date.
        /// </summary>
        public int m_intDEATH_INT;
        public DateTime m_dtmDEATHDATE_DAT;

        public string m_strCREATEUNIT_VCHR;
        public string m_strCREATEUNITPHONE_VCHR;

        public string m_strNATIVE_VCHR;
        public string m_strCENSUSTYPE_VCHR;
        public string m_strMEMBERTYPE_VCHR;
        public string m_strREGISTADDRESS_VCHR;

        public string m_strBIDECASE_VCHR;
        /// <summary>
        /// These split address parts and the whole home address above are separate strings; neither
        /// is built from the other.
        /// </summary>
        public string m_strADDRESSPROVINCE_VCHR;
        public string m_strADDRESSCITY_VCHR;
        public string m_strADDRESSCOUNTY_VCHR;
        public string m_strADDRESSVILLAGE_VCHR;
        public string m_strADDRESSHAMLET_VCHR;
        public string m_strADDRESSDOORPLATE_VCHR;


        public string m_strFATHERNAME_VCHR;
        public string m_strFATHERCODE_VCHR;
        public string m_strFATHEROCCUPATION;
        public string m_strFATHEREMPLOYER;
        public string m_strFATHEROFFICEPHONE;
        public string m_strFATHERBIRTH;


        public string m_strMOTHERNAME_VCHR;
        public string m_strMOTHERCODE_VCHR;
        public string m_strMOTHEROCCUPATION;
        public string m_strMOTHEREMPLOYER;
        public string m_strMOTHEROFFICEPHONE;
        public string m_strMOTHERBIRTH;

        public int m_intPINGZHONG_INT;

        public string m_strENTRYPERSONID_CHR;
        public string m_strENTRYPERSONNAME_VCHR;
        public DateTime m_dtmRECORDDATE_DAT;

        public int m_intComplete;

        /// <summary>
        /// These card and phone fields sit apart from the IDCARD and PHONENUMBER fields above, with
        /// no copying between them.
        /// </summary>
        public string m_strRESIDENTCARD_VCHR;
        public string m_strHOMEPHONE_VCHR;
    }
}

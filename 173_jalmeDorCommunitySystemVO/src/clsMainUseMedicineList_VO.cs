/*
 * Serializable row for one inhabitant entry holding medication, usage, dosage, time and compliance
 * text alongside identity, checkup date and status. It mixes public fields (two long IDs, the
 * inhabitant code and three trailing ID strings) with private fields behind pass-through
 * properties; neither style checks or converts values.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
   public class clsMainUseMedicineList_VO : clsJALMEDOR_BaseVO
    {
       /// <summary>
       /// Public fields, not properties: anything that inspects properties only, as data binding
       /// does, sees the M_ members but not these.
       /// </summary>
       public long m_lngSEQID_INT;
       /// <summary>
       /// Nothing ties this to m_lngSEQID_INT; both read 0 until set.
       /// </summary>
       public long m_lngMAINSEQID_INT;
       public string m_strINHABITANTCODE_CHR;

       /// <summary>
       /// The name is kept apart from m_strINHABITANTCODE_CHR; nothing here checks that they belong
       /// together.
       /// </summary>
       private string m_strInhabitantName;
       public string M_strInhabitantName
       {
           get
           {
               return m_strInhabitantName;
           }
           set
           {
               m_strInhabitantName = value;
           }
       }

       private string m_strPATIENTCARDID_CHR;
       public string M_strPATIENTCARDID_CHR
       {
           get
           {
               return m_strPATIENTCARDID_CHR;
           }
           set
           {
               m_strPATIENTCARDID_CHR = value;
           }
       }

       private string m_strSEX_VCHR;
       public string M_strSEX_VCHR
       {
           get
           {
               return m_strSEX_VCHR;
           }
           set
           {
               m_strSEX_VCHR = value;
           }
       }
       
       /// <summary>
       /// Not nullable, so an unset date reads as DateTime.MinValue.
       /// </summary>
       private DateTime m_dtmCHECKUPDATE_DAT;
       public DateTime M_dtmCHECKUPDATE_DAT
       {
           get
           {
               return m_dtmCHECKUPDATE_DAT;
           }
           set
           {
               m_dtmCHECKUPDATE_DAT = value;
           }
       }

       private int m_intSTATUS_INT;
       public int M_intSTATUS_INT
       {
           get
           {
               return m_intSTATUS_INT;
           }
           set
           {
               m_intSTATUS_INT = value;
           }
       }

       /// <summary>
       /// These five strings are free text; dosage and time are not parsed, so "2" and "two" are
       /// both kept as given.
       /// </summary>
       private string m_strMEDICATION_VCHR;
       public string M_strMEDICATION_VCHR
       {
           get
           {
               return m_strMEDICATION_VCHR;
           }
           set
           {
               m_strMEDICATION_VCHR = value;
           }
       }

       private string m_strUSAGE_VCHR;
       public string M_strUSAGE_VCHR
       {
           get
           {
               return m_strUSAGE_VCHR;
           }
           set
           {
               m_strUSAGE_VCHR = value;
           }
       }

       private string m_strDOSAGE_VCHR;
       public string M_strDOSAGE_VCHR
       {
           get
           {
               return m_strDOSAGE_VCHR;
           }
           set
           {
               m_strDOSAGE_VCHR = value;
           }
       }

       private string m_strTIME_VCHR;
       public string M_strTIME_VCHR
       {
           get
           {
               return m_strTIME_VCHR;
           }
           set
           {
               m_strTIME_VCHR = value;
           }
       }

       /// <summary>
       /// Stored as given and null until set; no list of allowed values is checked.
       /// </summary>
       private string m_strCOMPLIANCE_VCHR;
       public string M_strCOMPLIANCE_VCHR
       {
           get
           {
               return m_strCOMPLIANCE_VCHR;
           }
           set
           {
               m_strCOMPLIANCE_VCHR = value;
           }
       } 
       
       /// <summary>
       /// Unlike the bed history classes, these three ID strings are public fields with no property
       /// wrappers.
       /// </summary>
       public string m_strCREATEDOTROID_CHR;
       public string m_strMODIFYDOTROID_CHR;
       public string m_strDELETEDOTROID_CHR;
    }
}

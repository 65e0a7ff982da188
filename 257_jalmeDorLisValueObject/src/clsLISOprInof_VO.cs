/*
 * Bundles one lab application's request, sample and report data into three sub-objects, along with
 * detail lists and a result table. Flat properties read from and write to those sub-objects. Reads
 * never allocate: when the backing sub-object is null, the getter returns null, 0, Unknown or
 * Invalid. A write creates the sub-object it targets, so setting a property, even to null, leaves
 * that sub-object non-null. Sample type and sample status are mirrored into both the request and
 * sample objects, while the emergency flag reaches the sample object only when it is set to 1.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;
using System.Data;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLISOprInof_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Plain field, not routed through any sub-object, so it is stored apart from the doctor ID
        /// held on the sample object.
        /// </summary>
        public string m_strAppDoctorTrueName;
        /// <summary>
        /// Form number stored on the request object; reads give null while m_objAppInfo is null,
        /// and a write first creates it.
        /// </summary>
        public string m_strCheckFrom_NO
        {
            get
            {
                if (m_objAppInfo == null)
                {
                    return null;
                }
				return m_objAppInfo.m_strFORM_NO_CHR;
            }
            set
            {
                if (m_objAppInfo == null)
                {
                    m_objAppInfo = new clsLISAppInfo_VO();
                }
                m_objAppInfo.m_strFORM_NO_CHR = value;
            }
        }

        /// <summary>
        /// Patient card ID on the sample object; it is null while no sample object exists, and
        /// setting it creates m_objSampleInfo.
        /// </summary>
        public string m_strPatientCardID
        {
            get
            {
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_strPATIENTCARDID_CHR;
                }
                return null;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strPATIENTCARDID_CHR = value;
            }
        }

        /// <summary>
        /// Inpatient ID on the sample object, separate from the card ID and from m_strPATIENTID
        /// below; it returns null until a sample object exists.
        /// </summary>
        public string m_strInPatientID
        {
            get
            {
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_strINPATIENTID_CHR;
                }
                return null;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strINPATIENTID_CHR = value;
            }
        }

        /// <summary>
        /// Patient name routed to the sample object; a read before any sample-side write returns
        /// null.
        /// </summary>
        public string m_strPatientName
        {
            get
            {
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_strPATIENT_NAME_VCHR;
                }
                return null;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strPATIENT_NAME_VCHR = value;
            }
        }

        /// <summary>
        /// Sex kept as a string on the sample object; no mapping or check is applied on read or
        /// write.
        /// </summary>
        public string m_strSex
        {
            get
            {
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_strSEX_CHR;
                }
                return null;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strSEX_CHR = value;
            }
        }

        /// <summary>
        /// Age string on the sample object; it is stored independently and not derived from
        /// m_strBirthDay.
        /// </summary>
        public string m_strAge
        {
            get
            {
                if (m_objSampleInfo == null)
                {
                    return null;
                }
                return m_objSampleInfo.m_strAGE_CHR;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strAGE_CHR = value;
            }
        }

        /// <summary>
        /// Birth date string on the sample object; null without one, and assigning it creates the
        /// sample object.
        /// </summary>
        public string m_strBirthDay
        {
            get
            {
                if (m_objSampleInfo == null)
                {
                    return null;
                }
                return m_objSampleInfo.m_strBirthDate;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strBirthDate = value;
            }
        }

        /// <summary>
        /// Age reference date on the sample object, stored beside age and birth date but not
        /// computed from them here.
        /// </summary>
        public string m_strAgeReference_dat
        {
            get
            {
                if (m_objSampleInfo == null)
                {
                    return null;
                }

                return m_objSampleInfo.m_strAgeReferenceDate;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }

                m_objSampleInfo.m_strAgeReferenceDate = value;
            }
        }

        /// <summary>
        /// Sample type lives on both sub-objects. The getter prefers the request object: if
        /// m_objAppInfo exists, its value is returned even when that value is null, and the sample
        /// copy is used only when no request object exists.
        /// </summary>
        public string m_strSampleTypeID
        {
            get
            {
                if (m_objAppInfo != null)
                {
                    return m_objAppInfo.m_strSAMPLE_TYPE_ID_CHR;
                }
                // Reached only when m_objAppInfo is null.
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_strSAMPLE_TYPE_ID_CHR;
                }
                return null;
            }
            // Writing creates whichever sub-object is missing and stores the same value in both,
            // so the two copies stay equal until one is changed directly.
            set
            {
                if (m_objAppInfo == null)
                {
                    m_objAppInfo = new clsLISAppInfo_VO();
                }
                m_objAppInfo.m_strSAMPLE_TYPE_ID_CHR = value;

                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strSAMPLE_TYPE_ID_CHR = value;
            }
        }

        /// <summary>
        /// Follows the same preference rule as sample type, but the field names differ:
        /// m_strAPP_SAMPLESTATUS on the request side and m_strSAMPLESTATE_VCHR on the sample side.
        /// </summary>
        public string m_strSampleStatus
        {
            get
            {
                if (m_objAppInfo != null)
                {
                    return m_objAppInfo.m_strAPP_SAMPLESTATUS;
                }
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_strSAMPLESTATE_VCHR;
                }
                return null;
            }
            // Sets both copies, creating either sub-object that is missing.
            set
            {
                if (m_objAppInfo == null)
                {
                    m_objAppInfo = new clsLISAppInfo_VO();
                }
                m_objAppInfo.m_strAPP_SAMPLESTATUS = value;

                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strSAMPLESTATE_VCHR = value;
            }
        }

        /// <summary>
        /// Patient type enum from the sample object; LisPatientType.Unknown is returned when no
        /// sample object exists.
        /// </summary>
        public LisPatientType m_enuPatientType
        {
            get
            {
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_enuPatientType;
                }
                return LisPatientType.Unknown;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_enuPatientType = value;
            }
        }

        /// <summary>
        /// Requesting doctor ID held on the sample object, unlike m_strAppDoctorTrueName, which is
        /// a plain field here.
        /// </summary>
        public string m_strAppDoctorID
        {
            get
            {
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_strAPPL_EMPID_CHR;
                }
                return null;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strAPPL_EMPID_CHR = value;
            }
        }

        /// <summary>
        /// Requesting department ID on the sample object; null when that object is absent.
        /// </summary>
        public string m_strAppDeptID
        {
            get
            {
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_strAPPL_DEPTID_CHR;
                }
                return null;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strAPPL_DEPTID_CHR = value;
            }
        }

        /// <summary>
        /// Bed number routed to the sample object; null when it is absent.
        /// </summary>
        public string m_strBedNO
        {
            get
            {
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_strBEDNO_CHR;
                }
                return null;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strBEDNO_CHR = value;
            }
        }

        /// <summary>
        /// Application date string, read from and written to the sample object rather than the
        /// request object.
        /// </summary>
        public string m_strAppDate
        {
            get
            {
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_strAPPL_DAT;
                }
                return null;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strAPPL_DAT = value;
            }
        }

        /// <summary>
        /// Diagnosis text on the sample object; null until a sample object exists.
        /// </summary>
        public string m_strDiagnose
        {
            get
            {
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_strDIAGNOSE_VCHR;
                }
                return null;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strDIAGNOSE_VCHR = value;
            }
        }

        /// <summary>
        /// Request summary on the request object; setting it creates m_objAppInfo.
        /// </summary>
        public string m_strAppSummary
        {
            get
            {
                if (m_objAppInfo != null)
                {
                    return m_objAppInfo.m_strSUMMARY_VCHR;
                }
                return null;
            }
            set
            {
                if (m_objAppInfo == null)
                {
                    m_objAppInfo = new clsLISAppInfo_VO();
                }
                m_objAppInfo.m_strSUMMARY_VCHR = value;
            }
        }

        /// <summary>
        /// The emergency flag is read only from the request object, which gives 0 when that object
        /// is missing.
        /// </summary>
        public int m_intEMERGENCY_INT
        {
            get
            {
                if (m_objAppInfo != null)
                {
                    return m_objAppInfo.m_intEMERGENCY_INT;
                }
                return 0;
            }
            set
            {
                if (m_objAppInfo == null)
                {
                    m_objAppInfo = new clsLISAppInfo_VO();
                }
                m_objAppInfo.m_intEMERGENCY_INT = value;

                // Only the value 1 is copied to the sample object. Setting 0 updates the request
                // but leaves any earlier 1 on the sample unchanged and does not create a sample
                // object; for example, setting 1 then 0 leaves the request at 0 and the sample at
                // 1.
                if (value == 1)
                {
                    if (m_objSampleInfo == null)
                    {
                        m_objSampleInfo = new clsLISSampleInfo_VO();
                    }
                    m_objSampleInfo.m_intEMERGENCY_INT = value;
                }
            }
        }

        /// <summary>
        /// Special flag kept only on the sample object, unlike the emergency flag; 0 when absent.
        /// </summary>
        public int m_intSPECIAL_INT
        {
            get
            {
                if (m_objSampleInfo != null)
                {
                    return m_objSampleInfo.m_intSPECIAL_INT;
                }
                return 0;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_intSPECIAL_INT = value;
            }
        }

        /// <summary>
        /// Reporter employee ID on the report object; null until m_objAppReportInfo exists, and
        /// setting it creates that object.
        /// </summary>
        public string m_strReportorEMPID
        {
            get
            {
                if (m_objAppReportInfo == null)
                {
                    return null;
                }
                return m_objAppReportInfo.m_strREPORTOR_ID_CHR;
            }
            set
            {
                if (m_objAppReportInfo == null)
                {
                    m_objAppReportInfo = new clsLISAppReportInfo_VO();
                }
                m_objAppReportInfo.m_strREPORTOR_ID_CHR = value;
            }
        }

        /// <summary>
        /// Report date string on the report object; null when there is no report object.
        /// </summary>
        public string m_strReportDate
        {
            get
            {
                if (m_objAppReportInfo != null)
                {
                    return m_objAppReportInfo.m_strREPORT_DAT;
                }
                return null;
            }
            set
            {
                if (m_objAppReportInfo == null)
                {
                    m_objAppReportInfo = new clsLISAppReportInfo_VO();
                }
                m_objAppReportInfo.m_strREPORT_DAT = value;
            }
        }

        /// <summary>
        /// Accept date lives on the sample object, not the report object.
        /// </summary>
        public string m_strACCEPT_DAT
        {
            get
            {
                if (m_objSampleInfo == null)
                {
                    return null;
                }
                return m_objSampleInfo.m_strACCEPT_DAT;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strACCEPT_DAT = value;
            }
        }

        /// <summary>
        /// Application ID stored on the request object; null before one exists.
        /// </summary>
        public string m_strAPPLICATION_ID
        {
            get
            {
                if (m_objAppInfo == null)
                {
                    return null;
                }
                return m_objAppInfo.m_strAPPLICATION_ID_CHR;
            }
            set
            {
                if (m_objAppInfo == null)
                {
                    m_objAppInfo = new clsLISAppInfo_VO();
                }
                m_objAppInfo.m_strAPPLICATION_ID_CHR = value;
            }
        }

        /// <summary>
        /// Sample ID on the sample object; null when it is absent.
        /// </summary>
        public string m_strSAMPLE_ID
        {
            get
            {
                if (m_objSampleInfo == null)
                {
                    return null;
                }
                return m_objSampleInfo.m_strSAMPLE_ID_CHR;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strSAMPLE_ID_CHR = value;
            }
        }

        /// <summary>
        /// Bar code on the sample object; null when it is absent.
        /// </summary>
        public string m_strBarCode
        {
            get
            {
                if (m_objSampleInfo == null)
                {
                    return null;
                }
                return m_objSampleInfo.m_strBARCODE_VCHR;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strBARCODE_VCHR = value;
            }
        }

        /// <summary>
        /// Report status from the report object, or LisReportStatus.Invalid when there is none, so
        /// a missing report object and one set to Invalid read the same.
        /// </summary>
        public LisReportStatus m_enuReportStatus
        {
            get
            {
                if (m_objAppReportInfo == null)
                {
                    return LisReportStatus.Invalid;
                }
                return m_objAppReportInfo.m_enuReportStatus;
            }
            set
            {
                if (m_objAppReportInfo == null)
                {
                    m_objAppReportInfo = new clsLISAppReportInfo_VO();
                }
                m_objAppReportInfo.m_enuReportStatus = value;
            }
        }

        /// <summary>
        /// Integer print value taken from the report object's m_intREPORT_PRINT_CHR; 0 when no
        /// report object exists.
        /// </summary>
        public int m_intREPORT_PRINT
        {
            get
            {
                if (m_objAppReportInfo == null)
                {
                    return 0;
                }
                return m_objAppReportInfo.m_intREPORT_PRINT_CHR;
            }
            set
            {
                if (m_objAppReportInfo == null)
                {
                    m_objAppReportInfo = new clsLISAppReportInfo_VO();
                }
                m_objAppReportInfo.m_intREPORT_PRINT_CHR = value;
            }
        }

        /// <summary>
        /// Form integer on the sample object; 0 when it is absent.
        /// </summary>
        public int m_intFORM_INT
        {
            get
            {
                if (m_objSampleInfo == null)
                {
                    return 0;
                }
                return m_objSampleInfo.m_intFORM_INT;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_intFORM_INT = value;
            }
        }

        /// <summary>
        /// Patient ID on the sample object, distinct from the card and inpatient IDs above.
        /// </summary>
        public string m_strPATIENTID
        {
            get
            {
                if (m_objSampleInfo == null)
                {
                    return null;
                }
                return m_objSampleInfo.m_strPATIENTID_CHR;
            }
            set
            {
                if (m_objSampleInfo == null)
                {
                    m_objSampleInfo = new clsLISSampleInfo_VO();
                }
                m_objSampleInfo.m_strPATIENTID_CHR = value;
            }
        }

        /// <summary>
        /// Confirm date on the report object; null when there is none.
        /// </summary>
        public string m_strCONFIRM_DAT
        {
            get
            {
                if (m_objAppReportInfo == null)
                {
                    return null;
                }
                return m_objAppReportInfo.m_strCONFIRM_DAT;
            }
            set
            {
                if (m_objAppReportInfo == null)
                {
                    m_objAppReportInfo = new clsLISAppReportInfo_VO();
                }
                m_objAppReportInfo.m_strCONFIRM_DAT = value;
            }
        }

		/// <summary>
		/// Starts at -1 rather than 0, so an instance whose charge state was never assigned can be
		/// told apart from one set to 0.
		/// </summary>
		public int m_intChargeState = -1;

		/// <summary>
		/// Starts as an empty string, not null, so it can be shown or concatenated without a null
		/// check.
		/// </summary>
		public string m_ChargeMoney = string.Empty;

        /// <summary>
        /// Backing object for the request-side properties above; it is public, so replacing it
        /// directly changes what those properties return.
        /// </summary>
        public clsLISAppInfo_VO m_objAppInfo;                           //申请单信息
        /// <summary>
        /// Backing object for most patient and sample properties; the sample type, status and
        /// emergency setters also write to it.
        /// </summary>
        public clsLISSampleInfo_VO m_objSampleInfo;                     //样本信息
        /// <summary>
        /// Backing object for the reporter, report date, status, print and confirm properties.
        /// </summary>
        public clsLISAppReportInfo_VO m_objAppReportInfo;               //报告单信息
        /// <summary>
        /// Not initialized here, so it stays null until assigned.
        /// </summary>
        public List<clsLISAppUnitInfo_VO> m_lstAppUnitInfo;             //申请单明细
        /// <summary>
        /// Second list of the same element type, also null until assigned.
        /// </summary>
        public List<clsLISAppUnitInfo_VO> m_lstTempAppUnitInfo;         //临时申请单明细
        /// <summary>
        /// Application-to-device relations; null until assigned.
        /// </summary>
        public List<clsLISAppDeviceRelation_VO> m_lstAppDevRelation;    //检测申请单与设备关系
        /// <summary>
        /// Result table, null until assigned; no member of this class reads it.
        /// </summary>
        public DataTable m_dtLISAppResult;                              //检验结果信息
    }
}

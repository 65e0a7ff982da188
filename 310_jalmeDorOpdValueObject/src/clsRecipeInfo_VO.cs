/*
 * Serializable summary of an outpatient recipe, with register ID, status, creation and record
 * times, doctor, department, patient type, discount, limit and diagnosis texts.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsRecipeInfo_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOUTPATRECIPEID_CHR = null;
        public string m_strRegisterId = "";//漂移号
        /// <summary>
        /// 处方单状态_INT-》0-》未匹配-》1-》已匹配未读-》
        ///                            2-》已匹配已读-》
        /// </summary>
        public int m_intPSTATUS_INT = 0;
        /// <summary>
        /// A string that starts null, while the status above it is an int starting at 0.
        /// </summary>
        public string m_strRECIPEFLAG_INT = null;
        /// <summary>
        /// Times and names have no initialiser, so they start null, unlike the register ID and
        /// technical rank, which start empty.
        /// </summary>
        public string m_strCreatTime;
        public string m_strRecordTime;
        public string m_strDoctorName;
        public string m_strDoctorID;
        public string m_strDoctorNo;
        public string m_strDepName;
        public string m_strDepID;
        public string m_strPatientTypeID;
        public string m_strPatientTypeName;
        public int m_intINTERNALFLAG_INT = 0;
        public decimal decDiscount = 0;
        public decimal decLimint = 0;
        public int m_intRecipetypeid = 0;
        public string m_strDiag;
        public string m_diagmain;
        public string m_diagcurr;
        public string m_diaghis;
        public string m_bodycheck;
        public bool m_blHjalriria = false;
        public string m_strTechnicalRank = string.Empty;//处方医师级别
    }
}

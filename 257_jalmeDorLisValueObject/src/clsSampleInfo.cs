/*
 * Serializable view of one sample with patient, department, doctor, request, collection,
 * acceptance, charge and print details. Emergency, special and pay status are strings here, not
 * ints or bools.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsSampleInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strSampleID;
        public string m_strBarcode;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strAppDeptName;
        public string m_strAppDeptID;
        public string m_strBedNo;
        /// <summary>
        /// Unassigned, this is LisPatientType.Unknown, and m_enuSampleStatus likewise starts at
        /// Invalid.
        /// </summary>
        public LisPatientType m_enuPatientType;
        public string m_strAppDoctor;
        public string m_strAppDoctorID;
        public string m_strIsEmergency;
        public string m_strIsSpecial;
        public string m_strCheckContent;
        public string m_strChargesItem;
        public string m_strSampleType;
        public string m_strSampleTypeID;
        public string m_strCollector;
        public string m_strCollectDate;
        public string m_strCollectRemark;
        public LisSampleStatus m_enuSampleStatus;
        public int m_intPrintNum;
        public string m_strAppDate;
        public string m_strBirthDay;
        public string m_strReference_dat;
        public string m_strPatientCard;
        public string m_strPayStatus;
        public string m_strAcceptor_id_chr;
        public string m_strAcceptName;
        /// <summary>
        /// This is the only field with an initializer: it starts empty, while every other string
        /// starts null.
        /// </summary>
        public string m_strPhysiologicalid = "";
        public string m_strCollectID;
        public string m_strInHjalririaNO;
        public string m_strAcceptDate;
        /// <summary>
        /// Array of source item IDs, null until assigned.
        /// </summary>
        public string[] m_strSourceitemidArr;
    }
}

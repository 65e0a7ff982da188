/*
 * Serializable record of an outpatient ops request, running from application and booking through
 * ops staff, anesthesia and result to sign-off. Every field is an uninitialised string, so each
 * one starts null, including dates and age, and callers must parse and null-check them.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [System.Serializable]
    public class clsOutops_VO : clsJALMEDOR_BaseVO
    {
        public string applyid;
        public string pid;
        public string recipeid;
        public string status;
        public string name;
        public string sex;
        public string age;
        public string cardno;
        public string paytype;
        public string deptid;
        public string deptname;
        public string chrgitem;
        public string chrgname;
        public string bookingdate;
        public string applydoctorID;
        public string applydoctorname;
        public string applydate;
        public string note;
        public string opsname;
        public string opsdate;
        public string prediagnoses;
        public string enddiagnoses;
        public string opsdoctor;
        /// <summary>
        /// There are three numbered assistant slots, and a fourth assistant has no field here.
        /// </summary>
        public string opsassistant1;
        public string opsassistant2;
        public string opsassistant3;
        public string opsappliance;
        public string opsanamode;
        public string anaempid1;
        public string anaempid2;
        public string opsresult;
        public string signdoctor;
        public string signdate;
    }

}

/*
 * Groups one doctor's identity, type, summary and call count with that doctor's own list of queued
 * patients, which starts empty.
 */
using System.Collections.Generic;

namespace jalmeDor.Opd.ValueObject
{
    public class clsDoctor    // 医生对应的病人队列
    {

        public List<clsMFZPatientVO> firstQueue = new List<clsMFZPatientVO>();

        public string strDoctID;

        public string strDoctName;

        public string strSummary;

        public int calledCount;

        public enmMFZDoctorType doctorType;
    }
}

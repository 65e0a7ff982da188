/*
 * Serializable signature entry linking an employee to a form and register id. The modify date
 * defaults to DateTime.MinValue.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsEmrSigns_VO
    {

        public clsEmrEmployeeBase_VO objEmployee;
        public string sequeid;

        public string controlName;
        public string m_strFORMID_VCHR;
        public string m_strREGISTERID_CHR;
        public DateTime m_dtmModiftDate = DateTime.MinValue;
        
    }
}

/*
 * Holds one patient's registration data as public fields, all strings set to "" except vye.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{
    //济宁合作 特殊人群挂号接口
    [Serializable]
    public class clsJNMG_patient : clsJALMEDOR_BaseVO
    {
        public string PatientName = "";
        public string vylzbh = "";
        public string Gender = "";
        public string vshbzhm = "";
        public string vzfbz = "";
        public string vzfsm = "";
        public string vdwmc = "";
        public string vylrylb = "";
        public string vydbz = "";
        public string vjbbm = "";
        /// <summary>
        /// vye is a double, so it starts at 0, and an unset value cannot be told from a real 0.
        /// clsJNMZ_patient declares a field with the same name as a string.
        /// </summary>
        public double vye;
        public string vyfdxbz = "";
        public string vyfdxlb = "";
        public string vsbjglx = "";
        public string vsbjbm = "";
    }
}

/*
 * Holds one patient's registration data as fifteen string fields, all starting as "", with no
 * methods.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{
    //济宁合作 特殊人群挂号接口
    [Serializable]
    public class clsJNMZ_patient : clsJALMEDOR_BaseVO
    {
        public string vshbzhm = "";
        public string vkh = "";
        public string vsbjbm = "";
        public string vdwmc = "";
        public string vylrylb = "";
        /// <summary>
        /// vye is text here, while clsJNMG_patient declares a double with the same name, so values
        /// moved between the two classes must be converted.
        /// </summary>
        public string vye = "";
        public string PatientName = "";
        public string Gender = "";
        public string vyfdxbz = "";
        public string vyfdxlb = "";
        public string vsbjglx = "";
        public string vmzjslx = "";
        public string vbcrylb = "";
        public string vmzddbz = "";
        public string vmzddsm = "";
    }
}

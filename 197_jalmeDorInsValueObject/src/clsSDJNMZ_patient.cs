/*
 * Holds one patient's registration data as thirty string fields, all starting as string.Empty. Its
 * names combine those of clsJNMG_patient and clsJNMZ_patient. It has vjbbms where clsJNMG_patient
 * has vjbbm, and sbjglx without the v prefix that the other classes use.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{
	[Serializable]
    public class clsSDJNMZ_patient : clsJALMEDOR_BaseVO
	{
		public string vylzbh = string.Empty;
		public string PatientName = string.Empty;
		public string Gender = string.Empty;
		public string vshbzhm = string.Empty;
		public string vzfbz = string.Empty;
		public string vzfsm = string.Empty;
		public string vdwmc = string.Empty;
		public string vylrylb = string.Empty;
		public string vydbz = string.Empty;
		public string vjbbms = string.Empty;
		public string vmzdbvz = string.Empty;
		public string vsbjbm = string.Empty;
		public string vzhzybz = string.Empty;
		public string vzhzysm = string.Empty;
        public string zcyymc = string.Empty;
        public string Zccyrq = string.Empty;
        /// <summary>
        /// Ye and vye are two distinct fields. Filling one leaves the other empty, so a reader must
        /// know which one the caller set.
        /// </summary>
        public string Ye = string.Empty;
        public string sbjglx = string.Empty;
        public string csrq = string.Empty;
        public string cbdsbh = string.Empty;
        public string cbjgmc = string.Empty;
        public string vye = string.Empty;
		public string vyfdxbz = string.Empty;
		public string vyfdxlb = string.Empty;
		public string vmzjslx = string.Empty;
		public string vbcrylb = string.Empty;
		public string vmzddbz = string.Empty;
		public string vmzddsm = string.Empty;
		public string vxzbz = string.Empty;
        public string seq = string.Empty;
    }
}

/*
 * Holds one drug record as public string fields, with no base class, no Serializable attribute and
 * no methods. Most fields start as "", but the block from bkm009 to aae396 and the single field
 * aka068 have no initializer, so they start as null. Code reading a new object must therefore
 * handle both empty and null. Many names are shared with clsSZYBInsDiag_VO and clsSZYBMaterial_VO.
 */
namespace jalmeDor.Ins.ValueObject
{
    public class clsSZYBDrug_VO1
    {
        public string akc222="";
		public string ake001="";
		public string ake002="";
		public string ake003="";
		/// <summary>
		/// From here to aae396, every field is null until assigned, because none has an
		/// initializer. clsSZYBInsDiag_VO and clsSZYBMaterial_VO give many of the same names, such
		/// as bkm033, bma030 and bla050, a "" start instead.
		/// </summary>
		public string bkm009;
		public string bkm033;
		public string bkm034;
		public string bkm036;
		public string bkm037;
		public string bkm039;
		public string bkm040;
		public string bkm042;
		public string bkm043;
		public string bkm045;
		public string bkm046;
		public string bkm048;
		public string bkm049;
		public string bma030;
		public string bma031;
		public string bla050;
		public string bla051;
		public string bla053;
		public string bla054;
		public string bkm080;
		public string bkm081;
		public string bkm082;
		public string bkm083;
		public string bkm090;
		public string bkm095;
		public string aae396;

        public string bke111="";
        /// <summary>
        /// aka068 is the only field in this group left null, while its neighbours start as "".
        /// clsSZYBMaterial_VO sets aka068 to "".
        /// </summary>
        public string aka068;
        public string aka061="";
        public string bkm017="";
        public string aka062 = "";
        public string bkm030="";
        public string ckm097 = "";
        public string ckm098 = "";
        public string aka020 = "";
        public string aka111 = "";
        public string aka036 = "";
        public string ckm099 = "";
        public string bkm100 = "";
        public string bkm101 = "";
        public string bkm102="";
        public string bkm007="";
        public string bkm008="";
        public string bka053="";
        public string aka074="";
        public string aka067 = "";
        public string bka640 = "";
        public string aka070="";
        public string aka065="";
        public string bkm032 = "";
        public string aka031 = "";
        public string bkm054="";
        public string akb020 = "";
        public string aka064 = "";
        public string aka022="";
        /// <summary>
        /// bkm035, bkm038, bkm041, bkm044 and bkm047 start as "", while bkm033, bkm034, bkm036 and
        /// the other bkm fields of that run declared above start as null. The run therefore mixes
        /// both defaults.
        /// </summary>
        public string bkm035 = "";
        public string bkm038 = "";
        public string bkm041 = "";
        public string bkm044 = "";
        public string bkm047 = "";
                
        public string ama011="";
		public string ala011="";	
		public string bla052="";
        public string ckm104="";
        public string ckm105="";
        public string ckm106="";
        public string ckm102 = "";
	    
        public string aae013="";
        public string cke900="";
        public string cke901="";
        public string cke902="";
        public string cke903="";
        public string cke904="";

        
    }
    
}

/*
 * Holds one record of fields named by code, mixing strings, 64-bit whole numbers and three
 * doubles. Unlike most types here, it has no Serializable attribute and no base class. Strings
 * start empty and numbers start at zero, so an unset numeric field cannot be told apart from a
 * real zero.
 */
namespace jalmeDor.Ins.ValueObject
{
    public class clsSZYBDrug_VO
    {
        /// <summary>
        /// A long holds whole numbers only, so a value with a fractional part loses that part when
        /// stored in this or any other long field.
        /// </summary>
        public long aae396;
        public string akc222 = "";
        public string ake001 = "";
        public string ake002 = "";
        public string ake003 = "";
        public string bke111 = "";
        public string aka061 = "";
        public long bkm009;
        public string bkm017 = "";
        public string aka062 = "";
        /// <summary>
        /// From here the bkm fields form numbered groups of three, two longs and one string, for
        /// example bkm033, bkm034 and bkm035, up to bkm047. Each string member is declared further
        /// down.
        /// </summary>
        public long bkm033;
        public long bkm034;
        public long bkm036;
        public long bkm037;
        public long bkm039;
        public long bkm040;
        public long bkm042;
        public long bkm043;
        public long bkm045;
        public long bkm046;
        public long bkm048;
        public long bkm049;
        public string bkm030 = "";
        public string ckm097 = "";
        public string ckm098 = "";
        public string aka020 = "";
        public string aka111 = "";
        public string aka036 = "";
        public string ckm099 = "";
        public string bkm100 = "";
        public string bkm101 = "";
        public string bkm102 = "";
        public long bma030;
        public long bma031;
        public long bla050;
        public long bla051;
        public long bla053;
        public long bla054;
        public string bkm007 = "";
        public string bkm008 = "";
        public string bka053 = "";
        public string aka074 = "";
        public string aka067 = "";
        public string bka640 = "";
        public string aka070 = "";
        public string aka065 = "";
        public string bkm032 = "";
        public string aka031 = "";
        public long bkm080;
        public long bkm081;
        public long bkm082;
        public long bkm083;
        public string bkm054 = "";
        public string akb020 = "";
        public string aka064 = "";
        public string aka022 = "";
        /// <summary>
        /// One of the three double fields, along with bkm095 and aka068.
        /// </summary>
        public double bkm090;
        public string bkm035 = "";
        public string bkm038 = "";
        public string bkm041 = "";
        public string bkm044 = "";
        public string bkm047 = "";
        public double bkm095;
        public double aka068;
        public string ama011 = "";
        public string ala011 = "";
        public string bla052 = "";
        public string ckm104 = "";
        public string ckm105 = "";
        public string ckm106 = "";
        public string ckm102 = "";
        public string aae013 = "";
        public string cke900 = "";
        public string cke901 = "";
        public string cke902 = "";
        public string cke903 = "";
        public string cke904 = "";
    }
}

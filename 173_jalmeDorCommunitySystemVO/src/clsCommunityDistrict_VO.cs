/*
 * Describes one district node by type, name, ids, code strings and sort order; id_int and
 * parentid_int are plain ints, and nothing here checks them.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 新行政区划
    /// </summary>
    [Serializable]
    public class clsCommunityDistrict_VO : clsJALMEDOR_BaseVO
    {
        public int type_int;
        public string name_chr;
        public int id_int;
        public int parentid_int;
        public string pycode_chr;
        public string wbcode_chr;
        public string shortno_chr;
        public int sort_int;
        public string QHDM_CHR;
        public string YZBM_CHR;
    }
}

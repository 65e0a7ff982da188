/*
 * A serializable response holding an integer resultcode, a resulttext, and a list of
 * get_zfbl_res_data rows, each with zfbl, sm and rqlb strings.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    [Serializable]
    public class get_zfbl_res : IYBApiDataResponse
    {
        public int resultcode { get; set; }
        public string resulttext { get; set; }
        /// <summary>
        /// A public field, not a property, so it stays null until assigned.
        /// </summary>
        public List<get_zfbl_res_data> zfbl_ds;
    }

    public class get_zfbl_res_data
    {
        public string zfbl { get; set; }
        public string sm { get; set; }
        public string rqlb { get; set; }
    }
}

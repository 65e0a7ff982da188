/*
 * A serializable response that holds one resultcode, typed int, whereas the destroy and delete
 * responses use string.
 */
using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    [Serializable]
    public class add_yyxm_info_all_res : IYBApiDataResponse
    {
        public int resultcode
        {
            get;
            set;
        }
    }
}

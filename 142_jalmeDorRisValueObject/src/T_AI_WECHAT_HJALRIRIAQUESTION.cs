/*
 * Serializable data record pairing an HJALRIRIAID_CHR with a USERANSWERID_CHR and a creation time.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class T_AI_WECHAT_HJALRIRIAQUESTION : clsJALMEDOR_BaseVO
    {

        /// <summary>医院预约问卷ID</summary>
        public String HJALRIRIAQUESTIONID_CHR { get; set; }
        public String HJALRIRIAID_CHR { get; set; }
        public String USERANSWERID_CHR { get; set; }
        /// <summary>
        /// Nullable, so an unrecorded creation time reads as null.
        /// </summary>
        public DateTime? CREATEDATE_DAT { get; set; }
    }
}

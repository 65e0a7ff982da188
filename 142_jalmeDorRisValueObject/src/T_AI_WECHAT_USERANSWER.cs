/*
 * Serializable record of one reply, holding USERID_CHR, QUESTIONID_CHR, the chosen ANSWERID_CHR,
 * FILLIN_CHR text and a creation time.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class T_AI_WECHAT_USERANSWER : clsJALMEDOR_BaseVO
    {

        /// <summary>回复ID,非空</summary>
        public string USERANSWERID_CHR { get; set; }
        public string USERID_CHR { get; set; }
        public string QUESTIONID_CHR { get; set; }
        public string ANSWERID_CHR { get; set; }
        public string FILLIN_CHR { get; set; }
        /// <summary>
        /// Nullable, so a missing creation time reads as null.
        /// </summary>
        public DateTime? CREATEDATE_DAT { get; set; }
    }
}

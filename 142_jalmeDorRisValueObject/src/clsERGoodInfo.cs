/*
 * Serializable record of a product entry: a description, an image location, a URL, an integer
 * position and an integer status.
 */
using System;


namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsERGoodInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strProductDesc;

        public string m_strImageLoc;

        public string m_strURL;

        public int m_intPos;

        public int m_intStatus;

        /// <summary>
        /// This is the only constructor, so every field must be supplied, and each one is copied
        /// without validation.
        /// </summary>
        public clsERGoodInfo(string p_strProductDesc, string p_strImageLoc, string p_strURL, int p_intPos, int p_intStatus)
        {
            this.m_strProductDesc = p_strProductDesc;
            this.m_strImageLoc = p_strImageLoc;
            this.m_strURL = p_strURL;
            this.m_intPos = p_intPos;
            this.m_intStatus = p_intStatus;
        }
    }
}

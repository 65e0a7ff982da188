/*
 * Serializable value object carrying seven public float fields, m_fltFSD3 through m_fltZSD3, with
 * no logic; each starts at 0.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]

    public class clsAppraise_VO : clsJALMEDOR_BaseVO
    {
        public float m_fltFSD3;
        public float m_fltFSD2;
        public float m_fltFSD1;
        public float m_fltSD;
        public float m_fltZSD1;
        public float m_fltZSD2;
        public float m_fltZSD3;
    }
}

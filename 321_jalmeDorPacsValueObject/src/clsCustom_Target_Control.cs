/*
 * Describes one control on a target form by ID, description and type string; ToString returns the
 * description, so list controls show that text.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Pacs.ValueObject
{
    [Serializable()]
    public class clsCustom_Target_Control : clsJALMEDOR_BaseVO
    {
        public string m_strControl_ID = string.Empty;
        public string m_strControl_Desc = string.Empty;
        public string m_strControl_Type = string.Empty;

        #region Public Methods

        public override string ToString()
        {
            return m_strControl_Desc;
        }
        #endregion
    }
}

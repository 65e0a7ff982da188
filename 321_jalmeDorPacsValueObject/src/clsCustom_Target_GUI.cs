/*
 * Describes a target form by ID and description along with the array of its controls, which is
 * null until assigned; ToString returns the form description for display.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Pacs.ValueObject
{
    [Serializable()]
    public class clsCustom_Target_GUI : clsJALMEDOR_BaseVO
    {
        public string m_strTarget_Form_ID = string.Empty;
        public string m_strTarget_Form_Desc = string.Empty;

        public clsCustom_Target_Control[] m_objControlArr;

        #region public methods

        public override string ToString()
        {
            return m_strTarget_Form_Desc;
        }
        #endregion
    }
}

/*
 * Mirrors a bed row: ID, area, code, number, status, sex and category, and the bed and air charge
 * items with their rates and flag. A second group holds presentation names for the area, status,
 * category, sex and occupying patient, which start as empty strings.
 */
using System ;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsT_Bse_Bed_VO
    /// </summary>
    [Serializable()]
    public class clsT_Bse_Bed_VO : clsJALMEDOR_BaseVO
    {
        public string m_strBEDID_CHR;
        public string m_strAREAID_CHR;
        public string m_strCODE_CHR;
        public int m_intBED_NO;
        public int m_intSTATUS_INT;
        public double m_dblRATE_MNY = 0;
        public string m_strBedchargeName;
        public int m_intSEX_INT = 0;
        public int m_intCATEGORY_INT;
        public double m_dblAIRRATE_MNY = 0;
        public string m_strAirChanrgeName;

        public string m_strCHARGEITEMID_CHR;
        public string m_str_AIRCHARGEITEMID_CHR;
        public int m_intAIRCHARGEFLG = 0;
        #region 数据库无效属性
        /// <summary>
        /// Read-only aliases for the bed ID and code. Because they are properties, binding that
        /// works through properties, such as grid data binding, can see them, while it can't see
        /// the public fields.
        /// </summary>
        public string m_strGetBedID
        {
            get
            {
                return m_strBEDID_CHR;
            }
        }
        public string m_strGetBedCODE
        {
            get
            {
                return m_strCODE_CHR;
            }
        }
        #endregion

        public string m_strAreaName = "";
        public string m_strStatusName = "";
        public string m_strCategoryName = "";
        public string m_strSexName = "";
        public string m_strPatientName = "";
        public string m_strPatientSex = "";
        public string m_strINPATIENTID_CHR = "";
    }
}

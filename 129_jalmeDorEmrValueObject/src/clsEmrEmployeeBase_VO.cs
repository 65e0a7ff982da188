/*
 * Serializable employee object whose instances sort by level and display as a name with an
 * optional technical rank. CompareTo orders by m_StrHistroyLevel, which falls back to
 * m_strLEVEL_CHR when no history level is stored, and negates the string comparison so that
 * later-sorting levels come first. ToString and m_strGetTechnicalRankAndName join rank and surname
 * with a space. Both put the rank after the name when m_intTechnicalRackPosition is 2, and before
 * it otherwise.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsEmrEmployeeBase_VO : IComparable
    {
        public string m_strDefaultDeptID;
        public string m_strEMPID_CHR;
        public string m_strEMPKEY_VCHR;
        public string m_strEMPNO_CHR;
        public string m_strEMPPWD_VCHR;
        public string m_strLASTNAME_VCHR;
        public string m_strLEVEL_CHR;
        public string m_strPYCODE_VCHR;

        public string[] m_strRoleIDArr;

        public string[] m_strRoleNameArr;

        public string m_strTECHNICALRANK_CHR;

        public string m_strTechnicalRank;

        public bool m_blnHasPrescriptionRight;

        public bool m_blnIsShowTechnicalRank = true;

        public int m_intSTATUS_INT;

        /// <summary>
        /// Any value other than 2, including this default of 1, places the rank before the surname.
        /// </summary>
        public int m_intTechnicalRackPosition = 1;

        #region IComparable 成员

        /// <summary>
        /// Example: with levels "1" (this) and "2" (other), "1".CompareTo("2") is negative, and
        /// negating it gives a positive result, so "2" sorts ahead of "1" in an ascending sort.
        /// </summary>
        public int CompareTo(object obj)
        {
            clsEmrEmployeeBase_VO client = obj as clsEmrEmployeeBase_VO;

            return -this.m_StrHistroyLevel.CompareTo(client.m_StrHistroyLevel);
        }

        #endregion

        #region 历史级别

        private string m_strHistroyLevel;

        /// <summary>
        /// A null or empty stored value both fall back to m_strLEVEL_CHR, so assigning string.Empty
        /// restores the current level as the sort key.
        /// </summary>
        public string m_StrHistroyLevel
        {
            get
            {
                if (string.IsNullOrEmpty(m_strHistroyLevel))
                {
                    return this.m_strLEVEL_CHR;
                }
                else
                {
                    return this.m_strHistroyLevel;
                }
            }
            set
            {
                this.m_strHistroyLevel = value;
            }
        }

        #endregion

        /// <summary>
        /// The branch depends on m_strTECHNICALRANK_CHR being non-null, while the printed text
        /// comes from m_strTechnicalRank. A null rank concatenates as empty, so surname "Ann" at
        /// position 2 with a null rank returns "Ann ".
        /// </summary>
        public override string ToString()
        {
            if (this.m_strTECHNICALRANK_CHR != null)
            {
                if (this.m_intTechnicalRackPosition == 2)
                {
                    return this.m_strLASTNAME_VCHR + " " + this.m_strTechnicalRank;
                }

                return this.m_strTechnicalRank + " " + this.m_strLASTNAME_VCHR;
            }
            else
            {
                return this.m_strLASTNAME_VCHR;
            }
        }

        /// <summary>
        /// Unlike ToString, this depends on m_blnIsShowTechnicalRank, which defaults to true.
        /// Reading it turns a null rank into empty and writes that back into m_strTechnicalRank.
        /// </summary>
        public string m_strGetTechnicalRankAndName
        {
            get
            {
                if (this.m_blnIsShowTechnicalRank)
                {
                    if (this.m_strTechnicalRank == null)
                    {
                        this.m_strTechnicalRank = string.Empty;
                    }
                    if (this.m_intTechnicalRackPosition == 2)
                    {
                        return this.m_strLASTNAME_VCHR + " " + this.m_strTechnicalRank;
                    }
                    return this.m_strTechnicalRank + " " + this.m_strLASTNAME_VCHR;
                }
                else
                {
                    return this.m_strLASTNAME_VCHR;
                }
            }
        }
    }
}

/*
 * Serializable record of one lesion box on an image file: file and lesion IDs, an enumLesionType,
 * top-left x and y plus width and height, and report identifiers. Two constructors fill the same
 * fields. The first takes an enumLesionType directly, while the second takes a LessionType and
 * translates it through a switch before storing it. Optional string arguments default to "" in
 * both.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsLesionDetail : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngFileID;
        public long m_lngLesionID;
        public enumLesionType m_enumLesionType;
        public int m_tlx;
        public int m_tly;
        public int m_width;
        public int m_height;
        public string m_strHjalririaID;
        public string m_strReportID;
        public string m_strCheckDate;
        /// <summary>
        /// Stores every argument unchanged, with no check that width or height is positive or that
        /// the box lies inside the image.
        /// </summary>
        public clsLesionDetail(long p_lngFileID, long p_lngLesionID, enumLesionType p_enumLesionType, int p_tlx, int p_tly, int p_width, int p_height, string p_strHjalririaID = "", string p_strReportID = "", string p_strCheckDate = "")
        {
            this.m_lngFileID = p_lngFileID;
            this.m_lngLesionID = p_lngLesionID;
            this.m_enumLesionType = p_enumLesionType;
            this.m_tlx = p_tlx;
            this.m_tly = p_tly;
            this.m_width = p_width;
            this.m_height = p_height;
            this.m_strHjalririaID = p_strHjalririaID;
            this.m_strReportID = p_strReportID;
            this.m_strCheckDate = p_strCheckDate;
        }

        /// <summary>
        /// This overload is chosen when the third argument is a LessionType. A literal 0 there
        /// converts implicitly to either enum, so such a call is ambiguous and will not compile;
        /// pass a typed value instead.
        /// </summary>
        public clsLesionDetail(long p_lngFileID, long p_lngLesionID, LessionType p_LesionType, int p_tlx, int p_tly, int p_width, int p_height, string p_strHjalririaID = "", string p_strReportID = "", string p_strCheckDate = "")
        {
            // This starting value is kept for any LessionType not listed in the switch, since
            // there is no default branch. For example, a new LessionType member would be stored as
            // CLS_NO until a case is added for it.
            enumLesionType enumType = enumLesionType.CLS_NO;

            // Nine source values map to differently named targets: CLS_MT to ex_MT, CLS_LG to
            // lbj_LG, CLS_BT to lx_BT, CLS_CT to nz_CT, CLS_HP to zs_HP, CLS_TP to other_TP,
            // CLS_JJ to jj_TC, CLS_XWXL to xw_FD and CLS_DGKZ to dg_CD.
            switch (p_LesionType)
            {
                case LessionType.CLS_MT:
                    enumType = enumLesionType.ex_MT;
                    break;
                case LessionType.CLS_LG:
                    enumType = enumLesionType.lbj_LG;
                    break;
                case LessionType.CLS_BT:
                    enumType = enumLesionType.lx_BT;
                    break;
                case LessionType.CLS_CT:
                    enumType = enumLesionType.nz_CT;
                    break;
                case LessionType.CLS_HP:
                    enumType = enumLesionType.zs_HP;
                    break;
                case LessionType.CLS_TP:
                    enumType = enumLesionType.other_TP;
                    break;
                // From here to CLS_NO_FP, and again from CLS_BV onward, each case maps to the
                // enumLesionType member with the identical name.
                case LessionType.CLS_NO_RIB:
                    enumType = enumLesionType.CLS_NO_RIB;
                    break;
                case LessionType.CLS_NO_FAT:
                    enumType = enumLesionType.CLS_NO_FAT;
                    break;
                case LessionType.CLS_NO_GLD:
                    enumType = enumLesionType.CLS_NO_GLD;
                    break;
                case LessionType.CLS_NO_MCL:
                    enumType = enumLesionType.CLS_NO_MCL;
                    break;
                case LessionType.CLS_NO_SPM:
                    enumType = enumLesionType.CLS_NO_SPM;
                    break;
                case LessionType.CLS_NO_ATN:
                    enumType = enumLesionType.CLS_NO_ATN;
                    break;
                case LessionType.CLS_NO_FP:
                    enumType = enumLesionType.CLS_NO_FP;
                    break;
                case LessionType.CLS_JJ:
                    enumType = enumLesionType.jj_TC;
                    break;
                case LessionType.CLS_XWXL:
                    enumType = enumLesionType.xw_FD;
                    break;
                case LessionType.CLS_DGKZ:
                    enumType = enumLesionType.dg_CD;
                    break;
                case LessionType.CLS_BV:
                    enumType = enumLesionType.CLS_BV;
                    break;
                case LessionType.CLS_GLDZS:
                    enumType = enumLesionType.CLS_GLDZS;
                    break;
                case LessionType.CLS_NO_ZSGLD:
                    enumType = enumLesionType.CLS_NO_ZSGLD;
                    break;
                case LessionType.CLS_NO_APGLD:
                    enumType = enumLesionType.CLS_NO_APGLD;
                    break;
                case LessionType.CLS_NO_THYROID:
                    enumType = enumLesionType.CLS_NO_THYROID;
                    break;
                case LessionType.CLS_NO_TESTIS:
                    enumType = enumLesionType.CLS_NO_TESTIS;
                    break;
                case LessionType.CLS_NO_FETUS:
                    enumType = enumLesionType.CLS_NO_FETUS;
                    break;
                case LessionType.CLS_YX:
                    enumType = enumLesionType.CLS_YX;
                    break;
                case LessionType.CLS_NO_BH:
                    enumType = enumLesionType.CLS_NO_BH;
                    break;
            }

            // The assignments run after the switch so that m_enumLesionType receives the
            // translated value. The other fields are copied exactly as in the first constructor.
            this.m_lngFileID = p_lngFileID;
            this.m_lngLesionID = p_lngLesionID;
            this.m_enumLesionType = enumType;
            this.m_tlx = p_tlx;
            this.m_tly = p_tly;
            this.m_width = p_width;
            this.m_height = p_height;
            this.m_strHjalririaID = p_strHjalririaID;
            this.m_strReportID = p_strReportID;
            this.m_strCheckDate = p_strCheckDate;
        }
    }
}

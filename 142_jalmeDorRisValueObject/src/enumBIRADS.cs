/*
 * Two int-backed enums: assessment categories 0 to 6, and lesion kinds. In enumBIRADS each
 * member's value equals the digit in its name.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public enum enumBIRADS : int
    {
        BIRADS_0 = 0,
        BIRADS_1 = 1,
        BIRADS_2 = 2,
        BIRADS_3 = 3,
        BIRADS_4 = 4,
        BIRADS_5 = 5,
        BIRADS_6 = 6
    }

    [Serializable]
    public enum enumLesionType : int
    {
        ex_MT = 0,
        lx_BT = 1,
        nz_CT = 2,
        lbj_LG = 3,
        jj_TC = 4,
        dg_CD = 5,
        xw_FD = 6,
        zs_HP = 7,
        other_TP = 8,
        /// <summary>
        /// The first nine members here use other names, so CLS_NO lands at 9, not 0 as in
        /// LessionType; from CLS_BV (17) on the two enums match.
        /// </summary>
        CLS_NO = 9,
        CLS_NO_RIB = 10,
        CLS_NO_FAT = 11,
        CLS_NO_GLD = 12,
        CLS_NO_MCL = 13,
        CLS_NO_SPM = 14,
        CLS_NO_ATN = 15,
        CLS_NO_FP = 16,
        CLS_BV = 17,
        CLS_GLDZS = 18,
        CLS_NO_ZSGLD = 19,
        CLS_NO_APGLD = 20,
        CLS_NO_THYROID = 21,
        CLS_NO_TESTIS = 22,
        CLS_NO_FETUS = 23,
        CLS_YX = 24,
        CLS_NO_BH = 25
    }
}

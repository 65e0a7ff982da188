/*
 * Int-backed list of image type codes numbered 0 to 39 with no gaps.
 */
namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// 影像类型
    /// </summary>
    public enum enuModality : int
    {
        AS = 0,
        BI = 1,
        CD = 2,
        CF = 3,
        CP = 4,
        CR = 5,
        CS = 6,
        CT = 7,
        DD = 8,
        DF = 9,
        DG = 10,
        DM = 11,
        DS = 12,
        DX = 13,
        EC = 14,
        ES = 15,
        FA = 16,
        FS = 17,
        HC = 18,
        LP = 19,
        LS = 20,
        MA = 21,
        MR = 22,
        MS = 23,
        NM = 24,
        OT = 25,
        PT = 26,
        RF = 27,
        RG = 28,
        RTDOSE = 29,
        RTIMAGE = 30,
        RTPLAN = 31,
        RTSTRUCT = 32,
        ST = 33,
        TG = 34,
        US = 35,
        VF = 36,
        XA = 37,
        XC = 38,
        /// <summary>
        /// Every member has an explicit value, so stored numbers stay tied to these names only
        /// while those values are left unchanged.
        /// </summary>
        ECG = 39
    }
}

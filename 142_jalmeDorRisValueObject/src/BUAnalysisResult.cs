/*
 * Declares the value types passed between managed code and a native image-analysis library: the
 * int-backed enums, the Rect and CImage layouts, and BUAnalysisResult, which groups crop box,
 * image flags and up to 32 suspected lesions. Every struct uses sequential layout with ANSI
 * strings, so field order here is the byte order the native side reads, and moving or retyping a
 * field changes the layout.
 */
using System;
using System.Runtime.InteropServices;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public static class Define
    {
        /// <summary>
        /// Sets SizeConst for all three ByValArray fields of BUAnalysisResult, so each always
        /// marshals as exactly this many slots; changing it changes the struct size, which the
        /// native side must match.
        /// </summary>
        public const int BUAnalysisResultArrayMaxLen = 32;
    }

    [Serializable]
    public enum ImageType : int
    {
        INVALID = 0,
        VALID = 1,
        Image_Color = 2,
        Image_Double = 3,
        Image_NotBreast = 4
    }

    [Serializable]
    public enum PositiveType : int
    {
        FalseType = 0,
        TrueType = 1
    }

    [Serializable]
    public enum ImageSimilarity : int
    {
        DIFFERENT = 0,
        SIMILAR = 1,
        IDENTICAL = 2
    }

    /// <summary>
    /// Values run 0 to 25 without gaps. enumLesionType shares names from CLS_BV (17) up with equal
    /// numbers, but below 17 the two differ: CLS_NO is 0 here and 9 there, so casting one enum to
    /// the other by int mislabels those values.
    /// </summary>
    [Serializable]
    public enum LessionType : int
    {
        CLS_NO = 0,
        CLS_MT = 1,
        CLS_LG = 2,
        CLS_BT = 3,
        CLS_CT = 4,
        CLS_HP = 5,
        CLS_TP = 6,
        CLS_NO_RIB = 7,
        CLS_NO_FAT = 8,
        CLS_NO_GLD = 9,
        CLS_NO_MCL = 10,
        CLS_NO_SPM = 11,
        CLS_NO_ATN = 12,
        CLS_NO_FP = 13,
        CLS_JJ = 14,
        CLS_XWXL = 15,
        CLS_DGKZ = 16,
        CLS_BV = 17,// 亚船积液 等于 显示为 填充物
        CLS_GLDZS = 18,
        CLS_NO_ZSGLD = 19,
        CLS_NO_APGLD = 20,
        CLS_NO_THYROID = 21, // 甲状腺
        CLS_NO_TESTIS = 22,  // 睾丸
        CLS_NO_FETUS = 23,   // 胎儿(头颅侧面和骨盆出口)
        CLS_YX = 24,         // 阴性 目前睾丸 特用
        CLS_NO_BH = 25
    }

    #region C#调用动态链接库使用的结构

    /// <summary>
    /// Four 32-bit ints in x, y, w, h order, 16 bytes in all.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Rect
    {
        public int x;
        public int y;
        public int w;
        public int h;
    };

    /// <summary>
    /// pData is a raw pointer; this struct only carries it.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CImage
    {
        /// 可分配与非托管内存的池中，也可对用户不可见。图形格式为RGB int............
        public IntPtr pData;

        /// 图像矩阵的列数
        public Int32 nWidth;

        /// 图像矩阵的行数
        public Int32 nHeight;

        public Int32 nChannels;

        /// 当前分析图像尺寸/原始图像尺寸
        public Double nHEquivalent;

        /// 当前分析图像尺寸/原始图像尺寸
        public Double nVEquivalent;
    };

    /// 法 乳腺超声影像辅助筛查软件版本1.3.4之前使用的通用结构体
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BUAnalysisResult
    {
        /// Rect
        public Rect rCropRect;

        /// ImageType->Int32
        public ImageType nImageType;

        /// 1为阳性,0为阴性
        public PositiveType nPositiveType;

        /// 前后两幅图是否一致
        public ImageSimilarity nSimilarity;

        /// LessionType->Int32
        public LessionType nLesionType;

        /// 疑似病灶数目
        public Int32 nLessionsCount;

        /// 疑似病灶宽度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Define.BUAnalysisResultArrayMaxLen)]
        public Rect[] LessionRects;

        /// 疑似病灶置信度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Define.BUAnalysisResultArrayMaxLen)]
        public float[] LessionConfidences;

        /// LessionType->Int32
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Define.BUAnalysisResultArrayMaxLen)]
        public LessionType[] LessionTypes;

        /// 日志
        public string strLogMessage;
    };

    #endregion
}

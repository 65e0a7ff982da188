using System;

namespace jalmeDor.Pub.Barcode
{
    /// <summary>
    /// 条形码编码规则枚举（含一维与国际标准组织 AIM 的二维 PDF417）
    /// 值与 BarcodeX 控件的条码类型编码一致（Code11 除外）
    /// </summary>
    public enum BarcodeXStyle
    {
        /// <summary>
        /// 未选择
        /// </summary>
        None = -1,

        #region 零售条码系列，由 GS1 负责维护与管理

        /// <summary>
        /// 13 位零售条码（欧洲广泛使用的标准）
        /// </summary>
        EAN_13 = 0,

        /// <summary>
        /// 8 位零售条码（短版 EAN，适用于小包装）
        /// </summary>
        EAN_8 = 1,

        /// <summary>
        /// 5 位补充码（附加在主条码之后的价格 / 数量辅助码）
        /// </summary>
        EAN_5 = 2,

        /// <summary>
        /// 2 位补充码（期刊版本号等用途）
        /// </summary>
        EAN_2 = 3,

        /// <summary>
        /// 12 位商品条码（美国 / 加拿大等地区使用）
        /// </summary>
        UPC_A = 4,

        /// <summary>
        /// 8 位压缩版 UPC（小包装商品）
        /// </summary>
        UPC_E = 5,

        #endregion

        #region 工业与通用条码系列

        /// <summary>
        /// Code 39 条码（早期通用工业条码，支持基本数字 / 字母 / 符号）
        /// </summary>
        Code39 = 6,

        /// <summary>
        /// 扩展 Code 39 条码（支持全字母数字及更多 ASCII 字符）
        /// </summary>
        Code39Ext = 7,

        /// <summary>
        /// 高密度连续型一维码（支持数字、字母及所有 128 个 ASCII 字符）
        /// </summary>
        Code128 = 8,

        /// <summary>
        /// Code128 编码集 A
        /// </summary>
        Code128A = 9,

        /// <summary>
        /// Code128 编码集 B
        /// </summary>
        Code128B = 10,

        /// <summary>
        /// Code128 编码集 C（纯数字、 双字符优化，压缩率最高）
        /// </summary>
        Code128C = 11,

        #endregion

        /// <summary>
        /// EAN-128 条码（Code128 的扩展版，支持应用标识符 AI 格式化数据）
        /// </summary>
        EAN128 = 12,
        /// <summary>
        /// 国际标准连续性期刊编号
        /// </summary>
        ISSN = 13,
        /// <summary>
        /// 国际标准图书编号
        /// </summary>
        ISBN = 14,
        /// <summary>
        /// 医药商品条码（药品、耗材管理常用）
        /// </summary>
        Codebar = 15,
        /// <summary>
        /// 用户自定义的条形码编码器
        /// </summary>
        Custom = 16,
        /// <summary>
        /// 交叉交错式二五码（仓储物流深度优化，体积更小）
        /// </summary>
        Interleaved2_5 = 17,
        /// <summary>
        /// 普通二五码（仅支持纯数字，错误率高，现已很少使用）
        /// </summary>
        Code2_5 = 18,
        /// <summary>
        /// <para> 邮政自动识别码，邮政单号即是此条码，</para>
        /// <para> 是用条形表示邮政编码的一种特殊码制，</para>
        /// <para> 仅用于邮政领域。</para>
        /// </summary>
        POSTNet = 19,
        /// <summary>
        /// 邮政二五单号条码（中国邮政国内邮件标准）
        /// </summary>
        Post2_5 = 20,
        /// <summary>
        /// 密度更高的 Code 39 升级版，可完全替代 Code39
        /// </summary>
        Code93 = 21,
        /// <summary>
        /// 仅支持十六进制字符 0-9、A-F 的一维码，错误率高
        /// </summary>
        Plessey = 22,
        /// <summary>
        /// MSI 条码（Plessey 的变体，仅支持数字），主要用于仓库管理
        /// </summary>
        MSI_Plessey = 23,
        /// <summary>
        ///  PDF417 是 AIM（国际标准组织）开发的 二维码（矩阵码），
        ///  PDF417 属于把偏重点放在资料的容量上。基本上 PDF 417 条码
        ///  算是一个以堆叠方式堆叠成的 2D 条码，堆叠层数由最少 3 层，
        ///  最高到 90 层不等。PDF417 的资料容量，最高可达 1800 个 Byte。
        ///  如要对照成一维条码的话，PDF417 的资料容量最高可相等於 100 到 200 个一维条码
        ///  记录的资料。
        /// </summary>
        PDF417 = 24,
        /// <summary>
        /// Code11 是一种较高密度的单间距码制，是为电话和通信行业而设计，是设备条形码的首选
        /// ( 在仪表、管理及离散制造中应用最广，特别是应用在电子电讯行业中。它可以为数
        ///   字类型创造一个极大的密度和较大的表面维护(EX：电话机的条码 )。)
        /// </summary>
        Code11 = 25

    }

    /// <summary>
    /// <para> 微软条形码控件 的《条形码编码规则枚举》</para>
    /// </summary>
    public enum MSBarcodeStyle
    {
        /// <summary>
        /// 未选择
        /// </summary>
        None = -1,

        /// <summary>
        /// NW-7 条码（即 Codabar）
        /// </summary>
        NW_7 = 5,

        /// <summary>
        /// Code 条码-39 (LABEL)
        /// </summary>
        Code_39 = 6,

        /// <summary>
        /// Code 128 条码，支持数字及 ASCII 字符
        /// </summary>
        Code_128 = 7
    }
    /// <summary>
    /// 微软条形码控件 的 BarcodeLineStyle 属性 的 条形码结构类型 枚举
    /// </summary>
    public enum MSBarcodeLineWeight {
        /// <summary>
        /// 未选择
        /// </summary>
        None = -1,
        /// <summary>
        /// 特细线
        /// </summary>
        特细线 = 0,
        /// <summary>
        /// 细线
        /// </summary>
        细线 = 1,
        /// <summary>
        /// 中细线
        /// </summary>
        中细线 = 2,
        /// <summary>
        /// 标准
        /// </summary>
        标准 = 3,
        /// <summary>
        /// 中粗线
        /// </summary>
        中粗线 = 4,
        /// <summary>
        /// 粗线
        /// </summary>
        粗线 = 5,
        /// <summary>
        /// 特粗线
        /// </summary>
        特粗线 = 6,
        /// <summary>
        /// 超特粗线
        /// </summary>
        超特粗线 = 7
    }
}

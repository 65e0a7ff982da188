using System.Drawing;

namespace jalmeDor.Pacs.Control.Dicom.Gui.Properties
{
    /// <summary>
    /// The images of the viewer's tool buttons are not in the tree: every image here is a blank
    /// 16x16 placeholder under the name the code reads.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap m_mthBlank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap BurnCD { get { return m_mthBlank(); } }
        internal static Bitmap Dicom字体设置 { get { return m_mthBlank(); } }
        internal static Bitmap Network_Center { get { return m_mthBlank(); } }
        internal static Bitmap Printer { get { return m_mthBlank(); } }
        internal static Bitmap X_SYSTEM_Mesh__20Icon_2011 { get { return m_mthBlank(); } }
        internal static Bitmap X_SYSTEM_Mesh__20Icon_2032 { get { return m_mthBlank(); } }
        internal static Bitmap X_SYSTEM_Mesh__20Icon_2070 { get { return m_mthBlank(); } }
        internal static Bitmap _109_AllAnnotations_Error_48x48_72 { get { return m_mthBlank(); } }
        internal static Bitmap _112_Minus_Blue_16x16_72 { get { return m_mthBlank(); } }
        internal static Bitmap _112_Plus_Blue_16x16_72 { get { return m_mthBlank(); } }
        internal static Bitmap _112_RefreshArrow_Blue_48x48_72 { get { return m_mthBlank(); } }
        internal static Bitmap _1446_envelope_stamp_clsd_48 { get { return m_mthBlank(); } }
        internal static Bitmap _1460_PaintPalette_48x48 { get { return m_mthBlank(); } }
        internal static Bitmap delete { get { return m_mthBlank(); } }
        internal static Bitmap font { get { return m_mthBlank(); } }
        internal static Bitmap 上下翻转 { get { return m_mthBlank(); } }
        internal static Bitmap 任意多边形工具 { get { return m_mthBlank(); } }
        internal static Bitmap 保存 { get { return m_mthBlank(); } }
        internal static Bitmap 发送报告单 { get { return m_mthBlank(); } }
        internal static Bitmap 同步窗宽窗位 { get { return m_mthBlank(); } }
        internal static Bitmap 图像融合2 { get { return m_mthBlank(); } }
        internal static Bitmap 打印 { get { return m_mthBlank(); } }
        internal static Bitmap 打印设置 { get { return m_mthBlank(); } }
        internal static Bitmap 打开 { get { return m_mthBlank(); } }
        internal static Bitmap 批量导出图片 { get { return m_mthBlank(); } }
        internal static Bitmap 放大镜 { get { return m_mthBlank(); } }
        internal static Bitmap 放大镜设置 { get { return m_mthBlank(); } }
        internal static Bitmap 文本工具 { get { return m_mthBlank(); } }
        internal static Bitmap 显示或隐藏Dicom信息 { get { return m_mthBlank(); } }
        internal static Bitmap 标注 { get { return m_mthBlank(); } }
        internal static Bitmap 椭圆工具 { get { return m_mthBlank(); } }
        internal static Bitmap 水平翻转 { get { return m_mthBlank(); } }
        internal static Bitmap 清除所有图片11 { get { return m_mthBlank(); } }
        internal static Bitmap 清除所有标注和对象1 { get { return m_mthBlank(); } }
        internal static Bitmap 电影回放 { get { return m_mthBlank(); } }
        internal static Bitmap 直线工具 { get { return m_mthBlank(); } }
        internal static Bitmap 直线工具2 { get { return m_mthBlank(); } }
        internal static Bitmap 矩形工具 { get { return m_mthBlank(); } }
        internal static Bitmap 移出当前标注对象 { get { return m_mthBlank(); } }
        internal static Bitmap 移动工具 { get { return m_mthBlank(); } }
        internal static Bitmap 解除图像融合2 { get { return m_mthBlank(); } }
        internal static Bitmap 计算器 { get { return m_mthBlank(); } }
        internal static Bitmap 设置横列和竖列 { get { return m_mthBlank(); } }
        internal static Bitmap 逆时针旋转90度 { get { return m_mthBlank(); } }
        internal static Bitmap 选中_取消全部图像 { get { return m_mthBlank(); } }
        internal static Bitmap 量角仪工具 { get { return m_mthBlank(); } }
        internal static Bitmap 隐藏文字标注 { get { return m_mthBlank(); } }
        internal static Bitmap 隐藏标注信息 { get { return m_mthBlank(); } }
        internal static Bitmap 顺时针旋转90度 { get { return m_mthBlank(); } }
        internal static Bitmap 预设窗宽窗位 { get { return m_mthBlank(); } }
    }
}

using System.Drawing;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 待打印的图像(图形检验项目或LOGO)及其打印尺寸
    /// </summary>
    public class clsPrintImage
    {
        /// <summary>
        /// 图像
        /// </summary>
        public Image m_img;

        /// <summary>
        /// 图像名称(检验项目名称)
        /// </summary>
        public string m_strImgName;

        /// <summary>
        /// 打印宽度
        /// </summary>
        public int m_intPrintWidth;

        /// <summary>
        /// 打印高度
        /// </summary>
        public int m_intPrintHeight;

        public clsPrintImage(Image p_img)
            : this(p_img, "")
        {
        }

        public clsPrintImage(Image p_img, string p_strImgName)
        {
            m_img = p_img;
            m_strImgName = p_strImgName;
            if (p_img != null)
            {
                m_intPrintWidth = p_img.Width;
                m_intPrintHeight = p_img.Height;
            }
        }
    }
}

using System;
using jalmeDor.Pub.Barcode;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 检验条码图片: 按系统参数给出的条码格式名称(如 "Code128")生成条码BMP文件
    /// </summary>
    public class clsLisBarCode
    {
        /// <summary>
        /// 生成条码BMP文件
        /// </summary>
        /// <param name="p_strCode">条码内容</param>
        /// <param name="p_strBMPFile">生成的BMP文件全路径</param>
        /// <param name="p_strBarcodeParm">条码格式名称(BarcodeXStyle 的成员名), 为空或不识别时按 Code128 生成</param>
        public void CreateCodeBMP(string p_strCode, out string p_strBMPFile, string p_strBarcodeParm)
        {
            BarcodeXStyle enmStyle;
            if (string.IsNullOrEmpty(p_strBarcodeParm) || !Enum.TryParse(p_strBarcodeParm.Trim(), true, out enmStyle))
            {
                enmStyle = BarcodeXStyle.None;
            }
            new clsCreateBarcode().CreateBarcodeBMP(p_strCode, enmStyle, out p_strBMPFile);
        }
    }
}

namespace jalmeDor.Pe.Device
{
    /// <summary>
    /// pdf转图片的清晰度: PDFTranImgHelper.ConvertPDF2Image 以 56 * 值 作为 dpi
    /// </summary>
    public enum Definition
    {
        Two = 2
    }
}

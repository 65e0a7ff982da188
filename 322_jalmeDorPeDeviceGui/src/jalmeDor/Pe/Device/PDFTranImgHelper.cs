/*
 * Renders a range of PDF pages to image files with PDFRender4NET. The range is clamped to the
 * document, and each page is rendered at a resolution derived from definition, saved into
 * imageOutputPath and disposed before the next page.
 */
using System.Drawing.Imaging;
using System.IO;
using O2S.Components.PDFRender4NET;

namespace jalmeDor.Pe.Device
{
    /// <summary>
    /// pdf转图片类助手
    /// </summary>
    public class PDFTranImgHelper
    {
        /// <summary>
        /// 将pdf转换为图片
        /// </summary>
        /// <param name="pdfInputPath">pdf文件路径</param>
        /// <param name="imageOutputPath">图片输出路径</param>
        /// <param name="imageName">要输出的图片名称</param>
        /// <param name="startPageNum">起使页</param>
        /// <param name="endPageNum">结束页</param>
        /// <param name="imageFormat">输出图片类型</param>
        /// <param name="definition">清晰度</param>
        public static void ConvertPDF2Image(string pdfInputPath, string imageOutputPath, string imageName,
                                       int startPageNum, int endPageNum, ImageFormat imageFormat, Definition definition)
        {
            PDFFile pdfFile = PDFFile.Open(pdfInputPath);
            // The output folder, with any missing parent folders, is created before rendering.
            if (!Directory.Exists(imageOutputPath))
            {
                Directory.CreateDirectory(imageOutputPath);
            }
            //判断页数范围
            if (startPageNum <= 0)
            {
                // Pages are 1-based here. A start below 1 becomes 1, an end past the last page
                // becomes the page count, and a reversed pair is swapped, so start 3 and end 2
                // renders pages 2 and 3.
                startPageNum = 1;
            }
            if (endPageNum > pdfFile.PageCount)
            {
                endPageNum = pdfFile.PageCount;
            }
            if (startPageNum > endPageNum)
            {
                int tempPageNum = startPageNum;
                startPageNum = endPageNum;
                endPageNum = tempPageNum;
            }
            System.Drawing.Bitmap pageImage;
            for (int i = startPageNum; i <= endPageNum; i++)
            {
                //用法：pdfFile.GetPageImage(int pageNum，int dpi)，其中pageNum是页码，从0开始。dpi表示显示质量，改变可以看到效果不同，应注意的是dpi越高也越耗时，An integer value to specify the quality of generated image. Commonly, 56×N is a good value.
                pageImage = pdfFile.GetPageImage(i - 1, 56 * (int)definition);
                // The resolution is 56 times the integer value of definition, so a value of 2
                // gives 112 dpi. A single page keeps imageName as given; with several pages the
                // page number goes before the extension, so "out.png" for pages 2 to 3 yields
                // "out2.png" and "out3.png".
                string pageFileName = startPageNum == endPageNum ? imageName
                    : Path.GetFileNameWithoutExtension(imageName) + i + Path.GetExtension(imageName);
                // The path is joined with a backslash, and each bitmap is disposed right after
                // saving, so only one page image is held at a time.
                pageImage.Save(imageOutputPath + "\\" + pageFileName, imageFormat);
                pageImage.Dispose();
            }
            pdfFile.Dispose();
        }
    }
}

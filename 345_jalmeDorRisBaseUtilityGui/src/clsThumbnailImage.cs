using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 生成图像缩略图
    /// </summary>
    public class clsThumbnailImage
    {
        /// <summary>
        /// 按模式生成 p_intWidth x p_intHeight 的缩略图：
        /// "HW" 拉伸到指定宽高；"W" 指定宽，高按比例；"H" 指定高，宽按比例；"Cut" 按比例裁去多余部分后缩放。
        /// 文件不存在或读不出时返回 null。
        /// </summary>
        public Image MakeThumbnail(string p_strImagePath, int p_intWidth, int p_intHeight, string p_strMode)
        {
            if (string.IsNullOrEmpty(p_strImagePath) || !File.Exists(p_strImagePath))
            {
                return null;
            }
            Image imgSource = null;
            try
            {
                using (FileStream fs = new FileStream(p_strImagePath, FileMode.Open, FileAccess.Read))
                {
                    imgSource = Image.FromStream(fs);
                }
            }
            catch
            {
                return null;
            }

            int towidth = p_intWidth;
            int toheight = p_intHeight;
            int x = 0;
            int y = 0;
            int ow = imgSource.Width;
            int oh = imgSource.Height;

            switch (p_strMode)
            {
                case "W":
                    toheight = imgSource.Height * p_intWidth / imgSource.Width;
                    break;
                case "H":
                    towidth = imgSource.Width * p_intHeight / imgSource.Height;
                    break;
                case "Cut":
                    if ((double)imgSource.Width / (double)imgSource.Height > (double)towidth / (double)toheight)
                    {
                        oh = imgSource.Height;
                        ow = imgSource.Height * towidth / toheight;
                        y = 0;
                        x = (imgSource.Width - ow) / 2;
                    }
                    else
                    {
                        ow = imgSource.Width;
                        oh = imgSource.Width * p_intHeight / towidth;
                        x = 0;
                        y = (imgSource.Height - oh) / 2;
                    }
                    break;
                default:
                    break;
            }

            Bitmap bitmap = new Bitmap(Math.Max(1, towidth), Math.Max(1, toheight));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.Clear(Color.Transparent);
                g.DrawImage(imgSource, new Rectangle(0, 0, towidth, toheight), new Rectangle(x, y, ow, oh), GraphicsUnit.Pixel);
            }
            imgSource.Dispose();
            return bitmap;
        }
    }
}

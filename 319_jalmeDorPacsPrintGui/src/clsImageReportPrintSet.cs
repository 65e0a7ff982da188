/*
 * Lays out a set of report pictures in a grid of rows and columns on a print Graphics, and lets
 * each picture's brightness, contrast and gamma be adjusted before printing. The constructor wraps
 * every source picture in a private clsItem. Each item holds a cloned working image, its
 * adjustment values, its fitted print size and the rectangle it was last drawn in. ToPrint
 * resolves the grid, sizes the items, centres the widest row and draws the rows top to bottom,
 * recording each item's rectangle. m_blnGetItem and m_blnGetItemByIndex read those rectangles, so
 * they only return real regions after a print pass. Brightness and contrast changes rebuild the
 * working image from the source before applying brightness and then contrast, while gamma is
 * applied only when drawing.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Pacs.ValueObject;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace jalmeDor.Pacs.Print.Gui
{
    public class clsImageReportPrintSet
    {
        /// <summary>
        /// One wrapper per source picture, first in source order; m_blnChangeItem reorders this
        /// array, which moves pictures between grid cells on the next ToPrint.
        /// </summary>
        clsItem[] m_arrItems;

        clsImageReportPicture[] m_arrPictureSource;

        /// <summary>
        /// Only one of this field and the next is set, depending on which constructor ran; both are
        /// handed to the settings form in ShowPreviewDialog.
        /// </summary>
        clsImageReportPrint m_clsImageReportPrint = null;

        clsProcessedImageReportPrint m_objProcessedImageReportPrint = null;

        PointF m_ptOriginValue;
        SizeF m_szAreaValue;

        /// <summary>
        /// Set to true only by the processed-report constructor and forwarded to the settings form.
        /// </summary>
        bool m_IsColor = false;

        bool m_blnKeepScaleRateValue = false;
        /// <summary>
        /// Multiplier applied to the area before it is split into cells; at 1 each cell is exactly
        /// area width over columns by area height over rows.
        /// </summary>
        public float m_fltScaleRate = 1f;

        /// <summary>
        /// Picture-count mode turned into a grid by m_intGetRow and m_intGetCol; the parameterless
        /// ToPrint uses it only when the stored rows times columns hold fewer cells than the mode.
        /// </summary>
        int m_intModeValue = 1;
        int m_intRowValue = 1;
        int m_intColValue = 1;



        /// <summary>
        /// Each clsItem clones the picture's image, and the adjustment methods only ever modify
        /// those clones; arrPictures and every picture's image must be non-null.
        /// </summary>
        public clsImageReportPrintSet(clsImageReportPicture[] arrPictures, PointF ptOrigin, SizeF szArea, clsProcessedImageReportPrint objProcessedImageReportPrint)
        {
            m_arrPictureSource = arrPictures;
            m_objProcessedImageReportPrint = objProcessedImageReportPrint;
            m_arrItems = new clsItem[arrPictures.Length];
            for (int i = 0; i < m_arrItems.Length; i++)
            {
                m_arrItems[i] = new clsItem(arrPictures[i]);
            }
            // The other constructor leaves this flag false.
            m_IsColor = true;
            m_ptOriginValue = ptOrigin;
            m_szAreaValue = szArea;
        }

        public clsImageReportPrintSet(clsImageReportPicture[] arrPictures, PointF ptOrigin, SizeF szArea, clsImageReportPrint clsImageReportPrint)
        {
            m_arrPictureSource = arrPictures;
            m_clsImageReportPrint = clsImageReportPrint;
            m_arrItems = new clsItem[arrPictures.Length];
            for (int i = 0; i < m_arrItems.Length; i++)
            {
                m_arrItems[i] = new clsItem(arrPictures[i]);
            }
            m_ptOriginValue = ptOrigin;
            m_szAreaValue = szArea;
        }

        public SizeF m_szArea
        {
            get { return m_szAreaValue; }
            set { m_szAreaValue = value; }
        }
        public PointF m_ptOrigin
        {
            get { return m_ptOriginValue; }
            set { m_ptOriginValue = value; }
        }
        public int m_intMode
        {
            get { return m_intModeValue; }
            set { m_intModeValue = value; }
        }



        public int m_intRow
        {
            get { return m_intRowValue; }
            set { m_intRowValue = value; }
        }
        public int m_intCol
        {
            get { return m_intColValue; }
            set { m_intColValue = value; }
        }
        /// <summary>
        /// Maps a mode to a row count and also stores it as the current row value: modes 4 and 6
        /// give 2 rows, 9 gives 3, and 1, 2, 3 or any unlisted mode give 1.
        /// </summary>
        public int m_intGetRow(int intMode)
        {
            int intRes = 1;
            switch (intMode)
            {
                case 1: intRes = 1; break;
                case 2: intRes = 1; break;
                case 3: intRes = 1; break;
                case 4: intRes = 2; break;
                case 6: intRes = 2; break;
                case 9: intRes = 3; break;
            }
            m_intRowValue = intRes;
            return intRes;
        }
        /// <summary>
        /// Column counterpart that also stores its result: mode 2 or 4 gives 2 columns, 3, 6 or 9
        /// gives 3, anything else gives 1; mode 6 therefore yields a 2 by 3 grid.
        /// </summary>
        public int m_intGetCol(int intMode)
        {
            int intRes = 1;
            switch (intMode)
            {
                case 1: intRes = 1; break;
                case 2: intRes = 2; break;
                case 3: intRes = 3; break;
                case 4: intRes = 2; break;
                case 6: intRes = 3; break;
                case 9: intRes = 3; break;
            }
            m_intColValue = intRes;
            return intRes;
        }



        public bool m_blnKeepScaleRate
        {
            get { return m_blnKeepScaleRateValue; }
            set { m_blnKeepScaleRateValue = value; }
        }

        /// <summary>
        /// Raised only through m_mthFireRefreshReportEvent, and only when a handler is attached.
        /// </summary>
        public event EventHandler m_evtRefreshReport;
        public void m_mthFireRefreshReportEvent()
        {
            if (m_evtRefreshReport != null)
            {
                m_evtRefreshReport(this, new EventArgs());
            }
        }

        /// <summary>
        /// Example: rows 1, cols 1 and mode 4 give 1 &lt; 4, so the mode path recomputes a 2 by 2
        /// grid and overwrites the stored rows and columns; rows 2, cols 3 and mode 4 keep the
        /// stored 2 by 3 grid.
        /// </summary>
        public float ToPrint(Graphics g)
        {
            if (m_intRowValue * m_intColValue < m_intModeValue)
                return ToPrint(m_ptOriginValue, m_szAreaValue, m_intModeValue, m_blnKeepScaleRateValue, g);
            else
                return ToPrint(m_ptOriginValue, m_szAreaValue, m_intRowValue, m_intColValue, m_blnKeepScaleRateValue, g);
        }

        /// <summary>
        /// m_intGetRow and m_intGetCol write their results back, so this overload also changes the
        /// grid the parameterless ToPrint uses next time.
        /// </summary>
        public float ToPrint(PointF ptOrigin, SizeF szArea, int intMode, bool blnKeepScaleRate, Graphics g)
        {
            int intRow = m_intGetRow(intMode);
            int intCol = m_intGetCol(intMode);
            return ToPrint(ptOrigin, szArea, intRow, intCol, blnKeepScaleRate, g);
        }

        /// <summary>
        /// Returns the total height drawn, the sum of each row's tallest item. Items past row times
        /// column cells are not drawn and keep their old print region.
        /// </summary>
        public float ToPrint(PointF ptOrigin, SizeF szArea, int intRow, int intCol, bool blnKeepScaleRate, Graphics g)
        {

            // The clip starts at the area's left edge and the top of the surface, with extra width
            // and a very large height, so drawing is cut mainly at the sides.
            g.SetClip(new RectangleF(ptOrigin.X, 0, szArea.Width + 60, szArea.Height+40000));            

            // Example: an area of 600 by 400 with 3 columns, 2 rows and scale 1 gives cells of 200
            // by 200.
            float fltWidthPerItem = m_fltScaleRate*szArea.Width / intCol;
            float fltHeiPerItem = m_fltScaleRate*szArea.Height / intRow;
            SizeF szPrint = new SizeF(fltWidthPerItem, fltHeiPerItem);
            float fltNewWidth = 0f;
            float fltNewHeight = 0f;

            float fltWid, fltX, fltY;

            for (int i = 0; i < m_arrItems.Length; i++)
            {
                // Each image is fitted into the cell with its aspect ratio kept; a 400 by 200
                // image in a 200 by 200 cell gets rate 0.5 and a size of 200 by 100.
                float fltScaleRate = m_fltGetScaleRate(m_arrItems[i].m_objPicture.m_objImage.Size, szPrint);
                m_arrItems[i].m_szPrintSize = new SizeF(m_arrItems[i].m_objPicture.m_objImage.Size.Width * fltScaleRate, m_arrItems[i].m_objPicture.m_objImage.Size.Height * fltScaleRate);
                fltNewWidth += m_arrItems[i].m_szPrintSize.Width;
                fltNewHeight += m_arrItems[i].m_szPrintSize.Height;
            }
            // A single item keeps its own fitted size, but with several items every item gets the
            // average of the fitted widths and heights. Example: 200 by 100 and 100 by 200 both
            // become 150 by 150, and with blnKeepScaleRate each image is fitted again and centred
            // inside that box.
            for(int i=0;i<m_arrItems.Length;i++)
            {
                if(m_arrItems.Length ==1)
                {

                }
                else
                {
                    m_arrItems[i].m_szPrintSize.Width = fltNewWidth / m_arrItems.Length;
                    m_arrItems[i].m_szPrintSize.Height = fltNewHeight / m_arrItems.Length;
                }
            }


            // The widest row, counting only cells that hold an item, sets one left offset that
            // centres the whole grid; a negative offset is clamped to zero so a grid that is too
            // wide starts at the left edge.
            fltWid = 0f;
            fltX = 0f;
            for (int r = 0; r < intRow; r++)
            {
                float fltRowWidth = 0f;
                for (int c = 0; c < intCol; c++)
                {
                    // Items fill the grid row by row: with 3 columns, index 4 is row 1, column 1.
                    int index = intCol * r + c;
                    if (index >= m_arrItems.Length) break;
                    fltRowWidth += m_arrItems[index].m_szPrintSize.Width;                    
                }
                if (fltRowWidth > fltWid) fltWid = fltRowWidth;
            }
            fltX = (szArea.Width - fltWid) / 2;
            if (fltX < 0) fltX = 0;

            // Every row starts at the same offset and moves the next row down by its own tallest
            // item.
            fltY = 0f;
            for (int r = 0; r < intRow; r++)
            {
                float fltStartX = fltX;
                float fltMaxVerticalImageSize = 0f;
                for (int c = 0; c < intCol; c++)
                {
                    int index = intCol * r + c;
                    if (index >= m_arrItems.Length) break;

                    RectangleF objRect = new RectangleF(ptOrigin.X + fltStartX, ptOrigin.Y + fltY, m_arrItems[index].m_szPrintSize.Width, m_arrItems[index].m_szPrintSize.Height);

                    // Drawing also stores objRect as the item's print region, which the hit-test
                    // methods read.
                    m_arrItems[index].ToPrint(objRect, blnKeepScaleRate, g);
                    fltStartX += m_arrItems[index].m_szPrintSize.Width;
                    if (m_arrItems[index].m_szPrintSize.Height > fltMaxVerticalImageSize) fltMaxVerticalImageSize = m_arrItems[index].m_szPrintSize.Height;
                }
                fltY += fltMaxVerticalImageSize;

            }
            return fltY;
        }

        /// <summary>
        /// True shows the form with no owner; false makes frmParent its owner.
        /// </summary>
        public void ShowPreviewDialog(Form frmParent, bool blnModal)
        {
            frmImageReportPrintSet objFrm = new frmImageReportPrintSet(this, m_clsImageReportPrint, m_objProcessedImageReportPrint, m_IsColor);
            if (blnModal)
                objFrm.ShowDialog();
            else
            objFrm.ShowDialog(frmParent);
        }

        /// <summary>
        /// Returns the smaller of the width and height ratios, so szOld scaled by it fits inside
        /// szNew with its aspect kept. Example: old 400 by 300 and new 200 by 200 give 0.5 and
        /// 0.667, so the result is 0.5. This is float division, so a zero in szOld gives an
        /// infinite or NaN rate, not an exception.
        /// </summary>
        public static float m_fltGetScaleRate(SizeF szOld, SizeF szNew)
        {
            float fltRate = 1f;
            float fltRate1 = szNew.Width / szOld.Width;
            float fltRate2 = szNew.Height / szOld.Height;
            if (fltRate1 >= fltRate2)
            {
                fltRate = fltRate2;
            }
            else
            {
                fltRate = fltRate1;
            }
            return fltRate;
        }


        /// <summary>
        /// Returns the first item, in current array order, whose last printed rectangle contains
        /// objPos. Before any print pass the regions are empty and Contains fails for all of them.
        /// </summary>
        public bool m_blnGetItem(PointF objPos, out int intItemIndex, out RectangleF objRect)
        {
            intItemIndex = -1;
            objRect = new RectangleF(0, 0, 0, 0);
            for (int i = 0; i < m_arrItems.Length; i++)
            {
                clsItem objItem = m_arrItems[i];
                if (objItem.m_blnIncludePoint(objPos))
                {
                    intItemIndex = i;
                    objRect = objItem.m_szPrintRegion;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives an item's last printed rectangle, or an empty rectangle and false when the index
        /// is out of range.
        /// </summary>
        public bool m_blnGetItemByIndex(int intItemIndex, out RectangleF objRect)
        {
            objRect = new RectangleF(0, 0, 0, 0);
            if (intItemIndex >= 0 && intItemIndex < m_arrItems.Length)
            {
                objRect = m_arrItems[intItemIndex].m_szPrintRegion;
                return true;
            }
            else
            {
                objRect = new RectangleF(0, 0, 0, 0);
                return false;
            }
        }

        /// <summary>
        /// A swap changes which cell each item prints in on the next ToPrint. Equal indexes return
        /// true before the range check runs.
        /// </summary>
        public bool m_blnChangeItem(int intItem1, int intItem2)
        {
            if (intItem1 == intItem2) return true;
            if (intItem1 >= 0 && intItem1 < m_arrItems.Length && intItem2 >= 0 && intItem2 < m_arrItems.Length)
            {
                // Each item keeps a reference to its own source picture, so the swap carries it along.
                clsItem objTemp = m_arrItems[intItem1];
                this.m_arrItems[intItem1] = this.m_arrItems[intItem2];
                this.m_arrItems[intItem2] = objTemp;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Restores contrast 0, gamma 1 and brightness 0, and replaces the working image with a new
        /// clone of the source; the cast requires the source image to be a Bitmap.
        /// </summary>
        public void m_mthResetImage(int intIndex)
        {
            if (intIndex < 0 || intIndex >= m_arrItems.Length) return;
            clsItem objItem = m_arrItems[intIndex];
            objItem.m_intContrastValue = 0;
            objItem.m_fltGammaValue = 1f;
            objItem.m_intBrightnessValue = 0;
            objItem.m_objPicture.m_objImage = m_objCloneBitmap((Bitmap)objItem.m_objSource.m_objImage);
        }


        /// <summary>
        /// Contrast adds up and is clamped to -150..150, but the image is rebuilt from the source
        /// each time, so changes never stack on pixels. Example: +100 then +80 stores 150, applied
        /// once to a fresh copy. Brightness is reapplied first, and only when it is non-zero.
        /// </summary>
        public void m_mthChangeContrast(int intIndex, int intDelta)
        {
            if (intIndex < 0 || intIndex >= m_arrItems.Length) return;
            clsItem objItem = m_arrItems[intIndex];
            objItem.m_intContrastValue += intDelta;
            if (objItem.m_intContrastValue > 150) objItem.m_intContrastValue = 150;
            if (objItem.m_intContrastValue < -150) objItem.m_intContrastValue = -150;
            objItem.m_objPicture.m_objImage = m_objCloneBitmap((Bitmap)objItem.m_objSource.m_objImage);
            if (objItem.m_intBrightnessValue != 0) m_mthChangeBitmapBrightness((Bitmap)objItem.m_objPicture.m_objImage, objItem.m_intBrightnessValue);
            m_mthChangeBitmapContrast((Bitmap)objItem.m_objPicture.m_objImage, objItem.m_intContrastValue);
        }

        /// <summary>
        /// Brightness is clamped to -255..255, then brightness and contrast are both applied to a
        /// fresh copy in the same order as m_mthChangeContrast.
        /// </summary>
        public void m_mthChangeBrightness(int intIndex, int intDelta)
        {
            if (intIndex < 0 || intIndex >= m_arrItems.Length) return;
            clsItem objItem = m_arrItems[intIndex];

            objItem.m_intBrightnessValue += intDelta;
            if (objItem.m_intBrightnessValue > 255) objItem.m_intBrightnessValue = 255;
            if (objItem.m_intBrightnessValue < -255) objItem.m_intBrightnessValue = -255;
            objItem.m_objPicture.m_objImage = m_objCloneBitmap((Bitmap)objItem.m_objSource.m_objImage);
            m_mthChangeBitmapBrightness((Bitmap)objItem.m_objPicture.m_objImage, objItem.m_intBrightnessValue);
            m_mthChangeBitmapContrast((Bitmap)objItem.m_objPicture.m_objImage, objItem.m_intContrastValue);
        }

        /// <summary>
        /// Rounds gamma to one decimal by formatting and parsing it, so 1 + 0.34 becomes 1.3, then
        /// clamps it to 0.1..5. The pixels stay unchanged because gamma is applied through
        /// ImageAttributes at draw time.
        /// </summary>
        public void m_mthChangeGamma(int intIndex, float fltDelta)
        {
            if (intIndex < 0 || intIndex >= m_arrItems.Length) return;
            clsItem objItem = m_arrItems[intIndex];
            objItem.m_fltGammaValue += fltDelta;
            objItem.m_fltGammaValue = float.Parse(objItem.m_fltGammaValue.ToString("0.#"));
            if (objItem.m_fltGammaValue <= 0f) objItem.m_fltGammaValue = 0.1f;
            if (objItem.m_fltGammaValue > 5f) objItem.m_fltGammaValue = 5f;
        }

        /// <summary>
        /// Gives the item's adjustment values, or the defaults 0, 0 and 1 with false when the index
        /// is out of range.
        /// </summary>
        public bool m_blnGetParamValue(int intIndex, out int intBrightness, out int intContrast, out float fltGamma)
        {
            intBrightness = 0;
            intContrast = 0;
            fltGamma = 1f;
            if (intIndex < 0 || intIndex >= m_arrItems.Length) return false;
            clsItem objItem = m_arrItems[intIndex];
            intBrightness = objItem.m_intBrightnessValue;
            intContrast = objItem.m_intContrastValue;
            fltGamma = objItem.m_fltGammaValue;
            return true;
        }

        /// <summary>
        /// An image with a palette takes the byte path. Otherwise the same offset is added to each
        /// pixel's R, G and B and clamped, so +80 turns 200 into 255. The rebuilt colour uses only
        /// RGB, so every pixel ends up fully opaque.
        /// </summary>
        private void m_mthChangeBitmapBrightness(Bitmap objBmp, int intDelta)
        {
            if (objBmp.Palette.Entries.Length != 0)
            {
                m_mthChangeGrayBitmapBrightness(objBmp, intDelta, intDelta > 0);
            }
            else
            {
                int w = objBmp.Width;
                int h = objBmp.Height;
                for (int i = 0; i < w; i++)
                {
                    for (int j = 0; j < h; j++)
                    {
                        Color pixelColor = objBmp.GetPixel(i, j);
                        int r = pixelColor.R + intDelta;
                        int g = pixelColor.G + intDelta;
                        int b = pixelColor.B + intDelta;

                        if (r < 0) r = 0;
                        if (g < 0) g = 0;
                        if (b < 0) b = 0;

                        if (r > 255) r = 255;
                        if (g > 255) g = 255;
                        if (b > 255) b = 255;

                        Color newColor = Color.FromArgb(r, g, b);
                        objBmp.SetPixel(i, j, newColor);
                    }
                }
            }
        }


        /// <summary>
        /// A positive value stretches each channel. Values at or below delta become 0, values at or
        /// above 255 - delta become 255, and the middle is spread over 0..255. Example: delta 50
        /// gives min 50, max 205 and rate 155/255 ≈ 0.608, so 128 stays 128 and 100 becomes 82.
        /// </summary>
        private void m_mthChangeBitmapContrast(Bitmap objBmp, int intDelta)
        {
            if (objBmp.Palette.Entries.Length != 0)
            {
                m_mthChangeGrayBitmapContrast(objBmp, intDelta, intDelta > 0);
            }
            else
            {
                int w = objBmp.Width;
                int h = objBmp.Height;
                // For non-palette images a zero delta leaves the pixels unchanged.
                if (intDelta == 0) return;
                if (intDelta > 0)
                {

                    int intMin = intDelta;
                    // Above 127, intMax falls below intMin, so the middle branch never runs and
                    // each channel becomes 0 or 255, split at intMin.
                    int intMax = 255 - intDelta;
                    float fltRate = (intMax - intMin) / 255f;
                    if (fltRate == 0) return;
                    for (int i = 0; i < w; i++)
                    {
                        for (int j = 0; j < h; j++)
                        {
                            Color pixelColor = objBmp.GetPixel(i, j);
                            int r = pixelColor.R;
                            int g = pixelColor.G;
                            int b = pixelColor.B;
                            if (r <= intMin) r = 0;
                            else if (intMin < r && r < intMax)
                                r = (int)((r - intMin) / fltRate);
                            else r = 255;

                            if (b <= intMin) b = 0;
                            else if (intMin < b && b < intMax)
                                b = (int)((b - intMin) / fltRate);
                            else b = 255;

                            if (g <= intMin) g = 0;
                            else if (intMin < g && g < intMax)
                                g = (int)((g - intMin) / fltRate);
                            else g = 255;

                            if (r < 0) r = 0;
                            if (g < 0) g = 0;
                            if (b < 0) b = 0;

                            if (r > 255) r = 255;
                            if (g > 255) g = 255;
                            if (b > 255) b = 255;
                            Color newColor = Color.FromArgb(r, g, b);
                            objBmp.SetPixel(i, j, newColor);
                        }
                    }
                }
                else
                {
                    // A negative value compresses each channel to c / rate - delta with rate = 255
                    // / (255 + 2 * delta). Example: delta -50 gives rate ≈ 1.645, so 0 maps to 50,
                    // 255 to 205 and 128 to 127.
                    float fltRate = 255 / (float)(255 + intDelta + intDelta);
                    if (fltRate == 0) return;
                    for (int i = 0; i < w; i++)
                    {
                        for (int j = 0; j < h; j++)
                        {
                            Color pixelColor = objBmp.GetPixel(i, j); int r = pixelColor.R;
                            int g = pixelColor.G;
                            int b = pixelColor.B;

                            r = (int)(r / fltRate - intDelta);
                            g = (int)(g / fltRate - intDelta);
                            b = (int)(b / fltRate - intDelta);

                            if (r < 0) r = 0;
                            if (g < 0) g = 0;
                            if (b < 0) b = 0;

                            if (r > 255) r = 255;
                            if (g > 255) g = 255;
                            if (b > 255) b = 255;
                            Color newColor = Color.FromArgb(r, g, b);
                            objBmp.SetPixel(i, j, newColor);
                        }
                    }
                }
            }
        }

        private Bitmap m_objCloneBitmap(Bitmap objBmp)
        {
            return (Bitmap)objBmp.Clone();
        }

        /// <summary>
        /// Reads and writes one byte per pixel at offset Stride * y + x, and saturates at 0 and 255
        /// instead of wrapping. Example: delta 40 lifts 100 to 140 and 230 to 255; delta -40 drops
        /// 30 to 0.
        /// </summary>
        private void m_mthChangeGrayBitmapBrightness(Bitmap objBmp, int intDelta, bool blnIsUp)
        {
            BitmapData bmpData = objBmp.LockBits(new Rectangle(0, 0, objBmp.Width, objBmp.Height), ImageLockMode.ReadWrite, objBmp.PixelFormat);
            byte byDelta = ToByte(Math.Abs(intDelta));
            for (int x = 0; x < objBmp.Width; x++)
            {
                for (int y = 0; y < objBmp.Height; y++)
                {
                    byte byValue = Marshal.ReadByte(bmpData.Scan0, bmpData.Stride * y + x);
                    if (blnIsUp)
                    {
                        // Comparing against 255 - byDelta before adding keeps the byte from
                        // wrapping past 255.
                        if (byValue > 255 - byDelta)
                            byValue = 255;
                        else
                            byValue += byDelta;
                    }
                    else
                    {
                        if (byValue < byDelta)
                            byValue = 0;
                        else
                            byValue -= byDelta;
                    }
                    Marshal.WriteByte(bmpData.Scan0, bmpData.Stride * y + x, byValue);
                }
            }
            objBmp.UnlockBits(bmpData);
        }

        /// <summary>
        /// Applies the same stretch and compress as the colour path, one byte per pixel.
        /// Convert.ToByte needs a magnitude of at most 255, which the clamped contrast value stays
        /// within.
        /// </summary>
        private void m_mthChangeGrayBitmapContrast(Bitmap objBmp, int intDelta, bool blnIsUp)
        {

            int w = objBmp.Width;
            int h = objBmp.Height;
            BitmapData bmpData = objBmp.LockBits(new Rectangle(0, 0, objBmp.Width, objBmp.Height), ImageLockMode.ReadWrite, objBmp.PixelFormat);
            byte byDelta = Convert.ToByte(Math.Abs(intDelta));
            if (blnIsUp)
            {
                byte byMin = ToByte(byDelta);
                byte byMax = ToByte(255 - byDelta);
                float fltRate = (byMax - byMin) / 255f;

                for (int x = 0; x < objBmp.Width; x++)
                {
                    for (int y = 0; y < objBmp.Height; y++)
                    {
                        byte byValue = Marshal.ReadByte(bmpData.Scan0, bmpData.Stride * y + x);
                        if (byValue <= byMin) byValue = 0;
                        else if (byMin < byValue && byValue < byMax)
                            byValue = ToByte((int)((byValue - byMin) / fltRate));
                        else byValue = 255;
                        Marshal.WriteByte(bmpData.Scan0, bmpData.Stride * y + x, byValue);
                    }
                }
            }
            else
            {

                // Example: delta -50 gives rate 255/155 ≈ 1.645, so byte 0 maps to 50 and 255 to
                // 205.
                float fltRate = 255 / (float)(255 - byDelta - byDelta);
                if (fltRate == 0) return;
                for (int x = 0; x < objBmp.Width; x++)
                {
                    for (int y = 0; y < objBmp.Height; y++)
                    {
                        byte byValue = Marshal.ReadByte(bmpData.Scan0, bmpData.Stride * y + x);
                        byValue = ToByte((int)(byValue / fltRate + byDelta));
                        Marshal.WriteByte(bmpData.Scan0, bmpData.Stride * y + x, byValue);
                    }
                }
            }
            objBmp.UnlockBits(bmpData);
        }

        /// <summary>
        /// Clamps to 0..255 before converting, so Convert.ToByte never gets an out-of-range value.
        /// </summary>
        private byte ToByte(int intValue)
        {
            if (intValue < 0) return 0;
            else if (intValue > 255) return 255;
            else return Convert.ToByte(intValue);
        }

        /// <summary>
        /// m_objSource is the caller's picture; m_objPicture is a copy whose image is cloned and
        /// later replaced by the adjustment methods. m_szPrintSize is set by the grid layout and
        /// m_szPrintRegion by drawing.
        /// </summary>
        private class clsItem
        {
            public clsImageReportPicture m_objPicture;
            public clsImageReportPicture m_objSource;
            public SizeF m_szPrintSize;
            public RectangleF m_szPrintRegion;
            public int m_intBrightnessValue = 0;
            public int m_intContrastValue = 0;
            public float m_fltGammaValue = 1f;

            public clsItem(clsImageReportPicture objPicture)
            {
                m_objSource = objPicture;
                m_objPicture = new clsImageReportPicture();
                m_objPicture.m_fltHeight = objPicture.m_fltHeight;
                m_objPicture.m_fltWidth = objPicture.m_fltWidth;
                m_objPicture.m_intIndexNO = objPicture.m_intIndexNO;
                m_objPicture.m_strPictureID = objPicture.m_strPictureID;
                m_objPicture.m_strReportID = objPicture.m_strReportID;
                m_objPicture.m_objImage = (Image)objPicture.m_objImage.Clone();
            }

            public bool m_blnIncludePoint(PointF objPoint)
            {
                return this.m_szPrintRegion.Contains(objPoint);
            }

            /// <summary>
            /// With blnKeepScaleRate the image is fitted and centred in destRect. Otherwise it is
            /// first resampled by the fit rate, then stretched to fill destRect, so its aspect
            /// ratio is not kept. In both cases the stored region is the whole destRect, not the
            /// centred image.
            /// </summary>
            public void ToPrint(RectangleF destRect, bool blnKeepScaleRate, Graphics g)
            {
                if (blnKeepScaleRate)
                {
                    float fltScaleRate = clsImageReportPrintSet.m_fltGetScaleRate(new SizeF(m_objPicture.m_objImage.Width, m_objPicture.m_objImage.Height), new SizeF(destRect.Width, destRect.Height));
                    SizeF objSize = new SizeF(m_objPicture.m_objImage.Width * fltScaleRate, m_objPicture.m_objImage.Height * fltScaleRate);

                    RectangleF objRect = new RectangleF(destRect.X + (destRect.Width - objSize.Width) / 2, destRect.Y + (destRect.Height - objSize.Height) / 2, objSize.Width, objSize.Height);
                    if (m_fltGammaValue <= 0f) m_fltGammaValue = 0.01f;
                    if (m_fltGammaValue > 5f) m_fltGammaValue = 3f;
                    ImageAttributes imgAttr = new ImageAttributes();
                    imgAttr.SetGamma(m_fltGammaValue);
                    g.DrawImage(m_objPicture.m_objImage, Rectangle.Round(objRect), 0, 0, m_objPicture.m_objImage.Width, m_objPicture.m_objImage.Height, GraphicsUnit.Pixel, imgAttr);
                }
                else
                {
                    if (m_fltGammaValue <= 0f) m_fltGammaValue = 0.01f;
                    if (m_fltGammaValue > 5f) m_fltGammaValue = 3f;
                    ImageAttributes imgAttr = new ImageAttributes();
                    imgAttr.SetGamma(m_fltGammaValue);
                    float fltScaleRate = clsImageReportPrintSet.m_fltGetScaleRate(new SizeF(m_objPicture.m_objImage.Width, m_objPicture.m_objImage.Height), new SizeF(destRect.Width, destRect.Height));
                    Bitmap objNewBmp = m_mthResize(m_objPicture.m_objImage, fltScaleRate);
                    g.DrawImage(objNewBmp, Rectangle.Round(destRect), 0, 0, objNewBmp.Width, objNewBmp.Height, GraphicsUnit.Pixel, imgAttr);
                }
                m_szPrintRegion = destRect;
            }


            /// <summary>
            /// Redraws img at the given rate with high-quality bicubic settings. If anything
            /// throws, for example a rate that gives a zero width, it falls back to a copy at the
            /// original size.
            /// </summary>
            public Bitmap m_mthResize(Image img, double fltRate)
            {
                try
                {
                    Bitmap bitmap = new Bitmap(Convert.ToInt32(img.Width * fltRate), Convert.ToInt32(img.Height * fltRate));
                    Graphics graphics = Graphics.FromImage(bitmap);
                    graphics.Clear(System.Drawing.Color.Transparent);
                    graphics.CompositingQuality = CompositingQuality.HighQuality;
                    graphics.SmoothingMode = SmoothingMode.HighQuality;
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(img, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
                    graphics.Dispose();
                    return bitmap;
                }
                catch (Exception)
                { }
                return new Bitmap(img);
            }
        }
    }


}

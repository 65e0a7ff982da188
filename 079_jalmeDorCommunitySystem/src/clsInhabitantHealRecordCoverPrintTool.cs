/*
 * Draws the cover page of an inhabitant health record onto a print page and implements the
 * print-tool lifecycle. m_mthInitPrintTool must run first, because it creates the fonts, pen and
 * brush that m_mthPrintPageSub draws with and m_mthDisposePrintTools releases. m_mthSetPrintInfo
 * must supply the inhabitant record, since every printed value is read from it. m_mthPrintPage
 * passes its argument to m_mthPrintPageSub. That method draws a border, the dashed inhabitant
 * code, a centred title and two blocks of labelled, underlined fields, moving one y coordinate
 * down the page as it goes.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Xml.XPath;

using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunitySystem
{
    public class clsInhabitantHealRecordCoverPrintTool : infPrintTool
    {
        //字体定义

        private Font m_fotTitleFont;

        private Font m_fotSubTitleFont;

        private Font m_fotContentFont;

        private Pen m_GridPen;

        private SolidBrush m_slbBrush;

        /// <summary>
        /// Holds the inhabitant record stored by m_mthSetPrintInfo; m_mthPrintPageSub reads every
        /// printed field from it.
        /// </summary>
        private jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVO;


        /// <summary>
        /// Page layout constants in drawing units. The border starts at (LeftX, TopY) and spans
        /// Width by Height, and the code is right-aligned against RightX, so LeftX + Width equals
        /// RightX (40 + 747 = 787).
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,

            Width = 747,
            Height = 1080
        }
        /// <summary>
        /// Creates the drawing resources kept in the fields. Call it before printing and before
        /// m_mthDisposePrintTools, which disposes each of them.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 20.5f, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12.0f, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(System.Drawing.Color.Black, 1);
            m_slbBrush = new SolidBrush(System.Drawing.Color.Black);
        }

        /// <summary>
        /// Only the inhabitant record is kept; p_objContent is not used.
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, object p_objContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
        }
        
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        public void m_mthInitPrintContent()
        {
            // Shows a warning box only; it neither throws nor stops the print job.
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
            }
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();

            m_GridPen.Dispose();

            m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs, or the cast throws InvalidCastException.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            int y = (int)enmRectangleInfo.TopY;

            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)enmRectangleInfo.LeftX, y, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));


            // Only codes of exactly 16 or 17 characters are printed, with dashes inserted. For any
            // other length no code is drawn and y stays at TopY, so everything below sits 15 units
            // higher.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                string tmpstrCode = "编号";

                // A dash follows indices 5, 8 and 10, so 16 characters group as 6-3-2-5; for
                // example, ABCDEFGHIJKLMNOP becomes ABCDEF-GHI-JK-LMNOP after the prefix.
                for (int i = 0; i < 16; i++)
                {
                    tmpstrCode += m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[i].ToString();
                    if (i == 5)
                    {
                        tmpstrCode += "-";
                    }
                    else
                        if (i == 8)
                        {
                            tmpstrCode += "-";
                        }
                        else
                            if (i == 10)
                            {
                                tmpstrCode += "-";
                            }
                }
                SizeF _sizeF = e.Graphics.MeasureString(tmpstrCode, m_fotSubTitleFont);
                y += 15;
                // Right-aligns the code 20 units inside RightX by subtracting its measured width
                // from the x position.
                e.Graphics.DrawString(tmpstrCode, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - _sizeF.Width - 20, y);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                string tmpstrCode = "编号";

                // For 17 characters the third dash comes after index 11 instead of 10, so the
                // groups are 6-3-3-5.
                for (int i = 0; i < 17; i++)
                {
                    tmpstrCode += m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[i].ToString();
                    if (i == 5)
                    {
                        tmpstrCode += "-";
                    }
                    else
                        if (i == 8)
                        {
                            tmpstrCode += "-";
                        }
                        else
                            if (i == 11)
                            {
                                tmpstrCode += "-";
                            }
                }
                SizeF _sizeF = e.Graphics.MeasureString(tmpstrCode, m_fotSubTitleFont);
                y += 15;
                e.Graphics.DrawString(tmpstrCode, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - _sizeF.Width - 20, y);
            }

            SizeF _sizeFTitle = e.Graphics.MeasureString("居民健康档案", m_fotTitleFont);
            // Offset that centres the title inside the border: integer 747 / 2 = 373, minus half
            // the measured title width, is then added to LeftX.
            int tmpRectangleIntervalWidth = (int)((int)enmRectangleInfo.Width / 2 - _sizeFTitle.Width / 2);
            // With a code printed the title baseline is at y = 30 + 15 + 150 = 195; without a code
            // it is at 180.
            y += 150;
            e.Graphics.DrawString("居民健康档案", m_fotTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + tmpRectangleIntervalWidth, y);


            y += 75;

            e.Graphics.DrawString("姓    名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotContentFont, m_slbBrush, 220, y);
            // Each field gets an underline 17 units below its text row, here from x 290 to 590;
            // rows are 50 units apart.
            e.Graphics.DrawLine(m_GridPen, 290, y + 17, 590, y + 17);
            
            y += 50;
            e.Graphics.DrawString("现 住 址：" + m_objCurrentInhabitantVO.m_strADDRESSDOORPLATE_VCHR + m_objCurrentInhabitantVO.m_strDoorPlateNum_vchr, m_fotContentFont, m_slbBrush, 220, y);
            e.Graphics.DrawLine(m_GridPen, 290, y + 17, 590, y + 17);

            y += 50;
            e.Graphics.DrawString("户籍地址：" + m_objCurrentInhabitantVO.m_strADDRESSDOORPLATE_VCHR + m_objCurrentInhabitantVO.m_strDoorPlateNum_vchr, m_fotContentFont, m_slbBrush, 220, y);
            e.Graphics.DrawLine(m_GridPen, 290, y + 17, 590, y + 17);

            y += 50;
            e.Graphics.DrawString("联系电话：" + m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR, m_fotContentFont, m_slbBrush, 220, y);
            e.Graphics.DrawLine(m_GridPen, 290, y + 17, 590, y + 17);

            y += 50;
            e.Graphics.DrawString("乡镇（街道）名称：" + m_objCurrentInhabitantVO.m_strADDRESSCITY_VCHR + m_objCurrentInhabitantVO.m_strADDRESSCOUNTY_VCHR + m_objCurrentInhabitantVO.m_strADDRESSVILLAGE_VCHR, m_fotContentFont, m_slbBrush, 220, y);
            // The longer labels on these two rows start their underline at x 350 so the line does
            // not run under the label.
            e.Graphics.DrawLine(m_GridPen, 350, y + 17, 590, y + 17);

            y += 50;
            e.Graphics.DrawString("村（居）委会名称：" + m_objCurrentInhabitantVO.m_strADDRESSHAMLET_VCHR, m_fotContentFont, m_slbBrush, 220, y);
            e.Graphics.DrawLine(m_GridPen, 350, y + 17, 590, y + 17);


            // A 100-unit gap comes before the record-creation block, whose text starts further
            // right at x 290 with underlines from x 360.
            y += 100;
            e.Graphics.DrawString("建档单位：" + m_objCurrentInhabitantVO.m_strCREATEUNIT_VCHR, m_fotContentFont, m_slbBrush, 290, y);
            e.Graphics.DrawLine(m_GridPen, 360, y + 17, 590, y + 17);

            y += 50;
            e.Graphics.DrawString("建 档 人：" + m_objCurrentInhabitantVO.m_strCREATEDOCTORNAME_VCHR, m_fotContentFont, m_slbBrush, 290, y);
            e.Graphics.DrawLine(m_GridPen, 360, y + 17, 590, y + 17);

            y += 50;
            e.Graphics.DrawString("责任医生："+m_objCurrentInhabitantVO.m_strCREATEDOCTORNAME_VCHR, m_fotContentFont, m_slbBrush, 290, y);
            e.Graphics.DrawLine(m_GridPen, 360, y + 17, 590, y + 17);
  
            y += 50;
            // The creation date is formatted with four-digit year and two-digit month and day,
            // each followed by its literal unit character.
            e.Graphics.DrawString("建档日期：" + m_objCurrentInhabitantVO.m_dtmCREATEDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, 290, y);
            e.Graphics.DrawLine(m_GridPen, 360, y + 17, 590, y + 17);
        }
    }
}

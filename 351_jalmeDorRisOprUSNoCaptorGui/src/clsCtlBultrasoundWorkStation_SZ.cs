/*
 * Collects the patient details and checked ultrasound pictures of the open report form into a
 * fresh m_objBultraSoundVo, then draws the picture block and the footer of a printed report page
 * from that object. Either m_mthInitialPrintDataFS, which reads images from the flow panel and
 * resizes them, or m_mthInitialPrintData, which reads eight fixed picture boxes, must run first.
 * Those methods also set the shared fonts, the spaced hjalriria name, the logo and the report
 * title that the drawing code uses. The drawing methods share the vertical cursor m_intY, the
 * column field m_intX and the text buffer m_strTemp. m_mthPrintPicture moves m_intY down past what
 * it draws, and m_mthPrintEnd then sets m_intY to a fixed fraction of the page height.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.Base.Utility.Gui;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Control;
using jalmeDor.Base.Control;
using jalmeDor.Pub.FileProcessingLib;

namespace jalmeDor.Ris.Opr.US_NoCaptor.Gui
{
    public partial class clsCtlBultrasoundWorkStation_SZ : clsController_Base
    {
        /// <summary>
        /// Fills the report fields and the picture list from a form whose images sit in the flow
        /// panel. Fonts, hjalriria name and logo are also set here, so this must run before any page
        /// is printed.
        /// </summary>
        public void m_mthInitialPrintDataFS()
        {
            // The title comes from the program's XML settings through clsPublic, so each
            // initialisation reads it again.
            clsPublic m_objpublic = new clsPublic();
            m_strReportTitle = m_objpublic.m_strReadXML("Pathology", "BUltraSoundHtmlPrintTitle", "AnyOne");
            m_strHjalririaName = "";
            // Only the body font objFontNormal follows this size; the title, bold and smaller
            // fonts below keep fixed point sizes.
            int m_intFontSize = 12;
            if (!string.IsNullOrEmpty(m_objViewer.m_cboFontSize.Text))
            {
                try
                {
                    // Text such as "14" gives 14-point body text. Text such as "abc" or "12.5"
                    // makes int.Parse throw, and the catch falls back to the same 12 used when the
                    // box is empty.
                    m_intFontSize = int.Parse(m_objViewer.m_cboFontSize.Text);
                }
                catch
                {
                    m_intFontSize = 12;
                }
            }
            // The global hjalriria name drives both the font family choice and the spaced header
            // name built below.
            string strHCName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Hjalririas whose name contains this text get the 楷体_GB2312 family for body text, and
            // all others get 宋体. The hjalriria title font is the same in both branches.
            if (strHCName.IndexOf("tordevik") > -1)
            {
                objFontBoldReportTitle = new Font("楷体_GB2312", 20, FontStyle.Bold);
                objFontHjalririaTitle = new Font("楷体_GB2312", 25);
                objFontNormal = new Font("楷体_GB2312", m_intFontSize);
                objFontBold = new Font("楷体_GB2312", 12, FontStyle.Bold);
                objFontNormaler = new Font("楷体_GB2312", 11, FontStyle.Bold);
            }
            else
            {
                objFontBoldReportTitle = new Font("宋体", 20, FontStyle.Bold);
                objFontHjalririaTitle = new Font("楷体_GB2312", 25);
                objFontNormal = new Font("宋体", m_intFontSize);
                objFontBold = new Font("宋体", 12, FontStyle.Bold);
                objFontNormaler = new Font("宋体", 11, FontStyle.Bold);
            }

            string m_strImageTemp;
            if (strHCName.Length <= 6)
            {
                for (int i = 0; i < strHCName.Length; i++)
                {
                    m_strHjalririaName += strHCName.Substring(i, 1) + "　";
                }
            }
            else
                m_strHjalririaName = strHCName;

            // The logo is looked up in the Logo folder under the application start-up path and
            // stored in objImage for the page header.
            objImage = clsCommon.m_mthGetLogo(Application.StartupPath + "\\Logo", out m_strImageTemp);
            // A new value object replaces any earlier one, so pictures and fields from a previous
            // initialisation are discarded.
            m_objBultraSoundVo = new clsBultraSoundVO();
            m_objBultraSoundVo.m_strPatientName = m_objViewer.m_txtName.Text;
            m_objBultraSoundVo.m_strSex = m_objViewer.m_cboSex.Text;
            m_objBultraSoundVo.m_strDepName = m_objViewer.m_txtDept.Text;
            m_objBultraSoundVo.m_strBedNo = m_objViewer.m_txtBedNO.Text;
            m_objBultraSoundVo.m_strBultraSoundNo = m_objViewer.m_txtBultraSoundID.Text;
            m_objBultraSoundVo.m_strBihNo = m_objViewer.m_txtInPatientID.Text;
            m_objBultraSoundVo.m_strApplyDoctor = m_objViewer.m_txtApplyDoctor.SelectedText;
            m_objBultraSoundVo.m_strCheckPart = m_objViewer.m_txtCheckPart.Text;
            m_objBultraSoundVo.m_strClinicalDiano = m_objViewer.m_txtDeliverOrganism.Text;
            m_objBultraSoundVo.m_strBultraSoundSee = m_objViewer.m_txtPatholoySaw.Text;
            m_objBultraSoundVo.m_strBultraSoundTip = m_objViewer.m_txtPatholoyDiagnoses.Text;
            // The check date is stored as text in year-month-day form, so the printed page shows
            // no time part.
            m_objBultraSoundVo.m_strCheckTime = m_objViewer.m_dtpRecordDate.Value.ToString("yyyy-MM-dd");
            m_objBultraSoundVo.m_strCheckDoctor = m_objViewer.m_txtReportDoctor.SelectedText.Trim();
            // Age here comes from the Tag object of the age box rather than its visible text,
            // converted with ToString.
            m_objBultraSoundVo.m_strAge = m_objViewer.m_txtAge.Tag.ToString();
            m_objBultraSoundVo.m_objPictrueArr = new ArrayList();
            Bitmap m_objImage = null;
            int m_intNum = 0;
            ctlImageSelect m_objctl = null;
            // The first pass only counts checked ctlImageSelect controls; any other control type
            // in the panel is skipped. The count chooses the resize target in the switch below.
            for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
            {
                if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                {
                    m_objctl = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                    if (m_objctl.checkBox1.Checked)
                    {
                        m_intNum++;
                    }
                }
            }
            // Each case walks the panel again in control order and adds every checked image, so
            // list order matches panel order. With zero checked images, or more than eight, no
            // case adds anything and the picture list stays empty.
            switch (m_intNum)
            {
                // A single picture is resized to 300 by 260.
                case 1:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            m_objctl = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (m_objctl.checkBox1.Checked)
                            {
                                // When the link label carries a Tag, the image is loaded through
                                // m_mthGetImageObjRead from that tag's text. Otherwise the bitmap
                                // already shown in the picture box is used.
                                if (m_objctl.linkLabel1.Tag != null)
                                {
                                    m_objImage = m_mthGetImageObjRead(m_objctl.linkLabel1.Tag.ToString());
                                    // clsResizeImage.Apply returns the resized bitmap, and that
                                    // result replaces the loaded one before it is stored.
                                    m_objImage = clsResizeImage.Apply(m_objImage, 300, 260);
                                }
                                else
                                {
                                    m_objImage = clsResizeImage.Apply((Bitmap)m_objctl.pictureBox1.Image, 300, 260);
                                }
                                m_objBultraSoundVo.m_objPictrueArr.Add(m_objImage);
                            }
                        }
                    }
                    break;
                // For two pictures, images loaded from a tag are sized 260 by 220, while images
                // taken from the picture box are sized 260 by 200.
                case 2:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            m_objctl = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (m_objctl.checkBox1.Checked)
                            {
                                if (m_objctl.linkLabel1.Tag != null)
                                {
                                    m_objImage = m_mthGetImageObjRead(m_objctl.linkLabel1.Tag.ToString());
                                    m_objImage = clsResizeImage.Apply(m_objImage, 260, 220);
                                }
                                else
                                {
                                    m_objImage = clsResizeImage.Apply((Bitmap)m_objctl.pictureBox1.Image, 260, 200);
                                }
                                m_objBultraSoundVo.m_objPictrueArr.Add(m_objImage);
                            }
                        }
                    }
                    break;
                // Three pictures are each sized to a 205 by 205 square.
                case 3:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            m_objctl = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (m_objctl.checkBox1.Checked)
                            {
                                if (m_objctl.linkLabel1.Tag != null)
                                {
                                    m_objImage = m_mthGetImageObjRead(m_objctl.linkLabel1.Tag.ToString());
                                    m_objImage = clsResizeImage.Apply(m_objImage, 205, 205);
                                }
                                else
                                {
                                    m_objImage = clsResizeImage.Apply((Bitmap)m_objctl.pictureBox1.Image, 205, 205);
                                }
                                m_objBultraSoundVo.m_objPictrueArr.Add(m_objImage);
                            }
                        }
                    }
                    break;
                // Cases four through eight all use 260 by 160 for both image sources.
                case 4:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            m_objctl = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (m_objctl.checkBox1.Checked)
                            {
                                if (m_objctl.linkLabel1.Tag != null)
                                {
                                    m_objImage = m_mthGetImageObjRead(m_objctl.linkLabel1.Tag.ToString());
                                    // The result is added to the list below in the same order the
                                    // checked controls appear in the panel.
                                    m_objImage = clsResizeImage.Apply(m_objImage, 260, 160);

                                }
                                else
                                {
                                    m_objImage = clsResizeImage.Apply((Bitmap)m_objctl.pictureBox1.Image, 260, 160);
                                }
                                m_objBultraSoundVo.m_objPictrueArr.Add(m_objImage);
                            }
                        }
                    }
                    break;
                // Same 260 by 160 handling as the four-picture case.
                case 5:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            m_objctl = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (m_objctl.checkBox1.Checked)
                            {
                                if (m_objctl.linkLabel1.Tag != null)
                                {
                                    m_objImage = m_mthGetImageObjRead(m_objctl.linkLabel1.Tag.ToString());
                                    m_objImage = clsResizeImage.Apply(m_objImage, 260, 160);
                                }
                                else
                                {
                                    m_objImage = clsResizeImage.Apply((Bitmap)m_objctl.pictureBox1.Image, 260, 160);
                                }
                                m_objBultraSoundVo.m_objPictrueArr.Add(m_objImage);
                            }
                        }
                    }
                    break;
                // Same 260 by 160 handling for six checked images.
                case 6:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            m_objctl = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (m_objctl.checkBox1.Checked)
                            {
                                if (m_objctl.linkLabel1.Tag != null)
                                {
                                    m_objImage = m_mthGetImageObjRead(m_objctl.linkLabel1.Tag.ToString());
                                    m_objImage = clsResizeImage.Apply(m_objImage, 260, 160);

                                }
                                else
                                {
                                    m_objImage = clsResizeImage.Apply((Bitmap)m_objctl.pictureBox1.Image, 260, 160);
                                }
                                m_objBultraSoundVo.m_objPictrueArr.Add(m_objImage);
                            }
                        }
                    }
                    break;
                // Same 260 by 160 handling for seven checked images.
                case 7:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            m_objctl = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (m_objctl.checkBox1.Checked)
                            {
                                if (m_objctl.linkLabel1.Tag != null)
                                {
                                    m_objImage = m_mthGetImageObjRead(m_objctl.linkLabel1.Tag.ToString());
                                    m_objImage = clsResizeImage.Apply(m_objImage, 260, 160);

                                }
                                else
                                {
                                    m_objImage = clsResizeImage.Apply((Bitmap)m_objctl.pictureBox1.Image, 260, 160);
                                }
                                m_objBultraSoundVo.m_objPictrueArr.Add(m_objImage);
                            }
                        }
                    }
                    break;
                // Eight is the largest count that adds pictures; m_mthPrintPicture has layouts for
                // one through eight.
                case 8:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            m_objctl = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (m_objctl.checkBox1.Checked)
                            {
                                if (m_objctl.linkLabel1.Tag != null)
                                {
                                    m_objImage = m_mthGetImageObjRead(m_objctl.linkLabel1.Tag.ToString());
                                    m_objImage = clsResizeImage.Apply(m_objImage, 260, 160);

                                }
                                else
                                {
                                    m_objImage = clsResizeImage.Apply((Bitmap)m_objctl.pictureBox1.Image, 260, 160);
                                }
                                m_objBultraSoundVo.m_objPictrueArr.Add(m_objImage);
                            }
                        }
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// 构造报告单中报告医师及报告日期的局部报告头信息
        /// </summary>
        public void m_mthInitialPrintData()
        {
            // Works like m_mthInitialPrintDataFS, but with a fixed 12-point body font and pictures
            // taken from the eight fixed check box and picture box pairs on the form.
            clsPublic m_objpublic = new clsPublic();
            m_strReportTitle = m_objpublic.m_strReadXML("Pathology", "BUltraSoundHtmlPrintTitle", "AnyOne");
            m_strHjalririaName = "";
            string strHCName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // The font choice is the same as in m_mthInitialPrintDataFS, except that the body size
            // is always 12 here.
            if (strHCName.IndexOf("tordevik") > -1)
            {
                objFontBoldReportTitle = new Font("楷体_GB2312", 20, FontStyle.Bold);
                objFontHjalririaTitle = new Font("楷体_GB2312", 25);
                objFontNormal = new Font("楷体_GB2312", 12);
                objFontBold = new Font("楷体_GB2312", 12, FontStyle.Bold);
                objFontNormaler = new Font("楷体_GB2312", 11, FontStyle.Bold);
            }
            else
            {
                objFontBoldReportTitle = new Font("宋体", 20, FontStyle.Bold);
                objFontHjalririaTitle = new Font("楷体_GB2312", 25);
                objFontNormal = new Font("宋体", 12);
                objFontBold = new Font("宋体", 12, FontStyle.Bold);
                objFontNormaler = new Font("宋体", 11, FontStyle.Bold);
            }

            string m_strImageTemp;
            // A name of up to six characters gets a full-width space after each character. Longer
            // names are copied unchanged.
            if (strHCName.Length <= 6)
            {
                for (int i = 0; i < strHCName.Length; i++)
                {
                    m_strHjalririaName += strHCName.Substring(i, 1) + "　";
                }
            }
            else
                m_strHjalririaName = strHCName;

            // The logo is loaded from the same Logo folder as in the flow-panel variant.
            objImage = clsCommon.m_mthGetLogo(Application.StartupPath + "\\Logo", out m_strImageTemp);
            m_objBultraSoundVo = new clsBultraSoundVO();
            m_objBultraSoundVo.m_strPatientName = m_objViewer.m_txtName.Text;
            m_objBultraSoundVo.m_strSex = m_objViewer.m_cboSex.Text;
            // Department is read through SelectedText here, while the flow-panel variant reads the
            // department box's Text.
            m_objBultraSoundVo.m_strDepName = m_objViewer.m_txtDept.SelectedText;
            m_objBultraSoundVo.m_strBedNo = m_objViewer.m_txtBedNO.Text;
            m_objBultraSoundVo.m_strBultraSoundNo = m_objViewer.m_txtBultraSoundID.Text;
            m_objBultraSoundVo.m_strBihNo = m_objViewer.m_txtInPatientID.Text;
            m_objBultraSoundVo.m_strApplyDoctor = m_objViewer.m_txtApplyDoctor.SelectedText;
            m_objBultraSoundVo.m_strCheckPart = m_objViewer.m_txtCheckPart.Text;
            m_objBultraSoundVo.m_strClinicalDiano = m_objViewer.m_txtDeliverOrganism.Text;
            m_objBultraSoundVo.m_strBultraSoundSee = m_objViewer.m_txtPatholoySaw.Text;
            m_objBultraSoundVo.m_strBultraSoundTip = m_objViewer.m_txtPatholoyDiagnoses.Text;
            m_objBultraSoundVo.m_strCheckTime = m_objViewer.m_dtpRecordDate.Value.ToString("yyyy-MM-dd");
            m_objBultraSoundVo.m_strCheckDoctor = m_objViewer.m_txtReportDoctor.SelectedText.Trim();
            // Age is the number text and the unit combo text joined with no separator. For
            // example, "35" and a unit entry print together as one string.
            m_objBultraSoundVo.m_strAge = m_objViewer.m_txtAge.Text + m_objViewer.m_cboAge.Text;
            m_objBultraSoundVo.m_objPictrueArr = new ArrayList();
            // Each checked box adds its matching picture box image as it is, with no resizing, in
            // index order 0 to 7. The list therefore holds between zero and eight images, and
            // unchecked slots leave no gaps.
            if (m_objViewer.chk0.Checked)
            {
                m_objBultraSoundVo.m_objPictrueArr.Add(m_objViewer.pic0.Image);
            }
            if (m_objViewer.chk1.Checked)
            {
                m_objBultraSoundVo.m_objPictrueArr.Add(m_objViewer.pic1.Image);
            }
            if (m_objViewer.chk2.Checked)
            {
                m_objBultraSoundVo.m_objPictrueArr.Add(m_objViewer.pic2.Image);
            }
            if (m_objViewer.chk3.Checked)
            {
                m_objBultraSoundVo.m_objPictrueArr.Add(m_objViewer.pic3.Image);
            }
            if (m_objViewer.chk4.Checked)
            {
                m_objBultraSoundVo.m_objPictrueArr.Add(m_objViewer.pic4.Image);
            }
            if (m_objViewer.chk5.Checked)
            {
                m_objBultraSoundVo.m_objPictrueArr.Add(m_objViewer.pic5.Image);
            }
            if (m_objViewer.chk6.Checked)
            {
                m_objBultraSoundVo.m_objPictrueArr.Add(m_objViewer.pic6.Image);
            }
            if (m_objViewer.chk7.Checked)
            {
                m_objBultraSoundVo.m_objPictrueArr.Add(m_objViewer.pic7.Image);
            }
        }

        /// <summary>
        /// 打印报告标题
        /// </summary>
        /// <param name="e"></param>
        public void m_mthPrintTitle(PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// 打印检查图片
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPicture(PrintPageEventArgs e)
        {
            // Every layout except the three-picture one stretches each image into this 400 by 230
            // box, whatever size the stored image has.
            int m_intWidth = 400;//图片宽
            int m_intHeight = 230;//图片高
            // Only the three-picture layout uses this size. There each image is copied into a new
            // 200 by 150 bitmap.
            Size m_objSize = new Size(200, 150);
            // An empty list draws nothing, not even the caption, and leaves m_intY unchanged.
            if (m_objBultraSoundVo.m_objPictrueArr.Count > 0)
            {
                Image m_TValue = null;
                m_strTemp = "超声图像:";
                // The caption is drawn 22 units above m_intY at 4.5% of the page width, so the
                // images themselves start at the incoming m_intY.
                e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY - 22);
                Image m_objImage = null;
                if (m_objBultraSoundVo.m_objPictrueArr.Count == 1)
                {
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    // A lone image is placed at 30% of the page width rather than at the left
                    // margin.
                    e.Graphics.DrawImage(m_objImage, e.PageBounds.Width * 0.3f, m_intY, (float)m_intWidth, (float)m_intHeight);
                    // The cursor moves past the image plus a 30-unit gap. For example, m_intY 300
                    // becomes 560.
                    m_intY += 30 + m_intHeight;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 2)
                {
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    // Two-column rows place the left image at m_intLeftX + 30 and the right one at
                    // m_intLeftX + 450. With m_intLeftX at 40, the columns start at 70 and 490.
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += 30 + m_intHeight;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 3)
                {
                    m_TValue = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    // new Bitmap(image, size) scales a copy to 200 by 150, so the original list
                    // entry is not changed.
                    m_objImage = new Bitmap(m_TValue, m_objSize);
                    m_intX = m_intLeftX + 30;
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY);
                    // Each of the three images is placed 220 units to the right of the previous
                    // one: its 200 width plus a 20 gap.
                    m_intX += m_objImage.Width + 20;
                    m_TValue = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    m_objImage = new Bitmap(m_TValue, m_objSize);
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY);
                    m_intX += m_objImage.Width + 20;
                    m_TValue = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    m_objImage = new Bitmap(m_TValue, m_objSize);
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY);
                    // The cursor moves by one image height plus 25. For example, 300 becomes 475.
                    m_intY += 25 + m_objImage.Height;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 4)
                {
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    // After each full row the cursor moves 245 (230 plus 15) before the next row
                    // is drawn.
                    m_intY += m_intHeight + 15;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    // Four images take two rows. Starting at 300, the second row is drawn at 545
                    // and the cursor ends at 800.
                    m_intY += 25 + m_intHeight;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 5)
                {
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += m_intHeight + 15;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += m_intHeight + 15;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    // Starting from 300, the rows fall at 300, 545 and 790, and the cursor ends at
                    // 1035.
                    m_intY += 15 + m_intHeight;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 6)
                {
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += m_intHeight + 15;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += m_intHeight + 15;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[5];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    // Starting from 300, the cursor ends at 1035, the same as the five-image case.
                    m_intY += 15 + m_intHeight;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 7)
                {
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += m_intHeight + 15;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += m_intHeight + 15;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[5];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += m_intHeight + 15;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[6];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    // Starting from 300, the fourth row is at 1035 and the cursor ends at 1280.
                    m_intY += 15 + m_intHeight;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 8)
                {
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += m_intHeight + 15;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += m_intHeight + 15;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[5];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += m_intHeight + 15;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[6];
                    e.Graphics.DrawImage(m_objImage, m_intLeftX + 30, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intX = m_intLeftX + m_intWidth + 50;
                    m_objImage = (Image)m_objBultraSoundVo.m_objPictrueArr[7];
                    e.Graphics.DrawImage(m_objImage, m_intX, m_intY, (float)m_intWidth, (float)m_intHeight);
                    m_intY += 15 + m_intHeight;
                }
            }
        }

        /// <summary>
        /// 打印结尾信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintEnd(PrintPageEventArgs e)
        {
            // The longer fetal footer is used only when the check part text contains both terms,
            // fetus and colour ultrasound. Any other text gets the short footer.
            if (m_objViewer.m_txtCheckPart.Text.Contains("胎儿")&&m_objViewer.m_txtCheckPart.Text.Contains("彩超"))
            {
                // The footer does not follow the pictures: m_intY is reset to 85% of the page
                // height. On a page 1100 high it becomes 935, wherever the picture block ended.
                m_intY = e.PageBounds.Height * 0.85f;
                e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93f, m_intY);

                // The first-row indent is the measured width of two characters in the body font,
                // wrapped within the page width less 30.
                float m_sglIndent = e.Graphics.MeasureString("缩进", objFontNormal, e.PageBounds.Width - 30).Width;
                m_intY += 5;
                m_strTemp = "本次超声检查仅对上述检查项目提供诊断信息，没有描述的胎儿结构不在此检查范围内，胎儿四腔心未见异常，只能排除50%～70%胎儿先心病。胎儿耳、指、趾、甲状腺等众多结构及胎儿性别与生殖器有关的问题不在超声常规检查范围内。本提示仅作为临床诊断的参考依据之一！";
                // The fixed fetal disclaimer paragraph is painted by clsPrintXmlText in the
                // smaller bold font. Wrapping is confined to the rectangle built below.
                clsPrintXmlText m_objtext = new clsPrintXmlText(objFontNormaler, Color.Black, m_strTemp, "");
                m_objtext.m_intRowIndent = (int)m_sglIndent;
                // The paragraph box starts at the left margin, spans 88% of the page width and is
                // only 45 units high.
                Rectangle m_objRectangle = new Rectangle((int)m_intLeftX, (int)m_intY, (int)(e.PageBounds.Width * 0.88f), 45);
                m_objtext.m_mthToPaint(e.Graphics, m_objRectangle, true);
                // Moving 60 units clears the 45-unit paragraph box before the checking doctor's
                // name is drawn.
                m_intY += 60;
                // The checking doctor's name is right-aligned by position alone, starting at 75%
                // of the page width.
                e.Graphics.DrawString("检查医师:" + m_objBultraSoundVo.m_strCheckDoctor, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.75f, m_intY);
                m_intY += 20;
            }
            else
            {
                // The short footer sits lower, at 90% of the page height. On a page 1100 high that
                // is 990.
                m_intY = e.PageBounds.Height * 0.9f;
                e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93f, m_intY);
                m_intY += 15;
                // The greeting, the disclaimer and the doctor's name are one string. Runs of
                // spaces, not separate draw calls, set the gap before the name.
                m_strTemp = " 祝您身体健康！ 此报告单仅供临床参考！                           检查医师:" + m_objBultraSoundVo.m_strCheckDoctor;
                e.Graphics.DrawString(m_strTemp, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.06f, m_intY);
                m_intY += 20;
            }
            // The "page n of m" text uses the class's m_intCurrentpage and m_intTotalPage, so
            // those must be set before this method runs.
            m_strTemp = "第" + m_intCurrentpage + "页/共" + m_intTotalPage + "页";

            // The page number is drawn at 45% of the page width, on the line below whichever
            // footer was chosen.
            e.Graphics.DrawString(m_strTemp, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.45f, m_intY);
        }

    }


}

/*
 * Prepares and paints a printed ultrasound report for the workstation controller.
 * m_mthInitialPrintData must run first: it sets the report title, the spaced hjalriria name, the
 * fonts and the logo, and it copies the viewer's fields and checked images into a new
 * clsBultraSoundVO. m_mthPrintPage is then called once per page with the PrintPageEventArgs. On
 * page 1 it draws the images and, if chosen, the measurement table. It then draws the findings and
 * tip sections and ends every page with m_mthPrintEnd's footer. The methods share the vertical
 * cursor m_intY, m_intX, the page counters and the two section-printed flags; this code advances
 * the counters and flags but never resets them.
 */
using System;
using System.Windows.Forms;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.Gui; 

using jalmeDor.Ris.Base.Utility.Gui;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Control;
using jalmeDor.Ris.Opr.US.Gui;
using jalmeDor.Pub.CustomForm.Gui;

namespace jalmeDor.Ris.Opr.US_NoCaptor.Gui
{
    public partial class clsCtlBultrasoundWorkStation : clsController_Base
    {
        #region 打印函数
        /// <summary>
        /// 根据登记单信息给打印文本赋值
        /// </summary>
        public void m_mthInitialPrintData()
        {
            // Reads the report title from configuration into m_strReportTitle; this happens before
            // the hjalriria lookup, so the title is set even when that lookup fails.
            clsPublic m_clsPublicComponent = new clsPublic();
            m_strReportTitle = m_clsPublicComponent.m_strReadXML("Pathology", "BUltraSoundHtmlPrintTitle", "AnyOne");
            // Cleared on every call because the loop below appends to it, so a second call would
            // otherwise add the name twice.
            m_strHjalririaName = "";
            // Hjalriria info is fetched once and kept in clsGlobalValueTool. Later calls reuse the
            // cached value.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria == null)
            {
                clsPublic objPublic = new clsPublic();
                clsGlobalHjalririaVO objHjalririaVo = null;
                int intRes = Const.RESULT_ERROR;
                string m_strInfo;

                // Fills objHjalririaVo and reports success or failure through intRes, which the
                // check below compares with Const.RESULT_ERROR.
                objPublic.m_mthGetGlobalHjalririaInfo(ref objHjalririaVo, out m_strInfo, out intRes);

                if (intRes == Const.RESULT_ERROR)
                {
                    // On failure the method returns here, so fonts, logo and m_objBultraSoundVo
                    // are not set by this call; if m_objBultraSoundVo is still null,
                    // m_mthPrintPage draws nothing.
                    MessageBox.Show("获取医院名称失败", Const.STR_MESSAGE_WARING);
                    return;
                }
                // Cached only after a successful lookup, so a failed lookup is retried on the next
                // call.
                clsGlobalValueTool.m_OblGlobalHjalriria = objHjalririaVo;
            }

            // 从字典表获取医院名称
            string strName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // A hjalriria name containing this text switches the title, body and bold fonts to
            // 楷体_GB2312. The hjalriria heading font is the same in both branches.
            if (strName.IndexOf("松林") > -1)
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

            // Names of six characters or fewer get a full-width space after each character, so a
            // four-character name becomes eight characters, ending in a space; longer names are
            // kept as they are.
            if (strName.Length <= 6)
            {
                for (int i = 0; i < strName.Length; i++)
                {
                    m_strHjalririaName = m_strHjalririaName + strName.Substring(i, 1) + "　";
                }
            }
            else
                m_strHjalririaName = strName;


            string strPath;
            // Loads the logo image from the Logo folder under the application's startup path into
            // objImage.
            objImage = clsCommon.m_mthGetLogo(Application.StartupPath + "\\Logo", out strPath);

            // A new value object replaces the previous one on each call, so the printout reflects
            // the form as it is at this moment; later edits reach the print only after another
            // call.
            m_objBultraSoundVo = new clsBultraSoundVO();
            m_objBultraSoundVo.m_strPatientName = m_objViewer.m_txtName.Text;
            m_objBultraSoundVo.m_strSex = m_objViewer.m_cboSex.Text;
            m_objBultraSoundVo.m_strDepName = m_objViewer.m_txtDept.SelectedText;
            m_objBultraSoundVo.m_strBedNo = m_objViewer.m_txtBedNO.Text;
            m_objBultraSoundVo.m_strBultraSoundNo = m_objViewer.m_txtBultraSoundID.Text;
            m_objBultraSoundVo.m_strBihNo = m_objViewer.m_txtInPatientID.Text;
            m_objBultraSoundVo.m_strApplyDoctor = m_objViewer.m_txtApplyDoctor.SelectedText;
            m_objBultraSoundVo.m_strCheckPart = m_objViewer.m_txtCheckPart.Text;
            m_objBultraSoundVo.m_strClinicalDiano = m_objViewer.m_txtDeliverOrganism.Text;
            m_objBultraSoundVo.m_strBultraSoundSee = m_objViewer.m_txtPatholoySaw.Text;
            m_objBultraSoundVo.m_strBultraSoundTip = m_objViewer.m_txtPatholoyDiagnoses.Text;
            // The record date is stored as text in yyyy-MM-dd form, not as a DateTime.
            m_objBultraSoundVo.m_strCheckTime = m_objViewer.m_dtpRecordDate.Value.ToString("yyyy-MM-dd");
            m_objBultraSoundVo.m_strCheckDoctor = m_objViewer.m_txtReportDoctor.SelectedText.Trim();
            // The age number and its unit are joined with no separator, e.g. "35" and the unit
            // text give "35" followed directly by the unit.
            m_objBultraSoundVo.m_strAge = m_objViewer.m_txtAge.Text + m_objViewer.m_cboAge.Text;
            // Images are added in checkbox order 0 to 7, skipping unchecked ones, so the list
            // holds 0 to 8 entries and its count alone selects the layout in m_mthPrintPicture.
            m_objBultraSoundVo.m_objPictrueArr = new System.Collections.ArrayList();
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
        /// The body is empty, so m_intY is still 0 when m_mthPrintPage reads it into fltPageTop
        /// right after this call.
        /// </summary>
        public void m_mthPrintTitle(PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// 打印图像
        /// </summary>

        private void m_mthPrintPicture(PrintPageEventArgs e)
        {
            // 320 by 240 is the drawn size for every count except three, which scales each image
            // into a new 200 by 150 bitmap instead.
            int panelWidth = 320;
            int panelHigh = 240;
            System.Drawing.Size sizemin = new Size(200, 150);
            // With no images nothing is drawn, not even the label, and m_intY is left unchanged.
            if (m_objBultraSoundVo.m_objPictrueArr.Count > 0)
            {
                Image image = null;
                m_strTemp = "超声图像:";
                // The label sits 22 units above the current cursor, so it lands in the space left
                // by whatever was drawn before.
                e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY - 22);
                Image smallImage = null;
                // A single image is placed at 30% of the page width; the cursor then moves down
                // 270 (30 + 240).
                if (m_objBultraSoundVo.m_objPictrueArr.Count == 1)
                {
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(smallImage, e.PageBounds.Width * 0.3f, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + 30 + panelHigh;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 2)
                {
                    // Two images side by side: the left one at m_intLeftX + 30 and the right one
                    // at m_intLeftX + 370 (320 + 50), which leaves a 20-unit gap between them.
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + 30 + panelHigh;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 3)
                {
                    // Three images in one row at their 200 by 150 size: x starts at m_intLeftX +
                    // 30 and steps by 220 (width + 20), giving +30, +250 and +470; the cursor
                    // moves down 175 (150 + 25).
                    image = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    smallImage = new System.Drawing.Bitmap(image, sizemin);
                    m_intX = m_intLeftX + 30;
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY);
                    m_intX = m_intX + smallImage.Width + 20;

                    image = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    smallImage = new System.Drawing.Bitmap(image, sizemin);
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY);
                    m_intX = m_intX + smallImage.Width + 20;

                    image = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    smallImage = new System.Drawing.Bitmap(image, sizemin);
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY);
                    m_intY = m_intY + 25 + smallImage.Height;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 4)
                {
                    // Four images form a 2 by 2 grid using the same two x positions as the
                    // two-image case; rows are 255 apart (240 + 15), and the cursor ends 520 lower
                    // in all.
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + panelHigh + 15;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + 25 + panelHigh;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 5)
                {
                    // Five images are laid out as two rows of two and then the fifth alone on the
                    // left; each of the three rows adds 255, so the cursor moves 765 in all.
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + panelHigh + 15;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + panelHigh + 15;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + 15 + panelHigh;
                }
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 6)
                {
                    // Six images make three full rows of two, with the same 255 step per row, for
                    // 765 in all.
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + panelHigh + 15;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + panelHigh + 15;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[5];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + 15 + panelHigh;
                } 
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 7)
                {
                    // Seven images make three full rows and a fourth with only the left slot
                    // filled, moving the cursor 1020 (4 × 255).
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + panelHigh + 15;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + panelHigh + 15;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[5];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + panelHigh + 15;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[6];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + 15 + panelHigh;
                } 
                else if (m_objBultraSoundVo.m_objPictrueArr.Count == 8)
                {
                    // Eight images make four full rows of two, moving the cursor 1020 (4 × 255).
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + panelHigh + 15;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + panelHigh + 15;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[5];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + panelHigh + 15;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[6];
                    e.Graphics.DrawImage(smallImage, m_intLeftX + 30, m_intY, panelWidth, panelHigh);
                    m_intX = m_intLeftX + panelWidth + 50;
                    smallImage = (Image)m_objBultraSoundVo.m_objPictrueArr[7];
                    e.Graphics.DrawImage(smallImage, m_intX, m_intY, panelWidth, panelHigh);
                    m_intY = m_intY + 15 + panelHigh;
                }
            }
        }

        /// <summary>
        /// Draws the page footer at a fixed height, regardless of where the body text ended. The
        /// footer shows a rule, a closing text with the check doctor and the page number.
        /// </summary>
        private void m_mthPrintEnd(PrintPageEventArgs e)
        {
            //检查部位里有“胎儿”“彩超”的就用这段代码
            if (m_objViewer.m_txtCheckPart.Text.Contains("胎儿") && m_objViewer.m_txtCheckPart.Text.Contains("彩超"))
            {
                // The footer position is absolute, at 85% of the page height, instead of following
                // m_intY; this branch needs more room for the multi-line disclaimer.
                m_intY = e.PageBounds.Height * 0.85f;
                e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93f, m_intY);
                // The width of the two-character sample string is passed below as the row indent
                // of the disclaimer text.
                float txtIndent = e.Graphics.MeasureString("缩进", objFontNormal, e.PageBounds.Width - 30).Width;//取得缩进的宽度
                m_intY += 5;
                m_strTemp = "本次超声检查仅对上述检查项目提供诊断信息，没有描述的胎儿结构不在此检查范围内，胎儿四腔心未见异常，只能排除50%～70%胎儿先心病。胎儿耳、指、趾、甲状腺等众多结构及胎儿性别与生殖器有关的问题不在超声常规检查范围内。本提示仅作为临床诊断的参考依据之一！";//文本内容
                clsPrintXmlText txtTemp = new clsPrintXmlText(objFontNormaler, Color.Black, m_strTemp, "");//创建记录文本
                txtTemp.m_intRowIndent = (int)txtIndent;
                // The disclaimer is laid out in a box 88% of the page wide and 45 high; the
                // following step of 60 clears that box before the doctor line is drawn at 75% of
                // the width.
                Rectangle rectangleTextBox = new Rectangle((int)m_intLeftX, (int)m_intY, (int)(e.PageBounds.Width * 0.88f), 45);//返回输出矩形
                txtTemp.m_mthToPaint(e.Graphics, rectangleTextBox, true);
                m_intY += 60;
                e.Graphics.DrawString("检查医师:" + m_objBultraSoundVo.m_strCheckDoctor, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.75f, m_intY);
                m_intY += 20;
            }
            else
            {
                // The shorter footer sits at 90% of the page height and puts its closing text and
                // the doctor name on one line.
                m_intY = e.PageBounds.Height * 0.9f;
                e.Graphics.DrawLine(Pens.Black, m_intLeftX, m_intY, e.PageBounds.Width * 0.93f, m_intY);
                m_intY += 15;
                // The run of spaces in the string pushes the doctor name to the right within a
                // single DrawString call.
                m_strTemp = " 祝您身体健康！ 此报告单仅供临床参考！                           检查医师:" + m_objBultraSoundVo.m_strCheckDoctor;
                e.Graphics.DrawString(m_strTemp, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.06f, m_intY);
                m_intY += 20;
            }
            // On a split, m_mthPrintPage raises m_intTotalPage before calling this method and
            // raises m_intCurrentpage after it, so the footer shows the new total alongside the
            // current page's number.
            m_strTemp = "第" + m_intCurrentpage + "页/共" + m_intTotalPage + "页";
            e.Graphics.DrawString(m_strTemp, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.45f, m_intY);
        }

        /// <summary>
        /// Draws the cardiac measurement table from the controls on m_objViewer.m_objForm in four
        /// columns at 7%, 25%, 44% and 65% of the page width. The headers are in the bold small
        /// font and the values in the normal font. Rows are 20 apart and some rows leave columns
        /// empty. It runs only on page 1 and only when m_chkprint is checked.
        /// </summary>
        private void m_mthPrintTable(PrintPageEventArgs e)
        {
            //M型
            e.Graphics.DrawString("M型(mm)", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            //B型(mm)
            e.Graphics.DrawString("B型(mm)", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);
            //多普勒(cm/s)
            e.Graphics.DrawString("多普勒(cm/s)", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            //心功能
            e.Graphics.DrawString("心功能", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY += 20;
            //AO
            e.Graphics.DrawString("AO:" + m_objViewer.m_objForm.AO.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            //LV
            e.Graphics.DrawString("LV:" + m_objViewer.m_objForm.LV.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);

 
            //AO
            e.Graphics.DrawString("AO:" + m_objViewer.m_objForm.AO1.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);

            //EDV
            e.Graphics.DrawString("EDV:" + m_objViewer.m_objForm.EDV.Value.ToString() + " (ml)", objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY += 20;
            //RV
            e.Graphics.DrawString("RV:" + m_objViewer.m_objForm.RV.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            //LA
            e.Graphics.DrawString("LA:" + m_objViewer.m_objForm.LA1.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);

       
            //返流
            e.Graphics.DrawString("返流:" + m_objViewer.m_objForm.fl1.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);

            //ESV
            e.Graphics.DrawString("ESV:" + m_objViewer.m_objForm.ESV.Value.ToString() + " (ml)", objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY += 20;
            //RVOT
            e.Graphics.DrawString("RVOT:" + m_objViewer.m_objForm.RVOT.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            
            //RV
            e.Graphics.DrawString("RV:" + m_objViewer.m_objForm.RV1.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);

            //PA
            e.Graphics.DrawString("PA:" + m_objViewer.m_objForm.PA1.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);

          

            //SV
            e.Graphics.DrawString("SV:" + m_objViewer.m_objForm.SV.Value.ToString() + " (ml)", objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY += 20;
            //LA
            e.Graphics.DrawString("LA:" + m_objViewer.m_objForm.LA.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
           
            //RA
            e.Graphics.DrawString("RA:" + m_objViewer.m_objForm.RA.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);
           
         
            //返流
            e.Graphics.DrawString("返流:" + m_objViewer.m_objForm.fl2.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);

            //EF
            e.Graphics.DrawString("EF:" + m_objViewer.m_objForm.EF.Value.ToString() + " (%)", objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY += 20;
            //LVIDd
            e.Graphics.DrawString("LVIDd:" + m_objViewer.m_objForm.LVIDd.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            //PA
            e.Graphics.DrawString("PA:" + m_objViewer.m_objForm.PA.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.25f, m_intY);
   

            //MVe
            e.Graphics.DrawString("MVe:" + m_objViewer.m_objForm.MVe.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
          
            //LVMW
            e.Graphics.DrawString("LVMW:" + m_objViewer.m_objForm.LVMW.Value.ToString() + " (g)", objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
            m_intY += 20;
            //LVIDs
            e.Graphics.DrawString("LVIDs:" + m_objViewer.m_objForm.LVIDs.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
           

            //MVa
            e.Graphics.DrawString("MVa:" + m_objViewer.m_objForm.MVa.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);

            m_intY += 20;
            //IVS
            e.Graphics.DrawString("IVS搏辐:" + m_objViewer.m_objForm.IVS.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);


            //返流
            e.Graphics.DrawString("返流:" + m_objViewer.m_objForm.fl3.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            m_intY += 20;
            //IVSd
            e.Graphics.DrawString("IVSd:" + m_objViewer.m_objForm.IVSd.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
       

            //TVe
            e.Graphics.DrawString("TVe:" + m_objViewer.m_objForm.TVe.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            m_intY += 20;
            //LVPW
            e.Graphics.DrawString("LVPW搏辐:" + m_objViewer.m_objForm.LVPW.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
      

            //TVa
            e.Graphics.DrawString("TVa:" + m_objViewer.m_objForm.TVa.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            m_intY += 20;
            //LVPWd
            e.Graphics.DrawString("LVPWd:" + m_objViewer.m_objForm.LVPWd.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);

    
            //返流
            e.Graphics.DrawString("返流:" + m_objViewer.m_objForm.fl4.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.44f, m_intY);
            m_intY += 20;
            //MV
            e.Graphics.DrawString("MV形态:" + m_objViewer.m_objForm.MV.Text.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            m_intY += 20;
            //前后叶方向
            e.Graphics.DrawString("前后叶方向:" + m_objViewer.m_objForm.qhyfx.Text.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
            m_intY += 20;
            //EPSS
            e.Graphics.DrawString("EPSS:" + m_objViewer.m_objForm.EPSS.Value.ToString(), objFontNormal, Brushes.Black, e.PageBounds.Width * 0.07f, m_intY);
       
            // The table moves the cursor 13 × 20 + 30 = 290 in all; the last 30 leaves a gap
            // before the findings section.
            m_intY += 30;
        }

        /// <summary>
        /// Paints one page. Nothing is drawn when m_objBultraSoundVo is null, which is the case
        /// until m_mthInitialPrintData succeeds.
        /// </summary>
        public void m_mthPrintPage(PrintPageEventArgs e)
        {
            if (m_objBultraSoundVo != null)
            {
               
     

                //打印抬头
                // Every page starts at the top, as the first one does; the footer of the page
                // before leaves m_intY at the bottom.
                m_intY = 0;
                m_mthPrintTitle(e);
                // Records where content starts on this page; the split checks below defer a
                // section only if something has already been drawn below this point.
                float fltPageTop = m_intY;
          
                // Images and the table are tied to the page number, not to a printed flag, so they
                // appear on page 1 only and are never repeated on later pages.
                if (m_intCurrentpage == 1)//打印超声图像
                {
                    m_mthPrintPicture(e);
                    if (m_objViewer.m_objForm.m_chkprint.Checked)
                    {
                        m_mthPrintTable(e);
                    }
                }
                Rectangle rctTemp;
                //打印超声所见
                float txtIndent = e.Graphics.MeasureString("缩进", objFontNormal, e.PageBounds.Width - 30).Width;//取得缩进的宽度
                if (!m_blnSeePrinted)
                {
                    // The height is measured at the page width minus 30 and already includes the
                    // 60-unit padding from m_mthGetTextHegiht.
                    int heightTxt = m_mthGetTextHegiht(m_objBultraSoundVo.m_strBultraSoundSee, e.PageBounds.Width - 30, objFontNormal, e.Graphics);//求解文本需要输出的高度
                    //判断是否跨页打印
                    int heightestimate;
            
                    // The extra 20 makes room for the section label that is drawn above the text.
                    heightestimate = heightTxt + (int)m_intY + 20;
                    // A section that would end below 92% of the page height is not split. The page
                    // is closed with its footer and HasMorePages asks for another page. Because
                    // the printed flag stays false, the whole section is tried again on the next
                    // call. Example: with page height 1169 the limit is 1075.48, so at m_intY 700
                    // a 400-pixel block gives 1120 and moves on. A section that does not fit even
                    // on an otherwise empty page is drawn there.
                    if (heightestimate > e.PageBounds.Height * 0.92 && m_intY > fltPageTop)//判断是否剩余空间不够打印文本
                    {
                        // Requests another page; the footer is still drawn on this page and the
                        // current page number is raised only after it.
                        e.HasMorePages = true;
                        m_intTotalPage = m_intTotalPage + 1;
                        m_mthPrintEnd(e);//打印结尾
                        m_intCurrentpage = m_intCurrentpage + 1;
                        return;
                    }
                    
                    m_strTemp = "超声所见:";//文本内容

                    // The label is drawn 8 above the cursor, and the text box starts 20 below
                    // where the label was started.
                    e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY - 8);
                    m_intY = m_intY + 20;
                    m_intX = m_intLeftX + 10;
        
                    clsPrintXmlText txtTemp = new clsPrintXmlText(objFontNormal, Color.Black, m_objBultraSoundVo.m_strBultraSoundSee, "");//创建记录文本
                    // The box is 88% of the page wide and exactly heightTxt high, padding
                    // included, so the text is painted with the padded height.
                    rctTemp = new Rectangle((int)m_intLeftX, (int)m_intY, (int)(e.PageBounds.Width * 0.88f), heightTxt);//返回输出矩形
                    txtTemp.m_intRowIndent = (int)txtIndent;
                    txtTemp.m_mthToPaint(e.Graphics, rctTemp, true);
                    // The cursor moves past the padded box plus 10, so the next section starts
                    // below it.
                    m_intY += heightTxt + 10;
                    // Setting the flag makes later calls for the same job skip this section, so
                    // the findings print once even when the tip is pushed to the next page.
                    m_blnSeePrinted = true;

                }
                //打印超声提示
                if (!m_blnTipPrinted)
                {
                    // The tip section follows the same fit rule as the findings, so it can be
                    // moved to the next page on its own after the findings have printed here.
                    int heightTxt = m_mthGetTextHegiht(m_objBultraSoundVo.m_strBultraSoundTip, e.PageBounds.Width - 30, objFontNormal, e.Graphics);//求解文本需要输出的高度
                    //判断是否跨页打印
                    int heightestimate;

                    heightestimate = heightTxt + (int)m_intY + 20;
                    if (heightestimate > e.PageBounds.Height * 0.92 && m_intY > fltPageTop)//判断是否剩余空间不够打印文本
                    {
                        e.HasMorePages = true;
                        m_intTotalPage = m_intTotalPage + 1;
                        m_mthPrintEnd(e);//打印结尾
                        m_intCurrentpage = m_intCurrentpage + 1;
                        return;
                    }
                    
                    m_strTemp = "超声提示:";//文本内容

                    // Unlike the findings label, this one is drawn at the cursor itself, and the
                    // text below starts 30 lower.
                    e.Graphics.DrawString(m_strTemp, objFontBold, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    m_intY = m_intY + 30;
                    m_intX = m_intLeftX + 10;
           
                    clsPrintXmlText txtTemp = new clsPrintXmlText(objFontNormal, Color.Black, m_objBultraSoundVo.m_strBultraSoundTip, "");//创建记录文本
                    rctTemp = new Rectangle((int)m_intLeftX, (int)m_intY, (int)(e.PageBounds.Width * 0.88f), heightTxt);//返回输出矩形
                    txtTemp.m_intRowIndent = (int)txtIndent;
                    txtTemp.m_mthToPaint(e.Graphics, rctTemp, true);
                    m_intY += heightTxt + 10;

                    // Once both flags are set, later calls draw only the title, the footer and, on
                    // page 1, the images and table.
                    m_blnTipPrinted = true;
                }
                //打印检查医师

                m_mthPrintEnd(e);
            }
        }

        /// <summary>
        /// Returns the height to reserve for text wrapped at m_intWidth: at least one line and at
        /// most the measured height, plus 60. Example: a font height of 18.6 gives a one-line box
        /// of 19; text measuring 55.8 high returns 55 + 60 = 115, and one-line text measuring 18.6
        /// returns 19 + 60 = 79.
        /// </summary>
        public int m_mthGetTextHegiht(string m_strText, int m_intWidth, System.Drawing.Font m_objFont, Graphics g)
        {
            int m_intHeightTo;
            Rectangle rctTemp = new Rectangle(0, 0, m_intWidth, 1);//定义记录文本矩形
            System.Drawing.StringFormat myStringFormat = new StringFormat(StringFormatFlags.FitBlackBox);//定义字符串格式,FritBlk表示输出的字符都在矩形且为整数行
            // The font height in whole-line terms sets the minimum reserved height.
            float len = m_objFont.GetHeight();//求得当前字体的高度        
            // The rectangle starts 1 high, so for any font taller than 1 unit this always yields
            // one row.
            int inRows = (int)(rctTemp.Height / len) + 1;//求能输出的行数如果为假，则调节时按小数行显示
            // One line rounded down, plus 1; e.g. 18.6 becomes 19.
            rctTemp.Height = (int)(inRows * len) + 1;//重新设置记录矩形的高度为整数行高*行数+1
            m_intHeightTo = rctTemp.Height;
            // FitBlackBox keeps glyphs inside the width; the measured height grows with the number
            // of wrapped lines.
            System.Drawing.SizeF sizef1 = g.MeasureString(m_strText, m_objFont, rctTemp.Width, myStringFormat);//求得当前高度可以输出的文本区域
            // Top is 0, so Bottom equals the one-line height; the measured height, truncated to an
            // integer, is used only when it exceeds one line.
            if (rctTemp.Bottom < rctTemp.Top + sizef1.Height) m_intHeightTo = (int)sizef1.Height;
            // The 60 is added in every case, so even empty text reserves one line height plus 61
            // (the one-line box is one line plus 1).
            return m_intHeightTo + 60;
        }
        #endregion
    }
}

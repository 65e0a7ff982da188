/*
 * Builds and prints an ultrasound report whose selected images go on a second page, and downloads
 * the report's stored images. m_mthInitialPrintDataByTwo copies the viewer's fields into a value
 * object, picks fonts, and resizes the checked images. m_mthPrintPageByTwo reads that object, the
 * fonts, the logo and the page counter when each page is printed. Page 1 holds the findings text
 * and page 2 the images. m_mthDownImage starts downloadPic on a background thread.
 * m_intOpenImageFlag keeps a second download from starting while one is running. downloadPic
 * fetches each file from the file service, unzips it and loads it into the viewer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using System.Security.Cryptography;
using System.IO;
using jalmeDor.Pub.Utility;
using System.Drawing.Drawing2D;
using System.Drawing;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pose.Gui;
using System.Net;
using System.Drawing.Printing;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ris.Control;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Ris.Base.Utility.Gui;
using System.ServiceModel;

namespace jalmeDor.Ris.Opr.US_NoCaptor.Gui
{
    public partial class clsCtlBultrasoundWorkStation_SZ : clsController_Base
    {
        #region 按照2张图打印
        /// <summary>
        /// 按照每页2张图打印
        /// </summary>
        public void m_mthInitialPrintDataByTwo()
        {
            //获醫院名稱
            jalmeDor.Ris.Base.Utility.Gui.clsPublic objPublic = new jalmeDor.Ris.Base.Utility.Gui.clsPublic();
            //报告单标题
            m_strReportTitle = objPublic.m_strReadXML("Pathology", "BUltraSoundHtmlPrintTitle", "AnyOne");
           
            // Cleared first because the short-name branch below appends to this field, so a second
            // call would otherwise add the padded name onto the first.
            m_strHjalririaName = "";
            // Reads the font size from the combo box; an empty entry keeps 12, and an entry such
            // as "abc" makes int.Parse throw, which also falls back to 12. The print handler
            // repeats this parse, so both methods use the same size.
            int intFontSize = 12;
            if (!string.IsNullOrEmpty(m_objViewer.m_cboFontSize.Text))
            {
                try
                {
                    intFontSize = int.Parse(m_objViewer.m_cboFontSize.Text);
                }
                catch
                {
                    intFontSize = 12;
                }
            }
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // When the hjalriria name contains this text, every report font except the size-driven
            // one uses KaiTi instead of SimSun. The hjalriria title is KaiTi in both branches.
            if (strHjalririaName.IndexOf("茶山") > -1)
            {
                objFontBoldReportTitle = new Font("楷体_GB2312", 20, FontStyle.Bold);                                               //报告单抬头
                objFontHjalririaTitle = new Font("楷体_GB2312", 25);                                                                     //医院名称
                objFontNormal = new Font("楷体_GB2312", intFontSize);                         //试验项目结果数据
                objFontBold = new Font("楷体_GB2312", 12, FontStyle.Bold);                                                    //标题  -  试验结果 镜
                objFontNormaler = new Font("楷体_GB2312", 11, FontStyle.Bold);                                                       //医院名称
            }
            else
            {
                objFontBoldReportTitle = new Font("宋体", 20, FontStyle.Bold);                                               //报告单抬头
                objFontHjalririaTitle = new Font("楷体_GB2312", 25);                                                                     //医院名称
                objFontNormal = new Font("宋体", intFontSize);                         //试验项目结果数据
                objFontBold = new Font("宋体", 12, FontStyle.Bold);                                                    //标题  -  试验结果 镜
                objFontNormaler = new Font("宋体", 11, FontStyle.Bold);                                                       //医院名称
            }
            string strLogoName;
            // Names longer than six characters are used as they are; shorter ones are spread out
            // by putting a full-width space after each character, so a 3-character name becomes 6
            // characters wide on the header.
            if (strHjalririaName.Length > 6)
            {
                m_strHjalririaName = strHjalririaName;                                                                                      //医院名称的XML中读取……
            }
            else
            {
                for (int i = 0; i < strHjalririaName.Length; i++)
                {
                    m_strHjalririaName += strHjalririaName.Substring(i, 1) + "　";                                                                                      //医院名称的XML中读取……
                }
            }
            // Loads the header logo from the Logo folder under the application's startup directory
            // into the objImage field, which the print handler draws at the top of every page.
            this.objImage = jalmeDor.Pub.Utility.clsCommon.m_mthGetLogo(Application.StartupPath + @"\Logo", out strLogoName);
            //以下为填充数据区域：
            m_objBultraSoundVo = new clsBultraSoundVO();
                                            //1.1 病人信息
            m_objBultraSoundVo.m_strPatientName = m_objViewer.m_txtName.Text;
            // The on-screen fields are copied into a new value object here, so each page is drawn
            // from the values as they were when this method ran, not from the live controls.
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
            // The check date keeps only the day part in year-month-day form; the print handler
            // adds it after the check-time label.
            m_objBultraSoundVo.m_strCheckTime = m_objViewer.m_dtpRecordDate.Value.ToString("yyyy-MM-dd");
            m_objBultraSoundVo.m_strCheckDoctor = m_objViewer.m_txtReportDoctor.SelectedText.Trim();
            m_objBultraSoundVo.m_strAge = m_objViewer.m_txtAge.Tag.ToString();
            
            // The picture list starts empty. It stays empty when no image is checked or more than
            // six are, because the switch below has no case for those counts, and then no picture
            // page is printed.
            m_objBultraSoundVo.m_objPictrueArr = new ArrayList();
            Image objImage = null;

            #region  //判断选择了几张图片
            // The checked images are counted before any are collected, because the count sets one
            // resize target for the whole set.
            int count = 0;
            for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
            {
                if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                {
                    ctlImageSelect control = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                    if (control.checkBox1.Checked == true)
                    {
                        count++;
                    }
                }
            }
            #endregion
            #region
            //获取选中的图片 
            switch (count)
            {
                // Size per count: one or two images become 480x370, three or four become 360x370,
                // and five or six become 360x240. These sizes fit the fixed positions used on page
                // 2.
                case 1:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            ctlImageSelect control = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (control.checkBox1.Checked == true)
                            {
                                // Images are added in the order their controls appear in the
                                // panel, and that order decides where each one is placed on page
                                // 2.
                                objImage = clsResizeImage.Apply((Bitmap)control.pictureBox1.Image, 480, 370);
                                m_objBultraSoundVo.m_objPictrueArr.Add(objImage);

                            }

                        }
                    }
                    break;
                case 2:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            ctlImageSelect control = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (control.checkBox1.Checked == true)
                            {
                                objImage = clsResizeImage.Apply((Bitmap)control.pictureBox1.Image, 480, 370);
                                m_objBultraSoundVo.m_objPictrueArr.Add(objImage);

                            }

                        }
                    }
                    break;
                case 3:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            ctlImageSelect control = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (control.checkBox1.Checked == true)
                            {
                                // With three or four images the width drops to 360 so that two can
                                // sit side by side: 30 + 360 + 30 + 360 = 780 pixels across.
                                objImage = clsResizeImage.Apply((Bitmap)control.pictureBox1.Image, 360, 370);
                                m_objBultraSoundVo.m_objPictrueArr.Add(objImage);

                            }

                        }
                    }
                    break;
                case 4:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            ctlImageSelect control = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (control.checkBox1.Checked == true)
                            {
                                objImage = clsResizeImage.Apply((Bitmap)control.pictureBox1.Image, 360, 370);
                                m_objBultraSoundVo.m_objPictrueArr.Add(objImage);

                            }

                        }
                    }
                    break;
                case 5:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            ctlImageSelect control = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (control.checkBox1.Checked == true)
                            {
                                // With five or six images the height also drops to 240, so three
                                // rows fit below y 260: 260 + 3 × (240 + 30) = 1070.
                                objImage = clsResizeImage.Apply((Bitmap)control.pictureBox1.Image, 360, 240);
                                m_objBultraSoundVo.m_objPictrueArr.Add(objImage);

                            }

                        }
                    }
                    break;
                case 6:
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)
                        {
                            ctlImageSelect control = (ctlImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];
                            if (control.checkBox1.Checked == true)
                            {
                                objImage = clsResizeImage.Apply((Bitmap)control.pictureBox1.Image, 360, 240);
                                m_objBultraSoundVo.m_objPictrueArr.Add(objImage);

                            }

                        }
                    }
                    break;
                // Any other count adds nothing, so the picture list stays empty.
                default:
                    break;

            }
            #endregion

        }
        /// <summary>
        /// 按照每页两张图打印
        /// </summary>
        /// <param name="e"></param>
        public void m_mthPrintPageByTwo(PrintPageEventArgs e)
        {
            // Nothing is drawn until m_mthInitialPrintDataByTwo has created the value object.
            // Without it, the page comes out blank.
            if (m_objBultraSoundVo != null)
            {
                // Start positions are fractions of the page. For a page 827 wide and 1169 high: y
                // starts at 35.07, the left margin is 37.2 and x is 82.7.
                m_intY = e.PageBounds.Height * 0.03f;
                m_intLeftX = e.PageBounds.Width * 0.045f;
                m_intX = e.PageBounds.Width * 0.10f;//议出绘制的x,y坐标

                // Height of each of the two text boxes on page 1 (findings and conclusion). On
                // page 1 it is always 400, since the picture branch that sets 230 only runs on
                // page 2.
                int width = 400;
                string strValue = String.Empty;
                try
                {
                    // The logo is drawn just above and left of the computed origin, and y moves
                    // down by the logo height less 25. If no logo was loaded, DrawImage throws and
                    // the empty catch skips both the logo and the move.
                    e.Graphics.DrawImage(objImage, m_intX - 10, m_intY + 10);
                    m_intY += objImage.Height - 25;
                }
                catch { }
                int intFontSize = 12;
                if (!string.IsNullOrEmpty(m_objViewer.m_cboFontSize.Text))
                {
                    try
                    {
                        intFontSize = int.Parse(m_objViewer.m_cboFontSize.Text);
                    }
                    catch
                    {
                        intFontSize = 12;
                    }
                }
                // Shifts each value relative to its label when the font size is not 12. At size 10
                // the value moves 10 pixels further right; at size 14 it moves 10 pixels left.
                int intValue = (12 - intFontSize) * 5;
                //添加医院名称
                SizeF sf = e.Graphics.MeasureString(m_strHjalririaName, objFontHjalririaTitle);
                // Centres the name by taking half the unused width. On an 827-wide page with text
                // 300 wide, the name starts at (827 − 300) / 2 = 263.5.
                e.Graphics.DrawString(m_strHjalririaName, objFontHjalririaTitle, Brushes.Black, (e.PageBounds.Width - sf.Width) / 2, m_intY - 20);
                m_intY += 20;
                //添加报告单标题
                sf = e.Graphics.MeasureString(m_strReportTitle, objFontBoldReportTitle);
                e.Graphics.DrawString(m_strReportTitle, objFontBoldReportTitle, Brushes.Black, (e.PageBounds.Width - sf.Width) / 2, m_intY);
                m_intY += 10;

                // The check date is right-aligned roughly, starting 40 pixels before three
                // quarters of the page width, on the same band as the report title.
                e.Graphics.DrawString("检查时间:" + m_objBultraSoundVo.m_strCheckTime, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.75f - 40, m_intY + 5);
                m_intY += 23;
                // A rule across the page with a 30-pixel margin on each side separates the header
                // from the patient details.
                e.Graphics.DrawLine(Pens.Black, 30, m_intY, e.PageBounds.Width - 30, m_intY);
                m_intY += 10;
                //添加病人信息：
                //1.添加姓名
                e.Graphics.DrawString("姓名:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                SizeF szf = e.Graphics.MeasureString("姓名:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strPatientName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + szf.Width + intValue, m_intY);
                //2.性别
                e.Graphics.DrawString("性别:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);
                szf = e.Graphics.MeasureString("性别:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strSex, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + szf.Width + intValue, m_intY);
                //3.年龄
                e.Graphics.DrawString("年龄:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);
                szf = e.Graphics.MeasureString("年龄:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strAge, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + szf.Width + intValue, m_intY);
                //4 检查号
                e.Graphics.DrawString("超声号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
                szf = e.Graphics.MeasureString("超声号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + szf.Width + intValue, m_intY);
                // Each row of patient fields is 30 pixels below the previous one. The four columns
                // start at 4.5%, 31%, 51% and 65% of the page width.
                m_intY += 30;
                //5.申请科室
                e.Graphics.DrawString("申请科室:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                szf = e.Graphics.MeasureString("申请科室:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strDepName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + szf.Width + intValue, m_intY);
                //6.申请医生
                e.Graphics.DrawString("申请医生:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.31f, m_intY);
                szf = e.Graphics.MeasureString("申请医生:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strApplyDoctor, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.31f + szf.Width + intValue, m_intY);
                //7. 床号
                e.Graphics.DrawString("床号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.51f, m_intY);
                szf = e.Graphics.MeasureString("床号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBedNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.51f + szf.Width + intValue, m_intY);
                //8. 住院号
                e.Graphics.DrawString("住院号:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.65f, m_intY);
                szf = e.Graphics.MeasureString("住院号:", objFontNormal);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBihNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.65f + szf.Width + intValue, m_intY);

                //临床诊断
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GallazoTest || clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.BultraSound))
                {
                    m_intY += 30;
                    e.Graphics.DrawString("检查部位:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    szf = e.Graphics.MeasureString("检查部位:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + szf.Width + intValue, m_intY);
                }
                else
                {
                    m_intY += 30;
                    e.Graphics.DrawString("临床诊断:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    szf = e.Graphics.MeasureString("临床诊断:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strClinicalDiano, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + szf.Width + intValue, m_intY);

                    m_intY += 30;
                    e.Graphics.DrawString("检查部位:", objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.045f, m_intY);
                    szf = e.Graphics.MeasureString("检查部位:", objFontNormal);
                    e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.045f + szf.Width + intValue, m_intY);
                }
                
                // The closing rule is drawn 2 pixels below the new y. Another 30 pixels are then
                // left before the body of the page.
                m_intY += 23;
                e.Graphics.DrawLine(Pens.Black, 30, m_intY + 2, e.PageBounds.Width - 30, m_intY + 2);
                m_intY += 30;
                if (m_objViewer.blnOnlyPrintPic == true)
                {
                    // In picture-only mode the page counter is taken from the viewer's page index
                    // plus one. An index of 1 therefore draws the picture page directly.
                    m_intCurrentpage = m_objViewer.intPrintPage + 1;
                }

                //如第二页图片不为空
                if (m_intCurrentpage == 2)
                { 
                    if (m_objBultraSoundVo.m_objPictrueArr.Count > 0)
                    {
                        #region  //将图片按照图片的数量进行摆放
                        Image objTempImage = null;
                        //如果图片为一张的情况
                        if (m_objBultraSoundVo.m_objPictrueArr.Count == 1)
                        {
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            // A single 480x370 image is drawn at the fixed point (162, 400),
                            // whatever y the header reached.
                            e.Graphics.DrawImage(objTempImage, 162, 400);
                            m_intY += 30 + objTempImage.Height;
                            width = 230;
                        }
                        if (m_objBultraSoundVo.m_objPictrueArr.Count == 2)
                        {
                            // Two 480x370 images are stacked at x 175. The first is at y 260 and
                            // the second at 260 + 370 + 30 = 660.
                            m_intY = 260;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            e.Graphics.DrawImage(objTempImage, 175, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                            e.Graphics.DrawImage(objTempImage, 175, m_intY);
                            m_intY += 30 + objTempImage.Height;
                            width = 230;
                        }
                        if (m_objBultraSoundVo.m_objPictrueArr.Count == 3)
                        {
                            // Three 360x370 images: the first is centred-ish at (210, 260). The
                            // next two share a row at y 660, at x 30 and x 30 + 360 + 30 = 420.
                            m_intY = 260;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            e.Graphics.DrawImage(objTempImage, 210, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                            m_intX = 30;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intX += objTempImage.Width + 30;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY += 30 + objTempImage.Height;
                            width = 230;
                        }
                        if (m_objBultraSoundVo.m_objPictrueArr.Count == 4)
                        {
                            // Four 360x370 images fill two columns top to bottom. Entries 0 and 2
                            // go in the left column at x 30; entries 1 and 3 go in the right
                            // column at x 60 + 360 = 420. So reading across rows gives list order.
                            // Rows are at y 260 and 660.
                            m_intY = 260;
                            m_intX = 30;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intX = m_intLeftX + objTempImage.Width + 50;
                            m_intY = 260;
                            m_intX = 60 + objTempImage.Width;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                        }
                        if (m_objBultraSoundVo.m_objPictrueArr.Count == 5)
                        {
                            // Five 360x240 images: one at (210, 260), then two rows at y 530 and y
                            // 800. Each row has images at x 30 and x 420.
                            m_intY = 260;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            e.Graphics.DrawImage(objTempImage, 210, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                            m_intX = 30;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intX += objTempImage.Width + 30;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                            m_intX = 30;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intX += objTempImage.Width + 30;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY += 30 + objTempImage.Height;
                            width = 230;
                        }
                        if (m_objBultraSoundVo.m_objPictrueArr.Count == 6)
                        {
                            // Six 360x240 images in two columns. The even entries go on the left
                            // at x 30 and the odd entries on the right at x 420, at y 260, 530 and
                            // 800, so each row reads in list order.
                            m_intY = 260;
                            m_intX = 30;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[0];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[2];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[4];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                            m_intY = 260;
                            m_intX = 60 + objTempImage.Width;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[1];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[3];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                            objTempImage = (Image)m_objBultraSoundVo.m_objPictrueArr[5];
                            e.Graphics.DrawImage(objTempImage, m_intX, m_intY);
                            m_intY = m_intY + 30 + objTempImage.Height;
                        }
                        #endregion
                    }

                }
                // Page 1 draws the findings and conclusion text. When the counter is neither 1 nor
                // 2, only the header and footer appear.
                if (m_intCurrentpage == 1)
                {
                        //彩超所见
                        strValue = "超声所见:";
                        e.Graphics.DrawString(strValue, objFontBold, Brushes.Black, e.PageBounds.Width * 0.05f, m_intY);
                        m_intY += 20;
                        //内容
                        m_intX = m_intLeftX + 10;
                        // The text wraps inside a rectangle 400 high. Text that does not fit is
                        // cut off rather than pushed onto another page.
                        e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundSee, objFontNormal, Brushes.Black, new RectangleF(m_intLeftX + 15, m_intY, e.PageBounds.Width - m_intX - 50, width));
                        //超声提示
                        strValue = "超声提示:";
                        // The conclusion heading starts 10 pixels below the bottom of the findings
                        // box. Its text starts 30 pixels lower.
                        m_intY += width + 10;
                        e.Graphics.DrawString(strValue, objFontBold, Brushes.Black, e.PageBounds.Width * 0.05f, m_intY);
                        m_intY += 30;
                        //内容
                        m_intX = m_intLeftX + 10;
                        e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundTip, objFontNormal, Brushes.Black, new RectangleF(m_intLeftX + 15, m_intY, e.PageBounds.Width - m_intX - 50, width));

                    // When pictures exist, page 1 requests another page and moves the counter to
                    // 2. The next PrintPage call then takes the picture branch; without pictures,
                    // printing ends after one page.
                    if (m_objBultraSoundVo.m_objPictrueArr.Count >0)
                    {
                        e.HasMorePages = true;
                        m_intCurrentpage++; 
                    }
                   
                }
                 
                //下面固定区域
                m_intY = e.PageBounds.Height * 0.92f;
                // The footer always sits at 92% of the page height, for example 1075.48 on a page
                // 1169 high. It is drawn on every page, including the picture page.
                e.Graphics.DrawLine(Pens.Black, 30, m_intY, e.PageBounds.Width - 30, m_intY);
                m_intY += 18;
                
                // The footer line carries the reporting doctor's name, with space left after it
                // for a handwritten confirmation.
                strValue = " 祝您身体健康！ 此报告单仅供临床参考！   检查医师:" + m_objBultraSoundVo.m_strCheckDoctor + "      医生确认：";
                e.Graphics.DrawString(strValue, objFontNormaler, Brushes.Black, e.PageBounds.Width * 0.06f, m_intY);
            }
        }
        #endregion

 
        /// <summary>
        /// Returns the local machine's DNS host name.
        /// </summary>
        private string m_strGetHostName()
        {
            return System.Net.Dns.GetHostName();
        }
        /// <summary>
        /// Runs on a background thread (started by m_mthDownImage), so every UI action goes through
        /// Invoke or BeginInvoke on the viewer. For each image record it checks the service,
        /// downloads the zip when it is missing or its MD5 differs from the server's, unzips it,
        /// loads the image and adds it to the list view.
        /// </summary>
        public void downloadPic(List<clsRISImageInfo> lstImageInfo)
        {
            Form p_frmTipsForm = null;
            //创建提示窗
            this.m_objViewer.BeginInvoke(new Action(() =>
            {
                // The tips form is created and shown on the UI thread. The download loop later
                // uses it for progress text, and it is closed on every exit path.
                p_frmTipsForm = FormFactory.CreateForm(GlobalObject.MessageTips.FORM_NAME);
                p_frmTipsForm.StartPosition = FormStartPosition.CenterScreen;
                p_frmTipsForm.Show();

            }));
            try
            {
                try
                {
                    FileManager.FileServiceClient objFileService = new FileManager.FileServiceClient();
                    string strUri = "http://" + objFileService.Endpoint.Address.Uri.Authority + "/";
                    int p = 0;
                    int j = 0;
                    int num = 0;
                    // One slot per input record, filled at the record's own index p. A skipped
                    // record leaves its slot null.
                    clsPictureBoxValue[] m_objPicArr = new clsPictureBoxValue[lstImageInfo.Count];
                  
                    List<Image> lstimg = new List<Image>();
                    clsPictureBoxValue objPictureBoxValue = null;
                    // If the file service does not respond before the loop starts, the busy flag
                    // is cleared and the tips form closed. The method then returns without
                    // downloading anything.
                    if (!DownFileHelper.CheckWebStatus(strUri + "FileService.svc"))
                    {
                        m_intOpenImageFlag = 0;
                        this.m_objViewer.Invoke(new Action(() =>
                        {
                            p_frmTipsForm.Close();
                        }));
                        return;
                    }

                    foreach (clsRISImageInfo objRISImageInfo in lstImageInfo)
                    {
                        // The service is checked again for each file. If it fails mid-way, the
                        // user is told and the loop stops, keeping the images already loaded.
                        if (!DownFileHelper.CheckWebStatus(strUri + "FileService.svc"))
                        {   
                            this.m_objViewer.Invoke(new Action(() =>
                            {
                                MessageBox.Show("图像服务异常，请稍后再试");
                            }));                              
                            break;
                        }

                        // j counts every record and is used as the 1-based number in progress
                        // messages. p keeps the 0-based index of the current record, so it
                        // advances even for records skipped below.
                        p = j;
                        j++;
                        if (string.IsNullOrEmpty(objRISImageInfo.m_strFileServerRelativePath))
                        {
                            continue;
                        }
                        // The server's hash of the stored file is fetched. A record with no server
                        // path or no returned hash is skipped.
                        string strUploadHashValue = objFileService.CompareFileHashValue(objRISImageInfo.m_strFileServerRelativePath, "");
                        if (string.IsNullOrEmpty(strUploadHashValue))
                        {
                            continue;
                        }

                        string strFileName = objRISImageInfo.m_strFileName + ".zip";
                        // The unzip target is the image path up to and including its last
                        // backslash. For example, "C:\img\a.jpg" gives "C:\img\", and a path with
                        // no backslash gives an empty string.
                        string strSaveFilePath = objRISImageInfo.m_strFileName.Substring(0, objRISImageInfo.m_strFileName.LastIndexOf("\\") + 1);
                        bool flag = false;
                        // A cached zip is reused only when its MD5 matches the server hash
                        // exactly. The local hash is uppercase hex, so a lowercase server value
                        // counts as different and causes a re-download.
                        if (System.IO.File.Exists(strFileName) && !strUploadHashValue.Equals(m_strGetHashValue(strFileName)))
                        {
                            System.IO.File.Delete(strFileName);
                            flag = true;
                        }
                        else if (!System.IO.File.Exists(strFileName))//没有文件时就下载
                            flag = true;

                        if (flag)
                        {
                            // The progress text reads as "downloading image j of n" and is shown
                            // through the tips form while the file is fetched.
                            DownFileHelper.DownloadFile(strUri + objRISImageInfo.m_strFileServerRelativePath, strFileName, "正在下载第"+j+"张图片,共"+lstImageInfo.Count+"张。当前", m_objViewer, p_frmTipsForm);
                        }

                        // Unzipping happens only when the zip exists and the extracted image does
                        // not. A previously extracted image is therefore kept even after the zip
                        // is downloaded again.
                        if (System.IO.File.Exists(strFileName) && !System.IO.File.Exists(objRISImageInfo.m_strFileName))
                        {
                            try
                            {
                                p_frmTipsForm.OnChangeTipsEventHandler("正在解压第" + j + "张图片,共" + lstImageInfo.Count + "张。");
                                ZipHelper.UnZip(strFileName, strSaveFilePath, "", true);
                            }
                            catch (Exception)
                            {
                                // A failed unzip deletes both the zip and any partial image. The
                                // next run then downloads the file from scratch, and this record
                                // is skipped.
                                File.Delete(strFileName);
                                File.Delete(objRISImageInfo.m_strFileName);

                                this.m_objViewer.Invoke(new Action(() =>
                                {
                                    MessageBox.Show("图片解压失败");
                                }));

                                continue;
                                
                            }
                        }
                      
                        if (System.IO.File.Exists(objRISImageInfo.m_strFileName))
                        {
                            Image img = null;
                            // The thumbnail path comes from the image path. When that file already
                            // exists, the image loaded is the one at m_strFileName.
                            string strPathThumbnailName = m_strGetNameofThumbnail(objRISImageInfo.m_strFileName);//得到缩略图
                            if (File.Exists(strPathThumbnailName))                                               //当存在缩略图时，直接装载
                            {
                                img = Image.FromFile(objRISImageInfo.m_strFileName);
                            }
                            else                                                                                  //否则生成缩略图
                            {
                                clsThumbnailImage objThumb = new clsThumbnailImage();
                                // When there is no thumbnail, one is made as a 100x100 cut of the
                                // image and saved to the thumbnail path for later runs.
                                img = objThumb.MakeThumbnail(objRISImageInfo.m_strFileName, 100, 100, "Cut");
                                if (img != null)
                                {
                                    img.Save(strPathThumbnailName);
                                }
                            }

                            if (img != null)
                            {
                                lstimg.Add(img);
                            }
                            // The image is added to the viewer's list by file path, whether the
                            // thumbnail branch produced an image or not.
                            m_mthAddToListView(objRISImageInfo.m_strFileName);

                            // Records the image bytes, size and list index in the slot for this
                            // record. The front and back images are left null.
                            m_objPicArr[p] = new clsPictureBoxValue();
                            objPictureBoxValue = m_objPicArr[p];
                            var st = m_bytImageToBinary(img);
                            objPictureBoxValue.intWidth = img.Width;
                            objPictureBoxValue.intHeight = img.Height;
                            objPictureBoxValue.m_bytImage = st;
                            objPictureBoxValue.intImgID = p;
                            objPictureBoxValue.m_imgBack = null;
                            objPictureBoxValue.m_imgFront = null;

                            // The loaded image is released after its bytes and size have been
                            // copied. num counts the records that reached this point.
                            img.Dispose();
                            num++;
                        }
                    }
                    // Clearing the busy flag on normal completion, on the early return and in the
                    // catch lets m_mthDownImage start another download afterwards.
                    m_intOpenImageFlag = 0;
                    this.m_objViewer.Invoke(new Action(() =>
                    {
                        p_frmTipsForm.Close();
                    }));
                }
                catch (Exception ex)
                {
                    // Any other failure clears the busy flag and shows the exception message on
                    // the UI thread. The finally block still closes the tips form.
                    m_intOpenImageFlag = 0;
                    this.m_objViewer.Invoke(new Action(() =>
                    {
                        MessageBox.Show(ex.Message);
                    }));
                }
            }
            finally
            {
                CloseTipsForm(p_frmTipsForm);
            }
            
        }

        public void m_mthDownImage()
        {
            // While a download is running (flag 1), further calls return at once. downloadPic
            // resets the flag when it finishes.
            if (m_intOpenImageFlag == 1)
                return;

            m_intOpenImageFlag = 1;
 
            clsImageFileManager objImageFileManager = new clsImageFileManager();


            List<Image> lstRISImage = null;
            List<clsRISImageInfo> lstRISImageInfo = null;
            // Gets the image records stored for the current report under the "US" type. They are
            // passed to downloadPic as they are returned.
            long lngRes = objImageFileManager.m_lngGetImage(this.m_objViewer.m_strReportID, "US", ref lstRISImage, ref lstRISImageInfo);

            Action<List<clsRISImageInfo>> action = downloadPic;
            // The delegate's BeginInvoke runs downloadPic on a thread-pool thread, so this method
            // returns before any file is fetched.
            action.BeginInvoke(lstRISImageInfo, null, null);

        }

        #region 获取MD5值
        //内部方法，实现MD5的处理
        private string m_strGetHashValue(string strLocalFileName)
        {
            // Computes the MD5 of the whole file and returns it as uppercase hex without dashes.
            // For example, the bytes 0A 1B give "0A1B".
            MD5 md5 = MD5.Create();
            string strFilePath = strLocalFileName;
            FileStream fileStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
            byte[] md5Data = md5.ComputeHash(fileStream);
            fileStream.Close();
            return BitConverter.ToString(md5Data).Replace("-", "");
        }
        #endregion

        internal Image m_mthGetImageObj(string path)
        { 
            FileStream fs = null;
            try
            {
                // For a path ending in ".dcm" (case-sensitive), the path is not opened. Instead
                // the first frame shown in the viewer control is exported as a bitmap.
                if (path.EndsWith(".dcm"))
                {
                    return m_objViewer.ctlViewBox1.ExportBmp(0);
                }

                fs = new FileStream(path, FileMode.Open);
                Image p_imgPhotoImage = null;
                if (fs != null)
                {
                    using (Image imgTemp = System.Drawing.Image.FromStream(fs))
                    {
                        // The image is copied into a new Bitmap so it no longer depends on the
                        // stream, which is closed in the finally block.
                        p_imgPhotoImage = new Bitmap(imgTemp);
                    }
                }
                return p_imgPhotoImage;
            }
            catch (Exception e)
            {
                // On any failure the exception is shown and logged, and the method returns null.
                MessageBox.Show(e.ToString());
                new clsLogText().LogError(e);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
               
            }
            return null;
        }

          
    }
}

/*
 * Captures ultrasound frames from whichever capture view is active, saves them to the current
 * report and manages the thumbnail list and image tiles on the workstation screen. A capture reads
 * raw bytes from a view control and turns them into an Image with m_mthByteToImage. It saves the
 * image through the clsImageFileManager kept on the viewer and queues the thumbnail for upload. It
 * then calls m_mthCreateImageVO and both paging methods. For the DX card, a crop rectangle stored
 * per MAC address, written by m_mthSettingCropArea as "x;y;w;h", is applied before saving. Helpers
 * build file and thumbnail names, delete records through a service proxy, check report-edit rights
 * and close open tip forms on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.Control.Dicom.Gui;
using jalmeDor.Pub.CustomForm.Gui;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.Control;
using jalmeDor.Ris.ValueObject;
using PinkieControls;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 超声机采集工作站相关事件
    /// </summary> 
    public partial class clsCtlBultrasoundWorkStation_SZ : clsController_Base
    {
        /// <summary>
        /// 获取配置文件中的选定的采集卡信息
        /// </summary>
        private void m_mthGetCardType()
        {
            // Any failure while loading or querying the XML is shown in a message box, and
            // m_strCaptureCardType keeps whatever value it had before.
            try
            {
                // When the config file is absent nothing is read and the card type is left
                // unchanged.
                if (File.Exists(XMLFile))
                {
                    XmlDocument m_doc = new XmlDocument();
                    m_doc.Load(XMLFile);
                    // Only the first BUltraSoundCaptureCardType element under the root is used;
                    // its setting child carries the type attribute.
                    XmlNode m_node = m_doc.DocumentElement.SelectNodes("BUltraSoundCaptureCardType")[0];
                    XmlNode m_setting = m_node.SelectSingleNode("setting");
                    if (m_node != null)
                    {
                        try
                        {
                            // The attribute value is trimmed before it is stored, so type=" abc "
                            // gives "abc".
                            this.m_strCaptureCardType = m_setting.Attributes["type"].Value.ToString().Trim();
                        }
                        catch (Exception ex)
                        {
                            // A missing setting node or type attribute throws here, and the
                            // message is shown without changing the field.
                            MessageBox.Show(ex.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// 采集图像并且保存
        /// </summary>
        public void m_mthCapture()
        {
            // Both capture buttons stay disabled while a capture runs, so a second click cannot
            // start an overlapping capture; the finally block re-enables them on every path.
            this.m_objViewer.m_btnCaptrue_32.Enabled = false;
            this.m_objViewer.m_btnCaptrue_64.Enabled = false;
            // Set only after the save produced an existing file; the finally block uses it to
            // decide whether to show the success tip.
            bool blnCaptrueSucess = false;
            try
            {
                // The current time as UTC file-time ticks, in decimal text, passed unchanged to
                // m_objSaveImageInfoWithMac.
                String strTicks = Convert.ToString(DateTime.Now.ToFileTimeUtc());
                // ProcessSign picks the source: when true the view matching the model combo is
                // read, otherwise the OK capture view is read.
                if (this.m_objViewer.ProcessSign)
                {
                    byte[] m_temp = null;
                    // The three model names are compared against the combo's selected text; a null
                    // SelectedItem throws, and the outer catch logs it.
                    if (this.m_objViewer.m_cboBSModel.SelectedItem.ToString() == "USB Convex Probe" || this.m_objViewer.m_cboBSModel.SelectedItem.ToString() == "mSonics" || this.m_objViewer.m_cboBSModel.SelectedItem.ToString() == "Pci-E Image Card")
                    {

                        /*图大视野,直接采集unisound控件显示的图片*/

                        //USB pob 301 usb 卡person使用
                        if (this.m_objViewer.m_pnlImgView.Controls.Contains(this.m_objViewer.m_objUSBConvexProbeView))
                        {
                            // Bytes are taken only when the probe view is actually hosted in the
                            // panel; otherwise m_temp stays null and the method ends with nothing
                            // saved and no message.
                            m_temp = this.m_objViewer.m_objUSBConvexProbeView.m_objSaveCaptrue();
                        }
                    }
                    else if (this.m_objViewer.m_cboBSModel.SelectedItem.ToString() == "OK Image Card")
                    {
                        //OK image card VP-20 32位控件 或者 OK image card VP-10/20  64位控件
                        if (this.m_objViewer.m_pnlImgView.Controls.Contains(this.m_objViewer.m_objOKImgView))
                        {
                            // Same rule for the OK image view: it must be inside m_pnlImgView
                            // before it is read.
                            m_temp = this.m_objViewer.m_objOKImgView.m_objSaveCaptrue();
                        }
                    }

                    // Saving needs a selected item whose Tag is set and a non-empty report ID; if
                    // any is missing, the else branch logs which one.
                    if (this.m_objViewer.m_objCurrentItem != null && this.m_objViewer.m_objCurrentItem.Tag != null && !String.IsNullOrEmpty(this.m_objViewer.m_strReportID))
                    {
                        String strError = String.Empty;
                        clsRISImageInfo objImgInfoReal = null;
                        clsRISImageInfo objImgInfoThum = null;
                        if (m_temp != null)
                        {
                            // A null result from m_mthByteToImage skips the save silently.
                            Image _image = clsCtlBultrasoundWorkStation_SZ.m_mthByteToImage(m_temp);
                            if (_image != null)
                            {
                                //保存数据库

                                if (this.m_objViewer.m_objManager == null)
                                {
                                    // The manager is created lazily on the first capture and kept
                                    // on the viewer, so later captures and m_mthSettingCropArea
                                    // reuse it.
                                    this.m_objViewer.m_objManager = new clsImageFileManager();
                                }
                                // The Tag is cast to clsUltraSoundReport for the patient ID, the
                                // modality is "US" and the date comes from the record date picker.
                                // strError comes back as a file path and objImgInfoThum as the
                                // thumbnail info.
                                objImgInfoReal = this.m_objViewer.m_objManager.m_objSaveImageInfoWithMac( this.m_objViewer.m_strReportID, (this.m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport).m_strPatientID, "US", this.m_objViewer.m_dtpRecordDate.Value, _image, out strError, out objImgInfoThum, 0, strTicks, 0);
                                //添加到上传队列中
                                if (objImgInfoThum != null && this.m_objViewer.m_objThreadPool != null)
                                {
                                    // The thumbnail is queued for background upload only when a
                                    // thread pool exists; a null pool just skips the queue.
                                    this.m_objViewer.m_objThreadPool.m_mthAddToQueue(objImgInfoThum);
                                }
                                // Success is judged on three things: strError is a non-empty path
                                // to a file that exists, and the returned image info is not null.
                                // Here strError serves as the saved file path, not as error text.
                                if (!String.IsNullOrEmpty(strError) && objImgInfoReal != null && File.Exists(strError))
                                {
                                    blnCaptrueSucess = true;

                                    // The new image info is turned into a view object before both
                                    // paging methods are called with 9999.
                                    this.m_mthCreateImageVO(objImgInfoReal);

                                    this.m_mthSetPage(9999);
                                    m_mthSetRptGPage(9999);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Missing selection or report is only logged; the user sees a message box
                        // only when the report ID is empty.
                        clsLogText objLog = new clsLogText();
                        if (this.m_objViewer.m_objCurrentItem == null)
                        {
                            objLog.LogError("当前选中记录为空");
                        }
                        else if (this.m_objViewer.m_objCurrentItem.Tag == null)
                        {
                            objLog.LogError("当前选中报告为空");
                        }
                        if (String.IsNullOrEmpty(this.m_objViewer.m_strReportID))
                        {
                            // The ultrasound number typed on screen is added to the log line so
                            // the failed capture can be traced.
                            objLog.LogError("当前报告ID为空,超声号 ：" + this.m_objViewer.m_txtBultraSoundID.Text);
                            MessageBox.Show("当前报告ID为空，无法执行采集操作");
                        }
                    }
                }
                else
                {
                    // When ProcessSign is off, only the OK capture view is read, under the same
                    // save rules as above.
                    byte[] _bCaptrue = null;
                    // The view must be one of the panel's controls before its frame is taken;
                    // otherwise _bCaptrue stays null and nothing is saved.
                    if (this.m_objViewer.m_pnlImgView.Controls != null && this.m_objViewer.m_pnlImgView.Controls.Contains(this.m_objViewer.m_objOKCaptureView))
                    {
                        _bCaptrue = this.m_objViewer.m_objOKCaptureView.m_objSaveCaptrue();
                    }

                    // The same selection and report-ID preconditions as the ProcessSign branch.
                    if (this.m_objViewer.m_objCurrentItem != null && this.m_objViewer.m_objCurrentItem.Tag != null && !String.IsNullOrEmpty(this.m_objViewer.m_strReportID))
                    {

                        String strError = String.Empty;
                        clsRISImageInfo objImgInfoReal = null;
                        clsRISImageInfo objImgInfoThum = null;

                        if (_bCaptrue != null)
                        {
                            // The raw bytes are decoded the same way; a null image ends the
                            // capture quietly.
                            Image _image = clsCtlBultrasoundWorkStation_SZ.m_mthByteToImage(_bCaptrue);
                            if (_image != null)
                            {
                                //保存数据库
                                if (this.m_objViewer.m_objManager == null)
                                {
                                    // Lazy creation, shared with the other capture paths.
                                    this.m_objViewer.m_objManager = new clsImageFileManager();
                                }
                                // The same save call and arguments as the ProcessSign branch, so
                                // both paths store images alike.
                                objImgInfoReal = this.m_objViewer.m_objManager.m_objSaveImageInfoWithMac(this.m_objViewer.m_strReportID, (this.m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport).m_strPatientID, "US", this.m_objViewer.m_dtpRecordDate.Value, _image, out strError, out objImgInfoThum, 0, strTicks, 0);
                                //添加到上传队列中
                                if (objImgInfoThum != null && this.m_objViewer.m_objThreadPool != null)
                                {
                                    this.m_objViewer.m_objThreadPool.m_mthAddToQueue(objImgInfoThum);
                                }
                                // The same success test: the returned path must exist on disk.
                                if (!String.IsNullOrEmpty(strError) && objImgInfoReal != null && File.Exists(strError))
                                {
                                    blnCaptrueSucess = true;

                                    this.m_mthCreateImageVO(objImgInfoReal);

                                    this.m_mthSetPage(9999);
                                    m_mthSetRptGPage(9999);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Logs why nothing was saved; only an empty report ID reaches the user.
                        clsLogText objLog = new clsLogText();
                        if (this.m_objViewer.m_objCurrentItem == null)
                        {
                            objLog.LogError("当前选中记录为空");
                        }
                        else if (this.m_objViewer.m_objCurrentItem.Tag == null)
                        {
                            objLog.LogError("当前选中报告为空");
                        }
                        if (String.IsNullOrEmpty(this.m_objViewer.m_strReportID))
                        {
                            objLog.LogError("当前报告ID为空,超声号 ：" + this.m_objViewer.m_txtBultraSoundID.Text);
                            MessageBox.Show("当前报告ID为空，无法执行采集操作");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception in the capture is logged with its stack trace; the user gets no
                // message.
                clsLogText ogj = new clsLogText();
                ogj.LogError("[DoctorCapture]" + ex.Message + "[Line]" + ex.StackTrace);
            }
            finally
            {
                // Runs even after an exception, so the buttons never stay disabled.
                this.m_objViewer.m_btnCaptrue_32.Enabled = true;
                this.m_objViewer.m_btnCaptrue_64.Enabled = true;
                // The success tip appears only when a view is in full-screen mode. The checks run
                // in order (OK capture, OK image, USB probe) and the first match wins; without
                // full screen no tip is shown.
                if (blnCaptrueSucess)
                {
                    if (this.m_objViewer.m_objOKCaptureView != null && this.m_objViewer.m_objOKCaptureView.objFullScreen != null && this.m_objViewer.m_objOKCaptureView.objFullScreen.FullScreen)
                    {
                        this.m_objViewer.m_mthSetTips(this.m_objViewer.m_objOKCaptureView.objFullScreen.m_btnFS_Captrue, "采集成功");
                    }
                    else if (this.m_objViewer.m_objOKImgView != null && this.m_objViewer.m_objOKImgView.objFullScreen != null && this.m_objViewer.m_objOKImgView.objFullScreen.FullScreen)
                    {
                        this.m_objViewer.m_mthSetTips(this.m_objViewer.m_objOKImgView.objFullScreen.m_btnFS_Captrue, "采集成功");
                    }
                    else if (this.m_objViewer.m_objUSBConvexProbeView != null && this.m_objViewer.m_objUSBConvexProbeView.objFullScreen != null && this.m_objViewer.m_objUSBConvexProbeView.objFullScreen.FullScreen)
                    {
                        this.m_objViewer.m_mthSetTips(this.m_objViewer.m_objUSBConvexProbeView.objFullScreen.m_btnFS_Captrue, "采集成功");
                    }
                }
            }
        }

        /// <summary>
        /// 动新采集卡图像采集
        /// </summary>
        public void m_mthDXCapture()
        {
            // The same button lock as m_mthCapture, released in the finally block.
            this.m_objViewer.m_btnCaptrue_32.Enabled = false;
            this.m_objViewer.m_btnCaptrue_64.Enabled = false;
            bool blnCaptrueSucess = false;
            try
            {
                String strTicks = Convert.ToString(DateTime.Now.ToFileTimeUtc());
                // Unlike m_mthCapture, the frame is read from the DX view without checking that it
                // is hosted in the panel.
                byte[] _bCaptrue = this.m_objViewer.m_objDXCaptureView.m_objSaveCaptrue();

                // The same preconditions as the other capture paths: selected item, report Tag and
                // report ID.
                if (this.m_objViewer.m_objCurrentItem != null && this.m_objViewer.m_objCurrentItem.Tag != null && !String.IsNullOrEmpty(this.m_objViewer.m_strReportID))
                {

                    String strError = String.Empty;
                    clsRISImageInfo objImgInfoReal = null;
                    clsRISImageInfo objImgInfoThum = null;

                    if (_bCaptrue != null)
                    {
                        Image _image = clsCtlBultrasoundWorkStation_SZ.m_mthByteToImage(_bCaptrue);
                        if (_image != null)
                        {
                            // By default the full frame is saved; tempImage is replaced only when
                            // a stored crop rectangle applies.
                            Image tempImage = _image;

                            //保存数据库
                            if (this.m_objViewer.m_objManager == null)
                            {
                                // Lazy creation is needed here because StrMacAddress is read from
                                // the manager on the next line.
                                this.m_objViewer.m_objManager = new clsImageFileManager();
                            }
                            //由于动新采集卡的捕获图像是全屏，无法自已裁剪出需要的区域，因此设置根据配置数据库中的有效区域数据来采集图像显示
                            DataTable dt = null;
                            // The stored crop area is looked up by this machine's MAC address, as
                            // saved by m_mthSettingCropArea.
                            m_objDomain.m_lngGetRectCropArea(this.m_objViewer.m_objManager.StrMacAddress, out dt);
                            // Cropping applies only when a row exists and m_lstImage already holds
                            // at least one image; otherwise the full frame is saved.
                            if (dt != null && dt.Rows.Count > 0 && m_lstImage != null && m_lstImage.Count >= 1)
                            {
                                // VALIDRECT_VCHR holds "x;y;width;height". For "10;20;640;480" a
                                // 640x480 bitmap is filled from the source region whose top-left
                                // is (10,20).
                                String strRect = dt.Rows[0]["VALIDRECT_VCHR"].ToString();
                                if (!String.IsNullOrEmpty(strRect))
                                {
                                    String[] rects = strRect.Split(';');
                                    // Fewer than four parts, or a non-integer part, throws; the
                                    // catch logs it and nothing is saved.
                                    Image img = new Bitmap(int.Parse(rects[2]), int.Parse(rects[3]));//创建绘制图片的大小
                                    using (Graphics g = Graphics.FromImage(img))
                                    {
                                        // The destination rectangle starts at the origin with the
                                        // same size as the source rectangle, so pixels are copied
                                        // one to one in pixel units.
                                        g.DrawImage(_image,
                                            new Rectangle(0, 0, int.Parse(rects[2]), int.Parse(rects[3])),
                                            new Rectangle(int.Parse(rects[0]), int.Parse(rects[1]), int.Parse(rects[2]), int.Parse(rects[3])), //原图要裁剪的部分
                                            GraphicsUnit.Pixel);
                                    }
                                    tempImage = img;//将绘制好的图片赋值给要保存的img
                                }
                            }
                            // tempImage is the cropped bitmap when a crop applied, otherwise the
                            // original frame.
                            objImgInfoReal = this.m_objViewer.m_objManager.m_objSaveImageInfoWithMac(this.m_objViewer.m_strReportID, (this.m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport).m_strPatientID, "US", this.m_objViewer.m_dtpRecordDate.Value, tempImage, out strError, out objImgInfoThum, 0, strTicks, 0);
                            //添加到上传队列中
                            if (objImgInfoThum != null && this.m_objViewer.m_objThreadPool != null)
                            {
                                this.m_objViewer.m_objThreadPool.m_mthAddToQueue(objImgInfoThum);
                            }
                            // The same existing-file check decides success.
                            if (!String.IsNullOrEmpty(strError) && objImgInfoReal != null && File.Exists(strError))
                            {
                                blnCaptrueSucess = true;

                                this.m_mthCreateImageVO(objImgInfoReal);

                                this.m_mthSetPage(9999);
                                m_mthSetRptGPage(9999);
                            }
                        }
                    }
                }
                else
                {
                    // Logs the missing piece; only an empty report ID also shows a message box.
                    clsLogText objLog = new clsLogText();
                    if (this.m_objViewer.m_objCurrentItem == null)
                    {
                        objLog.LogError("当前选中记录为空");
                    }
                    else if (this.m_objViewer.m_objCurrentItem.Tag == null)
                    {
                        objLog.LogError("当前选中报告为空");
                    }
                    if (String.IsNullOrEmpty(this.m_objViewer.m_strReportID))
                    {
                        objLog.LogError("当前报告ID为空,超声号 ：" + this.m_objViewer.m_txtBultraSoundID.Text);
                        MessageBox.Show("当前报告ID为空，无法执行采集操作");
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText ogj = new clsLogText();
                ogj.LogError("[DoctorCapture]" + ex.Message + "[Line]" + ex.StackTrace);
            }
            finally
            {
                this.m_objViewer.m_btnCaptrue_32.Enabled = true;
                this.m_objViewer.m_btnCaptrue_64.Enabled = true;
                // Only the DX view's full-screen window can show the success tip for this path.
                if (blnCaptrueSucess && this.m_objViewer.m_objDXCaptureView != null && this.m_objViewer.m_objDXCaptureView.objFullScreen != null && this.m_objViewer.m_objDXCaptureView.objFullScreen.FullScreen)
                {
                    this.m_objViewer.m_mthSetTips(this.m_objViewer.m_objDXCaptureView.objFullScreen.m_btnFS_Captrue, "采集成功");
                }
            }
        }

        /// <summary>
        /// 滑动窗口看全图，然后重新设置采集有效区域
        /// </summary>
        public void m_mthSettingCropArea()
        {
            // Set only when the cropped image was saved as an existing file; controls the tip in
            // finally.
            bool blnCaptrueSucess = false;
            try
            {
                // The first image in m_lstImage serves as the full-frame sample for choosing the
                // area; with an empty list the method does nothing.
                if (this.m_lstImage != null && this.m_lstImage.Count > 0)
                {
                    String _imgName = this.m_lstImage.FirstOrDefault().m_strFileName;
                    if (File.Exists(_imgName))
                    {
                        /*判断文件是否存在*/
                        clsRISImageInfo objImgInfoReal = null;
                        clsRISImageInfo objImgInfoThum = null;
                        String strError = String.Empty;
                        String strTicks = Convert.ToString(DateTime.Now.ToFileTimeUtc());
                        // The dialog lets the user pick a region; the using block disposes it, and
                        // any result other than OK saves nothing.
                        using (frmImageManager frm = new frmImageManager(_imgName))
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                Image _croppedimage = frm.CroppedImage;
                                Rectangle rect = frm.CropRectangle;
                                // The rectangle is written in the same "x;y;w;h" form that
                                // m_mthDXCapture parses: Rectangle(10,20,640,480) becomes
                                // "10;20;640;480".
                                String rectString = string.Format("{0};{1};{2};{3}", rect.X, rect.Y, rect.Width, rect.Height);
                                //结果返回后需要保存结果各个矩形区域的值在配置数据库，方便后面采集设置
                                m_objDomain.m_lngSaveCropArea(this.m_objViewer.m_objManager.StrMacAddress, rectString, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                // The cropped result is also saved as a new image of the current
                                // report. m_objManager is not created here, so a capture must have
                                // set it first; otherwise the call throws and the catch logs it.
                                objImgInfoReal = this.m_objViewer.m_objManager.m_objSaveImageInfoWithMac( this.m_objViewer.m_strReportID, (this.m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport).m_strPatientID, "US", this.m_objViewer.m_dtpRecordDate.Value, _croppedimage, out strError, out objImgInfoThum, 0, strTicks, 0);
                                //添加到上传队列中
                                if (objImgInfoThum != null && this.m_objViewer.m_objThreadPool != null)
                                {
                                    this.m_objViewer.m_objThreadPool.m_mthAddToQueue(objImgInfoThum);
                                }
                                // The same success rule as the captures: the returned path must
                                // exist and the info must be non-null.
                                if (!String.IsNullOrEmpty(strError) && objImgInfoReal != null && File.Exists(strError))
                                {
                                    blnCaptrueSucess = true;

                                    this.m_mthCreateImageVO(objImgInfoReal);

                                    this.m_mthSetPage(9999);
                                    m_mthSetRptGPage(9999);
                                }
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("[DoctorCapture]" + ex.Message + "[Line]" + ex.StackTrace);
            }
            finally
            {
                // Re-enables the capture buttons even though this method never disabled them.
                this.m_objViewer.m_btnCaptrue_32.Enabled = true;
                this.m_objViewer.m_btnCaptrue_64.Enabled = true;
                if (blnCaptrueSucess && this.m_objViewer.m_objDXCaptureView != null && this.m_objViewer.m_objDXCaptureView.objFullScreen != null && this.m_objViewer.m_objDXCaptureView.objFullScreen.FullScreen)
                {
                    // The tip is shown only when the DX view is in full-screen mode.
                    this.m_objViewer.m_mthSetTips(this.m_objViewer.m_objDXCaptureView.objFullScreen.m_btnFS_Captrue, "设置有效区域成功");
                }
            }

        }

        /// <summary>
        /// 获取大图片的文件名
        /// </summary>
        /// <param name="p_strFilePath">文件路径</param>
        /// <param name="p_strSuffix">文件类型</param>
        /// <returns>生成后的文件名</returns>
        string m_strGetNextFileName(string p_strFilePath, string p_strSuffix)
        {
            // Names use an eight-digit day prefix in the form yyyyMMdd-N.suffix.
            string _strDay = DateTime.Now.ToString("yyyyMMdd");
            int _maxNumber = 0;
            int _nextNumber = 0;
            try
            {
                // Lists only today's files with the given suffix in p_strFilePath.
                string[] s = Directory.GetFiles(p_strFilePath, _strDay + "-*." + p_strSuffix);
                for (int i = 0; i < s.Length; i++)
                {
                    string _strFile = new FileInfo(s[i]).Name;
                    // Removing nine characters drops the date and the dash; the next line strips
                    // "." plus the suffix, so "<day>-12.jpg" becomes "12.jpg" and then "12".
                    _strFile = _strFile.Remove(0, 9);
                    _strFile = _strFile.Remove(_strFile.Length - p_strSuffix.Length - 1, p_strSuffix.Length + 1);
                    // A remainder that is not an integer is skipped and does not affect the
                    // maximum.
                    try
                    {
                        int _tmpNumber = int.Parse(_strFile);
                        if (_tmpNumber > _maxNumber)
                        {
                            _maxNumber = _tmpNumber;
                        }
                    }
                    catch
                    {
                    }
                }
                // With files numbered 1, 2 and 5 the next number is 6; with none it is 1.
                _nextNumber = _maxNumber + 1;
            }
            catch
            {
                // Any error, such as a missing directory, returns null instead of a name.
                return null;
            }
            // The directory is joined by plain concatenation, so p_strFilePath must already end
            // with a separator.
            return p_strFilePath + _strDay + '-' + _nextNumber.ToString() + "." + p_strSuffix;
        }

        /// <summary>
        /// 获取小图的名称
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        internal string m_strGetNameofThumbnail(string p_strFilePath)
        {
            // Inserts "_t" before the last dot: "img\a.jpg" gives "img\a_t.jpg". Null or empty
            // input, no dot, or a leading dot gives "".
            if (string.IsNullOrEmpty(p_strFilePath)) return "";
            int i = p_strFilePath.LastIndexOf(".");
            if (i <= 0) return "";
            string _strNoExtension = p_strFilePath.Substring(0, i);
            string _strExtension = p_strFilePath.Substring(i);
            return _strNoExtension + "_t" + _strExtension;
        }

        /// <summary>
        /// 获取小图的名称 handing
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        internal string m_strGetFileName(string p_strFilePath)
        {
            // Same scheme as m_strGetNameofThumbnail but inserts "_ttttt": "a.jpg" gives
            // "a_ttttt.jpg".
            if (string.IsNullOrEmpty(p_strFilePath)) return "";
            int i = p_strFilePath.LastIndexOf(".");
            if (i <= 0) return "";
            string _strNoExtension = p_strFilePath.Substring(0, i);
            string _strExtension = p_strFilePath.Substring(i);
            return _strNoExtension + "_ttttt" + _strExtension;
        }

        /// <summary>
        /// 获取源图的名称
        /// </summary>
        /// <param name="p_strThumbName"></param>
        /// <returns></returns>
        internal string m_strGetImageFileName(string p_strThumbName)
        {
            if (string.IsNullOrEmpty(p_strThumbName)) return "";
            int i = p_strThumbName.LastIndexOf(".");
            if (i <= 0) return "";
            // Drops the two characters before the extension, undoing the "_t" suffix: "a_t.jpg"
            // gives "a.jpg". Any two characters are removed, whatever they are.
            string _strNoExtension = p_strThumbName.Substring(0, i - 2);
            string _strExtension = p_strThumbName.Substring(i);
            return _strNoExtension + _strExtension;
        }

        /// <summary>
        /// Adds one image to the thumbnail list and the tile panel, keeping m_lstPath as the set of
        /// paths already shown so each path appears once.
        /// </summary>
        internal void m_mthAddToListViewAndPicBox(String item)
        {
            string _strItemRaw = item;
            // DICOM files get ".bmp" appended, so "x.dcm" becomes "x.dcm.bmp"; the raw path is
            // kept in _strItemRaw for the viewer control.
            if (item.ToLower().EndsWith(".dcm"))
            {
                item = item + ".bmp";
            }
            // A thumbnail path passed in is mapped back to its source, e.g. "a_t.jpg" becomes
            // "a.jpg", so the dedupe and thumbnail names work on source paths.
            if (item.Contains("_t."))
            {
                item = item.Replace("_t.", ".");
            }
            string _strImgThumb = this.m_strGetNameofThumbnail(item);
            // Paths already in m_lstPath are ignored entirely.
            if (!m_lstPath.Contains(item))
            {
                Image image = null;
                if (!File.Exists(_strImgThumb))
                {
                    clsThumbnailImage _objThumbImage = new clsThumbnailImage();
                    if (_strItemRaw.ToLower().EndsWith(".dcm"))
                    {
                        // The raw DICOM file goes to m_ctlVBox first; the thumbnail is then built
                        // from the ".bmp" path.
                        this.m_objViewer.m_ctlVBox.AddDibFile(_strItemRaw);
                        image = _objThumbImage.MakeThumbnail(item, 100, 100, "Cut");
                    }
                    else
                    {
                        image = _objThumbImage.MakeThumbnail(item, 100, 100, "Cut");
                    }

                    //原图完全读取后保存缩略图
                    if (image != null)
                    {
                        image = _objThumbImage.MakeThumbnail(item, 100, 100, "Cut");
                        // The thumbnail is saved beside the source, so later calls load it instead
                        // of rebuilding it.
                        image.Save(_strImgThumb);
                    }
                }
                else
                {
                    // An existing thumbnail file is loaded rather than regenerated.
                    image = m_mthGetImageObjRead(_strImgThumb);
                }
                if (image == null)
                {
                    return;
                }
                // The list item's image index is the last index of imageListSuolt, so images and
                // items must be added one after the other in step.
                this.m_objViewer.imageListSuolt.Images.Add(image);
                int count = this.m_objViewer.imageListSuolt.Images.Count - 1;
                ListViewItem lstViewTemp = new ListViewItem("", count);
                // The Tag holds the normalized source path, not the thumbnail path.
                lstViewTemp.Tag = item;
                m_objViewer.listViewImage.Items.Add(lstViewTemp);
                this.m_lstPath.Add(item);

                this.m_objViewer.listViewImage.Refresh();
                // Refreshes the list and pauses the calling thread for 100 ms before the full
                // image is read.
                Thread.Sleep(100);

                //读取原图,显示原图
                image = m_mthGetImageObjRead(item);
                if (image != null)
                {
                    AddImageToPicBox(image, item);
                }

                // The count label uses the image list total: three images give "共3张".
                this.m_objViewer.lblCount.Text = "共" + this.m_objViewer.imageListSuolt.Images.Count.ToString() + "张";
                lstViewTemp = null;
            }
        }

        /// <summary>
        /// 查看图像界面使用
        /// </summary>
        /// <param name="p_ImagePath"></param>
        private void m_mthAddToListView(String p_ImagePath)
        {
            Image image;
            // When the thumbnail file exists, the image read is the one at p_ImagePath; otherwise
            // a 100x100 "Cut" thumbnail is made and saved to the thumbnail name.
            string _strImgThumb = this.m_strGetNameofThumbnail(p_ImagePath);
            //检测文件是否存在
            if (File.Exists(_strImgThumb))
            {
                image = m_mthGetImageObjRead(p_ImagePath);
            }
            else
            {
                clsThumbnailImage _objThumbImage = new clsThumbnailImage();
                image = _objThumbImage.MakeThumbnail(p_ImagePath, 100, 100, "Cut");
                //原图完全读取后保存缩略图
                if (image != null)
                {
                    image.Save(_strImgThumb);
                }
            }
            // There is no m_lstPath dedupe here, so calling twice with one path adds two entries.
            if (image == null) return;
            this.m_objViewer.imageListSuolt.Images.Add(image);
            int count = this.m_objViewer.imageListSuolt.Images.Count - 1;
            ListViewItem lstViewTemp = new ListViewItem("", count);
            lstViewTemp.Tag = p_ImagePath;
            m_objViewer.listViewImage.Items.Add(lstViewTemp);
            m_objViewer.listViewImage.Refresh();
        }

        /// <summary>
        /// 读图时 循环使用，显示图
        /// </summary>
        /// <param name="image"></param>
        /// <param name="p_strPath"></param>
        private void AddImageToPicBox(Image image, string p_strPath)
        {
            if (image == null)
            {
                return;
            }

            //item内部会对image进行了压缩，消耗不少
            jalmeDor.Ris.Control.ctlImageSelect temp = new jalmeDor.Ris.Control.ctlImageSelect();

            temp.pictureBox1.Image = image;

            temp.linkLabel1.Text = "删除";
            // The label Tag carries the path; m_mthDeleteImage finds tiles by comparing against
            // it.
            temp.linkLabel1.Tag = p_strPath;

            //删除事件
            temp.linkLabel1.LinkClicked +=  (send, obj) =>
            {
                // The tile is found as the parent of the clicked label, so the handler needs no
                // captured reference.
                jalmeDor.Ris.Control.ctlImageSelect ctl = (jalmeDor.Ris.Control.ctlImageSelect)((LinkLabel)send).Parent;


                if (MessageBox.Show("是否删除", "是否删除", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    #region 先移除，在删除图像

                    // This method sets only pictureBox1.Image; the stored image is deleted only if
                    // pictureBox1.Tag holds a clsRISImageInfo.
                    if (ctl.pictureBox1.Tag != null)
                    {
                        string _strImageUID = ((clsRISImageInfo)(ctl.pictureBox1.Tag)).m_strImageUID;
                        // Deletes by patient ID, modality "US", record date and image UID.
                        new clsImageFileManager().m_mthDeleteImage(m_objViewer.m_strPatientID, "US", m_objViewer.m_dtpRecordDate.Value, _strImageUID);
                    }
                    #endregion

                    // After confirmation the tile is removed and disposed, whether or not a stored
                    // image was deleted.
                    this.m_objViewer.flowLayoutPanel1.Controls.Remove(ctl);
                    ctl.Dispose();
                }
            };

            //显示图片事件
            temp.pictureBox1.DoubleClick += (SendKeys,obj) =>
            {                
            };


            // The tile is added through Invoke, so this method can be called from a non-UI thread.
            this.m_objViewer.Invoke(new Action(() => { this.m_objViewer.flowLayoutPanel1.Controls.Add(temp); }));
            this.m_objViewer.flowLayoutPanel1.Refresh();
        }

        /// <summary>
        /// 删除image
        /// </summary>
        /// <param name="strPathName"></param>
        public bool m_mthDeleteImage(String strPathName)
        {
            // A null or empty path returns false at once.
            if (String.IsNullOrEmpty(strPathName))
            {
                return false;
            }
            jalmeDor.Ris.Control.ctlImageSelect ctrItem = null;
            // Scans the panel for the first tile whose label Tag text equals strPathName, removes
            // it and returns true; when none matches it returns false.
            for (int i = 0; i < this.m_objViewer.flowLayoutPanel1.Controls.Count; i++)
            {
                if (this.m_objViewer.flowLayoutPanel1.Controls[i] as jalmeDor.Ris.Control.ctlImageSelect != null)
                {
                    ctrItem = (jalmeDor.Ris.Control.ctlImageSelect)this.m_objViewer.flowLayoutPanel1.Controls[i];
                    if (ctrItem.linkLabel1.Tag != null && ctrItem.linkLabel1.Tag.ToString() == strPathName)
                    {
                        this.m_objViewer.flowLayoutPanel1.Controls.Remove(ctrItem);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 创建临时目录
        /// </summary>
        /// <returns></returns>
        private string m_strCreateDirectory(string p_strPathologyID)
        {
            string _strDirPath = "";
            // A directory is made only when both the trimmed ID and the patient name box are
            // non-empty; otherwise "" is returned.
            if (p_strPathologyID.Trim() != "" && m_objViewer.m_txtName.Text.Trim() != "")
            {
                // The folder sits under the application's startup folder, in PicTemp, named after
                // the given ID.
                _strDirPath = System.Windows.Forms.Application.StartupPath + "\\PicTemp\\" + p_strPathologyID;
                if (!Directory.Exists(_strDirPath))
                {
                    Directory.CreateDirectory(_strDirPath);
                }
                else
                {
                    // An existing folder is deleted with its contents and recreated empty.
                    // Failures are swallowed, and the path is still returned.
                    try
                    {
                        Directory.Delete(_strDirPath, true);
                        Directory.CreateDirectory(_strDirPath);
                    }
                    catch
                    {
                    }
                }
                return _strDirPath;
            }
            return "";
        }

        /// <summary>
        /// 删除操作，现存放在后台，需要权限验证
        /// </summary>
        public void m_mthDelRecord()
        {
            // Without a selected item only a warning is shown.
            if (this.m_objViewer.m_objCurrentItem != null)
            {
                clsUltraSoundReport _objReport = this.m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport;
                // An item whose Tag is not a clsUltraSoundReport returns without any message.
                if (_objReport == null)
                {
                    return;
                }

                // The confirmation shows m_strOtherID so the user can check the ultrasound number.
                if (MessageBox.Show("是否删除当前记录？\r\n\r\n超声号为: " + _objReport.m_strOtherID, "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    // A result above zero counts as deleted; the list is then reloaded in the
                    // background worker and the form cleared.
                    if (this.m_lngDelRecord(_objReport.m_strReportID) > 0)
                    {
                        if (this.m_objViewer.m_bgwRegAndFinishList != null)
                        {
                            this.m_objViewer.m_bgwRegAndFinishList.RunWorkerAsync();
                        }
                        this.m_mthClearAllInfo();
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择需要删除的记录。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 调用后台方法删除
        /// </summary>
        /// <param name="m_strReportID"></param>
        /// <returns></returns>
        private long m_lngDelRecord(string m_strReportID)
        {
            // A new service proxy is created for each call; the report ID and m_strHJALRIRIAID_CHR
            // are sent.
            return clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationSvc>().m_lngDelete(m_strReportID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 判断是否有修改报告的权限
        /// </summary>
        /// <param name="m_strEmpid"></param>
        /// <param name="m_strRoleName"></param>
        /// <param name="m_blnHasRole"></param>
        public void m_mthJudgeModifyBultraReport(string m_strEmpid, string m_strRoleName, out Boolean m_blnHasRole)
        {
            // Defaults to false before the service call; the service sets the final value through
            // the out parameter, passing objPrincipal along.
            m_blnHasRole = false;
            clsServiceProxyFactory.Create<Inf_clsBultrasoundWorkStationQuerySvc>().m_lngJudgeModifyBultraReport(objPrincipal, m_strEmpid, m_strRoleName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_blnHasRole);
        }

        /// <summary>
        /// Closes every open frmTipsForm and then the one passed in, all on the viewer's UI thread
        /// through Invoke.
        /// </summary>
        public void CloseTipsForm(frmTipsForm v_frmTipsForm)
        {
            this.m_objViewer.Invoke(new Action(() =>
            {
                //关闭所有提示窗口
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    frmTipsForm objTipsForm = Application.OpenForms[i] as frmTipsForm;
                    if (objTipsForm != null)
                    {
                        // m_blnCanCloseForm is set to true on every form before Close is called on
                        // it.
                        objTipsForm.m_blnCanCloseForm = true;
                        objTipsForm.Close();
                        objTipsForm.Dispose();
                    }
                }

                if (v_frmTipsForm != null)
                {
                    v_frmTipsForm.m_blnCanCloseForm = true;
                    v_frmTipsForm.Close();
                    v_frmTipsForm.Dispose();
                    // Setting the parameter to null changes only the local copy; the caller's
                    // reference is unaffected.
                    v_frmTipsForm = null;
                }
            }));
        }
    }
}

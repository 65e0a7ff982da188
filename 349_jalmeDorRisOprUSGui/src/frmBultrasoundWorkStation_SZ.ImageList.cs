/*
 * Switches the ultrasound capture view between an OK image card view and a shared view used for
 * the USB convex probe, mSonics and Pci-E card modes, and handles the image thumbnail list of this
 * form part. The model combo box picks the capture device, and AddImageView or the OK branch swaps
 * the single control held in m_pnlImgView. The toolbar and full-screen buttons then send connect,
 * analysis, open and track actions to the controller only while the matching view is in that
 * panel. Thumbnail clicks map a page-local index to a position in the controller's image list,
 * load that image into m_ctlVBox, and offer group or single delete.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Pacs.Control.Dicom.Gui;
using jalmeDor.Pub.Utility;
using System.IO;
using System.Diagnostics;
using jalmeDor.Ris.Base.Utility.Gui;

namespace jalmeDor.Ris.Opr.US.Gui
{
    public partial class frmBultrasoundWorkStation_SZ : frmMDI_Child_Base
    {
        /// <summary>
        /// Loads the selected thumbnail into the view box. The ListViewItem Tag holds the image
        /// file path, and the item index is an offset inside the current page. It is reached from a
        /// left click in listViewImage_MouseClick. Any failure, such as an index past the end of
        /// m_lstImageTemp, is logged, and the list is repainted.
        /// </summary>
        private void m_mthListViewImageSelected()
        {
            try
            {
                // No selection, a missing Tag or an empty path leaves the view box and the
                // thumbnail markers unchanged.
                if (listViewImage.SelectedItems == null || listViewImage.SelectedItems.Count == 0)
                {
                    return;
                }
                if (listViewImage.SelectedItems[0].Tag == null)
                {
                    return;
                }
                string strFilePath = listViewImage.SelectedItems[0].Tag.ToString();
                if (String.IsNullOrEmpty(strFilePath))
                {
                    return;
                }

                if (listViewImage.SelectedItems.Count > 0)
                {
                    // m_intSelectIndex counts from the top of the current page, not from the start
                    // of the whole image list.
                    m_intSelectIndex = listViewImage.SelectedItems[0].Index;
                }
                //----- 下面内容用于初始化image
                foreach (ListViewItem item in listViewImage.Items)
                {
                    // Every item first loses its "[Checked]" prefix, and only the selected item
                    // gets it back, so at most one thumbnail carries the prefixed image key at a
                    // time.
                    item.ImageKey = item.ImageKey.Replace("[Checked]", "");
                    if (item.Index == m_intSelectIndex)
                    {
                        item.ImageKey = string.Format("[Checked]{0}", item.ImageKey);
                    }
                }
                //----- 上面内容用于初始化image

                //-----------  临时路径自动转存
                string srcfile = strFilePath;
                // The check ignores case, but Replace removes every exact ".bmp", so
                // "scan.dcm.bmp" becomes "scan.dcm" while the untouched path stays in srcfile for
                // the fallback below.
                if (strFilePath.ToLower().Contains(".dcm.bmp"))
                {
                    strFilePath = strFilePath.Replace(".bmp", "");
                }

                //---------- 赋值  ClearViewBox 包含了临时文件的清理
                m_ctlVBox.ViewBox.SetIndexString((m_intCurrentPage * ItemCount + m_intSelectIndex + 1).ToString() +
                    "/" + ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_lstImageTemp.Count.ToString());
                // The global position is page * ItemCount + page-local index. For example, page 2
                // with 8 items per page and item 3 selected gives position 19, shown to the user
                // as "20/total".
                m_ctlVBox.m_mthSetImageUId(((clsCtlBultrasoundWorkStation_SZ)(objController)).m_lstImageTemp[m_intCurrentPage * ItemCount + m_intSelectIndex].m_strImageUID);

                //------ 显示临时数据
                m_ctlVBox.CurrentInfo = ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_lstImageTemp[m_intCurrentPage * ItemCount + m_intSelectIndex];
                // If the derived path (for example, with ".bmp" removed) exists, that file is
                // loaded. Otherwise the original Tag path is passed to the controller instead.
                if (File.Exists(strFilePath))                                              // 文件存在的时候，从文件里读取    
                {
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthAddImageToVBoxControlInvoke(m_ctlVBox, strFilePath);

                    //-------- 处理 设定当前的标记图显示序号
                    if (((clsCtlBultrasoundWorkStation_SZ)(objController)).m_lstImageTemp[m_intCurrentPage * ItemCount + m_intSelectIndex].m_intImageType == 2)
                    {
                        // Image type 2 enables the AI mark type selector, and m_intIsPositive is
                        // used as its current index. Every other type disables it with index 0.
                        int curIndex = ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_lstImageTemp[m_intCurrentPage * ItemCount + m_intSelectIndex].m_intIsPositive;
                        m_ctlVBox.setEnableInAIMarkType(true, curIndex);
                    }
                    else
                    {
                        m_ctlVBox.setEnableInAIMarkType(false, 0);
                    }

                    //从病灶库中获取病灶信息
                    if (m_blnIs64Process)
                    {
                        // Lesion data is read from the database only in the 64-bit process, only
                        // when the derived file exists, and only when one of the two capture views
                        // has been created.
                        if (m_objOKImgView != null || m_objUSBConvexProbeView != null)
                        {
                            GetLesionInfoFromDB(strFilePath);
                        }
                    }

                }
                else        //------- 文件不存在的时候 自动转存一遍
                {
                    ////文件不存在的原因 有两种，一种是image 的数据库名 有中文造成的对应不上， 一种是没有保存
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthAddImageToVBoxControlInvoke(m_ctlVBox, srcfile);

                    //-------- 处理 设定当前的标记图显示序号
                    if (((clsCtlBultrasoundWorkStation_SZ)(objController)).m_lstImageTemp[m_intCurrentPage * ItemCount + m_intSelectIndex].m_intImageType == 2)
                    {
                        int curIndex = ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_lstImageTemp[m_intCurrentPage * ItemCount + m_intSelectIndex].m_intIsPositive;
                        m_ctlVBox.setEnableInAIMarkType(true, curIndex);
                    }
                    else
                    {
                        m_ctlVBox.setEnableInAIMarkType(false, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                (new clsLogText()).LogError(ex.Message);
                // Repainting the list restores the thumbnails after a partial update of the image
                // keys.
                listViewImage.Refresh();
            }
        }
        /// <summary>
        /// Clears the view box's current data if the box exists, then clears the report info that
        /// the controller holds. objController must be a clsCtlBultrasoundWorkStation_SZ for the
        /// cast to succeed.
        /// </summary>
        public void m_mthClearViewBoxListView()
        {
            if (m_ctlVBox != null)
                m_ctlVBox.m_mthClearCurrentData();
            ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthClearReportInfo();
        }
        /// <summary>
        /// The view box's clear event passes a file path, which this handler does not use. It only
        /// clears the controller's report info.
        /// </summary>
        private void ctlViewBox1_m_eventClear(string strFilePath)
        {
            ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthClearReportInfo();
        }
        /// <summary>
        /// Context-menu delete for the selected thumbnail. Types 1, 2 and 3 delete a whole group
        /// after confirmation, and any other type deletes the single image. After an OK, the
        /// current page is reloaded through the controller. Every exception is swallowed by the
        /// empty catch at the end.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Throws when nothing is selected, and the catch below swallows that, so the menu
                // then does nothing.
                int iIndex = listViewImage.SelectedItems[0].Index;
                if (listViewImage.SelectedItems[0].Tag != null)
                {
                    string strImgPath = listViewImage.SelectedItems[0].Tag.ToString();
                }
                List<clsRISImageInfo> lstImgInfo = new List<clsRISImageInfo>();
                // The position is resolved against m_lstImage, the same list that the delete calls
                // act on.
                lstImgInfo = ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_lstImage;

                // An ItemCount of zero or less is treated as one item per page, which keeps the
                // division and modulo below from dividing by zero.
                int intItemCount = ItemCount;
                if(ItemCount <= 0)
                {
                    intItemCount = 1;
                }
                // Page count is rounded up. For example, 17 images with 8 per page gives 17 / 8 =
                // 2, and the remainder of 1 adds a third page.
                int intPageCount = lstImgInfo.Count / intItemCount;
                if (lstImgInfo.Count % intItemCount > 0)
                    intPageCount++;
                // The current page is clamped to the range 0 to pageCount - 1 before being used to
                // build the position. For example, page 5 with 3 pages becomes page 2.
                if (m_intCurrentPage <= 0)
                {
                    m_intCurrentPage = 0;
                }
                else if (m_intCurrentPage >= intPageCount)
                {
                    m_intCurrentPage = intPageCount - 1;
                }
                // Same mapping as the selection code: with 8 per page, page 1 and item 4 give
                // position 12.
                int intIndex = intItemCount * m_intCurrentPage + iIndex;
                if (lstImgInfo != null && lstImgInfo.Count > intIndex)     // 避免超界
                {
                    int intImageType = lstImgInfo[intIndex].m_intImageType;
                    // Types 1, 2 and 3 belong to one capture group. The prompt lists the AI
                    // analysis source image, the AI mark image and the track-capture image, and
                    // all of them are removed together.
                    if (intImageType == 1 || intImageType == 2 || intImageType == 3)
                    {
                        if (MessageBox.Show("是否删除该组所有图片，包含智能分析原图，智能分析标记图，轨迹跟踪采集图！", "是否删除", MessageBoxButtons.OKCancel)
                          == DialogResult.OK)
                        {
                            // m_strDateUTC is used as the group key. When it is blank, the delete
                            // is skipped, but the page is still reloaded.
                            string strGuid = lstImgInfo[intIndex].m_strDateUTC;
                            if (!string.IsNullOrWhiteSpace(strGuid))
                            {
                                ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthDeleteListImageByGroupId(strGuid);
                            }
                            ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthSetPage(m_intCurrentPage);
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("是否删除该图片！", "是否删除", MessageBoxButtons.OKCancel)
                          == DialogResult.OK)
                        {
                            // A single image is deleted by its image UID. When the UID is blank,
                            // only the page reload happens.
                            string strImageUID = lstImgInfo[intIndex].m_strImageUID;
                            if (!string.IsNullOrWhiteSpace(strImageUID))
                            {
                                ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthDeleteListImage(strImageUID);
                            }
                            ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthSetPage(m_intCurrentPage);
                        }
                    }

                }
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends a thumbnail click to selection (left button) or to the context menu (right
        /// button), and only when an item is selected.
        /// </summary>
        public void listViewImage_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The flag stays false while the selection is loaded, and the finally block sets
                // it back to true even when loading throws.
                m_blnChangePositiveFlag = false;
                if (listViewImage != null && listViewImage.Items != null && listViewImage.SelectedItems.Count > 0)
                {

                    if (e.Button == MouseButtons.Left)
                    {
                        m_mthListViewImageSelected();
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        // The menu is placed at the cursor's screen position, not at the
                        // coordinates in e, which are relative to the list.
                        contextMenuStrip1.Show(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex.ToString());
            }
            finally
            {

                // Restored here, so a failed selection cannot leave the flag false.
                m_blnChangePositiveFlag = true;
            }
        }
        private void listViewImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Starts or stops capture on the active device. USB Convex Probe, mSonics and Pci-E Image
        /// Card share one view type, and OK Image Card has its own. This handler is also wired to
        /// the full-screen capture button of whichever view is created.
        /// </summary>
        private void m_btnConnect_Click(object sender, EventArgs e)
        {
            if (m_cboBSModel.SelectedItem.ToString() == "USB Convex Probe" || m_cboBSModel.SelectedItem.ToString() == "mSonics" || m_cboBSModel.SelectedItem.ToString() == "Pci-E Image Card")
            {
                // The controller is called only if this view is the one currently placed in the
                // panel, so the call never targets a view that was swapped out.
                if (m_pnlImgView.Controls.Contains(m_objUSBConvexProbeView) == true)
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthUSBConvexProbeCaptrueConnect();
            }
            else if (m_cboBSModel.SelectedItem.ToString() == "OK Image Card")
            {
                if (m_pnlImgView.Controls.Contains(m_objOKImgView) == true)
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthOKCardCaptrueConnect();
            }
        }



        /// <summary>
        /// Same dispatch as the connect handler, but it sends the analysis action to the active
        /// device. It is also wired to the full-screen analysis button.
        /// </summary>
        private void m_btnAnalysis_Click(object sender, EventArgs e)
        {
            if (m_cboBSModel.SelectedItem.ToString() == "USB Convex Probe" || m_cboBSModel.SelectedItem.ToString() == "mSonics" || m_cboBSModel.SelectedItem.ToString() == "Pci-E Image Card")
            {
                if (m_pnlImgView.Controls.Contains(m_objUSBConvexProbeView) == true)
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthUSBConvexProbeCaptrueAnalysis();
            }
            else if (m_cboBSModel.SelectedItem.ToString() == "OK Image Card")
            {
                if (m_pnlImgView.Controls.Contains(m_objOKImgView) == true)
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthOKCardCaptrueAnalysis();
            }
        }



        /// <summary>
        /// Opens a picture through the active device view, starting in the folder of the last
        /// recorded picture when that folder still exists.
        /// </summary>
        private void m_btnOpenPicture_Click(object sender, EventArgs e)
        {
            //设置图像保存路径

            string strPath = Application.StartupPath + "\\PicTemp\\";
            if (!String.IsNullOrWhiteSpace(m_strRecordPicPath))
            {
                // The directory is taken from the recorded file path. For example,
                // "D:\rec\img1.bmp" gives "D:\rec", without the trailing separator that the
                // default path has.
                string strDir = Path.GetDirectoryName(m_strRecordPicPath);
                if(!String.IsNullOrWhiteSpace(strDir) && Directory.Exists(strDir))
                {
                    strPath = strDir;
                }
            }

            if (m_cboBSModel.SelectedItem.ToString() == "USB Convex Probe" || m_cboBSModel.SelectedItem.ToString() == "mSonics" || m_cboBSModel.SelectedItem.ToString() == "Pci-E Image Card")
            {
                if (m_pnlImgView.Controls.Contains(m_objUSBConvexProbeView) == true)
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthUSBConvexProbeOpenPicture(strPath);
            }
            else if (m_cboBSModel.SelectedItem.ToString() == "OK Image Card")
            {
                if (m_pnlImgView.Controls.Contains(m_objOKImgView) == true)
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthOKCardOpenPicture(strPath);
            }
        }
        /// <summary>
        /// Same as the picture handler, but it uses the last recorded video path and the video open
        /// call.
        /// </summary>
        private void m_btnOpenVideo_Click(object sender, EventArgs e)
        {
            string strPath = Application.StartupPath + "\\PicTemp\\";
            if (!String.IsNullOrWhiteSpace(m_strRecordVideoPath))
            {
                string strDir = Path.GetDirectoryName(m_strRecordVideoPath);
                if (!String.IsNullOrWhiteSpace(strDir) && Directory.Exists(strDir))
                {
                    strPath = strDir;
                }
            }

            if (m_cboBSModel.SelectedItem.ToString() == "USB Convex Probe" || m_cboBSModel.SelectedItem.ToString() == "mSonics" || m_cboBSModel.SelectedItem.ToString() == "Pci-E Image Card")
            {
                if (m_pnlImgView.Controls.Contains(m_objUSBConvexProbeView) == true)
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthUSBConvexProbeOpenVideo(strPath);
            }
            else if (m_cboBSModel.SelectedItem.ToString() == "OK Image Card")
            {
                if (m_pnlImgView.Controls.Contains(m_objOKImgView) == true)
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthOKCardOpenVideo(strPath);
            }
        }

        /// <summary>
        /// Track recording is toggled only in the 64-bit process. In other cases the button has no
        /// effect.
        /// </summary>
        private void m_btnTrack_Click(object sender, EventArgs e)
        {
            if (m_blnIs64Process)
            {
                ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthTrackRecordSwitch();
            }
        }
        /// <summary>
        /// Mouse-leave styling for the capture toolbar group. Each known enabled button gets its
        /// "bright" icon, if that key exists in its ImageList, and a grey background. Disabled
        /// buttons and unknown names are left as they are.
        /// </summary>
        private void m_btnMouseLeave_BtnGroup(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                if (((Button)sender).Enabled == true)
                {
                    switch (((Button)sender).Name)
                    {
                        case "m_cmdSourceSetting":
                            // The key is checked before it is assigned, so a button whose
                            // ImageList lacks the icon keeps its current image but still gets the
                            // new color.
                            if (((Button)sender).ImageList.Images.Keys.Contains("source_set_bright.png"))
                            {
                                ((Button)sender).ImageKey = "source_set_bright.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(90, 90, 90);
                            break;
                        case "m_cmdFormatSetting":
                            if (((Button)sender).ImageList.Images.Keys.Contains("model_set_bright.png"))
                            {
                                ((Button)sender).ImageKey = "model_set_bright.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(90, 90, 90);
                            break;
                        case "m_btnOpenVideo":
                            if (((Button)sender).ImageList.Images.Keys.Contains("video_bright.png"))
                            {
                                ((Button)sender).ImageKey = "video_bright.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(90, 90, 90);
                            break;
                        case "m_btnOpenPicture":
                            if (((Button)sender).ImageList.Images.Keys.Contains("picture_bright.png"))
                            {
                                ((Button)sender).ImageKey = "picture_bright.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(90, 90, 90);
                            break;
                        case "m_btnCaptrue_32":
                        case "m_btnCaptrue_64":
                            if (((Button)sender).ImageList.Images.Keys.Contains("captrue_bright.png"))
                            {
                                ((Button)sender).ImageKey = "captrue_bright.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(90, 90, 90);
                            break;
                        case "m_btnConnect":
                            // Maps the hover icon back to its leave variant and keeps the stop
                            // state: "circle_stop_enter.png" becomes "circle_stop_leave.png".
                            // Every other key, including keys that are already leave keys, becomes
                            // "circle_get_leave.png".
                            if (((Button)sender).ImageList.Images.Keys.Contains("circle_get_enter.png"))
                            {
                                ((Button)sender).ImageKey = ((Button)sender).ImageKey == "circle_get_enter.png" ? "circle_get_leave.png" : ((Button)sender).ImageKey == "circle_stop_enter.png" ? "circle_stop_leave.png" : "circle_get_leave.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(90, 90, 90);
                            break;

                        case "m_btnAnalysis":
                            // Same mapping for the analysis button: a stop key on hover becomes
                            // its leave form, and anything else falls back to
                            // "circle_ana_leave.png".
                            if (((Button)sender).ImageList.Images.Keys.Contains("circle_ana_leave.png"))
                            {
                                ((Button)sender).ImageKey = ((Button)sender).ImageKey == "circle_ana_enter.png" ? "circle_ana_leave.png" : ((Button)sender).ImageKey == "circle_stop_enter.png" ? "circle_stop_leave.png" : "circle_ana_leave.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(90, 90, 90);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Mouse-enter mirror of the leave handler. Enabled buttons switch to their "dark" icon and
        /// a light blue background.
        /// </summary>
        private void m_btnMouseEnter_BtnGroup(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                if (((Button)sender).Enabled == true)
                {
                    switch (((Button)sender).Name)
                    {
                        case "m_cmdSourceSetting":
                            if (((Button)sender).ImageList.Images.Keys.Contains("source_set_dark.png"))
                            {
                                ((Button)sender).ImageKey = "source_set_dark.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(134, 216, 230);
                            break;
                        case "m_cmdFormatSetting":
                            if (((Button)sender).ImageList.Images.Keys.Contains("model_set_dark.png"))
                            {
                                ((Button)sender).ImageKey = "model_set_dark.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(134, 216, 230);
                            break;
                        case "m_btnOpenVideo":
                            if (((Button)sender).ImageList.Images.Keys.Contains("video_dark.png"))
                            {
                                ((Button)sender).ImageKey = "video_dark.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(134, 216, 230);
                            break;
                        case "m_btnOpenPicture":
                            if (((Button)sender).ImageList.Images.Keys.Contains("picture_dark.png"))
                            {
                                ((Button)sender).ImageKey = "picture_dark.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(134, 216, 230);
                            break;
                        case "m_btnCaptrue_32":
                        case "m_btnCaptrue_64":
                            if (((Button)sender).ImageList.Images.Keys.Contains("captrue_dark.png"))
                            {
                                ((Button)sender).ImageKey = "captrue_dark.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(134, 216, 230);
                            break;
                        case "m_btnConnect":
                            // A leave key is turned into its enter key, with stop leave becoming
                            // stop enter. Any other key becomes "circle_get_enter.png".
                            if (((Button)sender).ImageList.Images.Keys.Contains("circle_get_enter.png"))
                            {
                                ((Button)sender).ImageKey = ((Button)sender).ImageKey == "circle_get_leave.png" ? "circle_get_enter.png" : ((Button)sender).ImageKey == "circle_stop_leave.png" ? "circle_stop_enter.png" : "circle_get_enter.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(134, 216, 230);
                            break;
                        case "m_btnAnalysis":
                            if (((Button)sender).ImageList.Images.Keys.Contains("circle_ana_enter.png"))
                            {
                                ((Button)sender).ImageKey = ((Button)sender).ImageKey == "circle_ana_leave.png" ? "circle_ana_enter.png" : ((Button)sender).ImageKey == "circle_stop_leave.png" ? "circle_stop_enter.png" : "circle_ana_enter.png";
                            }
                            ((Button)sender).BackColor = Color.FromArgb(134, 216, 230);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Plain hover style for enabled buttons: orange background with white text.
        /// m_btnMouseLeave sets it back to white with black text.
        /// </summary>
        private void m_btnMouseEnter(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                if (((Button)sender).Enabled == true)
                {
                    ((Button)sender).BackColor = Color.Orange;
                    ((Button)sender).ForeColor = Color.White;
                }
            }
        }
        private void m_btnMouseLeave(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                if (((Button)sender).Enabled == true)
                {
                    ((Button)sender).BackColor = Color.White;
                    ((Button)sender).ForeColor = Color.Black;
                }
            }
        }
        /// <summary>
        /// Tool-button hover changes the cursor of the whole form, not only the button, so the
        /// matching leave handler must reset it to the default cursor.
        /// </summary>
        private void m_btnToolBtnMouseEnter(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                if (((Button)sender).Enabled == true)
                {
                    this.Cursor = Cursors.Hand;
                    ((Button)sender).ForeColor = Color.FromArgb(46, 134, 200);
                }
            }
        }
        private void m_btnToolBtnMouseLeave(object sender, EventArgs e)
        {
            if (sender is Button)
            {
                if (((Button)sender).Enabled == true)
                {
                    this.Cursor = Cursors.Default;
                    ((Button)sender).ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Swaps the capture view when the user picks another device model. This happens only in
        /// the 64-bit process. Afterwards it clears the BSTemp folder under the startup path and
        /// resets the default capture type through the controller. The combo box is disabled for
        /// the whole switch and always enabled again in finally.
        /// </summary>
        private void m_cboBSModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            //设置暂不可修改
            //条件判断
            if (!m_cboBSModel.Visible)
            {
                // Selection changes made while the combo box is hidden are ignored, so setting the
                // item in code does not rebuild the view.
                return;
            }
            //锁定模态
            m_cboBSModel.Enabled = false;
            // The set-path link is hidden for every model, and only the USB Convex Probe branch
            // shows it again.
            m_linkSetPath.Visible = false;
            jalmeDor.Pub.Utility.clsLogText logText = new jalmeDor.Pub.Utility.clsLogText();
            try
            {
                //model 版本赋值空   防止前一次图像卡版本号未清空

                m_lblModelVersion.Text = "";
                // In any other process, only the version label is cleared, and the view is left as
                // it is.
                if (m_blnIs64Process)
                {
                    if(m_cboBSModel.SelectedItem.ToString()==  "mSonics")
                    {
                        MessageBox.Show("暂不支持该设备。");
                        // Setting SelectedIndex raises this handler again for item 0 before this
                        // call continues. The checks below then read the new selection.
                        m_cboBSModel.SelectedIndex = 0;
                    }

                    if (m_cboBSModel.SelectedItem.ToString() == "USB Convex Probe" || m_cboBSModel.SelectedItem.ToString() == "mSonics" || m_cboBSModel.SelectedItem.ToString() == "Pci-E Image Card")
                    {

                        // The previous OK card capture is closed before AddImageView drops the
                        // reference to that view.
                        if (m_objOKImgView != null)
                        {
                            m_objOKImgView.m_mthCaptureClose();
                        }


                        // AddImageView replaces the panel content with a new view, so the mode
                        // flag and the events below are set on that fresh instance.
                        AddImageView();
                        if (m_cboBSModel.SelectedItem.ToString() == "USB Convex Probe")
                        {
                            m_linkSetPath.Visible = true;
                            m_objUSBConvexProbeView.IsUSBConvexProbe = true;
                        }
                        else if (m_cboBSModel.SelectedItem.ToString() == "mSonics")
                        {
                            m_objUSBConvexProbeView.IsSocketBS = true;


                        }
                        else if (m_cboBSModel.SelectedItem.ToString() == "Pci-E Image Card")
                        {
                            m_objUSBConvexProbeView.IsPciECard = true;
                        }

                        // Capture is closed and then switched, after the mode flag has been set on
                        // the new view.
                        m_objUSBConvexProbeView.m_mthCaptureClose();
                        m_objUSBConvexProbeView.m_mthCaptrueSwitch();

                        // These handlers are attached to the newly created view, so each view
                        // instance gets one subscription.
                        m_objUSBConvexProbeView.UserControlGarrotraImageSave += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_USBConvexProbeImageBox.GarrotraImageSaveHandler(m_mthSaveProblemImage);
                        m_objUSBConvexProbeView.UserControlGarrotraImageBoxDoubleClick += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_USBConvexProbeImageBox.GarrotraImageBoxDoubleClickHandler(m_mthImageBoxDoubleClick);
                        m_objUSBConvexProbeView.UserControlGarrotraTrackRecordImageSave += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_USBConvexProbeImageBox.GarrotraTrackRecordImageSaveHandler(m_mthSaveTrackRecordImageSave);


                        //get 当前图像卡版本号
                        m_lblModelVersion.Text = m_objUSBConvexProbeView.ModelVersion;
                    }
                    else if (m_cboBSModel.SelectedItem.ToString() == "OK Image Card")
                    {
                        if (m_objUSBConvexProbeView != null)
                        {
                            m_objUSBConvexProbeView.m_mthCaptureClose();
                        }
                        // Any USB view capture is closed first. Then the panel is emptied and both
                        // view fields are cleared before the OK card view is built.
                        m_pnlImgView.Controls.Clear();
                        m_objOKImgView = null;
                        m_objUSBConvexProbeView = null;

                        logText.LogError("[OK卡]控件替换");

                        // The constructor gets VideoCardDetection, the same flag that AddImageView
                        // uses for the USB-type view.
                        m_objOKImgView = new jalmeDor.Ris.Base.Utility.Gui.clsUcl_OKCardImageBox(this.VideoCardDetection);
                        this.m_objOKImgView.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.m_objOKImgView.Location = new System.Drawing.Point(0, 0);
                        this.m_objOKImgView.Name = "m_objOKImgView";
                        this.m_objOKImgView.Padding = new System.Windows.Forms.Padding(1);
                        this.m_objOKImgView.Size = new System.Drawing.Size(100, 100);

                        // After the view is added, the buttons of its full-screen panel are wired
                        // to the same handlers as the toolbar, so both paths pass through the same
                        // model and panel checks.
                        m_pnlImgView.Controls.Add(m_objOKImgView);
                        //控制抓图状态按钮
                        ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthResetSign(1);
                        //此处为确认按钮添加点击事件
                        this.m_objOKImgView.objFullScreen.m_btnFS_Captrue.Click += m_btnConnect_Click;
                        this.m_objOKImgView.objFullScreen.m_btnFS_Analysis.Click += m_btnAnalysis_Click;
                        this.m_objOKImgView.objFullScreen.m_btnFS_Acquire.Click += m_btnCapture_Click;
                        this.m_objOKImgView.objFullScreen.m_btnFS_OpenImage.Click += m_btnOpenPicture_Click;
                        this.m_objOKImgView.objFullScreen.m_btnFS_OpenVideo.Click += m_btnOpenVideo_Click;
                        this.m_objOKImgView.objFullScreen.m_btnFS_Track.Click += m_btnTrack_Click;

                        this.m_objOKImgView.UserControlGarrotraImageSave += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_OKCardImageBox.GarrotraImageSaveHandler(m_mthSaveProblemImage);
                        this.m_objOKImgView.UserControlGarrotraImageBoxDoubleClick += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_OKCardImageBox.GarrotraImageBoxDoubleClickHandler(m_mthImageBoxDoubleClick);
                        this.m_objOKImgView.UserControlGarrotraTrackRecordImageSave += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_OKCardImageBox.GarrotraTrackRecordImageSaveHandler(m_mthSaveTrackRecordImageSave);

                        m_lblModelVersion.Text = m_objOKImgView.ModelVersion;
                    }
                    //重新设置 录图像快捷路径
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthDeleteDir(string.Format("{0}\\{1}", Application.StartupPath, "BSTemp"));

                    //录像图片设置默认 视频录制 或者图片录制
                    ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthResetDefaultCaptureType();

                }

            }
            catch (Exception ex)
            {
                // Only the message and the stack trace are logged. The finally block below still
                // enables the combo box again.
                logText.LogError(ex.Message);
                logText.LogError(ex.StackTrace.ToString());
            }
            finally
            {
                //解除模态
                m_cboBSModel.Enabled = true;
            }


        }

        /// <summary>
        /// Replaces the panel content with a new USB-type view and wires its full-screen buttons.
        /// When it is called from another thread, it runs itself on the UI thread and returns. If
        /// it fails, m_objUSBConvexProbeView can stay null, and the caller's later use of that
        /// field then ends up in the caller's catch.
        /// </summary>
        private void AddImageView()
        {
            // Invoke blocks until the call on the UI thread has finished, so the view exists when
            // the caller goes on.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    AddImageView();
                }));
                return;
            }
            jalmeDor.Pub.Utility.clsLogText logText = new jalmeDor.Pub.Utility.clsLogText();
            try
            {
                if (m_objUSBConvexProbeView != null)
                {
                    m_objUSBConvexProbeView.m_mthCaptureClose();
                }
                // The controls are copied into an array before the panel is cleared, so they can
                // be disposed after removal without changing the collection while it is being
                // iterated.
                System.Windows.Forms.Control[] arrOldViews = new System.Windows.Forms.Control[m_pnlImgView.Controls.Count];
                m_pnlImgView.Controls.CopyTo(arrOldViews, 0);
                m_pnlImgView.Controls.Clear();
                foreach (System.Windows.Forms.Control ctlOldView in arrOldViews)
                {
                    ctlOldView.Dispose();
                }
                // Both fields are cleared, so the connect, analysis and open handlers see no old
                // view while the new one is built.
                m_objOKImgView = null;
                m_objUSBConvexProbeView = null;

                logText.LogError("[USB Convex Probe]控件替换");
                m_objUSBConvexProbeView = new jalmeDor.Ris.Base.Utility.Gui.clsUcl_USBConvexProbeImageBox(this.VideoCardDetection);
                this.m_objUSBConvexProbeView.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_objUSBConvexProbeView.Location = new System.Drawing.Point(0, 0);
                this.m_objUSBConvexProbeView.Name = "m_objUSBConvexProbeView";
                this.m_objUSBConvexProbeView.Padding = new System.Windows.Forms.Padding(1);
                this.m_objUSBConvexProbeView.Size = new System.Drawing.Size(100, 100);

                m_pnlImgView.Controls.Add(m_objUSBConvexProbeView);
                //控制抓图状态按钮
                ((clsCtlBultrasoundWorkStation_SZ)(objController)).m_mthResetSign(1);
                this.m_objUSBConvexProbeView.objFullScreen.m_btnFS_Captrue.Click += m_btnConnect_Click;
                this.m_objUSBConvexProbeView.objFullScreen.m_btnFS_Analysis.Click += m_btnAnalysis_Click;
                this.m_objUSBConvexProbeView.objFullScreen.m_btnFS_Acquire.Click += m_btnCapture_Click;
                this.m_objUSBConvexProbeView.objFullScreen.m_btnFS_OpenImage.Click += m_btnOpenPicture_Click;
                this.m_objUSBConvexProbeView.objFullScreen.m_btnFS_OpenVideo.Click += m_btnOpenVideo_Click;
                this.m_objUSBConvexProbeView.objFullScreen.m_btnFS_Track.Click += m_btnTrack_Click;

                // The full-screen analysis button is enabled only when VideoCardDetection is true.
                this.m_objUSBConvexProbeView.objFullScreen.m_btnFS_Analysis.Enabled = this.VideoCardDetection;
            }
            catch (Exception ex)
            {

                logText.LogError(ex.ToString());
                logText.LogError(ex.StackTrace.ToString());
            }
        }

    }
}

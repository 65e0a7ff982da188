/*
 * Shows report pictures as a vertical strip of fixed-height picture boxes inside a scrolling flow
 * panel, with a context menu to delete one picture or all of them. Each box carries a fresh GUID
 * as its Tag. That key ties the box to its entry in the ImageList and, for report pictures, to the
 * clsImageReportPicture stored in lstReportImages. Deletions raise UserControlGarrotraImageDelete
 * with the affected pictures before the control's state is removed. AddThreading only raises
 * UserControlGarrotraImageAdd and leaves the actual adding to its subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Control.Gui
{
    /// <summary>
    /// 图像列表区域，用于显示诊断报告中所用到的图片
    /// </summary>
    public partial class ctlImageList : UserControl
    {
        /// <summary>
        /// Height in pixels of each picture box; the width comes from the control width at the
        /// moment the box is made.
        /// </summary>
        private const int BOX_HEIGHT = 200;

        /// <summary>
        /// 图像项删除事件
        /// </summary>
        /// <param name="p_objInfo"></param>
        public delegate void GarrotraImageDeleteHandler(List<clsImageReportPicture> p_objInfo);

        /// <summary>
        /// 图像项删除事件
        /// </summary>
        public event GarrotraImageDeleteHandler UserControlGarrotraImageDelete;

        /// <summary>
        /// 图像项新增事件
        /// </summary>
        /// <param name="p_objInfo"></param>
        public delegate void GarrotraImageAddHandler(clsImageReportPicture p_objInfo);

        /// <summary>
        /// 图像项新增事件
        /// </summary>
        public event GarrotraImageAddHandler UserControlGarrotraImageAdd;


        public System.EventHandler<PictureDeletedEventArgs> PictureDeleted;

        private ImageList imageList = new ImageList();
        /// <summary>
        /// Keyed by the same GUID stored in the box Tag; only pictures added through
        /// Add(clsImageReportPicture) are recorded here.
        /// </summary>
        Dictionary<string, clsImageReportPicture> lstReportImages = new Dictionary<string, clsImageReportPicture>();

        public ctlImageList()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// 图片流
        /// </summary>
        public System.Windows.Forms.ImageList ImageList
        {
            get
            {
                return this.imageList;
            }
        }

        public List<clsImageReportPicture> Pictures
        {
            get
            {
                // A new list is built on each read, so callers can change it without touching the
                // control's own dictionary.
                List<clsImageReportPicture> Pictures = new List<clsImageReportPicture>();
                foreach (clsImageReportPicture rptImage in lstReportImages.Values)
                {
                    Pictures.Add(rptImage);
                }
                return Pictures;
            }
        }

        /// <summary>
        /// Each call makes a new GUID key, so adding the same picture twice gives two boxes.
        /// Failures are logged and not rethrown. UserControlGarrotraImageAdd is not raised.
        /// </summary>
        public void Add(clsImageReportPicture reportImage)
        {
            try
            {
                string strImageKey = Guid.NewGuid().ToString();
                // The one key goes into the dictionary, the ImageList and the box Tag, which is
                // how deletion later finds all three.
                this.lstReportImages.Add(strImageKey, reportImage);
                this.imageList.Images.Add(strImageKey, reportImage.m_objImage);

                PictureBox picBox = this.InitPictureBox();
                picBox.Image = reportImage.m_objImage;
                picBox.Tag = strImageKey;
                this.flpBox.Controls.Add(picBox);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }
        public void AddRange(clsImageReportPicture[] reportImages)
        {
            // Each element goes through Add separately, and Add logs its own failures, so a
            // failure on one picture does not stop the rest from being added.
            foreach (clsImageReportPicture image in reportImages)
            {
                Add(image);
            }
        }

        public void Add(Image image)
        {
            // Unlike the report overload, this image is not recorded in lstReportImages, so it is
            // missing from Pictures and deleting its box raises no delete event; exceptions are
            // not caught here.
            string strImageKey = Guid.NewGuid().ToString();
            this.imageList.Images.Add(strImageKey, image);

            PictureBox picBox = this.InitPictureBox();
            picBox.Image = image;
            picBox.Tag = strImageKey;
            this.flpBox.Controls.Add(picBox);
        }
        public void AddRange(Image[] images)
        {
            foreach (Image image in images)
            {
                Add(image);
            }
        }
        /// <summary>
        /// 添加图像到图片列表中
        /// </summary>
        public void AddThreading(List<clsImageReportPicture> p_objInfo)
        {
            try
            {
                // A null or empty list does nothing. Subscribers get one call per picture in list
                // order, and an exception from any call stops the remaining calls and is only
                // logged.
                if (p_objInfo != null && p_objInfo.Count > 0)
                {
                    if (UserControlGarrotraImageAdd != null)
                    {
                        foreach (clsImageReportPicture clsPicture in p_objInfo)
                        {
                            UserControlGarrotraImageAdd(clsPicture);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return;
            }
        }
        /// <summary>
        /// 新增图像到图片列表中
        /// </summary>
        public void AddThreading(clsImageReportPicture p_objInfo)
        {
            try
            {
                // Nothing is added to the strip here; a picture is displayed only if a subscriber
                // adds it.
                if (UserControlGarrotraImageAdd != null)
                {
                    UserControlGarrotraImageAdd(p_objInfo);
                }
            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return;
            }
        }

        private PictureBox InitPictureBox()
        {
            PictureBox picBox = new PictureBox();
            picBox.SizeMode = PictureBoxSizeMode.StretchImage;
            picBox.BorderStyle = BorderStyle.FixedSingle;
            // The width is taken when the box is made, 20 pixels narrower than the control, for
            // example 155 at the designer width of 175; later resizes do not change existing
            // boxes.
            picBox.Size = new System.Drawing.Size(this.Width - 20, ctlImageList.BOX_HEIGHT);
            picBox.Anchor = AnchorStyles.Right;

            // Hooked to MouseDown, so pressing any mouse button on a box makes it the target of
            // the single-delete menu item.
            picBox.MouseDown += box_MouseClick;
            return picBox;
        }

        PictureBox m_picSelected;//当前被选择作图片

        private void box_MouseClick(object sender, MouseEventArgs e)
        {
            m_picSelected = (PictureBox)sender;
        }

        private void m_deleteImage_Click(object sender, EventArgs e)
        {
            // If no box has been pressed yet, or the box has no Tag, the menu item does nothing.
            if (m_picSelected != null)
            {
                string strKey = string.Empty;
                if (m_picSelected.Tag != null)
                {
                    strKey = (string)m_picSelected.Tag;
                    // The event fires before removal and only for boxes backed by a report
                    // picture, and it carries a one-item list.
                    if (this.UserControlGarrotraImageDelete != null && this.lstReportImages.ContainsKey(strKey))
                    {
                        List<clsImageReportPicture> pictureDeleted = new List<clsImageReportPicture>();
                        pictureDeleted.Add(this.lstReportImages[strKey]);
                        this.UserControlGarrotraImageDelete(pictureDeleted);
                    }
                    this.imageList.Images.RemoveByKey(strKey);
                    // For boxes from Add(Image) the dictionary lacks the key, so this call changes
                    // nothing and the box is still taken off the panel.
                    lstReportImages.Remove(strKey);

                    flpBox.Controls.Remove(m_picSelected);

                    // Clearing the selection keeps a second click from acting on the box that was
                    // just removed.
                    m_picSelected = null;
                }
               
            }
        }

        private void m_deleteImageAll_Click(object sender, EventArgs e)
        {
            if (this.UserControlGarrotraImageDelete != null)
            {
                // The values are copied before the collections are cleared, so subscribers still
                // receive every picture; whenever there is a subscriber the event fires, even if
                // the list is empty.
                List<clsImageReportPicture> pictureDeleted = new List<clsImageReportPicture>(lstReportImages.Values);
              
                this.UserControlGarrotraImageDelete(pictureDeleted);                   
            }
            m_mthClearImage();
        }
        /// <summary>
        /// Resets the panel, the ImageList, the dictionary and the selection without raising any
        /// event; m_deleteImageAll_Click calls it only after notifying subscribers.
        /// </summary>
        public void m_mthClearImage()
        {
            flpBox.Controls.Clear();
            this.imageList.Images.Clear();
            lstReportImages.Clear();
            m_picSelected = null;
        }

    }
}

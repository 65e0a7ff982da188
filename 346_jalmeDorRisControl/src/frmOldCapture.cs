/*
 * Hosts a live capture control and fills a set of thumbnail slots with captured frames, each slot
 * paired with a delete link. The constructor reads system parameter "8021" to choose four or eight
 * slots, and builds the parallel arrays PicBox and Llbl that every later method indexes together.
 * On load the form subscribes m_mthShowImage to the captor's CapturedEvent and starts the captor.
 * From then on the Snap button requests a capture, each delivered image lands in the first empty
 * slot, and delete links empty their slot again. Closing sets DialogResult to OK and closes the
 * captor, while m_lstImage exposes the slot images in order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using System.IO;
namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// 系统名　　称：医学影像管理信息系统
    /// 子系统名称：登记工作站
    /// 文 件 名：frmOldCapture.cs
    /// 描　　述：图像采集
    /// </summary>
    public partial class frmOldCapture : Form
    {
        /// <summary>
        /// PicBox and Llbl are parallel: index i of each belongs to the same slot, and both hold 4
        /// or 8 entries.
        /// </summary>
        private PictureBox[] PicBox;
        private LinkLabel[] Llbl;
        public int m_intImageID;
        private string m_strTempPath;
        public string m_strBultraSoundID = "";
        /// <summary>
        /// Stays 4 when parameter "8021" is null or empty.
        /// </summary>
        private int m_intPicMaxQuantity = 4;
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmOldCapture(string m_strBultraSoundid, string m_strPicDirectory)
        {
            this.InitializeComponent();
            this.m_strBultraSoundID = m_strBultraSoundid;
            string strPicMaxQuantity = clsGlobalParameterSettingTool.s_strGetSysParameterValue("8021", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (!string.IsNullOrEmpty(strPicMaxQuantity))
            {
                // A value that is not an integer makes Convert.ToInt32 throw, so the constructor
                // fails.
                m_intPicMaxQuantity = Convert.ToInt32(strPicMaxQuantity);
            }
            // Only exactly 4 selects four slots; any other number, such as 6 or 0, selects all
            // eight and leaves every control visible.
            if (m_intPicMaxQuantity == 4)
            {
                PicBox = new PictureBox[4] { pic0, pic1, pic2, pic3 };
                Llbl = new LinkLabel[4] { llbl0, llbl1, llbl2, llbl3 };
                pic4.Visible = false;
                pic5.Visible = false;
                pic6.Visible = false;
                pic7.Visible = false;
                llbl4.Visible = false;
                llbl5.Visible = false;
                llbl6.Visible = false;
                llbl7.Visible = false;
            }
            else
            {
                PicBox = new PictureBox[8] { pic0, pic1, pic2, pic3, pic4, pic5, pic6, pic7 };
                Llbl = new LinkLabel[8] { llbl0, llbl1, llbl2, llbl3, llbl4, llbl5, llbl6, llbl7 };
            }
        }


        /// <summary>
        /// Scans slots in order and fills the first one with no image. For example, with slots 0
        /// and 2 filled after slot 1 was deleted, the next capture goes to slot 1. When every slot
        /// is full, the image is not shown anywhere.
        /// </summary>
        private void m_mthShowImage(object sender, CapturedEventArgs e)
        {
            for (int i = 0; i < PicBox.Length; i++)
            {
                if (PicBox[i].Image == null)
                {
                    PicBox[i].Image = e.CapturedImage;
                    // Tag format "picName;index" is what m_mthDeletePic parses to find the slot.
                    Llbl[i].Tag = PicBox[i].Name + ";" + i;
                    Llbl[i].Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 删除图像：选择一张图片后删除
        /// </summary>
        private void m_mthDeletePic(LinkLabel p_llbl)
        {
            // Requires a Tag of the form set by m_mthShowImage; the text before the first ';' is
            // the PictureBox name that picks the slot to clear.
            string _tag = p_llbl.Tag.ToString();
            int _index = _tag.IndexOf(";");
            string _strPicName = _tag.Substring(0, _index);
            string _strDeleteIndex = _tag.Substring(_index + 1);
            for (int i = 0; i < PicBox.Length; i++)
            {
                if (PicBox[i].Name == _strPicName)
                {
                    // An image-less slot becomes the next target of m_mthShowImage.
                    PicBox[i].Image = null;
                    p_llbl.Tag = "";
                    p_llbl.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Encodes the image as BMP into memory and returns the whole buffer.
        /// </summary>
        private Byte[] m_bytImageToBinary(Image p_img)
        {
            MemoryStream ms = new MemoryStream();
            p_img.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            return ms.ToArray();
        }

        /// <summary>
        /// Reads the link from sender, so one handler can serve any delete link.
        /// </summary>
        private void lableClick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            //在这名处理
            this.m_mthDeletePic((LinkLabel)sender);
            Cursor = Cursors.Default;

        }

        private void frmCapture_Load(object sender, System.EventArgs e)
        {
            // Temp folder under the application's startup directory, handed to the captor before
            // it starts.
            m_strTempPath = Application.StartupPath + @"\PicTemp";
            // Attached before m_blnStart so delivered captures reach the slots.
            this.m_ctlCaptor.CapturedEvent += new EventHandler<CapturedEventArgs>(m_mthShowImage);
            this.m_ctlCaptor.strFilePath = m_strTempPath;//保存的路径,可以不指定
            this.m_ctlCaptor.m_blnStart();
        }

        /// <summary>
        /// Builds a fresh list with one entry per active slot in slot order; empty slots contribute
        /// null, so the count is always 4 or 8.
        /// </summary>
        public List<Image> m_lstImage
        {
            get
            {
                List<Image> _lstImages = new List<Image>();
                foreach (PictureBox _temppic in this.PicBox)
                {
                    _lstImages.Add(_temppic.Image);
                }
                return _lstImages;

            }
        }
        /// <summary>
        /// Runs for every close path, including the title bar, so DialogResult is OK whenever the
        /// form closes.
        /// </summary>
        private void frmCapture_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.m_ctlCaptor.m_mthClose();
        }

        /// <summary>
        /// Each llblN_Click passes its own link rather than sender; the wait cursor brackets the
        /// deletion.
        /// </summary>
        private void llbl0_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            //在这名处理
            this.m_mthDeletePic(this.llbl0);
            Cursor = Cursors.Default;
        }

        private void llbl1_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            //在这名处理
            this.m_mthDeletePic(this.llbl1);
            Cursor = Cursors.Default;
        }

        private void llbl2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void llbl2_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            //在这名处理
            this.m_mthDeletePic(this.llbl2);
            Cursor = Cursors.Default;
        }

        private void llbl3_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            //在这名处理
            this.m_mthDeletePic(this.llbl3);
            Cursor = Cursors.Default;
        }

        private void llbl3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void llbl4_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            //在这名处理
            this.m_mthDeletePic(this.llbl4);
            Cursor = Cursors.Default;
        }

        private void llbl5_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            //在这名处理
            this.m_mthDeletePic(this.llbl5);
            Cursor = Cursors.Default;
        }

        private void llbl6_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            //在这名处理
            this.m_mthDeletePic(this.llbl6);
            Cursor = Cursors.Default;
        }

        private void llbl7_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            //在这名处理
            this.m_mthDeletePic(this.llbl7);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Captured images are added to the slots by m_mthShowImage when the captor raises
        /// CapturedEvent.
        /// </summary>
        private void m_cmdSnap_Click(object sender, EventArgs e)
        {
            this.m_ctlCaptor.m_blnCapture();//采集
        }

        /// <summary>
        /// Opens the captor's video source dialog.
        /// </summary>
        private void m_cmdSetting_Click(object sender, EventArgs e)
        {
            //视频源
            this.m_ctlCaptor.m_mthShowSourceDialog();
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the captor's video format dialog.
        /// </summary>
        private void m_cmdFormatSetting_Click(object sender, EventArgs e)
        {
            this.m_ctlCaptor.m_mthShowFormatDialog();//视频格式
        }

    }
}

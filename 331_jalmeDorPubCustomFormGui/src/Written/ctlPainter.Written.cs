// ctlPainter(自定义表单的画图控件)的其余成员: 当前图片(背景图), 是否允许插入图片, 取当前画面(背景图加所画内容)
// 为 clsPictureBoxValue, 无参清除, 以及设计器设置的 AutoScaleMode. 树中没有; 按 clsPainterOpr、
// clsGenerateControlFactory 与 CtlPainter.cs 的调用写成.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlPainter
    {
        private bool m_blnCanAddImage = false;
        private ContextMenu m_ctmImage;

        /// <summary>设计器设置的缩放方式(面板不缩放, 只保存其值)</summary>
        public AutoScaleMode AutoScaleMode { get; set; }

        /// <summary>当前图片(画在其上)</summary>
        public Image m_BmpCurImage
        {
            get { return this.BackgroundImage; }
            set
            {
                this.BackgroundImage = value;
                this.BackgroundImageLayout = ImageLayout.None;
                this.Invalidate();
            }
        }

        /// <summary>允许时右键菜单可插入图片作为背景</summary>
        public bool m_BlnCanAddImage
        {
            get { return m_blnCanAddImage; }
            set
            {
                m_blnCanAddImage = value;
                if (value && m_ctmImage == null)
                {
                    m_ctmImage = new ContextMenu();
                    m_ctmImage.MenuItems.Add("插入图片", new EventHandler(m_mniAddImage_Click));
                    m_ctmImage.MenuItems.Add("清除", delegate { m_mthClear(); });
                }
                this.ContextMenu = value ? m_ctmImage : null;
            }
        }

        private void m_mniAddImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "图片文件|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    using (Image img = Image.FromFile(dlg.FileName))
                    {
                        m_BmpCurImage = new Bitmap(img);
                    }
                }
            }
        }

        /// <summary>
        /// 当前画面(背景图与所画内容)
        /// </summary>
        public jalmeDor.Base.ValueObject.clsPictureBoxValue m_objGetOnePicValue()
        {
            jalmeDor.Base.ValueObject.clsPictureBoxValue objValue = new jalmeDor.Base.ValueObject.clsPictureBoxValue();
            objValue.m_StrPictureBoxName = this.Name;
            Bitmap bmp = new Bitmap(Math.Max(1, this.Width), Math.Max(1, this.Height));
            this.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            objValue.m_imgBack = bmp;
            return objValue;
        }

        /// <summary>清除所画内容并重画</summary>
        public void m_mthClear()
        {
            m_mthClear(true);
        }
    }
}

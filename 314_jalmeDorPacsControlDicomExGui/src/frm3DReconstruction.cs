using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 三维重建窗口: a window holding the panel that the viewer renders its 3D volume into
    /// (ctlViewBox.USEVRT/USEVRTGPU hand ViewBox3D's size, origin and window handle to AxVBox.VRTD).
    /// </summary>
    public class frm3DReconstruction : Form
    {
        private readonly Panel m_pnlViewBox3D;

        public frm3DReconstruction()
        {
            this.Text = "三维重建";
            this.Size = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.m_pnlViewBox3D = new Panel();
            this.m_pnlViewBox3D.Dock = DockStyle.Fill;
            this.m_pnlViewBox3D.BackColor = Color.Black;
            this.Controls.Add(this.m_pnlViewBox3D);
        }

        /// <summary>
        /// 三维显示区
        /// </summary>
        public System.Windows.Forms.Control ViewBox3D
        {
            get { return m_pnlViewBox3D; }
        }

        /// <summary>
        /// 三维显示区的边长 (the smaller of its width and height: the volume is drawn square).
        /// </summary>
        public int ViewBox3DSize
        {
            get { return Math.Min(m_pnlViewBox3D.ClientSize.Width, m_pnlViewBox3D.ClientSize.Height); }
        }

        /// <summary>
        /// 三维显示区在窗口中的原点
        /// </summary>
        public Point ViewBox3DPoint
        {
            get { return m_pnlViewBox3D.Location; }
        }

        /// <summary>
        /// 三维显示区的窗口句柄
        /// </summary>
        public IntPtr ViewBox3DHandle
        {
            get { return m_pnlViewBox3D.Handle; }
        }
    }
}

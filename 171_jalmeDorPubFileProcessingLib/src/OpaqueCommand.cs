using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pub.FileProcessingLib
{
    /// <summary>
    /// 遮罩层：在控件上盖一层半透明的加载中提示，同一时间只有一个
    /// </summary>
    public class OpaqueCommand
    {
        private static OpaqueLayer m_OpaqueLayer = null;

        /// <summary>
        /// 显示遮罩层（须在界面线程调用）
        /// </summary>
        /// <param name="p_ctlParent">要遮住的控件</param>
        /// <param name="p_strShowText">提示文字</param>
        public static void ShowOpaqueLayer(Control p_ctlParent, string p_strShowText)
        {
            if (m_OpaqueLayer == null)
            {
                m_OpaqueLayer = new OpaqueLayer(new Color(), 125, true, p_strShowText);
                p_ctlParent.Controls.Add(m_OpaqueLayer);
                m_OpaqueLayer.Dock = DockStyle.Fill;
            }
            else
            {
                s_mthSetText(p_strShowText);
            }
            m_OpaqueLayer.BringToFront();
            m_OpaqueLayer.Enabled = true;
            m_OpaqueLayer.Visible = true;
        }

        /// <summary>
        /// 隐藏遮罩层
        /// </summary>
        public static void HideOpaqueLayer()
        {
            if (m_OpaqueLayer != null)
            {
                m_OpaqueLayer.Visible = false;
                m_OpaqueLayer.Enabled = false;
            }
        }

        /// <summary>
        /// 移除并释放遮罩层
        /// </summary>
        public static void DisposeOpaqueLayer()
        {
            if (m_OpaqueLayer != null)
            {
                if (m_OpaqueLayer.Parent != null)
                {
                    m_OpaqueLayer.Parent.Controls.Remove(m_OpaqueLayer);
                }
                m_OpaqueLayer.Dispose();
                m_OpaqueLayer = null;
            }
        }

        /// <summary>
        /// 当前显示着的遮罩层，没有时为 null
        /// </summary>
        internal static OpaqueLayer s_objCurrentLayer
        {
            get { return (m_OpaqueLayer != null && m_OpaqueLayer.Visible) ? m_OpaqueLayer : null; }
        }

        /// <summary>
        /// 更改遮罩层的提示文字（须在界面线程调用）
        /// </summary>
        internal static void s_mthSetText(string p_strShowText)
        {
            if (m_OpaqueLayer == null)
            {
                return;
            }
            m_OpaqueLayer.ShowText = p_strShowText;
            Control[] arrLabel = m_OpaqueLayer.Controls.Find("OpaqueLayer_Text", false);
            if (arrLabel.Length > 0)
            {
                arrLabel[0].Text = p_strShowText;
            }
        }
    }
}

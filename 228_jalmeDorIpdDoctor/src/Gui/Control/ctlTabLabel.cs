using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱录入界面左侧的竖排页签(病人列表、医嘱板、药房设置、价格信息、临床路径).
    /// IsSelect 为真时高亮, 同一容器中其它页签取消高亮.
    /// </summary>
    public class ctlTabLabel : Label
    {
        private bool m_blnIsSelect = false;
        private static readonly Color s_clrSelect = Color.FromArgb(196, 220, 249);

        public ctlTabLabel()
        {
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Cursor = Cursors.Hand;
            this.Width = 24;
            this.Height = 90;
        }

        /// <summary>
        /// 页签文字竖排: 每个字一行
        /// </summary>
        public string TabText
        {
            get { return this.Text.Replace("\n", ""); }
            set
            {
                this.Text = value == null ? "" : string.Join("\n", Array.ConvertAll(value.ToCharArray(), c => c.ToString()));
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelect
        {
            get { return m_blnIsSelect; }
            set
            {
                m_blnIsSelect = value;
                this.BackColor = value ? s_clrSelect : SystemColors.Control;
                if (value && this.Parent != null)
                {
                    foreach (System.Windows.Forms.Control ctl in this.Parent.Controls)
                    {
                        ctlTabLabel lbl = ctl as ctlTabLabel;
                        if (lbl != null && lbl != this && lbl.m_blnIsSelect)
                        {
                            lbl.IsSelect = false;
                        }
                    }
                }
            }
        }
    }
}

using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Base.Gui
{
    /// <summary>
    /// 住院查询进度提示窗：Pub.Utility 的 frmQueryProgressBar，m_mthShowWindow 显示标题和提示文字(不阻塞调用者)，完成后调用者关闭
    /// </summary>
    public class frmSearchProgressBar : frmQueryProgressBar
    {
        /// <summary>标题(调用方直接写 Text)</summary>
        public System.Windows.Forms.Label lblTile;
        /// <summary>提示内容(调用方直接写 Text)</summary>
        public System.Windows.Forms.Label lblContent;

        public frmSearchProgressBar()
        {
            lblContent = new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Top, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            lblTile = new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Top, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            this.Controls.Add(lblContent);
            this.Controls.Add(lblTile);
        }

        /// <summary>
        /// 更新提示内容
        /// </summary>
        /// <param name="p_strContent">提示内容</param>
        public void m_mthSetContent(string p_strContent)
        {
            this.m_mthShowWindow(this.Text, p_strContent);
        }

        /// <summary>
        /// 更新提示内容(前两段为附加说明，空则不显示)
        /// </summary>
        public void m_mthSetContent(string p_strInfo1, string p_strInfo2, string p_strContent)
        {
            string strContent = p_strContent;
            if (!string.IsNullOrEmpty(p_strInfo2))
            {
                strContent = p_strInfo2 + "\r\n" + strContent;
            }
            if (!string.IsNullOrEmpty(p_strInfo1))
            {
                strContent = p_strInfo1 + "\r\n" + strContent;
            }
            this.m_mthSetContent(strContent);
        }
    }
}

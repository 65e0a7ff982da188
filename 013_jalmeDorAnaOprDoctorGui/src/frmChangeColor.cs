using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 参数颜色设置面板(clsAnaParameterDomain 的颜色视图)
    /// </summary>
    public class frmChangeColor : Form
    {
        public frmChangeColor()
        {
            this.Text = "参数颜色设置";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 240);
        }
    }
}

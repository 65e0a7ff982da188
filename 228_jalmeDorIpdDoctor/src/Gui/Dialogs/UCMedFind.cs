using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 药品说明查询窗口的替身: 原窗口查外部药品知识库(合理用药厂商的库, 不在本项目中).
    /// 这里只显示要查的药品标准编码(CurSTDID), 不连接知识库.
    /// </summary>
    public class UCMedFind : Form
    {
        /// <summary>药品标准编码</summary>
        public string CurSTDID = "";

        public UCMedFind()
        {
            this.Text = "药品说明查询";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 120);
            Label lbl = new Label();
            lbl.AutoSize = false;
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lbl);
            this.Load += delegate { lbl.Text = "药品标准编码: " + CurSTDID + "\r\n(药品知识库未连接)"; };
        }
    }
}

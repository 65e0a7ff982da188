using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AxVBoxLib;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 电影播放设置: plays the viewer's images one after another (cine) at the chosen frames per
    /// second, looping or not, with an optional window preset (m_dtWinWidthData: column 0 the part,
    /// column 1 "width,center") applied to the shown cell.
    /// </summary>
    public class frmPlaySetting : Form
    {
        /// <summary>
        /// 影像数据
        /// </summary>
        public List<object> m_lstData;

        /// <summary>
        /// 窗宽窗位数据
        /// </summary>
        public DataTable m_dtWinWidthData;

        private readonly AxVBox m_axViewBox;
        private readonly Timer m_timPlay = new Timer();
        private readonly NumericUpDown m_nudFps = new NumericUpDown();
        private readonly CheckBox m_chkLoop = new CheckBox();
        private readonly ComboBox m_cboWinWidth = new ComboBox();
        private readonly Button m_btnPlay = new Button();
        private readonly Button m_btnStop = new Button();
        private readonly Button m_btnClose = new Button();

        public frmPlaySetting(ctlViewBox p_ctlViewBox)
            : this(p_ctlViewBox.ViewBox)
        {
        }

        public frmPlaySetting(ctlViewBoxCompare p_ctlViewBox)
            : this(p_ctlViewBox.ViewBox)
        {
        }

        protected frmPlaySetting(AxVBox p_axViewBox)
        {
            m_axViewBox = p_axViewBox;
            this.Text = "播放设置";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(300, 150);

            Label lblFps = new Label();
            lblFps.Text = "帧/秒";
            lblFps.SetBounds(12, 15, 60, 20);
            m_nudFps.SetBounds(80, 12, 80, 22);
            m_nudFps.Minimum = 1;
            m_nudFps.Maximum = 60;
            m_nudFps.Value = 10;
            m_chkLoop.Text = "循环播放";
            m_chkLoop.Checked = true;
            m_chkLoop.SetBounds(180, 12, 100, 22);
            Label lblWin = new Label();
            lblWin.Text = "窗宽窗位";
            lblWin.SetBounds(12, 50, 60, 20);
            m_cboWinWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboWinWidth.SetBounds(80, 47, 200, 22);
            m_btnPlay.Text = "播放";
            m_btnPlay.SetBounds(30, 100, 75, 28);
            m_btnStop.Text = "停止";
            m_btnStop.SetBounds(115, 100, 75, 28);
            m_btnClose.Text = "关闭";
            m_btnClose.SetBounds(200, 100, 75, 28);
            m_btnClose.DialogResult = DialogResult.Cancel;
            this.CancelButton = m_btnClose;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lblFps, m_nudFps, m_chkLoop, lblWin, m_cboWinWidth, m_btnPlay, m_btnStop, m_btnClose });

            m_btnPlay.Click += new EventHandler(m_btnPlay_Click);
            m_btnStop.Click += delegate(object sender, EventArgs e) { m_timPlay.Stop(); };
            m_timPlay.Tick += new EventHandler(m_timPlay_Tick);
            this.Load += new EventHandler(frmPlaySetting_Load);
            this.FormClosed += delegate(object sender, FormClosedEventArgs e) { m_timPlay.Stop(); };
        }

        private void frmPlaySetting_Load(object sender, EventArgs e)
        {
            m_cboWinWidth.Items.Clear();
            m_cboWinWidth.Items.Add("");
            if (m_dtWinWidthData != null)
            {
                foreach (DataRow dr in m_dtWinWidthData.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && m_dtWinWidthData.Columns.Count > 1)
                    {
                        m_cboWinWidth.Items.Add(dr[0].ToString() + "|" + dr[1].ToString());
                    }
                }
            }
            m_cboWinWidth.SelectedIndex = 0;
        }

        private void m_btnPlay_Click(object sender, EventArgs e)
        {
            string strItem = Convert.ToString(m_cboWinWidth.SelectedItem);
            if (strItem.IndexOf('|') >= 0)
            {
                string[] arrValue = strItem.Substring(strItem.IndexOf('|') + 1).Split(',');
                float fltWidth, fltCenter;
                if (arrValue.Length > 1 && float.TryParse(arrValue[0], out fltWidth) && float.TryParse(arrValue[1], out fltCenter))
                {
                    m_axViewBox.Window((uint)m_axViewBox.GetActiveCellIndex(), fltWidth, fltCenter);
                }
            }
            m_timPlay.Interval = Math.Max(1, 1000 / (int)m_nudFps.Value);
            m_timPlay.Start();
        }

        /// <summary>
        /// 下一帧; at the last image it starts again (loop) or stops.
        /// </summary>
        private void m_timPlay_Tick(object sender, EventArgs e)
        {
            int intCount = (int)m_axViewBox.GetImageCount();
            if (intCount == 0)
            {
                m_timPlay.Stop();
                return;
            }
            int intIndex = m_axViewBox.GetImageIndexOfCell(0);
            if (intIndex >= intCount - 1)
            {
                if (!m_chkLoop.Checked)
                {
                    m_timPlay.Stop();
                    return;
                }
                m_axViewBox.Stack(-intCount);
            }
            else
            {
                m_axViewBox.Stack(1);
            }
            m_axViewBox.DRefresh();
        }
    }
}

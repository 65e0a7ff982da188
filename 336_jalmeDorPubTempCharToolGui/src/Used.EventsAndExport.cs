using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using jalmeDor.Pub.TempCharTool.ValueObject;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// 三测表使用界面：事件列表的绑定与增删、设计器连接的其余事件处理、当前数据的导出与导入。
    /// </summary>
    public partial class Used
    {
        private TestGrid m_grdCurrent
        {
            get { return ctlTabControls1.SelectedTab == null ? null : ctlTabControls1.SelectedTab.Controls[0] as TestGrid; }
        }

        #region 事件列表
        /// <summary>
        /// 把当前页表格中的事件（状态格子的 StatusStr）列入 cboThingsLst
        /// </summary>
        private void bindingThingLst()
        {
            cboThingsLstSource.Clear();
            cboThingsLst.Items.Clear();
            TestGrid grid = m_grdCurrent;
            if (grid == null) return;
            for (int r = 0; r < grid.RowsCount; r++)
                for (int c = 0; c < grid.ColumnsCount; c++)
                {
                    DrawCell cell = grid[r, c] as DrawCell;
                    if (cell == null || !cell.isStatusPaintCell || cell.Range.Start != new SourceGrid.Position(r, c)) continue;
                    for (int i = 0; i < cell.StatusStr.Count; i++)
                    {
                        if (string.IsNullOrEmpty(cell.StatusStr[i])) continue;
                        cboThingsLstSource.Add(new ThingsBinding() { index = i, cell = cell });
                        cboThingsLst.Items.Add(cell.StatusStr[i]);
                    }
                }
            if (cboThingsLst.Items.Count > 0) cboThingsLst.SelectedIndex = 0;
        }

        private void cboThingsLst_DropDown(object sender, EventArgs e)
        {
            bindingThingLst();
        }

        /// <summary>
        /// 删除选中的事件
        /// </summary>
        private void btnDelThing_Click(object sender, EventArgs e)
        {
            int idx = cboThingsLst.SelectedIndex;
            if (idx < 0 || idx >= cboThingsLstSource.Count) return;
            ThingsBinding b = cboThingsLstSource[idx];
            if (b.index < b.cell.StatusStr.Count) b.cell.StatusStr.RemoveAt(b.index);
            if (m_grdCurrent != null) m_grdCurrent.Invalidate();
            bindingThingLst();
        }

        /// <summary>
        /// 增加事件：事件类型 + 中文时分，画在该时间所在时间段的状态格子里
        /// </summary>
        private void ctlCustomButton2_Click(object sender, EventArgs e)
        {
            m_mthAddThing(cboInsetType.Text.Trim());
        }

        /// <summary>
        /// 隔断：在所填时间处加一个“隔断”事件
        /// </summary>
        private void ctlCustomButton1_Click_1(object sender, EventArgs e)
        {
            m_mthAddThing((sender as Control).Text.Trim());
        }

        private void m_mthAddThing(string p_strType)
        {
            TestGrid grid = m_grdCurrent;
            int idx = ctlTabControls1.SelectedIndex;
            int hour, minute;
            if (grid == null || idx < 0 || p_strType == "") return;
            if (!int.TryParse(txtHour.Text.Trim(), out hour) || !int.TryParse(txtMinitus.Text.Trim(), out minute))
            {
                MessageBox.Show("请输入时间!");
                return;
            }
            NumFormat n = new NumFormat();
            string value = p_strType + n.NumToChn(hour.ToString()) + "时" + n.NumToChn(minute.ToString()) + "分";
            string strPosition = cmbInsetPosition.Visible ? cmbInsetPosition.Text.Trim() : "";
            DataMethod.SetTheStatusPaintPosition(grid, m_BigCellConfig[idx], m_scaleX[idx].timeCell, value, hour, minute, m_scaleX[idx].times, 0, strPosition);
            bindingThingLst();
        }

        /// <summary>
        /// 小时、分钟只能输入数字
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
        }

        private void txtHour_TextChanged(object sender, EventArgs e)
        {
            m_mthLimit(txtHour, 23);
        }

        private void txtMinitus_TextChanged(object sender, EventArgs e)
        {
            m_mthLimit(txtMinitus, 59);
        }

        private static void m_mthLimit(TextBox txt, int max)
        {
            int v;
            if (int.TryParse(txt.Text.Trim(), out v) && v > max)
            {
                txt.Text = max.ToString();
                txt.SelectionStart = txt.Text.Length;
            }
        }

        /// <summary>
        /// 小时填好后，列出该时间附近可选的时间段
        /// </summary>
        private void m_mthChangePosition()
        {
            int idx = ctlTabControls1.SelectedIndex;
            int hour;
            if (idx < 0 || m_scaleX == null || idx >= m_scaleX.Count || !int.TryParse(txtHour.Text.Trim(), out hour)) return;
            cmbInsetPosition.Items.Clear();
            List<int> hours = new List<int>();
            foreach (string t in m_scaleX[idx].times)
            {
                int h;
                if (int.TryParse(t, out h)) hours.Add(h);
            }
            cmbInsetPosition.Items.Add("");
            cmbInsetPosition.Items.Add("前一时间段");
            cmbInsetPosition.SelectedIndex = 0;
            cmbInsetPosition.Enabled = hours.Count > 0 && DataMethod.GetPositionIndex(hours, hour) > 0;
        }
        #endregion

        #region 其余事件
        private void MainGrid_Click(object sender, EventArgs e)
        {
            Used_Click(sender, e);
        }

        /// <summary>
        /// 关闭前检查数据是否已保存，选择取消时不关闭
        /// </summary>
        private void Used_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            CheckInfoSame();
            if (!IsResult) e.Cancel = true;
        }

        private void cboSelectFontSize_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (cboSelectFontSize.SelectedIndex >= 0) cboSelectFontSize_SelectedIndexChanged(sender, e);
        }

        private void cboSelectFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSelectFontSize.SelectedIndex >= 0) cboSelectFontSize_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// 降温值改变：把录入表格的数据取回并重画曲线
        /// </summary>
        private void configGrid_FastDownChanged(object sender, EventArgs e)
        {
            btnSaveData_Click(null, null);
            if (m_grdCurrent != null) m_grdCurrent.Invalidate();
        }

        private void ctl_pnlForPatientRecord_Click(object sender, EventArgs e)
        {
            ctl_pnlForPatientRecord.Focus();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            using (Pen p = new Pen(Color.FromArgb(206, 206, 206))) e.Graphics.DrawRectangle(p, 0, 0, c.Width - 1, c.Height - 1);
        }

        private void textBox1_Click(object sender, EventArgs e)
        {
            textBox1.SelectAll();
        }

        private void textBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) btnSearchByName_Click(sender, EventArgs.Empty);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            if (m_grdCurrent != null) m_grdCurrent.Invalidate();
        }

        private void lblExport_MouseEnter(object sender, EventArgs e)
        {
            Label l = sender as Label;
            l.Font = new Font(l.Font, l.Font.Style | FontStyle.Underline);
            l.Cursor = Cursors.Hand;
        }

        private void lblExport_MouseLeave(object sender, EventArgs e)
        {
            Label l = sender as Label;
            l.Font = new Font(l.Font, l.Font.Style & ~FontStyle.Underline);
        }
        #endregion

        #region 导出/导入当前数据
        /// <summary>
        /// 把当前病人各页的数据导出为 XML 文件
        /// </summary>
        private void lblExport_Click(object sender, EventArgs e)
        {
            btnSaveData_Click(null, null);
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "XML 文件|*.xml";
                dlg.FileName = (patientRegisterID ?? "") + ".xml";
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                XmlSerializer xs = new XmlSerializer(typeof(List<List<clsTempCharData.OneDayData>>));
                using (StreamWriter sw = new StreamWriter(dlg.FileName)) xs.Serialize(sw, allDay);
            }
            MessageBox.Show("导出完成");
        }

        /// <summary>
        /// 从导出的 XML 文件读回数据并显示（保存后写入数据库）
        /// </summary>
        private void lblInport_Click(object sender, EventArgs e)
        {
            if (!isSelectPatient)
            {
                MessageBox.Show("请先选择病人!");
                return;
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "XML 文件|*.xml";
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                List<List<clsTempCharData.OneDayData>> data;
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(List<List<clsTempCharData.OneDayData>>));
                    using (StreamReader sr = new StreamReader(dlg.FileName)) data = xs.Deserialize(sr) as List<List<clsTempCharData.OneDayData>>;
                }
                catch (Exception)
                {
                    data = null;
                }
                if (data == null || data.Count != allDay.Count)
                {
                    MessageBox.Show("文件格式不符!");
                    return;
                }
                allDay = data;
                SetTheDate(dateLst, allDay[ctlTabControls1.SelectedIndex]);
                bindingThingLst();
            }
        }
        #endregion
    }
}

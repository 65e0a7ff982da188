using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 公共方法(输入限制、高亮、导出): no file held these members; written from their callers in CommunityModule_HealthRecord.
    /// </summary>
    public partial class clsCtl_Public
    {
        #region 输入限制
        /// <summary>
        /// 身份证号: 只能输入数字和X
        /// </summary>
        public void m_mthCheckedIdCard(TextBoxBase[] p_txtArr)
        {
            m_mthSetKeyFilter(p_txtArr, delegate(TextBoxBase txt, char c)
            {
                return char.IsDigit(c) || c == 'X' || c == 'x';
            });
        }

        /// <summary>
        /// 邮箱/邮编类输入: 只能输入字母、数字和 @ . _ -
        /// </summary>
        public void m_mthCheckedEmail(TextBoxBase[] p_txtArr)
        {
            m_mthSetKeyFilter(p_txtArr, delegate(TextBoxBase txt, char c)
            {
                return (c < 128 && char.IsLetterOrDigit(c)) || c == '@' || c == '.' || c == '_' || c == '-';
            });
        }

        /// <summary>
        /// 无符号整数: 只能输入数字
        /// </summary>
        public void m_mthSetSignlessInteger(TextBoxBase[] p_txtArr)
        {
            m_mthSetKeyFilter(p_txtArr, delegate(TextBoxBase txt, char c)
            {
                return char.IsDigit(c);
            });
        }

        /// <summary>
        /// 无符号小数: 只能输入数字和一个小数点
        /// </summary>
        public void m_mthSetSignlessFloat(TextBoxBase[] p_txtArr)
        {
            m_mthSetKeyFilter(p_txtArr, m_blnIsSignlessFloatChar);
        }

        /// <summary>
        /// 无符号数字: 数组中的文本框只能输入数字和一个小数点
        /// </summary>
        public void m_mthSetSignlessNumber(Control[] p_ctlArr)
        {
            List<TextBoxBase> lstTxt = new List<TextBoxBase>();
            foreach (Control ctl in p_ctlArr)
            {
                if (ctl is TextBoxBase)
                    lstTxt.Add((TextBoxBase)ctl);
            }
            m_mthSetKeyFilter(lstTxt.ToArray(), m_blnIsSignlessFloatChar);
        }

        private static bool m_blnIsSignlessFloatChar(TextBoxBase p_txt, char p_chr)
        {
            if (char.IsDigit(p_chr))
                return true;
            return p_chr == '.' && p_txt.Text.Remove(p_txt.SelectionStart, p_txt.SelectionLength).IndexOf('.') < 0;
        }

        private delegate bool dlgKeyAllowed(TextBoxBase p_txt, char p_chr);

        private static void m_mthSetKeyFilter(TextBoxBase[] p_txtArr, dlgKeyAllowed p_dlgAllowed)
        {
            if (p_txtArr == null)
                return;
            foreach (TextBoxBase txt in p_txtArr)
            {
                if (txt == null)
                    continue;
                txt.KeyPress += delegate(object sender, KeyPressEventArgs e)
                {
                    if (!char.IsControl(e.KeyChar) && !p_dlgAllowed((TextBoxBase)sender, e.KeyChar))
                        e.Handled = true;
                };
            }
        }
        #endregion

        #region 高亮与右键取消选择
        /// <summary>
        /// p_ctlParent 中的输入控件获得焦点时背景变为 p_clrHighLight, 离开时恢复
        /// </summary>
        public void m_mthSetControlHighLight(Control p_ctlParent, Color p_clrHighLight)
        {
            foreach (Control ctl in p_ctlParent.Controls)
            {
                if (ctl is TextBoxBase || ctl is ComboBox || ctl is ListControl || ctl is DateTimePicker || ctl is NumericUpDown)
                {
                    Color clrOld = ctl.BackColor;
                    ctl.Enter += delegate(object sender, EventArgs e) { ((Control)sender).BackColor = p_clrHighLight; };
                    ctl.Leave += delegate(object sender, EventArgs e) { ((Control)sender).BackColor = clrOld; };
                }
                else if (ctl.HasChildren)
                {
                    m_mthSetControlHighLight(ctl, p_clrHighLight);
                }
            }
        }

        /// <summary>
        /// p_ctlParent 中的复选框、单选框按鼠标右键时取消选中
        /// </summary>
        public void m_mthSetRightButtonCancleChecked(Control p_ctlParent)
        {
            foreach (Control ctl in p_ctlParent.Controls)
            {
                if (ctl is CheckBox || ctl is RadioButton)
                {
                    ctl.MouseUp += delegate(object sender, MouseEventArgs e)
                    {
                        if (e.Button != MouseButtons.Right)
                            return;
                        if (sender is CheckBox)
                            ((CheckBox)sender).Checked = false;
                        else
                            ((RadioButton)sender).Checked = false;
                    };
                }
                else if (ctl.HasChildren)
                {
                    m_mthSetRightButtonCancleChecked(ctl);
                }
            }
        }
        #endregion

        #region 导出
        /// <summary>
        /// 把DataGridView中可见列的显示内容导出为Excel文件
        /// </summary>
        public void m_mthDGViewExport(DataGridView p_dgvData, string p_strFileName)
        {
            DataTable dtbExport = new DataTable(string.IsNullOrEmpty(p_dgvData.Name) ? "Sheet1" : p_dgvData.Name);
            List<DataGridViewColumn> lstCol = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn col in p_dgvData.Columns)
            {
                if (!col.Visible)
                    continue;
                string strHeader = col.HeaderText;
                while (dtbExport.Columns.Contains(strHeader))
                    strHeader += " ";
                dtbExport.Columns.Add(strHeader, typeof(string));
                lstCol.Add(col);
            }
            foreach (DataGridViewRow row in p_dgvData.Rows)
            {
                if (row.IsNewRow)
                    continue;
                DataRow dr = dtbExport.NewRow();
                for (int i = 0; i < lstCol.Count; i++)
                {
                    object objValue = row.Cells[lstCol[i].Index].FormattedValue;
                    dr[i] = objValue == null ? string.Empty : objValue.ToString();
                }
                dtbExport.Rows.Add(dr);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(dtbExport);
            // 写文件失败时导出器自己提示
            new jalmeDor.Pub.Utility.clsExcelExporterNPOI(ds).m_mthExport(p_strFileName);
        }
        #endregion
    }
}

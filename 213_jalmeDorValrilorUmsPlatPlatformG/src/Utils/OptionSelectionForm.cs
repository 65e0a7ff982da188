// 213 copy of 208's OptionSelectionForm, retargeted to 214's VOs (ListBoxItem).
// 单选下拉的内容 (UCProDataGridAdvEx 的选项单元格): 列出配置的 ValueConfig, 点选一项即关闭弹出框, SelectedItem 为选中项.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Utils
{
    public class OptionSelectionForm : UserControl
    {
        private readonly ListBox m_lstItems = new ListBox();
        private readonly List<ListBoxItem> m_lstConfig;

        public OptionSelectionForm(ProDataGridCellAdvConfig config)
        {
            m_lstConfig = config.ValueConfig == null ? new List<ListBoxItem>() : config.ValueConfig.ToList();
            m_lstItems.Dock = DockStyle.Fill;
            m_lstItems.IntegralHeight = false;
            m_lstItems.ItemHeight = 26;
            m_lstItems.DrawMode = DrawMode.OwnerDrawFixed;
            m_lstItems.DrawItem += (s, e) =>
            {
                if (e.Index < 0) return;
                e.DrawBackground();
                TextRenderer.DrawText(e.Graphics, m_lstItems.Items[e.Index].ToString(), m_lstItems.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            };
            foreach (ListBoxItem item in m_lstConfig)
            {
                m_lstItems.Items.Add(item.Name);
                if (item.Name == config.Value) m_lstItems.SelectedIndex = m_lstItems.Items.Count - 1;
            }
            m_lstItems.Click += (s, e) => m_mthClosePopup();
            m_lstItems.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) m_mthClosePopup(); };
            this.Controls.Add(m_lstItems);
            this.Size = new System.Drawing.Size(200, 26 * System.Math.Min(m_lstConfig.Count, 7) + 3);
        }

        /// <summary>
        /// 选中的项; 未选时为 null
        /// </summary>
        public ListBoxItem SelectedItem
        {
            get { return m_lstItems.SelectedIndex < 0 ? null : m_lstConfig[m_lstItems.SelectedIndex]; }
        }

        private void m_mthClosePopup()
        {
            ToolStripDropDown dropDown = this.Parent as ToolStripDropDown;
            if (dropDown != null) dropDown.Close();
        }
    }
}

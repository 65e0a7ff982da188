// 多选下拉的内容 (UCProDataGridAdvEx 的多选单元格): 按配置的 ValueConfig 列出可勾选项, SelectedItem 为勾选的项.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Util
{
    public class OptionMultiSelect : UserControl
    {
        private readonly CheckedListBox m_lstItems = new CheckedListBox();
        private readonly List<ListBoxDataGridItem> m_lstConfig;

        public OptionMultiSelect(ProDataGridCellAdvConfig config)
        {
            m_lstConfig = config.ValueConfig == null ? new List<ListBoxDataGridItem>() : config.ValueConfig.ToList();
            List<string> lstChecked = string.IsNullOrEmpty(config.Value) ? new List<string>() : config.Value.Split(',').ToList();
            m_lstItems.Dock = DockStyle.Fill;
            m_lstItems.CheckOnClick = true;
            m_lstItems.IntegralHeight = false;
            foreach (ListBoxDataGridItem item in m_lstConfig)
            {
                m_lstItems.Items.Add(item.Name, lstChecked.Contains(item.Name));
            }
            this.Controls.Add(m_lstItems);
            this.Size = new System.Drawing.Size(220, 23 * System.Math.Min(m_lstConfig.Count, 7) + 40);
        }

        /// <summary>
        /// 勾选的项 (按列出的顺序)
        /// </summary>
        public List<ListBoxDataGridItem> SelectedItem
        {
            get { return m_lstItems.CheckedIndices.Cast<int>().Select(i => m_lstConfig[i]).ToList(); }
        }
    }
}

using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;
using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui.CommonControl
{
    /// <summary>
    /// 数据标准选择：列出数据元与数据组 (类型 1,2)，StrDataStandardsCode 为所选的编码
    /// </summary>
    public class ctlDataStandards : UserControl
    {
        private ComboBox m_cboDataStandards = new ComboBox();

        public ctlDataStandards()
        {
            m_cboDataStandards.DisplayMemberPath = "m_strName";
            m_cboDataStandards.SelectedValuePath = "m_strCode";
            this.Content = m_cboDataStandards;
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                m_mthLoadData();
            }
        }

        private void m_mthLoadData()
        {
            ObservableCollection<clsEmrDataStandardsMoudel> lstItems = new ObservableCollection<clsEmrDataStandardsMoudel>();
            clsDataStandardsVO[] objArr = null;
            new clsTextBlockDomain().m_lngGetDataStandards("1,2", out objArr);
            if (objArr != null)
            {
                foreach (clsDataStandardsVO objVO in objArr)
                {
                    lstItems.Add(new clsEmrDataStandardsMoudel(objVO));
                }
            }
            m_cboDataStandards.ItemsSource = lstItems;
        }

        /// <summary>
        /// 所选数据标准的编码；未选为空串，设为空或列表中没有的编码时清除选择
        /// </summary>
        public string StrDataStandardsCode
        {
            get { return m_cboDataStandards.SelectedValue == null ? "" : m_cboDataStandards.SelectedValue.ToString(); }
            set
            {
                if (string.IsNullOrEmpty(value)) m_cboDataStandards.SelectedIndex = -1;
                else m_cboDataStandards.SelectedValue = value;
            }
        }
    }
}

using System.Collections;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 带值下拉框: 每项一个显示文本和一个值 (Item.Add(文本, 值)), SelectItemValue 取当前项的值
    /// </summary>
    public class exComboBox : UCComboBoxEx
    {
        private exComboBoxItemCollection m_objItem;

        public exComboBox()
        {
            m_objItem = new exComboBoxItemCollection(this);
        }

        /// <summary>
        /// 带值的下拉项
        /// </summary>
        public exComboBoxItemCollection Item
        {
            get { return m_objItem; }
        }

        /// <summary>
        /// 当前项的值; 没有选中项时为空串
        /// </summary>
        public string SelectItemValue
        {
            get
            {
                exComboBoxItem objItem = this.SelectedItem as exComboBoxItem;
                return objItem == null ? string.Empty : objItem.m_strValue;
            }
        }
    }

    /// <summary>
    /// exComboBox 的一项
    /// </summary>
    public class exComboBoxItem
    {
        public string m_strText;
        public string m_strValue;

        public exComboBoxItem(string p_strText, string p_strValue)
        {
            m_strText = p_strText;
            m_strValue = p_strValue;
        }

        public override string ToString()
        {
            return m_strText;
        }
    }

    /// <summary>
    /// exComboBox 的项集合: 存放在下拉框的 Items 中, 清空 Items 即清空它
    /// </summary>
    public class exComboBoxItemCollection
    {
        private ComboBox m_cboOwner;

        public exComboBoxItemCollection(ComboBox p_cboOwner)
        {
            m_cboOwner = p_cboOwner;
        }

        public int Add(string p_strText, string p_strValue)
        {
            return m_cboOwner.Items.Add(new exComboBoxItem(p_strText, p_strValue));
        }

        /// <summary>
        /// 各项的值, 与 Items 同序
        /// </summary>
        public ArrayList sValue
        {
            get
            {
                ArrayList arrValue = new ArrayList();
                foreach (object objItem in m_cboOwner.Items)
                {
                    exComboBoxItem objEx = objItem as exComboBoxItem;
                    arrValue.Add(objEx == null ? objItem.ToString() : objEx.m_strValue);
                }
                return arrValue;
            }
        }
    }
}

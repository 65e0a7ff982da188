using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    /// <summary>
    /// 医保字典项选择: 左侧标题 + 下拉框, 下拉项取本地医保字典 (clsDcl_Common.m_lngGetYBDictItems, 按 YBDictType).
    /// SelectItemCode 为所选项编码.
    /// </summary>
    public class UCYBDictItemSelect : UserControl
    {
        private readonly Label m_lblTitle = new Label();
        private readonly ComboBox m_cboItem = new ComboBox();
        private string m_strYBDictType = string.Empty;
        private string m_strPendingCode = string.Empty;
        private bool m_blnLoaded = false;

        public UCYBDictItemSelect()
        {
            m_lblTitle.Dock = DockStyle.Left;
            m_lblTitle.TextAlign = ContentAlignment.MiddleRight;
            m_lblTitle.Width = 70;
            m_cboItem.Dock = DockStyle.Fill;
            m_cboItem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Controls.Add(m_cboItem);
            this.Controls.Add(m_lblTitle);
            this.Size = new Size(230, 29);
        }

        /// <summary>
        /// 左侧标题
        /// </summary>
        public string LeftTitle
        {
            get { return m_lblTitle.Text; }
            set { m_lblTitle.Text = value; }
        }

        /// <summary>
        /// 左侧标题宽度
        /// </summary>
        public int LeftTitleWidth
        {
            get { return m_lblTitle.Width; }
            set { m_lblTitle.Width = value; }
        }

        /// <summary>
        /// 医保字典类别 (YB_DICTIONARY.dmbh)
        /// </summary>
        public string YBDictType
        {
            get { return m_strYBDictType; }
            set { m_strYBDictType = value; }
        }

        /// <summary>
        /// 所选项编码; 赋值时选中该编码的项 (字典未装载时装载后再选)
        /// </summary>
        public string SelectItemCode
        {
            get
            {
                if (m_cboItem.SelectedValue != null)
                    return m_cboItem.SelectedValue.ToString();
                return m_strPendingCode;
            }
            set
            {
                m_strPendingCode = value ?? string.Empty;
                if (m_blnLoaded)
                    m_mthSelectCode();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!this.DesignMode)
                m_mthLoadItems();
        }

        /// <summary>
        /// 装载字典项
        /// </summary>
        private void m_mthLoadItems()
        {
            DataTable dtItems = null;
            if (!string.IsNullOrEmpty(m_strYBDictType))
                new clsDcl_Common().m_lngGetYBDictItems(m_strYBDictType, out dtItems);
            DataTable dtShow = new DataTable();
            dtShow.Columns.Add("code");
            dtShow.Columns.Add("content");
            if (dtItems != null)
            {
                foreach (DataRow dr in dtItems.Rows)
                {
                    dtShow.Rows.Add(dr["code"].ToString(), dr["code"].ToString() + " " + dr["content"].ToString());
                }
            }
            m_cboItem.DisplayMember = "content";
            m_cboItem.ValueMember = "code";
            m_cboItem.DataSource = dtShow;
            m_blnLoaded = true;
            m_mthSelectCode();
        }

        private void m_mthSelectCode()
        {
            if (string.IsNullOrEmpty(m_strPendingCode))
            {
                m_cboItem.SelectedIndex = -1;
                return;
            }
            m_cboItem.SelectedValue = m_strPendingCode;
        }
    }
}

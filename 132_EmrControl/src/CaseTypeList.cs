using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Emr.EditorToolValueObject;
using EmrControl.Domain;

namespace EmrControl
{
    /// <summary>
    /// 病人的病历分类列表: 按科室分组 (科室名(病历数)), 组下为该科室的病历类型 (类型名(数量))。
    /// 点科室行发 HeaderItemSelected(科室ID), 点类型行发 ItemSelected(病历类型)。
    /// </summary>
    public class CaseTypeList : UserControl
    {
        public delegate void HeaderItemSelectedHandler(object sender, string strDeptId);
        public delegate void ItemSelectedHandler(object sender, clsDeptCaseType menuItem);

        /// <summary>
        /// 科室行被选中
        /// </summary>
        public event HeaderItemSelectedHandler HeaderItemSelected;
        /// <summary>
        /// 病历类型行被选中
        /// </summary>
        public event ItemSelectedHandler ItemSelected;

        private TreeView m_trvCaseType;

        public CaseTypeList()
        {
            m_trvCaseType = new TreeView();
            m_trvCaseType.SelectedItemChanged += m_trvCaseType_SelectedItemChanged;
            this.Content = m_trvCaseType;
        }

        /// <summary>
        /// 按登记号加载病人各科室的病历类型
        /// </summary>
        /// <param name="p_strRegisterID">登记号</param>
        public void LoadData(string p_strRegisterID)
        {
            m_trvCaseType.Items.Clear();
            if (string.IsNullOrEmpty(p_strRegisterID))
                return;
            List<clsCaseDept> lstCaseDept = null;
            new clsHjalririaManagerDomain().m_lngGetCaseTypeListByRID(p_strRegisterID, out lstCaseDept);
            if (lstCaseDept == null)
                return;
            foreach (clsCaseDept objDept in lstCaseDept)
            {
                TreeViewItem tviDept = new TreeViewItem();
                tviDept.Header = string.Format("{0}({1})", objDept.CaseDeptName, objDept.CaseDeptCount);
                tviDept.Tag = objDept;
                tviDept.IsExpanded = true;
                if (objDept.CaseTypeList != null)
                {
                    foreach (clsDeptCaseType objType in objDept.CaseTypeList)
                    {
                        TreeViewItem tviType = new TreeViewItem();
                        tviType.Header = string.Format("{0}({1})", objType.CaseTypeName, objType.CaseTypeCount);
                        tviType.Tag = objType;
                        tviDept.Items.Add(tviType);
                    }
                }
                m_trvCaseType.Items.Add(tviDept);
            }
        }

        private void m_trvCaseType_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            TreeViewItem tviSelected = e.NewValue as TreeViewItem;
            if (tviSelected == null)
                return;
            if (tviSelected.Tag is clsCaseDept)
            {
                if (HeaderItemSelected != null)
                    HeaderItemSelected(this, (tviSelected.Tag as clsCaseDept).CaseDeptId);
            }
            else if (tviSelected.Tag is clsDeptCaseType)
            {
                if (ItemSelected != null)
                    ItemSelected(this, tviSelected.Tag as clsDeptCaseType);
            }
        }
    }
}

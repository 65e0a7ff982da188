/*
 * Dialog for picking a case template from a department's template tree, by selecting and pressing
 * OK, by double-click, or after a keyword filter. The chosen ID, name and type are left in the
 * three public properties for the caller to read when the dialog returns true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Security.Cryptography;

using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.ComponentModel;

using EmrControl;
using jalmeDor.Pub.Utility;
using jalmeDor;
using Emr.ParpTemplateVO;

namespace Emr.Editor
{
    /// <summary>
    /// SelectCaseModeForm.xaml 的交互逻辑
    /// </summary>
    public partial class frmSelectCaseMode : WpfWinBase
    {

        public frmSelectCaseMode(string strDeptID)
        {
            InitializeComponent();
            // Loads the department's template tree and expands all of it. The context menu is then
            // hidden, so no right-click actions are offered.
            CaseList.m_mthLoadCaseListEdit(false, strDeptID,true);
            CaseList.isExpandAll();

            //Bug #33469 移除右键入口，为彻底禁用右键取消（用于浏览、复制等操作）的权限
            CaseList.m_mthSetTreeViewContextMenuVisible(false);
        }

        /// <summary>
        /// 病历ID
        /// </summary>
        public string strCaseID
        {
            get;
            set;
        }


        /// <summary>
        /// 病历名称
        /// </summary>
        public string strCaseName
        {
            get;
            set;
        }

        /// <summary>
        /// 病历类型
        /// </summary>
        public string strCaseType
        {
            get;
            set;
        }

        /// <summary>
        /// 选择变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CaseList_evtSelectChanged(object sender, PropertyNodeItem e)
        {
            // Only template-tree nodes count as a selection. Any other node clears all three
            // properties, so OK then refuses to close.
            if (e.m_enmNodeType == enmNodeType.病历模板树)
            {
                strCaseID = e.ContentID;
                strCaseName = e.DisplayName;
                strCaseType = e.NodeType;
            }
            else
            {
                strCaseID = "";
                strCaseName = "";
                strCaseType = "";
            }
        }

        /// <summary>
        /// 判断病历类型是否改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {

            // An empty ID keeps the dialog open with a prompt. Otherwise DialogResult true closes
            // it and signals the caller to read the properties.
            if (string.IsNullOrEmpty(strCaseID))
            {
                clsMessageBox.Show("请选择病历模板！");
                return;
            }

            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CaseList_DobuleClikNodeChanged(object sender, PropertyNodeItem e)
        {
            // Double-click accepts the node without the template-node check used on single
            // selection.
            strCaseID = e.ContentID;
            strCaseType = e.NodeType;
            strCaseName = e.DisplayName;

            this.DialogResult = true;
            this.Close(); 
        }


        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false.
            this.Close();
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter and the search button apply the same keyword filter to the tree.
                CaseList.m_mthFilterTemplate(txtKey.Text);
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            CaseList.m_mthFilterTemplate(txtKey.Text);
        }
    }
}

/*
 * WPF window that reacts to two selection events by showing a message box with either the chosen
 * department id or the chosen case type's name.
 */
using System.Windows;
using System.Windows.Controls;

namespace EmrControl
{
    /// <summary>
    /// CaseTypeWin.xaml 的交互逻辑
    /// </summary>
    public partial class CaseTypeWin : Window
    {
        public CaseTypeWin()
        {
            InitializeComponent();
        }

        private void SetPatientInfo1_HeaderItemSelected(object sender, string strDeptId)
        {
            MessageBox.Show(strDeptId);
        }

        /// <summary>
        /// Shows only the CaseTypeName of the selected item.
        /// </summary>
        private void SetPatientInfo1_ItemSelected(object sender, Emr.EditorToolValueObject.clsDeptCaseType menuItem)
        {
            MessageBox.Show(menuItem.CaseTypeName);
        }
    }
}

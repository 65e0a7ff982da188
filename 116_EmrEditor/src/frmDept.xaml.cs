/*
 * Lets the user pick one department from those returned for the logged-in employee, listed in a
 * grid. Double-clicking a row stores its ID and name in the public fields and ends the dialog with
 * a true result, which callers check before reading them.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using jalmeDor.Base.Global.Info;
using Emr.Editor.Domain;

namespace Emr.Editor
{
    /// <summary>
    /// frmDept.xaml 的交互逻辑
    /// </summary>
    public partial class frmDept : Window
    {
        public frmDept()
        {
            InitializeComponent();

            m_objDomain = new cls_DclConsultatioinReplyDomain();
        }

        cls_DclConsultatioinReplyDomain m_objDomain = null;

        public string m_strDeptID = "";

        public string m_strDeptName = "";

        private void frmEmrSign_Loaded(object sender, RoutedEventArgs e)
        {
            DataTable objDeptTable = new DataTable();

            m_objDomain.m_lngGetDeptByEmp(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, false, out objDeptTable);

            dgDept.ItemsSource = objDeptTable.DefaultView;
        }

        private void dgDept_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DataRowView drv = dgDept.SelectedItem as DataRowView;

            if (drv != null)
            {
                // These column names must match the table loaded in the Loaded handler. Setting
                // DialogResult only works when the window was opened with ShowDialog.
                m_strDeptID = drv["deptid_chr"].ToString();
                m_strDeptName = drv["deptname_vchr"].ToString();
                this.DialogResult = true;
                this.Close();
            }
            
        }
    }
}

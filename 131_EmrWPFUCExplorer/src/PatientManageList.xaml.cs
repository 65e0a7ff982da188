/*
 * WPF user control that displays patient entries by passing an array of ctlPatientInfo to its
 * image switch view.
 */
using System.Windows;
using System.Windows.Controls;

namespace Emr.WPFUCExplorer
{
    /// <summary>
    /// PatientManageList.xaml 的交互逻辑
    /// </summary>
    public partial class PatientManageList : UserControl
    {
        public PatientManageList()
        {
            // Builds the XAML-defined children, including imageSwitchView1, so setPatientList only
            // works after construction.
            InitializeComponent();
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Forwards the whole array in one AddImages call.
        /// </summary>
        public void setPatientList(ctlPatientInfo[] p_objEmrBedArr)
        {

            // 绑定图片信息；
            this.imageSwitchView1.AddImages(p_objEmrBedArr);
        }
    }
}

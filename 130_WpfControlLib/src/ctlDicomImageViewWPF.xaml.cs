/*
 * Hosts a Windows Forms DICOM viewer inside this WPF control. Each m_mthShowData call builds a new
 * ctlDicomView, makes it the WindowsFormsHost child, loads it for the register id, sizes it to
 * this control and shows its label text as the title.
 */
using System.Windows;
using System.Windows.Controls;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor;


namespace WpfControlLib
{
    /// <summary>
    /// Interaction logic for ctlDicomImageViewWPF.xaml
    /// </summary>
    public partial class ctlDicomImageViewWPF : UserControl
    {
        /// <summary>
        /// Holds the view made by the latest m_mthShowData call; null until the first call.
        /// </summary>
        ctlDicomView ctlDicomImage;
        public ctlDicomImageViewWPF()
        {
            InitializeComponent();

            
        }

        /// <summary>
        /// 显示患者数据
        /// </summary>
        /// <param name="strRegisterID">住院号</param>
        public void  m_mthShowData(string  strRegisterID)
        {
            // A new view is built on every call, and setting Child replaces any earlier view in
            // the host.
            ctlDicomImage = new ctlDicomView();
            winFormsHost.Child = ctlDicomImage;
            ctlDicomImage.m_mthShowData(strRegisterID);
            ctlDicomImage.Width = (int)this.Width;
            ctlDicomImage.Height = (int)this.Height;
            lblTitle.Content = ctlDicomImage.m_strLabel;
        }

        public void m_mthShowDataFile(string strRegisterID)
        {
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}

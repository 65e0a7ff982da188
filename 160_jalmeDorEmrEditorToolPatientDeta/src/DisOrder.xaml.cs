/*
 * Shows a title and rebuilds a panel of labels, one per given string, each time its setter is
 * called.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// DisOrder.xaml 的交互逻辑
    /// </summary>
    public partial class DisOrder : UserControl
    {
        public DisOrder()
        {
            // Loads the XAML, which creates ContentName and MainContent that the setter relies on.
            InitializeComponent();
        }

        #region 函数

        /// <summary>
        /// 设置主信息
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_lstMainInfos"></param>
        public void m_mthSetInfo(
            string p_strName,
            List<string> p_lstMainInfos)
        {
            ContentName.Content = p_strName;

            // Clearing first makes each call replace the earlier labels instead of adding to them,
            // so an empty list leaves the area blank.
            MainContent.Children.Clear();
            foreach (string foriMainInfo in p_lstMainInfos)
            {
                Label llbInfo = new Label();

                llbInfo.Content = foriMainInfo;

                MainContent.Children.Add(llbInfo);
            }
        }

        #endregion
    }
}

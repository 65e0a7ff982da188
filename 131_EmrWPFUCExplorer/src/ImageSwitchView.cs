using System.Windows;
using System.Windows.Controls;

namespace Emr.WPFUCExplorer
{
    /// <summary>
    /// 病人卡片浏览：AddImages 给出的卡片（ctlPatientInfo）按行排列，可滚动查看。
    /// </summary>
    public class ImageSwitchView : UserControl
    {
        private WrapPanel m_pnlImages;

        public ImageSwitchView()
        {
            m_pnlImages = new WrapPanel();
            m_pnlImages.Orientation = Orientation.Horizontal;
            ScrollViewer scroll = new ScrollViewer();
            scroll.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            scroll.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            scroll.Content = m_pnlImages;
            this.Content = scroll;
        }

        /// <summary>换上一组卡片；null 或空数组时清空。</summary>
        public void AddImages(UIElement[] p_objImageArr)
        {
            m_pnlImages.Children.Clear();
            if (p_objImageArr == null)
                return;
            foreach (UIElement objImage in p_objImageArr)
            {
                if (objImage != null)
                    m_pnlImages.Children.Add(objImage);
            }
        }
    }
}

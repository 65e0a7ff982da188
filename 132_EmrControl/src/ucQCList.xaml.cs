/*
 * Shows a quality-control group built from a clsQCDataInfo. The header text goes into lblHeader,
 * each entry's content becomes a label row appended to MainPanel, and a thin gray divider follows
 * the rows. LoadData appends rather than replaces, so repeated calls stack groups one below
 * another, while lblHeader shows only the latest title. clsQCDataInfo and clsQualityControl are
 * plain data carriers passed in by the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace EmrControl
{
    public partial class ucQCList : UserControl
    {
        public ucQCList()
        {
            InitializeComponent();
        }
        public void LoadData(clsQCDataInfo objQCDataInfo)
        {
            lblHeader.Content = objQCDataInfo.m_strHeader;
            List<clsQualityControl> lstQCColloction = objQCDataInfo.m_lstQCColloction;
            // A null or empty list skips the rows, but the divider below is still added, so such a
            // call appends only a divider.
            if(lstQCColloction!=null && lstQCColloction.Count>0)
            {
                foreach (clsQualityControl objItem in lstQCColloction)
                {
                    Grid gdQCItem = new Grid();
                    //设置两列布局
                    //checkbox和label两列
                    ColumnDefinition cdCheckBoxDefine = new ColumnDefinition();
                    ColumnDefinition cdLabelDefine = new ColumnDefinition();
                    // Column 0 is fixed at 30 pixels and nothing is placed in it here, which
                    // indents every label; column 1 takes the remaining width.
                    cdCheckBoxDefine.Width = new GridLength(30,GridUnitType.Pixel);
                    gdQCItem.ColumnDefinitions.Add(cdCheckBoxDefine);
                    gdQCItem.ColumnDefinitions.Add(cdLabelDefine);
                    //创建Label
                    Label lblItem = new Label();
                    lblItem.Content = objItem.m_strQCContent;
                    lblItem.FontSize = 14;
                    lblItem.FontFamily = new FontFamily("Microsoft YaHei");
                    lblItem.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    // Column index 1 places the label in the second, flexible column.
                    lblItem.SetValue(Grid.ColumnProperty, 1);
                    //Label添加到Grid
                    gdQCItem.Children.Add(lblItem);
                    //Grid添加到StackPanel
                    MainPanel.Children.Add(gdQCItem);
                }
                //一组完整的质控添加到StackPanel后，添加分割线
                //分割线由一个Grid和一个Rectangle组成

            }
            // The divider is a gray rectangle half a pixel high, inset 10 pixels on each side,
            // centered inside a 10-pixel-high grid that spaces it from the rows.
            Grid gdLineGrid = new Grid();//创建Grid
            gdLineGrid.Height = 10;
            Rectangle recLineShape = new Rectangle();//创建Rectangle
            recLineShape.Stroke = Brushes.Gray;
            recLineShape.StrokeThickness = 1;
            recLineShape.Height = 0.5;
            recLineShape.Margin = new Thickness(10, 0, 10, 0);
            //将Rectangle添加到Grid
            gdLineGrid.Children.Add(recLineShape);
            //再将Grid添加到StackPanel
            MainPanel.Children.Add(gdLineGrid);
        }
        public class clsQCDataInfo
        {
            /// <summary>
            /// Starts as null, which LoadData treats the same as an empty list.
            /// </summary>
            private List<clsQualityControl> lstQCColloction = null;
            /// <summary>
            /// 质控条目集合
            /// </summary>
            public List<clsQualityControl> m_lstQCColloction
            {
                get { return this.lstQCColloction; }
                set { this.lstQCColloction = value; }
            }
            /// <summary>
            /// 质控项目标题
            /// </summary>
            public string m_strHeader { get; set; }
            
        }
        /// <summary>
        /// 质控条目信息
        /// </summary>
        public class clsQualityControl
        {
            /// <summary>
            /// 质控条目代码
            /// </summary>
            public string m_strQCCode { get; set; }
            /// <summary>
            /// 质控条目显示内容
            /// </summary>
            public string m_strQCContent { get; set; }
            /// <summary>
            /// 是否可以忽略提醒
            /// </summary>
            public Boolean m_blCanIgnore { get; set; }
        }
    }
}

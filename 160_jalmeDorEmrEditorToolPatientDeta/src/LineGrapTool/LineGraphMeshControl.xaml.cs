/*
 * A WPF user control that wraps a line-graph drawing grid. Callers hand it header texts, tooltips,
 * polylines and classification visibility flags, which are stored here or passed to
 * DrawingGridControl, then call m_mthRefresh to rebuild the header row and redraw the grid. Legend
 * entries are added to or cleared from ClassificationStackPanel. Clicking the Layered entry flips
 * a layered flag shared with the drawing grid and triggers a full refresh.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace jalmeDor.Emr.EditorTool.PatientDetailView.LineGrapTool
{
    /// <summary>
    /// LineGraphMeshControl.xaml 的交互逻辑
    /// </summary>
    public partial class LineGraphMeshControl : UserControl
    {
        /// <summary>
        /// Header captions and tooltips are matched by index and both must be set before the header
        /// can be built.
        /// </summary>
        List<string> lstHeaderContent;
        List<string> lstHeaderToolTip;
        /// <summary>
        /// Starts false; every toggle copies it into DrawingGridControl.isLayered.
        /// </summary>
        bool isLayered = false;

        //
        // 摘要:
        //     构造函数
        public LineGraphMeshControl()
        {
            InitializeComponent();
            this.Layered.DgColorClassificationClick = new ColorClassificationControl.DgColorClassificationClickHandle(Layered_MouseLeftButtonDown);
        }

        /// <summary>
        /// Only keeps the list references; nothing is redrawn until m_mthRefresh is called.
        /// </summary>
        public void m_mthSetHeaderData(List<string> p_lstHeaderContent,List<string> p_lstHeaderToopTip)
        {
            lstHeaderContent = p_lstHeaderContent;
            lstHeaderToolTip = p_lstHeaderToopTip;
        }
        //
        // 摘要:
        //     设置数据方法
        public void m_mthSetData(List<ClsPolyline> p_lstLinesData)
        {
            this.DrawingGridControl.lstPolylines = p_lstLinesData;
        }
        //
        // 摘要:
        //     刷新控件数据视图
        public void m_mthRefresh()
        {
            // The header is rebuilt before the grid redraw, using the grid's current column count.
            this.m_mthRefreshHeader();
            this.DrawingGridControl.m_mthRefresh();
        }
        public void m_mthRefreshHeader()
        {
            if (lstHeaderToolTip != null && lstHeaderContent != null)
            {
                // If the caption count differs from the column count, the header is silently left
                // as it was. For example, 7 columns and 6 captions keeps the old header. Tooltips
                // use the same index, so that list needs at least as many entries.
                if (lstHeaderContent.Count == this.DrawingGridControl.s_intHorizontalGrapCount)
                {
                    Grid tmpGrid = new Grid();
                    for (int i = 0; i < this.DrawingGridControl.s_intHorizontalGrapCount; i++)
                    {
                        tmpGrid.ColumnDefinitions.Add(new ColumnDefinition());
                        Border tmpBorder = new Border();
                        // A right-side border alone draws one vertical divider per column.
                        tmpBorder.BorderThickness = new Thickness(0, 0, 1, 0);
                        tmpBorder.BorderBrush = new SolidColorBrush(Color.FromRgb(198, 198, 198));
                        Grid.SetColumn(tmpBorder, i);
                        Grid.SetRow(tmpBorder, 0);
                        tmpGrid.Children.Add(tmpBorder);
                        Label tmpLbl = new Label();
                        tmpLbl.Content = lstHeaderContent[i];
                        tmpLbl.ToolTip = lstHeaderToolTip[i];
                        tmpLbl.Margin = new Thickness(0);
                        tmpLbl.Padding = new Thickness(0);
                        tmpLbl.HorizontalAlignment = HorizontalAlignment.Center;
                        tmpLbl.VerticalAlignment = VerticalAlignment.Center;
                        tmpBorder.Child = tmpLbl;
                    }
                    // Swaps in a new grid, discarding the previous header.
                    this.MyGrapHeaderName.Child = tmpGrid;
                }
            }
        }
        public void DgAddData_DrawingGridControl(ColorClassificationControl objClassification)
        {
            objClassification.HorizontalAlignment = HorizontalAlignment.Center;
            objClassification.VerticalAlignment = VerticalAlignment.Center;
            objClassification.Height = 23;
            objClassification.Width = 80;
            objClassification.Margin = new Thickness(0, 6, 0, 0);
            this.ClassificationStackPanel.Children.Add(objClassification);
        }

        public void DgClearData_DrawingGridControl()
        {
            this.ClassificationStackPanel.Children.Clear();
        }
        void Layered_MouseLeftButtonDown(ColorClassificationControl sender)
        {
            ColorClassificationControl passingControl = sender;
            // The colour reflects the state before the flip. Starting from false, the entry turns
            // near-black and isLayered becomes true; the next click restores the grey.
            if (isLayered)
            {
                passingControl.colCheckColor = Color.FromRgb(186, 186, 186);
            }
            else
            {
                passingControl.colCheckColor = Color.FromRgb(3, 3, 3);
            }
            isLayered = !isLayered;
            this.DrawingGridControl.isLayered = isLayered;
            this.m_mthRefresh();
        }
        /// <summary>
        /// 得到分类是否显示
        /// </summary>
        /// <param name="p_dicIsShow"></param>
        public void m_mthSetIsShow(Dictionary<string, bool> p_dicIsShow)
        {
            // Passes the dictionary on without redrawing; call m_mthRefresh afterwards.
            this.DrawingGridControl.dicIsShow = p_dicIsShow;
        }
    }
}

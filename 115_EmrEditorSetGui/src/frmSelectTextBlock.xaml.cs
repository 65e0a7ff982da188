/*
 * Shows stored text blocks in a grid, lets the user narrow them by a keyword, and returns the one
 * that is double-clicked. The constructor creates the domain object and loads the rows. A filter
 * on the grid's default view reads the keyword box each time the view is refreshed, and the search
 * button or the Return key triggers that refresh. When DialogResult is true, the caller reads
 * m_objTextBlock.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// Interaction logic for frmSelectTextBlock.xaml
    /// </summary>
    public partial class frmSelectTextBlock : Window
    {
        private clsTextBlockDomain m_objDomain;

        public frmSelectTextBlock()
        {
            InitializeComponent();
            // The domain object must exist before m_mthLoadData runs, because loading asks it for
            // the list.
            m_objDomain = new clsTextBlockDomain();
            m_mthLoadData();
        }

        /// <summary>
        /// 初始化显示数据
        /// </summary>
        public void m_mthLoadData()
        {
            ObservableCollection<TextBlockVo> objSource = new ObservableCollection<TextBlockVo>();
            clsTextBlockVO[] arrTextBlock = null;
            // The returned code is not checked. If the array stays null, the grid is bound to an
            // empty collection.
            m_objDomain.m_lngGetTextBlockList(out arrTextBlock);
            TextBlockVo objDisplay = null;
            if (arrTextBlock != null)
            {
                foreach (clsTextBlockVO element in arrTextBlock)
                {
                    // Null and deleted records are skipped, so every row shown carries a false
                    // delete flag.
                    if (element == null || element.m_blnIsDeleteFlag) continue;
                    objDisplay = new TextBlockVo()
                    {
                        m_strDataElementCode = element.m_strDataElementCode,
                        m_strTextBlockId = element.m_strBlockID,
                        m_strTextBlockName = element.m_strBlockName,
                        m_blnIsDeleteFlag = element.m_blnIsDeleteFlag,
                        m_strValue = element.m_strDefaultValue,
                        m_dblHigherValue = element.m_dblMaxValue,
                        m_dblLowerValue = element.m_dblMinValue,
                        m_blnIsCheckNumRange = element.m_blnIsCheckNumRange,
                        m_strPatient_VO_Member = element.m_strPatient_VO_Member,
                        m_intCaseElementDspMode = element.m_intCaseElementDspMode,
                        m_intEmrSignType = element.m_intEmrSignType,
                        m_strModifyBlock = element.m_strModifyBlocks
                    };
                    
                    // The record's m_intTextBlockType is stored as the extended type outside the
                    // initializer.
                    objDisplay.m_intTextBlockExtType = element.m_intTextBlockType;
                    objSource.Add(objDisplay);
                }
            }
            dgTextBlock.ItemsSource = objSource;
            // The filter is attached to the default view of the bound collection, which is the
            // same view that the Refresh calls re-evaluate.
            CollectionView objTextBlockDataSource = CollectionViewSource.GetDefaultView(dgTextBlock.ItemsSource) as CollectionView;
            objTextBlockDataSource.Filter = m_blnTextBlockFilter;
        }

        /// <summary>
        /// 条件数据查询
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            CollectionViewSource.GetDefaultView(dgTextBlock.ItemsSource).Refresh();
        }

        private void txtkeyWord_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                CollectionViewSource.GetDefaultView(dgTextBlock.ItemsSource).Refresh();
        }

        /// <summary>
        /// 数据条件过滤
        /// </summary>
        /// <param name="p_objData"></param>
        /// <returns></returns>
        private bool m_blnTextBlockFilter(object p_objData)
        {
            string strKeyword = txtkeyWord.Text.Trim();
            // A blank or whitespace-only keyword keeps every row visible.
            if (string.IsNullOrEmpty(strKeyword)) return true;
            if (p_objData != null && p_objData is TextBlockVo)
            {
                TextBlockVo objData = p_objData as TextBlockVo;
                // Rows match on a case-insensitive substring of the name; for example, "his"
                // matches "History".
                return objData.m_strTextBlockName.IndexOf(strKeyword,
                                                        StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
            return false;
        }

        /// <summary>
        /// 保存选中的段落
        /// </summary>
        public TextBlockVo m_objTextBlock { get; set; }
        private void dgTextBlock_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (dgTextBlock.SelectedIndex > -1)
            {
                // Items reflects the filtered view, so SelectedIndex indexes the visible rows, not
                // the full source collection.
                m_objTextBlock = dgTextBlock.Items[dgTextBlock.SelectedIndex] as TextBlockVo;
                this.DialogResult = true;
                this.Close();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}

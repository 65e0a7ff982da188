using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using Emr.EditorToolValueObject;
using jalmeDor.EmrEditor.Elements;

namespace Emr.Editor
{
    /// <summary>
    /// 引入院前既往史：列出病人以往住院 (m_lngGetBihHistoryByRegisterID) 的病历，选一份病历后勾选其中的段落，
    /// 确定后 lstReturnParas 为所勾选段落的副本（按文档顺序），返回 true。
    /// </summary>
    public class frmImportHistory : Window
    {
        private string m_strRegisterID;
        private cls_DclCaseArchivingDomain m_objArchivingDomain = new cls_DclCaseArchivingDomain();
        private clsEditorDomain m_objEditorDomain = new clsEditorDomain();
        private ListBox m_lstStay = new ListBox();
        private ListBox m_lstCase = new ListBox();
        private ListBox m_lstPara = new ListBox();

        /// <summary>所勾选的段落</summary>
        public List<ParagraphExt> lstReturnParas = new List<ParagraphExt>();

        public frmImportHistory(string p_strRegisterID)
        {
            m_strRegisterID = p_strRegisterID;
            this.Title = "引入院前既往史";
            this.Width = 900;
            this.Height = 560;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            DockPanel dock = new DockPanel { Margin = new Thickness(6) };
            StackPanel pnlButtons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 6, 0, 0) };
            DockPanel.SetDock(pnlButtons, Dock.Bottom);
            Button btnOK = new Button { Content = "确定", Width = 70, Margin = new Thickness(4, 0, 0, 0) };
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Content = "取消", Width = 70, Margin = new Thickness(4, 0, 0, 0) };
            btnCancel.Click += (s, e) => { this.DialogResult = false; };
            pnlButtons.Children.Add(btnOK);
            pnlButtons.Children.Add(btnCancel);
            dock.Children.Add(pnlButtons);

            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(200) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(240) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            m_mthAddColumn(grid, 0, "以往住院", m_lstStay);
            m_mthAddColumn(grid, 1, "病历", m_lstCase);
            m_mthAddColumn(grid, 2, "段落", m_lstPara);
            dock.Children.Add(grid);
            this.Content = dock;

            m_lstStay.SelectionChanged += m_lstStay_SelectionChanged;
            m_lstCase.SelectionChanged += m_lstCase_SelectionChanged;
            this.Loaded += (s, e) => m_mthLoadStays();
        }

        private static void m_mthAddColumn(Grid p_grid, int p_intColumn, string p_strHeader, ListBox p_lst)
        {
            GroupBox box = new GroupBox { Header = p_strHeader, Content = p_lst, Margin = new Thickness(2) };
            Grid.SetColumn(box, p_intColumn);
            p_grid.Children.Add(box);
        }

        private void m_mthLoadStays()
        {
            DataTable dtStay;
            m_objArchivingDomain.m_lngGetBihHistoryByRegisterID(m_strRegisterID, out dtStay);
            if (dtStay == null)
                return;
            foreach (DataRow dr in dtStay.Rows)
            {
                string strRegisterID = dr["registerid_chr"].ToString();
                if (strRegisterID == m_strRegisterID)
                    continue;
                m_lstStay.Items.Add(new ListBoxItem { Content = dr["inpatient_dat"].ToString(), Tag = strRegisterID });
            }
        }

        private void m_lstStay_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_lstCase.Items.Clear();
            m_lstPara.Items.Clear();
            ListBoxItem item = m_lstStay.SelectedItem as ListBoxItem;
            if (item == null)
                return;
            string strRegisterID = item.Tag as string;
            DataTable dtCase;
            m_objArchivingDomain.m_lngGetMyCaseList(strRegisterID, "", "", out dtCase);
            if (dtCase == null)
                return;
            foreach (DataRow dr in dtCase.Rows)
            {
                DateTime dtmCreate;
                DateTime? dtmCreateDate = DateTime.TryParse(dr["creatdate_dat"].ToString(), out dtmCreate) ? dtmCreate : (DateTime?)null;
                m_lstCase.Items.Add(new ListBoxItem
                {
                    Content = dr["casename_vchr"].ToString() + " " + dr["creatdate_dat"].ToString(),
                    Tag = Tuple.Create(dr["caseid_chr"].ToString(), strRegisterID, dtmCreateDate)
                });
            }
        }

        private void m_lstCase_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            m_lstPara.Items.Clear();
            ListBoxItem item = m_lstCase.SelectedItem as ListBoxItem;
            if (item == null)
                return;
            Tuple<string, string, DateTime?> objKey = (Tuple<string, string, DateTime?>)item.Tag;
            clsCaseInfoVO objCase;
            m_objEditorDomain.m_objGetCaseInfoById(objKey.Item1, objKey.Item2, objKey.Item3, out objCase);
            if (objCase == null || string.IsNullOrEmpty(objCase.m_strCaseXaml))
                return;
            FlowDocument doc;
            try
            {
                doc = XamlReader.Parse(objCase.m_strCaseXaml) as FlowDocument;
            }
            catch (XamlParseException)
            {
                doc = null;
            }
            if (doc == null)
                return;
            foreach (ParagraphExt para in TreeHelper.FindChildren<ParagraphExt>(doc))
            {
                string strText = new TextRange(para.ContentStart, para.ContentEnd).Text;
                string strName = string.IsNullOrEmpty(para.StrParagraphName) ? strText : para.StrParagraphName + "：" + strText;
                m_lstPara.Items.Add(new CheckBox { Content = new TextBlock { Text = strName, TextWrapping = TextWrapping.Wrap, MaxWidth = 400 }, Tag = para, Margin = new Thickness(2) });
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            lstReturnParas = new List<ParagraphExt>();
            foreach (CheckBox chk in m_lstPara.Items.OfType<CheckBox>())
            {
                if (chk.IsChecked == true)
                {
                    ParagraphExt objCopy = TreeHelper.DeepCopy(chk.Tag) as ParagraphExt;
                    if (objCopy != null)
                        lstReturnParas.Add(objCopy);
                }
            }
            this.DialogResult = true;
        }
    }
}

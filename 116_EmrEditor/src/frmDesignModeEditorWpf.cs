using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using EmrControl;
using Emr.EditorToolValueObject;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.Core;

namespace Emr.Editor
{
    /// <summary>
    /// 病历模板设计（frmDesignModeEditor 所承载的 WPF 页面）：左边是病历模板目录 (uctrlCaseList)，
    /// 选中模板后在右边的编辑器中编辑其内容；“保存”写回模板 XAML，“提交审核”提交模板审核申请 (ConfirmCommand)。
    /// </summary>
    public class frmDesignModeEditorWpf : UserControl
    {
        private clsDesignModeEditorDomain m_objDomain = new clsDesignModeEditorDomain();
        private uctrlCaseList m_ctlCaseList = new uctrlCaseList();
        private jalmeDor.EmrEditor.Controls.Editor m_objEditor = new jalmeDor.EmrEditor.Controls.Editor();
        private TextBlock m_lblCaseName = new TextBlock();
        private ConfirmCommand m_cmdConfirm = new ConfirmCommand();
        private clsCaseTemplateVO m_objCaseTemplate = null;

        public frmDesignModeEditorWpf()
        {
            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(240) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            Grid.SetColumn(m_ctlCaseList, 0);
            grid.Children.Add(m_ctlCaseList);

            DockPanel dock = new DockPanel();
            StackPanel pnlTool = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(4) };
            DockPanel.SetDock(pnlTool, Dock.Top);
            Button btnSave = new Button { Content = "保存", Width = 70, Margin = new Thickness(0, 0, 4, 0) };
            btnSave.Click += btnSave_Click;
            Button btnConfirm = new Button { Content = "提交审核", Width = 70, Margin = new Thickness(0, 0, 4, 0), Command = m_cmdConfirm.Command };
            pnlTool.Children.Add(btnSave);
            pnlTool.Children.Add(btnConfirm);
            m_lblCaseName.VerticalAlignment = VerticalAlignment.Center;
            m_lblCaseName.Margin = new Thickness(8, 0, 0, 0);
            pnlTool.Children.Add(m_lblCaseName);
            dock.Children.Add(pnlTool);
            m_objEditor.EditorMode = jalmeDor.EmrEditor.Core.EditorMode.Design;
            dock.Children.Add(m_objEditor);
            Grid.SetColumn(dock, 1);
            grid.Children.Add(dock);
            this.Content = grid;

            this.CommandBindings.Add(m_cmdConfirm.m_objCreateBinding());
            m_ctlCaseList.evtSelectChanged += m_ctlCaseList_evtSelectChanged;
        }

        /// <summary>显示：载入病历模板目录。</summary>
        public void m_mthShow()
        {
            m_ctlCaseList.m_mthLoadCaseList(false);
        }

        private void m_ctlCaseList_evtSelectChanged(object sender, PropertyNodeItem e)
        {
            if (e == null || e.m_enmNodeType != enmNodeType.CaseTemplate)
                return;
            clsCaseTemplateVO objTemplate = m_objDomain.m_objGetCaseTemplateById(e.ContentID);
            if (objTemplate == null)
                return;
            m_objCaseTemplate = objTemplate;
            m_cmdConfirm.m_objCaseTemplateVO = objTemplate;
            m_lblCaseName.Text = objTemplate.m_strCaseName;
            m_objEditor.m_mthLoad(objTemplate.m_strCaseXaml, EditorStatus.Edit, null, EditorSaveMode.XML, null);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (m_objCaseTemplate == null)
            {
                MessageBox.Show("请先选择病历模板.");
                return;
            }
            m_objCaseTemplate.m_strCaseXaml = XamlWriter.Save(m_objEditor.Document);
            if (m_objDomain.m_lngUpdateCaseTemplateXaml(m_objCaseTemplate) > 0)
                MessageBox.Show("保存成功.");
            else
                MessageBox.Show("保存失败.");
        }
    }
}

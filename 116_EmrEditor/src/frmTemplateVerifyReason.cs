using System;
using System.Collections.Generic;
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
    /// 病历模板审核窗口：填写审核意见后“通过”“退回”或“停用”（clsCaseVerifyDomain），成功则返回 true。
    /// 通过时把模板中的段落与语句块一并交给中间层登记。
    /// </summary>
    public class frmTemplateVerifyReason : Window
    {
        private clsCaseTempVerify_VO m_objVerifyVO;
        private clsCaseVerifyDomain m_objDomain = new clsCaseVerifyDomain();
        private TextBox m_txtRemark = new TextBox();

        public frmTemplateVerifyReason(clsCaseTempVerify_VO p_objVerifyVO)
        {
            m_objVerifyVO = p_objVerifyVO;
            this.Title = "模板审核";
            this.Width = 420;
            this.Height = 300;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            DockPanel dock = new DockPanel { Margin = new Thickness(8) };
            TextBlock lblName = new TextBlock { Text = "模板：" + (p_objVerifyVO == null ? "" : p_objVerifyVO.m_strCaseName), Margin = new Thickness(0, 0, 0, 6) };
            DockPanel.SetDock(lblName, Dock.Top);
            dock.Children.Add(lblName);
            TextBlock lblRemark = new TextBlock { Text = "审核意见：" };
            DockPanel.SetDock(lblRemark, Dock.Top);
            dock.Children.Add(lblRemark);

            StackPanel pnlButtons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 6, 0, 0) };
            DockPanel.SetDock(pnlButtons, Dock.Bottom);
            pnlButtons.Children.Add(m_btnCreate("通过", btnPass_Click));
            pnlButtons.Children.Add(m_btnCreate("退回", btnBack_Click));
            pnlButtons.Children.Add(m_btnCreate("停用", btnStop_Click));
            pnlButtons.Children.Add(m_btnCreate("取消", (s, e) => { this.DialogResult = false; }));
            dock.Children.Add(pnlButtons);

            m_txtRemark.AcceptsReturn = true;
            m_txtRemark.TextWrapping = TextWrapping.Wrap;
            m_txtRemark.Text = p_objVerifyVO == null ? "" : p_objVerifyVO.m_strReamrk;
            dock.Children.Add(m_txtRemark);
            this.Content = dock;
        }

        private Button m_btnCreate(string p_strText, RoutedEventHandler p_objClick)
        {
            Button btn = new Button { Content = p_strText, Width = 70, Margin = new Thickness(4, 0, 0, 0) };
            btn.Click += p_objClick;
            return btn;
        }

        private void m_mthFillVO(int p_intStatus)
        {
            m_objVerifyVO.m_intSatus = p_intStatus;
            m_objVerifyVO.m_strReamrk = m_txtRemark.Text;
            m_objVerifyVO.m_dtmVerifyDate = DateTime.Now;
        }

        private void m_mthDone(long p_lngRes)
        {
            if (p_lngRes > 0)
                this.DialogResult = true;
            else
                MessageBox.Show("操作失败.");
        }

        private void btnPass_Click(object sender, RoutedEventArgs e)
        {
            if (m_objVerifyVO == null)
                return;
            // 模板内容取自审核记录
            clsCaseTempVerify_VO objSaved;
            m_objDomain.m_lngGetCaseVerifyByID(m_objVerifyVO.m_strRecID, out objSaved);
            if (objSaved != null && string.IsNullOrEmpty(m_objVerifyVO.m_strCaseXaml))
                m_objVerifyVO.m_strCaseXaml = objSaved.m_strCaseXaml;
            List<clsParagraphVO> lstParagraph = new List<clsParagraphVO>();
            List<clsBlockVO> lstBlock = new List<clsBlockVO>();
            FlowDocument doc = null;
            if (!string.IsNullOrEmpty(m_objVerifyVO.m_strCaseXaml))
            {
                try
                {
                    doc = XamlReader.Parse(m_objVerifyVO.m_strCaseXaml) as FlowDocument;
                }
                catch (XamlParseException)
                {
                    doc = null;
                }
            }
            if (doc != null)
            {
                foreach (ParagraphExt para in TreeHelper.FindChildren<ParagraphExt>(doc))
                {
                    lstParagraph.Add(new clsParagraphVO { m_strParagraphID = para.m_strParagraphId, m_strParagraphName = para.StrParagraphName });
                }
                foreach (TextBlockExt block in TreeHelper.FindChildren<TextBlockExt>(doc))
                {
                    ParagraphExt para = block.TryFindParent<ParagraphExt>();
                    lstBlock.Add(new clsBlockVO { m_strBlockID = block.m_strTextBlockId, m_strBlockName = block.m_strBlockName, m_strParagraphID = para == null ? null : para.m_strParagraphId });
                }
            }
            m_mthFillVO(1);
            m_mthDone(m_objDomain.m_lngVerifyCase(m_objVerifyVO, lstParagraph.ToArray(), lstBlock.ToArray()));
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            if (m_objVerifyVO == null)
                return;
            m_mthFillVO(2);
            m_mthDone(m_objDomain.m_lngBackToVerify(m_objVerifyVO));
        }

        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            if (m_objVerifyVO == null)
                return;
            m_mthFillVO(-1);
            m_mthDone(m_objDomain.m_lngStopUse(m_objVerifyVO));
        }
    }
}

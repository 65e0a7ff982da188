/*
 * Provides a toolbar command that asks on a BaseEditor for Yes/No confirmation and then raises a
 * caller-supplied handler to discard and redo the current case record. Whether the command is
 * enabled depends on the case info in m_objCaseInfo and on the editor's m_blnEnHeaderOrMark flag.
 */
using System;
using System.Windows.Input;
using jalmeDor.EmrEditor.Core;
using Emr.EditorToolValueObject;

namespace Emr.EditorModule
{
    /// <summary>
    /// 作废重做命令
    /// </summary>
    public class RewriteCaseCommand : CommandBase
    {
        public clsCaseInfoVO m_objCaseInfo;
        public EventHandler m_hdlOnRewriteCase = null;//定义作废重做事件

        /// <summary>
        /// The stored handler is raised with this command as sender and null event args.
        /// </summary>
        public RewriteCaseCommand(EventHandler p_hdlOnRewriteCase)
        {
            base.buttonType = ButtonType.Execute;
            base.commandType = CommandType.Case;
            base.ToolTipText = "作废重做";
            base.Command = new RoutedCommand();
            base.ImageSource = "icons/作废重做.png";
            m_hdlOnRewriteCase = p_hdlOnRewriteCase;
        }

        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is BaseEditor)
            {
                BaseEditor editor = sender as BaseEditor;
                // The dialog defaults to No, so only an explicit Yes continues.
                if (System.Windows.MessageBox.Show("是否作废重做当前病历？\r\n【注意】作废后数据将会被删除，不可撤消！", "作废重做", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.Yes)
                {
                    clsEditorModuleDomain objRelatedServ = new clsEditorModuleDomain();
                    long lngRes = 1;
                    if (lngRes > 0)
                    {
                        if (m_hdlOnRewriteCase != null)
                            m_hdlOnRewriteCase.Invoke(this, null);
                    }
                    objRelatedServ = null;
                }
            }
        }

        public override void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled only when case info exists, its status is neither 1 nor 2, and its case type
            // is not the string "2".
            if ((m_objCaseInfo != null) && (m_objCaseInfo.m_intStatus != 2) && (m_objCaseInfo.m_strCaseType != "2") && (m_objCaseInfo.m_intStatus != 1))
                e.CanExecute = true;
            else
                e.CanExecute = false;

            // Runs last, so a false m_blnEnHeaderOrMark overrides a true case-based result;
            // senders that are not editors keep that result.
            BaseEditor editor = sender as BaseEditor;
            if (editor != null)
                if (!editor.m_blnEnHeaderOrMark)
                    e.CanExecute = false;
        }
    }
}

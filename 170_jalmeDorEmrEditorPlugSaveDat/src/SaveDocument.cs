/*
 * Defines the file-group toolbar commands of the editor: open, recovery, save as, save, save page
 * template and export. Each constructor sets the button type, the 文件 group, a tooltip and its own
 * new RoutedCommand. Each Executed checks that the sender is a BaseEditor, casts it to Editor and
 * hands the work to one Editor method. Most CanExecute handlers follow the editor's m_blnEnEdit
 * flag. The plain save command adds a static busy flag and, in Char mode, hands the save to the
 * save handler of a hosting window found up the element tree.
 */
using System;
using System.Windows.Input;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.Elements;
using Emr.EditorModule;
using System.Windows;
using System.Threading;

namespace jalmeDor.EmrEditor.Plug.SaveDat
{
    /// <summary>
    /// 打开病历
    /// </summary>
    public class clsLoadFlowDocumentCmd : CommandBase
    {
        #region 初始化
        /// <summary>
        /// Every command instance creates its own RoutedCommand, so no two commands share one
        /// command object.
        /// </summary>
        public clsLoadFlowDocumentCmd()
        {
            this.buttonType = ButtonType.NormalButton;
            this.commandType = CommandType.文件;

            this.ToolTipText = "打开";
            this.Command = new RoutedCommand();
            
        }
        #endregion

        #region 方法
        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is BaseEditor)
            {
                Editor openEditor = sender as Editor;
                openEditor.m_mthLoadOpenFileDialog();
            }
        }

        
        /// <summary>
        /// Enabled only when the sender is a BaseEditor whose m_blnEnEdit is true, and disabled for
        /// any other sender.
        /// </summary>
        public override void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            BaseEditor be = sender as BaseEditor;
            if (be != null)
                e.CanExecute = be.m_blnEnEdit;
            else
                e.CanExecute = false;
        }
        #endregion
    }

    /// <summary>
    /// 病历恢复
    /// </summary>
    public class clsRecoveryFlowDocumentCmd : CommandBase
    {
        #region 初始化
        public clsRecoveryFlowDocumentCmd()
        {
            this.buttonType = ButtonType.NormalButton;
            this.commandType = CommandType.文件;

            this.ToolTipText = "病历恢复";
            this.Command = new RoutedCommand();

        }
        #endregion

        #region 方法
        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is BaseEditor)
            {
                Editor openEditor = sender as Editor;
                openEditor.m_mthRecoveryOpenFileDialog();
            }
        }


        /// <summary>
        /// Same enabling rule as the open command: a BaseEditor sender with m_blnEnEdit true,
        /// otherwise disabled.
        /// </summary>
        public override void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            BaseEditor be = sender as BaseEditor;
            if (be != null)
                e.CanExecute = be.m_blnEnEdit;
            else
                e.CanExecute = false;
        }
        #endregion
    }

    /// <summary>
    /// 另存为病历
    /// </summary>
    public class clsSaveFlowDocumentCmd : CommandBase
    {

        /// <summary>
        /// Overrides the CommandBase hook with the constant 1. Together with the true edit-mode
        /// override below, it is the only difference from the open and recovery commands apart from
        /// the tooltip and the Editor method called.
        /// </summary>
        public override int m_intIsDesignMode()
        {
            return 1;
        }

        public override bool m_blnIsEditMode()
        {
            return true;
        }

        #region 初始化
        public clsSaveFlowDocumentCmd()
        {
            this.buttonType = ButtonType.NormalButton;
            this.commandType = CommandType.文件;

            this.ToolTipText = "另存为";
            this.Command = new RoutedCommand();
            
        }
        #endregion

        #region 方法
        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is BaseEditor)
            {
                Editor saveEditor = sender as Editor;
                saveEditor.m_mthSaveWithDialog();
            }
        }

        
        public override void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            BaseEditor be = sender as BaseEditor;
            if (be != null)
                e.CanExecute = be.m_blnEnEdit;
            else
                e.CanExecute = false;
        }
        #endregion

    }

    public class clsSaveFlowDocumentCmdBySelf : CommandBase
    {
        /// <summary>
        /// Static, so every instance shares it. True means no save is running. Executed sets it to
        /// false on entry and sets it back to true on each exit path.
        /// </summary>
        public static bool IsSaveOver = true;
        #region 初始化
        public clsSaveFlowDocumentCmdBySelf()
        {
            this.buttonType = ButtonType.NormalButton;
            this.commandType = CommandType.文件;

            this.ToolTipText = "保存";
            this.Command = new RoutedCommand();
            
        }
        #endregion

        #region 方法
        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is BaseEditor)
            {
                // A call that arrives while the flag is false returns at once, so overlapping
                // saves are dropped rather than queued.
                if (!IsSaveOver) return;
                IsSaveOver = false;
                Editor saveEditor = sender as Editor;
                try
                {
                    // Clears the flag before leaving, so a sender that is not an Editor does not
                    // keep the command locked.
                    if (saveEditor == null)
                    {
                        IsSaveOver = true;
                        return;
                    }
                    // In Char mode the enclosing frmEditorWpf is looked for first, then
                    // frmEditCase. The first one found runs its own save handler with null sender
                    // and args, and the method returns without the one-second wait.
                    if (saveEditor.EditorMode == EditorMode.Char)
                    {
                        var saveForm = TreeHelper.TryFindParent<frmEditorWpf>(saveEditor);

                        if (saveForm != null)
                        {
                            saveForm.btnSave_MouseLeftButtonDown(null, null);
                            IsSaveOver = true;
                            return;
                        }

                        var editCase = TreeHelper.TryFindParent<global::Emr.Editor.frmEditCase>(saveEditor);

                        if (editCase != null)
                        {
                            editCase.btnSave_MouseLeftButtonDown(null, null);
                            IsSaveOver = true;
                            return;

                        }
                    }

                    // Reached in any mode other than Char, or in Char mode when neither host
                    // window is found. The editor then saves itself with no dialog.
                    saveEditor.m_mthSaveWithNoDialog();
                }
                catch (Exception)
                {
                    IsSaveOver = true;
                }
                
                // After a direct save or a caught exception, the thread that runs Executed is
                // blocked for 1000 ms. Only then is the flag cleared, so the command stays locked
                // for at least that long after the save.
                Thread.Sleep(1000);
                IsSaveOver = true;
            }
        }


        public override void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            BaseEditor be = sender as BaseEditor;
            if (be != null)
                e.CanExecute = be.m_blnEnEdit;
            else
                e.CanExecute = false;
        }
        #endregion

    }

    /// <summary>
    /// 保存页模板
    /// </summary>
    public class clsSavePageTemplate : CommandBase
    {
        /// <summary>
        /// Constant true override of the CommandBase edit-mode hook, as in the save-as command.
        /// </summary>
        public override bool m_blnIsEditMode()
        {
            return true;
        }

        #region 初始化
        public clsSavePageTemplate()
        {
            this.buttonType = ButtonType.NormalButton;
            this.commandType = CommandType.文件;

            this.ToolTipText = "保存页模板";
            this.Command = new RoutedCommand();
            
        }
        #endregion

        #region 方法
        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is BaseEditor)
            {
                Editor saveEditor = sender as Editor;
                saveEditor.m_mthSavePageTemplate();
            }
        }

        
        public override void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            BaseEditor be = sender as BaseEditor;
            if (be != null)
                e.CanExecute = be.m_blnEnEdit;
            else
                e.CanExecute = false;
        }
        #endregion

    }

    /// <summary>
    /// Export command. Its CanExecute rule differs from the others and depends on the editor mode.
    /// </summary>
    public class ExportXamlCommand : CommandBase
    {
        public ExportXamlCommand()
        {
            this.buttonType = ButtonType.NormalButton;
            this.commandType = CommandType.文件;
            this.ToolTipText = "导出病历";
            this.Command = new RoutedCommand();
        }

        public override void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is BaseEditor)
            {
                Editor openEditor = sender as Editor;
                openEditor.m_mthExportXamlWithDialog();
            }
        }

        /// <summary>
        /// The sender is read directly as an Editor. In Design mode the command follows
        /// m_blnEnEdit, and in every other mode it is always enabled.
        /// </summary>
        public override void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            Editor saveEditor = sender as Editor;
            if (saveEditor.EditorMode == EditorMode.Design)
            {
                e.CanExecute = saveEditor.m_blnEnEdit;
                return;
            }
            e.CanExecute = true;

        }



    }



}

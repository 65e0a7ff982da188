/*
 * Submits the current case template for verification from a WPF toolbar button. Assigning
 * m_objCaseTemplateVO looks up that template's verification record through the domain object by
 * its case ID. Executed asks the user to confirm, then commits a new unverified record built from
 * the template and sets the template's confirm flag from the result. CanExecute uses the held
 * record and that flag to decide whether the button is enabled.
 */
using jalmeDor.EmrEditor.Core;
using Emr.EditorToolValueObject;
using System.Windows.Input;
using System.Windows;

namespace Emr.Editor
{
    /// <summary>
    /// 描述：提交审核命令类
    /// </summary>
    public class ConfirmCommand : CommandBase
    {
        clsDesignModeEditorDomain objDomain = new clsDesignModeEditorDomain();
        /// <summary>
        /// Verification record for the current template; null means none is held, which enables the
        /// command.
        /// </summary>
        clsCaseTempVerify_VO objTemplateVerify = null;
        clsCaseTemplateVO objCaseTemplateVO = null;
        public ConfirmCommand()
        {
            this.buttonType = ButtonType.View;
            this.commandType = CommandType.Extend;
            this.ToolTipText = "提交审核申请";
            this.ImageSource = "icons/提交审核申请.png";
            this.Command = new RoutedCommand();
        }
        public ConfirmCommand(clsCaseTempVerify_VO p_objTemplate):this()
        {
            this.objTemplateVerify = p_objTemplate;
        }
        /// <summary>
        /// 描述：menuItem->IsEnabled绑定属性
        /// </summary>
        public clsCaseTemplateVO m_objCaseTemplateVO {
            get { return objCaseTemplateVO; }
            set {
                objCaseTemplateVO = value;
                // Assigning null keeps the previous verification record, so CanExecute still
                // reflects it.
                if (objCaseTemplateVO != null)
                {
                    objTemplateVerify = null;
                    objDomain.m_lngGetCaseVerifyByCaseTemplateID(objCaseTemplateVO.m_strCaseID, out objTemplateVerify); 
                }
            }
        }
       
        public override void Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            if (objCaseTemplateVO != null)
            {
                if (MessageBox.Show("是否要确认提交此模板的审核申请？", "确认申请", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    clsCaseTempVerify_VO objverify = new clsCaseTempVerify_VO
                    {
                        m_strCaseID = objCaseTemplateVO.m_strCaseID,
                        m_strCaseName = objCaseTemplateVO.m_strCaseName,
                        m_strCaseXaml = objCaseTemplateVO.m_strCaseXaml,
                        m_intSatus = (int)EnmVerifyStatus.UnVerify
                    };
                    // A positive return counts as success; zero or negative counts as failure.
                    if (objDomain.m_lngCommitToVerify(objverify) > 0)
                    {
                        MessageBox.Show("提交审核申请成功.");
                        // Holding the new record, together with the Confirmed flag below, makes
                        // CanExecute report false.
                        this.objTemplateVerify = objverify;
                        objCaseTemplateVO.m_intIfConfirm = (int)EnmConfirm.Confirmed;
                    }
                    else
                    {
                        MessageBox.Show("提交审核申请失败.");
                        // UnConfirm keeps CanExecute true, so the user can submit again.
                        objCaseTemplateVO.m_intIfConfirm = (int)EnmConfirm.UnConfirm;
                    }
                }
            }
            else
            {
                // Reached when no template is assigned but no record is held, since CanExecute
                // still enables the command.
                System.Windows.MessageBox.Show("请先保存病历模板在提交审核申请.");
            }
        }
        public override void CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // For example, a held record with the flag Confirmed gives false, while no record
            // gives true whatever the template says.
            if (objTemplateVerify == null || (objCaseTemplateVO!=null && objCaseTemplateVO.m_intIfConfirm == (int)EnmConfirm.UnConfirm))
                e.CanExecute = true;
            else
                e.CanExecute = false;
        }
    }
}
